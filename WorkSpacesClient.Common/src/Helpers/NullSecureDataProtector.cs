/*
 * Protector that refuses storage: Store and Retrieve always throw NotSupportedException, while
 * Delete does nothing, so clearing a key succeeds silently. The shared Instance avoids creating
 * new objects.
 */
namespace WorkSpacesClient.Common.Helpers
{
    public class NullSecureDataProtector : ISecureDataProtector
    {
        public static readonly NullSecureDataProtector Instance = new NullSecureDataProtector();

        public string Store(string key, string value)
        {
            throw new System.NotSupportedException("Secure storage not available in this context");
        }

        public string Retrieve(string key, string storedToken)
        {
            throw new System.NotSupportedException("Secure storage not available in this context");
        }

        public void Delete(string key)
        {
        }
    }
}
