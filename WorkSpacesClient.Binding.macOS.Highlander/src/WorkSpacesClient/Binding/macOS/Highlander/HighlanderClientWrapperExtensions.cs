/*
 * Declares an empty internal class with no members.
 */
namespace WorkSpacesClient.Binding.macOS.Highlander {
class HighlanderClientWrapperExtensions
    {
    }
}
