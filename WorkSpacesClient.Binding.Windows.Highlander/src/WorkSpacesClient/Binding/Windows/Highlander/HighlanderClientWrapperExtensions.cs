/*
 * Declares an empty internal class with only a parameterless constructor.
 */
namespace WorkSpacesClient.Binding.Windows.Highlander
{
    class HighlanderClientWrapperExtensions
    {
        public HighlanderClientWrapperExtensions()
        {
        }
    }
}
