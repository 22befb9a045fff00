/*
 * Plain settable holder for the addresses, identifiers and credentials of an allocated Highlander
 * session. It has no validation, so any property may be null.
 */
namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// A data holder for summary information about a highlander resource
    /// </summary>
    public class HighlanderResourceSummary
    {
        public string CgsAddress { get; set; }
        public string CghAddress { get; set; }
        public string HighlanderSessionId { get; set; }
        public string StunAddress { get; set; }
        public string CgsId { get; set; }
        /// <summary>
        /// Secrets such as this password are kept as ordinary strings for as long as the instance
        /// lives.
        /// </summary>
        public string Password { get; set; }
        public string StunUsername { get; set; }
        public string StunCredentials { get; set; }
        public string ConfigFile { get; set; }
        public string Username { get; set; }
        public string Domain { get; set; }
        public string SessionId { get; set; }
    }
}
