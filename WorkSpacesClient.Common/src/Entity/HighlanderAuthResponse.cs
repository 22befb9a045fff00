namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A DTO to parse auth responses from Highlander
    /// </summary>
    public class HighlanderAuthResponse
    {
        /// <summary>
        /// Token returned after authenticating with Highlander.
        /// </summary>
        public string Token { get; set; }
    }
}
