namespace WorkSpacesClient.Common.Helpers
{
    /// <summary>
    /// Interface to verify validity of a given file 
    /// </summary>
    public interface IFileValidator
    {       
        /// <summary>
        /// Validates the signature of a given file to see if it matches the expected signature
        /// </summary>
        /// <param name="filePath">The path to the target file to perform the security check on</param>
        /// <param name="expectedDsaSignature">Expected DSA siganture to compare the given files digital signature against</param>
        public bool Validate(string filePath, string expectedDsaSignature);
    }
}
