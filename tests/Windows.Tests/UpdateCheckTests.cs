/*
 * Checks the helper's silent-update decision against an RSS feed served by a local HttpListener.
 * The test lays out a data folder holding a copy of this assembly as workspaces.exe, builds the
 * helper's container, and fills a constructor-less SilentUpdateWorker with two of its services by
 * reflection. It then calls the private IsUpdateAvailable twice, changing the feed's version in
 * between: a newer version must be offered with its download URL, and the installed version must
 * not be.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using Autofac;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using Xunit;
using HelperBootstrap = WorkSpacesClient.Windows.Helper.WindowsBootstrap;

// The helper reads the installed client's version from workspaces.exe; a copy of this assembly
// stands in for that file, so its product version is the installed version.
[assembly: AssemblyInformationalVersion("1.0.0.1")]

namespace Windows.Tests
{
    public class UpdateCheckTests
    {
        /// <summary>
        /// Must equal the AssemblyInformationalVersion string above; if the two differ, the second
        /// check no longer compares equal versions.
        /// </summary>
        private const string InstalledVersion = "1.0.0.1";

        /// <summary>
        /// The update decision of the silent update: the worker reads the feed through the helper's
        /// own HTTP worker and compares it with the helper's installed version. The worker is made
        /// without its constructor: that reads the machine-level TEMP variable, which is always null
        /// off Windows and can't be set there.
        /// </summary>
        [Fact]
        public async Task FeedOffersOnlyANewerVersion()
        {
            var dataHome = Directory.CreateTempSubdirectory("wsc-helper-").FullName;
            // Gives the layout <dataHome>/Programs/CompanyName/WorkspaceFolderName, with dataHome
            // made the XDG data folder below.
            var installDir = Path.Combine(dataHome, "Programs", WorkSpacesClient.Common.Constants.Path.CompanyName, WorkSpacesClient.Common.Constants.Path.WorkspaceFolderName);
            Directory.CreateDirectory(installDir);
            File.Copy(typeof(UpdateCheckTests).Assembly.Location, Path.Combine(installDir, "workspaces.exe"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);

            var container = new HelperBootstrap().GetContainer();
            // No constructor runs, so every field keeps its default value and only the two fields
            // set next hold anything.
            var worker = (SilentUpdateWorker)RuntimeHelpers.GetUninitializedObject(typeof(SilentUpdateWorker));
            SetField(worker, "_httpClientWorker", container.Resolve<IHttpClientWorker>());
            SetField(worker, "_appConfig", container.Resolve<IAppConfig>());

            // The listener loop captures this variable, so each request is answered with whatever
            // value was set just before that call.
            var feedVersion = "";
            using var feed = new HttpListener();
            // HttpListener prefixes must end in "/", which this one does.
            var prefix = $"http://127.0.0.1:{FreePort()}/";
            feed.Prefixes.Add(prefix);
            feed.Start();
            // The count is incremented on the listener's task and read on the test's, hence
            // Interlocked.
            var requests = 0;
            // Every request gets the same one-item feed, whatever its path. When the using
            // disposes the listener, the pending GetContextAsync throws and the discarded task
            // ends.
            _ = Task.Run(async () =>
            {
                while (feed.IsListening)
                {
                    var context = await feed.GetContextAsync();
                    Interlocked.Increment(ref requests);
                    var body = System.Text.Encoding.UTF8.GetBytes(
                        $"<rss version=\"2.0\"><channel><title>Client</title><item><title>Client {feedVersion}</title>" +
                        $"<enclosure url=\"{prefix}client.msi\" version=\"{feedVersion}\" dsaSignature=\"c2ln\" type=\"application/octet-stream\" />" +
                        "</item></channel></rss>");
                    context.Response.ContentType = "application/xml";
                    await context.Response.OutputStream.WriteAsync(body);
                    context.Response.Close();
                }
            });
            worker.SetFeedURL(prefix + "windows/Updates.xml");

            feedVersion = "1.1.0.0";
            var newer = await IsUpdateAvailable(worker);
            Assert.True((bool)newer[0]);
            Assert.Equal(prefix + "client.msi", newer[1]);
            Assert.Equal(new Version(1, 1, 0, 0), newer[2]);

            feedVersion = InstalledVersion;
            var same = await IsUpdateAvailable(worker);
            Assert.False((bool)same[0]);
            // Two requests mean each check fetched the feed exactly once.
            Assert.Equal(2, requests);
        }

        private static async Task<ITuple> IsUpdateAvailable(SilentUpdateWorker worker)
        {
            // IsUpdateAvailable returns a Task of a tuple whose type isn't known here, so the
            // untyped Task is awaited and Result is read by reflection; ITuple lets its items be
            // indexed.
            var check = (Task)typeof(SilentUpdateWorker)
                .GetMethod("IsUpdateAvailable", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(worker, null);
            await check;
            return (ITuple)check.GetType().GetProperty("Result").GetValue(check);
        }

        private static void SetField(object target, string name, object value)
        {
            // GetField finds only private fields declared on the runtime type; a wrong name
            // returns null and SetValue then throws NullReferenceException.
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        private static int FreePort()
        {
            // Port 0 has the OS pick a free loopback port, which is read back and released for
            // HttpListener to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
