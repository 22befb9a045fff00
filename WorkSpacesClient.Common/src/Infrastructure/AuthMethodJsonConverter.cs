/*
 * Turns a broker auth-method JSON object into the matching WsBrokerAuthMethod subclass, chosen
 * from its AuthType, MethodType and AuthProvider strings, or into an unknown-method object that
 * keeps the raw JSON. Only reading is active, because CanWrite is false.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// JSON -> object conversion class // object -> JSON is handled automatically by the serializer
    /// </summary>
    public class AuthMethodJsonConverter : JsonConverter<WsBrokerAuthMethod>
    {
        public override void WriteJson(JsonWriter writer, WsBrokerAuthMethod value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString());
        }

        public override WsBrokerAuthMethod ReadJson(JsonReader reader, Type objectType, WsBrokerAuthMethod existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Buffering into a JObject lets the same data be converted twice: once to read the
            // type fields, and once into the chosen subclass.
            JObject jsonObject = JObject.Load(reader);

            var preamble = jsonObject.ToObject<WsBrokerAuthMethod>();

            // These string comparisons are case-sensitive, so "oauth" matches no branch.
            if (preamble.AuthType == "OAUTH" && preamble.MethodType == "USER")
            {
                if ((preamble.AuthProvider == "SSO") || (preamble.AuthProvider == "IDC") || (preamble.AuthProvider == "SAML_IAM"))
                {
                    return jsonObject.ToObject<WsBrokerSSOAuthMethod>();
                }
            }

            // Catches OAUTH/USER with any other provider, including none. It must stay after the
            // SSO check, or that branch becomes unreachable.
            if (preamble.AuthType == "OAUTH" && preamble.MethodType == "USER")
            {
                return jsonObject.ToObject<WsBrokerWarpDriveAuthMethod>();
            }

            if (preamble.AuthType == "CERTIFICATE" && preamble.MethodType == "DEVICE")
            {
                return jsonObject.ToObject<WsBrokerDeviceAuthenticationAuthMethod>();
            }

            if (preamble.AuthType == "TOKEN" && preamble.MethodType == "REAUTHENTICATE")
            {
                return jsonObject.ToObject<WsBrokerReauthenticateAuthMethod>();
            }

            if (preamble.AuthType == "TOKEN" && preamble.MethodType == "USER")
            {
                return jsonObject.ToObject<WsBrokerReconnectAuthMethod>();
            }

            // Example: TOKEN with DEVICE matches no branch and lands here, keeping the raw JSON.
            return new WsBrokerUnknownAuthenticationMethod(){Json = jsonObject.ToString(), AuthType = preamble.AuthType, MethodType = preamble.MethodType};
        }

        public override bool CanWrite => false;
    }
}
