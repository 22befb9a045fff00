/*
 * Defines the JSON shapes for the credential and auth blobs that PreparedDcvResource builds and
 * serializes with Newtonsoft.Json. The JsonProperty attributes map members to keys such as
 * "smart_card_pin" or "privateKey"; members without one are written under their own property
 * names. The credential classes share the expiry field from CredBlobBase. AuthBlob carries the
 * encrypted credential text, the encrypted key, an optional seamless certificate blob and the
 * login type, and AuthBlobForReconnect carries only a reconnect token.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.Entity
{
    public class Subject
    {
        [JsonProperty("cn")]
        public List<string> cn { get; set; }

        [JsonProperty("dc")]
        public List<string> dc { get; set; }

        /// <summary>
        /// Both lists start empty, so a Subject created in code never holds null lists.
        /// </summary>
        public Subject()
        {
            cn = new List<string>();
            dc = new List<string>();
        }
    }

    /// <summary>
    /// Being a struct, assigning this value copies upn, but the copied subject still points to the
    /// same Subject instance.
    /// </summary>
    public struct SmartCardCertificateDetails
    {
        [JsonProperty("subject")]
        public Subject subject { get; set; }

        [JsonProperty("upn")]
        public string upn { get; set; }
    }

    public class CredBlobBase
    {
        /// <summary>
        /// CreateAuthBlobInternal sets this to epoch seconds, taken either from the Authenticate
        /// expiration or from the allocated resource's expiry.
        /// </summary>
        [JsonProperty("expiry")]
        public long expiry { get; set; }
    }

    public class CredBlobForUsernamePassword : CredBlobBase
    {
        [JsonProperty("domain")]
        public string domain { get; set; }

        [JsonProperty("username")]
        public string username { get; set; }

        [JsonProperty("password")]
        public string password { get; set; }
    }

    public class CredBlobForSmartCard : CredBlobBase
    {
        [JsonProperty("smart_card_certificate")]
        public string smartCardCertificate { get; set; }

        [JsonProperty("user_principal_name")]
        public string userPrincipalName { get; set; }

        [JsonProperty("smart_card_pin")]
        public string smartCardPin { get; set; }
    }

    public class CertBlobForSeamless
    {
        [JsonProperty("status")]
        public string Status { get; set; }
        
        [JsonProperty("expiration")]
        public string Expiration { get; set; }
        
        /// <summary>
        /// Separate from the Expiration string. CreateAuthBlobForSeamless fills this in when it is
        /// missing or its blob is empty.
        /// </summary>
        [JsonProperty("expiry")]
        public CertBlobContentForSeamless Expiry { get; set; }

        [JsonProperty("privateKey")]
        public CertBlobContentForSeamless privateKey { get; set; }

        [JsonProperty("certificate")]
        public CertBlobContentForSeamless certificate { get; set; }
    }

    public class CertBlobContentForSeamless
    {
        /// <summary>
        /// As filled in by CreateAuthBlobForSeamless, blob is Base64 ciphertext and key is the
        /// Base64 RSA-encrypted key for that ciphertext.
        /// </summary>
        [JsonProperty("blob")]
        public string blob { get; set; }

        [JsonProperty("key")]
        public string key { get; set; }
    }

    /// <Summary>
    /// The base of the AuthBlob classes that hold the relevant credentials in their respective classes
    /// that will be encrypted later and put in here, along with some other generic data.
    /// </Summary>
    internal abstract class AuthBlobBase
    {
        /// <summary>
        /// These have no JsonProperty, so they are serialized under their property names. Every
        /// factory in PreparedDcvResource sets both to ".".
        /// </summary>
        public string highlanderPCACert { get; set; }
        public string highlanderPCACRL { get; set; }
    }

    internal sealed class AuthBlob : AuthBlobBase
    {
        /// <summary>
        /// keyBlob is the Base64 RSA-encrypted AES key and credBlob is the Base64 AES ciphertext of
        /// a serialized CredBlobBase subclass. The token and seamless blobs leave credBlob null.
        /// </summary>
        public string keyBlob { get; set; }
        public string credBlob { get; set; }
        public CertBlobForSeamless certBlob { get; set; }
        public LoginType loginType{get;set;}
    }

    internal sealed class AuthBlobForReconnect : AuthBlobBase
    {
        [JsonProperty("reconnectToken")]
        public string reconnectToken { get; set; }
    }

}
