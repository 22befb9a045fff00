// A plain stand-in for the service back-end that the client talks to. The back-end itself (a
// broker that signs users in and starts, stops and changes their virtual desktops) is not
// rebuilt: this small program answers the calls that the client's core makes (its gateways under
// WorkSpacesClient.Common/src/UseCases/CommonGateways) on 127.0.0.1, from the data file
// service-data.json beside it, with all state in memory.
//   start:  dotnet run --project stubs/service -- --urls http://127.0.0.1:8443 [--data other.json]
//   client: WSC_SERVICE_URL=http://127.0.0.1:8443/ adds the region "WSlocal" whose endpoints all
//           lie under that address, so the registration code WSlocal+ABC123 reaches it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServiceStandIn
{
    /// <summary>
    /// Loads the data file into ServiceData and hands it to one Broker whose in-memory dictionaries
    /// hold every session, auth code and token until the process exits. Each broker call is posted
    /// to the root with an X-Amz-Target header, and DispatchAsync picks the handler from the text
    /// after its last dot. GetAuthInfo records a session for a known registration code. The sign-in
    /// form turns that session into an auth code, which Authenticate removes on first use and swaps
    /// for a token; an earlier token can also be swapped for a new one. GetResources,
    /// PerformResourceAction and GetHeartBeatInfo find the user through that token. Workspace
    /// actions run under a lock on the data. A timed start, reboot or rebuild only becomes
    /// AVAILABLE when Settle runs as the workspace is described or acted on. Refusals come back as
    /// Code and Message bodies with status 200, while an unknown operation gets status 400.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args) => Build(args).Run();

        /// <summary>
        /// Builds the stand-in on the addresses given by --urls, reading the data file given by
        /// --data or else service-data.json beside the program.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var app = builder.Build();
            var broker = new Broker(ServiceData.Load(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "service-data.json")));

            app.MapPost("/", broker.DispatchAsync);
            app.MapGet("/ping", () => "healthy");
            app.MapGet("/connectivity", () => "healthy");
            app.MapGet("/signin", (string session) => Results.Content(SignInPage.Html(session), "text/html"));
            app.MapPost("/signin", async (HttpRequest request) => Results.Json(broker.SignIn(await request.ReadFormAsync())));
            broker.Sso.Map(app);
            app.MapGet("/customizations/{org}", (string org) => broker.OrganizationFile(org, o => o.Customization));
            app.MapGet("/properties/{realm}/{region}/{org}/wproperties.json", (string org) => broker.OrganizationFile(org, o => o.Properties));
            app.MapPost("/configuration/GetLocalizationAssets", broker.LocalizationAssetsAsync);
            app.MapPost("/heartbeat", broker.ReportHeartbeatAsync);
            return app;
        }
    }

    /// <summary>
    /// What the data file holds: registration codes with their directory and organisation, users
    /// with passwords, and workspaces with state, running mode, compute type and volume sizes.
    /// </summary>
    public class ServiceData
    {
        public List<RegistrationCode> RegistrationCodes { get; set; } = new();
        public Dictionary<string, Organization> Organizations { get; set; } = new();
        public List<User> Users { get; set; } = new();
        public List<Workspace> Workspaces { get; set; } = new();
        public List<string> ComputeTypes { get; set; } = new();
        public List<string> RunningModes { get; set; } = new();
        public string SignInDoneUrl { get; set; }
        public int TransitionSeconds { get; set; } = 10;
        public int RetryTimeSeconds { get; set; } = 5;
        public int PollingIntervalSeconds { get; set; } = 30;

        /// <summary>The user of the code's directory a sign-in form names, when its password is right; else null.</summary>
        public User SignInUser(RegistrationCode registration, IFormCollection form) =>
            Users.FirstOrDefault(u => u.DirectoryId == registration.DirectoryId
                && string.Equals(u.UserName, form["username"].ToString().Trim(), StringComparison.OrdinalIgnoreCase)
                && u.Password == form["password"].ToString());

        public static ServiceData Load(string path) =>
            JsonSerializer.Deserialize<ServiceData>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
    }

    public class RegistrationCode
    {
        public string Code { get; set; }
        public string DirectoryId { get; set; }
        public string OrganizationName { get; set; }
        public string DomainName { get; set; }

        /// <summary>
        /// A broker error code that GetAuthInfo answers for this code instead of its sign-in methods.
        /// </summary>
        public string Refuse { get; set; }

        /// <summary>
        /// GetAuthInfo offers single sign-on through the browser (SsoSignIn.cs) instead of the sign-in page.
        /// </summary>
        public bool Sso { get; set; }

        /// <summary>
        /// For trusted devices: the root certificate file (PEM) a device's certificate must chain to
        /// (DeviceTrust.cs).
        /// </summary>
        public string TrustedDeviceRoot { get; set; }
    }

    public class Organization
    {
        public JsonNode Customization { get; set; }
        public JsonNode Properties { get; set; }
    }

    public class User
    {
        public string DirectoryId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class Workspace
    {
        public string ResourceId { get; set; }
        public string DirectoryId { get; set; }
        public string UserName { get; set; }
        public string State { get; set; }
        public string WorkSpaceName { get; set; }
        public string ComputeType { get; set; }
        public string RunningMode { get; set; }
        public string RootVolumeSizeInGiB { get; set; }
        public string UserVolumeSizeInGiB { get; set; }
        public string MaxRootVolumeSizeInGiB { get; set; }
        public string MaxUserVolumeSizeInGiB { get; set; }
        public string IpAddress { get; set; }
        public string CreationTime { get; set; }
        public string WorkSpaceOperatingSystemType { get; set; }
        public string WorkSpaceOperatingSystemName { get; set; }

        /// <summary>
        /// The protocol the workspace streams with: PCOIP (when not given), WSP or DCV.
        /// </summary>
        public string Protocol { get; set; }

        [JsonIgnore] public DateTime SettlesAt { get; set; }

        /// <summary>
        /// A workspace that is starting, rebooting or rebuilding becomes available once its time is up.
        /// </summary>
        public void Settle()
        {
            if (State is "STARTING" or "REBOOTING" or "REBUILDING" && DateTime.UtcNow >= SettlesAt)
            {
                State = "AVAILABLE";
            }
        }
    }

    /// <summary>
    /// The broker: every call is a POST to its root with X-Amz-Target naming the operation and a
    /// JSON body; answers carry the DTO property names of the client's gateways, and a refusal is
    /// a body with Code and Message (HTTP 200, as the client reads the code from the body).
    /// </summary>
    public partial class Broker
    {
        private static readonly JsonSerializerOptions Json = new()
        {
            PropertyNamingPolicy = null,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };
        private static readonly JsonNodeOptions CaseInsensitive = new() { PropertyNameCaseInsensitive = true };

        private readonly ServiceData _data;
        private readonly SessionProvision _sessionProvision;
        private readonly HighlanderAllocation _highlander = new();
        public SsoSignIn Sso { get; }
        private readonly ConcurrentDictionary<string, RegistrationCode> _sessions = new();
        private readonly ConcurrentDictionary<string, User> _authCodes = new();
        private readonly ConcurrentDictionary<string, User> _tokens = new();

        public Broker(ServiceData data)
        {
            _data = data;
            Sso = new SsoSignIn(data);
            _sessionProvision = new SessionProvision();
        }

        public async Task<IResult> DispatchAsync(HttpRequest request)
        {
            var target = request.Headers["X-Amz-Target"].ToString();
            var body = await ReadBodyAsync(request);
            var baseUrl = $"{request.Scheme}://{request.Host}/";
            object answer = target[(target.LastIndexOf('.') + 1)..] switch
            {
                "GetAuthInfo" => GetAuthInfo(body, baseUrl),
                "Authenticate" => Text(body?["AuthDetails"]?["MethodType"]) == "DEVICE" ? AuthenticateDevice(body, baseUrl) : Authenticate(body),
                "GetResources" => GetResources(body),
                "PerformResourceAction" => PerformResourceAction(body, request.Host.Host),
                "GetHeartBeatInfo" => GetHeartBeatInfo(body, baseUrl),
                "Bye" => new { },
                _ => null
            };
            var outcome = Member(answer, "Code") ?? Member(Member(answer, "ActionResult"), "ResultType") ?? (answer == null ? "unknown operation" : "answered");
            Console.WriteLine($"{DateTime.UtcNow:HH:mm:ss} {target} {Text(body?["Action"]?["ActionType"])} -> {outcome}");
            return answer == null
                ? Results.Json(new { Message = "Unknown operation: " + target }, Json, statusCode: 400)
                : Results.Json(answer, Json);
        }

        private object GetAuthInfo(JsonNode body, string baseUrl)
        {
            var identifiers = body?["AuthIdentifiers"];
            var code = Text(identifiers?["WS_REGISTRATION_CODE"]?[0] ?? identifiers?["WS_CONNECTION_ALIAS"]?[0]);
            var registration = _data.RegistrationCodes.FirstOrDefault(r => r.Code == code);
            if (registration == null)
            {
                return Refused("INVALID_INPUT", "The registration code is not known.");
            }

            if (registration.Refuse != null)
            {
                return Refused(registration.Refuse, "This registration code is refused.");
            }

            var sessionId = Guid.NewGuid().ToString();
            _sessions[sessionId] = registration;
            return new
            {
                Version = "1.0",
                SessionContext = new { SessionId = sessionId },
                DomainProperties = new { registration.OrganizationName, registration.DirectoryId },
                // The Linux front-end signs in through its web page; once it holds a token it may
                // also reconnect with it.
                AuthMethods = new object[]
                {
                    registration.Sso ? Sso.Method(registration, baseUrl) : registration.TrustedDeviceRoot != null ? DeviceMethod(sessionId, registration) : WebSignIn(baseUrl, sessionId),
                    new { AuthType = "TOKEN", MethodType = "USER" }
                }
            };
        }

        /// <summary>
        /// The sign-in page's form: a known user with the right password gets an auth code and the
        /// completion address the client watches for.
        /// </summary>
        public object SignIn(IFormCollection form)
        {
            if (!_sessions.TryGetValue(form["session"].ToString(), out var registration) || _deviceNonces.ContainsKey(form["session"].ToString()))
            {
                return new { message = "This sign-in page has expired. Start again from the client." };
            }

            var user = _data.SignInUser(registration, form);
            if (user == null)
            {
                return new { message = "Incorrect username or password." };
            }

            var authCode = Guid.NewGuid().ToString("N");
            _authCodes[authCode] = user;
            return new { location = _data.SignInDoneUrl + "?auth_code=" + authCode };
        }

        /// <summary>
        /// An auth code from the sign-in page, or a token this stand-in issued (with the user's
        /// password when reconnecting), gives a new token.
        /// </summary>
        private object Authenticate(JsonNode body)
        {
            var details = body?["AuthDetails"];
            var token = Text(details?["Token"]) ?? "";
            User user = null;
            switch (Text(details?["AuthType"]), Text(details?["MethodType"]))
            {
                case ("OAUTH", "USER"):
                    _authCodes.TryRemove(token, out user);
                    user ??= Sso.Redeem(token, Text(details?["State"]));
                    break;
                case ("TOKEN", "REAUTHENTICATE"):
                    _tokens.TryGetValue(token, out user);
                    break;
                case ("TOKEN", "USER"):
                    if (_tokens.TryGetValue(token, out user) && user.Password != Text(details?["Password"]))
                    {
                        user = null;
                    }

                    break;
            }

            if (user == null)
            {
                return Refused("USER_AUTH_FAILURE", "The credentials were not accepted.");
            }

            var newToken = Guid.NewGuid().ToString("N");
            _tokens[newToken] = user;
            var authToken = new { Value = newToken, ExpirationTimestamp = DateTimeOffset.UtcNow.AddHours(12).ToUnixTimeMilliseconds() };
            var domainName = _data.RegistrationCodes.FirstOrDefault(r => r.DirectoryId == user.DirectoryId)?.DomainName;
            return new
            {
                AuthToken = authToken,
                AuthProviderInfo = new { user.DirectoryId, DomainName = domainName },
                SessionContext = new { SessionId = Text(body?["SessionContext"]?["SessionId"]), AuthToken = authToken }
            };
        }

        private object GetResources(JsonNode body)
        {
            var user = TokenUser(body);
            if (user == null)
            {
                return Refused("UNAUTHORIZED_REQUEST", "The token is not valid.");
            }

            lock (_data)
            {
                return new
                {
                    Resources = WorkspacesOf(user).Select(Describe).ToList(),
                    PollingConfiguration = new { _data.PollingIntervalSeconds }
                };
            }
        }

        private object PerformResourceAction(JsonNode body, string host)
        {
            var user = TokenUser(body);
            if (user == null)
            {
                return Refused("UNAUTHORIZED_REQUEST", "The token is not valid.");
            }

            var action = body?["Action"];
            var input = action?["ActionUserInput"];
            lock (_data)
            {
                var workspace = WorkspacesOf(user).FirstOrDefault(w => w.ResourceId == Text(body?["Resource"]?["ResourceId"]));
                if (workspace == null)
                {
                    return Refused("RESOURCE_NOT_FOUND", "No such workspace for this user.");
                }

                workspace.Settle();
                switch (Text(action?["ActionType"]))
                {
                    case "CONNECT":
                        return Connect(workspace, user, host, action);
                    case "REBOOT" or "REBUILD" when workspace.State != "AVAILABLE":
                        return Refused("WORKSPACE_INVALID_STATE", "The workspace is " + workspace.State + ".");
                    case "REBOOT":
                        Begin(workspace, "REBOOTING");
                        return Done("PENDING");
                    case "REBUILD":
                        Begin(workspace, "REBUILDING");
                        return Done("PENDING");
                    case "MODIFY_RUNNING_MODE_PROPERTIES" when _data.RunningModes.Contains(Text(input?["NewRunningMode"])):
                        workspace.RunningMode = Text(input?["NewRunningMode"]);
                        return Done("SUCCESS");
                    case "CHANGE_COMPUTE_TYPE" when _data.ComputeTypes.Contains(Text(input?["NewComputeUpgradeType"] ?? input?["NewComputeDowngradeType"])):
                        workspace.ComputeType = Text(input?["NewComputeUpgradeType"] ?? input?["NewComputeDowngradeType"]);
                        return Done("SUCCESS");
                    case "INCREASE_VOLUME_SIZE" when Grows(workspace.RootVolumeSizeInGiB, Text(input?["NewRootVolume"]), workspace.MaxRootVolumeSizeInGiB):
                        workspace.RootVolumeSizeInGiB = Text(input?["NewRootVolume"]);
                        return Done("SUCCESS");
                    case "INCREASE_VOLUME_SIZE" when Grows(workspace.UserVolumeSizeInGiB, Text(input?["NewUserVolume"]), workspace.MaxUserVolumeSizeInGiB):
                        workspace.UserVolumeSizeInGiB = Text(input?["NewUserVolume"]);
                        return Done("SUCCESS");
                    default:
                        return Refused("INVALID_INPUT", "The action or its input is not valid for this workspace.");
                }
            }
        }

        /// <summary>
        /// CONNECT on a stopped workspace starts it and asks the client to retry; once it is
        /// available the answer redirects the client to the session-provision address (PCoIP), or
        /// carries the WSP gateways or DCV endpoints for a workspace of those protocols.
        /// </summary>
        private object Connect(Workspace workspace, User user, string host, JsonNode action)
        {
            if (workspace.State == "STOPPED")
            {
                Begin(workspace, "STARTING");
            }

            if (workspace.State is "STARTING" or "REBOOTING" or "REBUILDING")
            {
                return new { ActionResult = new { ResultType = "PENDING_RETRY", ResultValues = new { _data.RetryTimeSeconds } } };
            }

            if (workspace.State != "AVAILABLE")
            {
                return Refused("WORKSPACE_INVALID_STATE", "The workspace is " + workspace.State + ".");
            }

            if (workspace.Protocol is "WSP" or "DCV")
            {
                return _highlander.Connect(workspace, user, host, Text(action?["ActionUserInput"]?["Protocol"]), Text(action?["ActionClientInput"]?["ClientVersion"]));
            }

            var gateway = new
            {
                gatewayCertificateThumbprint = _sessionProvision.CertificatePem,
                hostname = host,
                port = _sessionProvision.Port,
                ticket = _sessionProvision.Issue(user, workspace),
                ipAddress = IPAddress.Loopback.ToString()
            };
            return new
            {
                ActionResult = new
                {
                    ResultType = "SUCCESS_REDIRECT",
                    ResultValues = new { SessionId = Guid.NewGuid().ToString(), gatewaysConnectionInformation = JsonSerializer.Serialize(gateway, Json) }
                }
            };
        }

        private object GetHeartBeatInfo(JsonNode body, string baseUrl)
        {
            if (TokenUser(body) == null)
            {
                return Refused("UNAUTHORIZED_REQUEST", "The token is not valid.");
            }

            return new
            {
                HeartBeatEndpoint = baseUrl + "heartbeat",
                HeartBeatSessionId = Text(body?["SessionId"]),
                HeartBeatContext = new { IntervalInSeconds = _data.PollingIntervalSeconds }
            };
        }

        public async Task<IResult> ReportHeartbeatAsync(HttpRequest request)
        {
            var body = await ReadBodyAsync(request);
            var token = Text(body?["sessionToken"]) ?? "";
            return _tokens.ContainsKey(token)
                ? Results.Json(new { SessionToken = token, HeartbeatContext = new { IntervalInSeconds = _data.PollingIntervalSeconds } }, Json)
                : Results.Unauthorized();
        }

        /// <summary>
        /// Error codes and locales: the latest version is the one the client already has, so it
        /// keeps its own files.
        /// </summary>
        public async Task<IResult> LocalizationAssetsAsync(HttpRequest request)
        {
            var body = await ReadBodyAsync(request);
            var version = float.TryParse(Text(body?["ErrorVersion"] ?? body?["LocalizerVersion"]), System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 1;
            return Results.Json(new { Version = version, Assets = Array.Empty<object>() }, Json);
        }

        /// <summary>
        /// The organisation's admin settings or branding from the data file; 404 when it has none,
        /// which the client copes with.
        /// </summary>
        public IResult OrganizationFile(string org, Func<Organization, JsonNode> file)
        {
            var node = _data.Organizations.TryGetValue(org, out var organization) ? file(organization) : null;
            return node == null ? Results.NotFound() : Results.Content(node.ToJsonString(), "application/json");
        }

        private object Describe(Workspace workspace)
        {
            workspace.Settle();
            var compute = _data.ComputeTypes.IndexOf(workspace.ComputeType);
            var availableTime = DateTime.UtcNow.AddMinutes(-1).ToString("o");
            return new
            {
                workspace.ResourceId,
                ResourceType = "WORKSPACE",
                workspace.State,
                ResourceDetails = new
                {
                    workspace.WorkSpaceName,
                    workspace.ComputeType,
                    workspace.IpAddress,
                    workspace.RootVolumeSizeInGiB,
                    workspace.UserVolumeSizeInGiB,
                    workspace.RunningMode,
                    PendingActions = "",
                    workspace.CreationTime,
                    workspace.WorkSpaceOperatingSystemType,
                    workspace.WorkSpaceOperatingSystemName
                },
                ActionsAuthorized = new object[]
                {
                    new { ActionType = "CONNECT", ActionUserInput = new { Protocols = new { Values = new[] { workspace.Protocol is "WSP" or "DCV" ? "Highlander" : "PCOIP" } } } },
                    new { ActionType = "REBOOT" },
                    new { ActionType = "REBUILD" },
                    new { ActionType = "MODIFY_RUNNING_MODE_PROPERTIES", ActionUserInput = new { NewRunningMode = new { Values = _data.RunningModes } } },
                    new
                    {
                        ActionType = "CHANGE_COMPUTE_TYPE",
                        ActionUserInput = new
                        {
                            NewComputeUpgradeType = new { Values = _data.ComputeTypes.Skip(compute + 1).ToList() },
                            NewComputeDowngradeType = new { Values = _data.ComputeTypes.Take(Math.Max(compute, 0)).ToList() }
                        }
                    },
                    new
                    {
                        ActionType = "INCREASE_VOLUME_SIZE",
                        ActionUserInput = new
                        {
                            NewRootVolumeSizeInGib = new { Values = new[] { Larger(workspace.RootVolumeSizeInGiB, workspace.MaxRootVolumeSizeInGiB) }, AvailableTime = availableTime },
                            NewUserVolumeSizeInGib = new { Values = new[] { Larger(workspace.UserVolumeSizeInGiB, workspace.MaxUserVolumeSizeInGiB) }, AvailableTime = availableTime }
                        }
                    }
                }
            };
        }

        private void Begin(Workspace workspace, string state)
        {
            workspace.State = state;
            workspace.SettlesAt = DateTime.UtcNow.AddSeconds(_data.TransitionSeconds);
        }

        private IEnumerable<Workspace> WorkspacesOf(User user) =>
            _data.Workspaces.Where(w => w.DirectoryId == user.DirectoryId && w.UserName == user.UserName);

        private User TokenUser(JsonNode body) => _tokens.TryGetValue(Text(body?["AuthToken"]?["Value"]) ?? "", out var user) ? user : null;

        private static object WebSignIn(string baseUrl, string sessionId) =>
            new { AuthType = "OAUTH", MethodType = "USER", AuthProvider = "WARP_DRIVE", Url = baseUrl + "signin?session=" + sessionId };

        internal static object Refused(string code, string message) => new { Code = code, Message = message };

        private static object Done(string resultType) => new { ActionResult = new { ResultType = resultType } };

        private static bool Grows(string current, string requested, string max) =>
            int.TryParse(requested, out var size) && size > int.Parse(current) && size <= int.Parse(max);

        private static string Larger(string current, string max) => int.Parse(max) > int.Parse(current) ? max : current;

        private static object Member(object answer, string name) => answer?.GetType().GetProperty(name)?.GetValue(answer);

        private static string Text(JsonNode node) => node is JsonValue value && value.TryGetValue<string>(out var text) ? text : node?.ToString();

        private static async Task<JsonNode> ReadBodyAsync(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            var text = await reader.ReadToEndAsync();
            try
            {
                return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text, CaseInsensitive);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
