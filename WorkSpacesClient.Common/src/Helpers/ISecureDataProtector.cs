namespace WorkSpacesClient.Common.Helpers
{
    /// <summary>
    /// Store returns the encrypted form. Retrieve needs both the key and that returned string, so
    /// callers must keep what Store returned.
    /// </summary>
    public interface ISecureDataProtector
    {
        /// <summary>
        ///     Protects and stores the value.
        /// </summary>
        /// <param name="key">Key for this secure storage.</param>
        /// <param name="value">Secure value to be stored.</param>
        /// <returns>Stored value in an encrypted form.</returns>
        public string Store(string key, string value);

        /// <summary>
        ///     Unprotects and retrieves the value from the stored encrypted form.
        /// </summary>
        /// <param name="key">Key for this secure storage.</param>
        /// <param name="storedToken">Encrypted form of the token to be decrypted.</param>
        /// <returns>Decrypted Secured Value.</returns>
        public string Retrieve(string key, string storedToken);

        /// <summary>
        ///     Deletes a stored secure value.
        /// </summary>
        /// <param name="key">Key for this secure storage.</param>
        public void Delete(string key);
    }
}
