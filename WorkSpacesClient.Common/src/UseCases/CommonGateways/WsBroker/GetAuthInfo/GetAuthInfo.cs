/*
 * Request and response shapes for the broker call that starts sign-in. The client sends a version,
 * an identifier (a registration code or a connection alias) and a description of itself. The
 * broker answers with a session context, domain properties and a list of auth methods. Each auth
 * method subtype adds the fields one kind of sign-in needs, such as a URL and user name, an SSO
 * state, or a nonce with certificates. WsBrokerUnknownAuthenticationMethod keeps a raw JSON string
 * for a method of any other kind.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Metrics;


namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo
{
    /// <summary>
    /// Empty base so a request can hold either identifier type; when serialized with
    /// Newtonsoft.Json the runtime subtype's list is written, not the empty base.
    /// </summary>
    public abstract class WsBrokerAuthIdentifiers
    {   
    }

    public class WsRegistrationCode : WsBrokerAuthIdentifiers
    {
        public List<string> WS_REGISTRATION_CODE { get; set; }
    }

    public class WsConnectionAlias : WsBrokerAuthIdentifiers
    {
        public List<string> WS_CONNECTION_ALIAS { get; set; }
    }

    public class WsBrokerClientInfo
    {
        public string Platform { get; set; }
        public List<string> AuthCapabilities { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Identifier { get; set; }
        public string VendorName { get; set; }
        public string ModelNumber { get; set; }
        public string DeviceUUID { get; set; }
        public string PKCECodeChallenge { get; set; }

        /// <summary>
        /// A null user name is left out of the JSON entirely instead of being sent as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PrepopulatedUserName { get; set; }
    }

    public class WsBrokerGetAuthInfoRequest
    {
        public string Version { get; set; }
        public WsBrokerAuthIdentifiers AuthIdentifiers { get; set; }
        public WsBrokerClientInfo ClientInfo { get; set; }
    }

    public class WsBrokerAuthMethod
    {
        public string AuthType { get; set; }
        public string MethodType { get; set; }
        public string AuthProvider { get; set; }
        public Dictionary<string, string> ServiceCapabilities { get; set; }
    }
    
    public class WsBrokerWarpDriveAuthMethod : WsBrokerAuthMethod
    {
        public string Url { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// True when ServiceCapabilities is null, has no "CredSource" key, or holds that key with a
        /// value that upper-cases to "SERVER"; e.g. "server" gives true, "CLIENT" gives false.
        /// </summary>
        public bool CaptureCreds()
        {
            return (((ServiceCapabilities == null) || (!ServiceCapabilities.ContainsKey("CredSource")) || 
                (ServiceCapabilities["CredSource"].ToUpper() == "SERVER")) ? true : false);
        }
    }

    public class WsBrokerSSOAuthMethod : WsBrokerAuthMethod
    {
        public string Url { get; set; }
        public string State { get; set; }
    }


    public class WsBrokerDeviceAuthenticationAuthMethod : WsBrokerAuthMethod
    {
        public string Nonce { get; set; }
        public List<string> Certificates { get; set; }
    }

    public class WsBrokerReauthenticateAuthMethod : WsBrokerAuthMethod
    {

    }


    public class WsBrokerReconnectAuthMethod : WsBrokerAuthMethod
    {

    }

    public class WsBrokerUnknownAuthenticationMethod : WsBrokerAuthMethod
    {
        public string Json { get; set; }
    }
    public class WsBrokerGetAuthInfoResponse : WsBrokerResponse
    {
        public SessionContext SessionContext { get; set; }
        public List<WsBrokerAuthMethod> AuthMethods { get; set; }
        public DomainProperties DomainProperties { get; set; }
        public string Version { get; set; }

    }

}
