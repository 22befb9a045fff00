/*
 * Declares an empty class; it has no members and holds no state.
 */
namespace WorkspacesClient.Binding.Windows.PCoIP
{
    public class BrokerClientWrapperExtensions
    {
    }
}
