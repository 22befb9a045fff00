using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;
using Autofac;
using Gtk.Tests;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.Utils;
using WorkSpacesClient.Gtk;
using WorkSpacesClient.Gtk.Infrastructure;

namespace Service.Tests
{
    /// <summary>
    /// What tests of the Linux program need to reach the service stand-in: the stand-in itself, a
    /// fresh client, and the client's steps up to a signed-in session. Streaming.Tests compiles this
    /// file too.
    /// </summary>
    internal static class ServiceClient
    {
        /// <summary>
        /// The stand-in, started once per test run on a free loopback port with its shipped data
        /// (starts and reboots take a second), and the client setting that points at it; the
        /// client reads the setting when it first looks its regions up.
        /// </summary>
        private static readonly Lazy<string> StandIn = new(() =>
        {
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "service-data.json")));
            data["TransitionSeconds"] = 1;
            data["RetryTimeSeconds"] = 1;
            var file = Path.Combine(Path.GetTempPath(), $"service-data-{Guid.NewGuid():N}.json");
            File.WriteAllText(file, data.ToJsonString());
            var app = ServiceStandIn.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", file });
            app.StartAsync().GetAwaiter().GetResult();
            var url = app.Urls.First() + "/";
            Environment.SetEnvironmentVariable(Regions.LocalServiceUrlSetting, url);
            return url;
        });

        /// <summary>
        /// A fresh client: the stand-in started if need be, a settings folder of its own, and the
        /// program's container built as Program builds it (with no display unless a window is given).
        /// </summary>
        public static IContainer NewClient(IGtkMainWindow window = null)
        {
            _ = StandIn.Value;
            var home = Path.Combine(Path.GetTempPath(), "service-client-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, ".local", "share"));
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
            return new GtkBootstrap(window ?? new WindowWithoutDisplay()).GetContainer();
        }

        /// <summary>
        /// A fresh client whose user has signed in through the sign-in page.
        /// </summary>
        public static async Task<IContainer> SignedIn(string user, string password, IGtkMainWindow window = null)
        {
            var client = NewClient(window);
            await SignIn(client, user, password);
            return client;
        }

        /// <summary>
        /// Registers WSlocal+ABC123 and begins a session, which offers the web sign-in page.
        /// </summary>
        public static async Task<WarpDriveAuthenticationMethod> BeginPreSession(IContainer client)
        {
            var registrations = client.Resolve<IRegistrationsInteractor>();
            await registrations.ValidateRegistrationData(await registrations.GetRegistrationData("WSlocal+ABC123"));
            var authInfo = await client.Resolve<IBeginPreSessionInteractor>().StartPreSession();
            return authInfo.NextAuthenticationMethods.OfType<WarpDriveAuthenticationMethod>().Single();
        }

        /// <summary>
        /// What the sign-in page's form sends when the user presses Sign In.
        /// </summary>
        public static async Task<JsonNode> PostSignInForm(string pageUrl, string user, string password)
        {
            var session = HttpUtility.ParseQueryString(new Uri(pageUrl).Query)["session"];
            using var http = new HttpClient();
            var response = await http.PostAsync(new Uri(new Uri(pageUrl), "signin"), new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["session"] = session, ["username"] = user, ["password"] = password
            }));
            return JsonNode.Parse(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Signs the user in through the sign-in page and the auth code its completion address carries.
        /// </summary>
        private static async Task SignIn(IContainer client, string user, string password)
        {
            var method = await BeginPreSession(client);
            var completion = new Uri((await PostSignInForm(method.Url, user, password))["location"].ToString());
            var warpDrive = client.Resolve<IWarpDriveAuthenticationInteractor>();
            warpDrive.Initialise(method);
            await warpDrive.AuthenticateWith(HttpUtility.ParseQueryString(completion.Query)["auth_code"], user, password.ToSecureString());
        }
    }
}
