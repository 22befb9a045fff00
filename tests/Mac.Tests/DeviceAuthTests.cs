using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Autofac;
using CoreGraphics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.macOS.UseCases.SessionEndedUseCase;
using WorkSpacesClient.macOS.WindowManager;
using WorkSpacesClient.macOS.Infrastructure;
using Xunit;

namespace Mac.Tests
{
    public class DeviceAuthTests
    {
        /// <summary>
        /// The data file's trusted-device code (WSlocal+DEV123) names the root file device-root.pem; the
        /// test makes that root and a device certificate it issued, and puts both in the user's stores (the
        /// run's own, see MacLaunch) as the device's owner would. The device page signs the service's
        /// nonce, the sign-in page follows, bob's workspace streams, and the session keeps the user typed on
        /// the sign-in page (the page asked for no certificate, so the device's is not taken as a smart card).
        /// </summary>
        [Fact]
        public void ATrustedDeviceIsSignedInAndStreams()
        {
            using var rootKey = RSA.Create(2048);
            var rootRequest = new CertificateRequest("CN=Trusted device root " + Guid.NewGuid(), rootKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            rootRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            using var root = rootRequest.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
            using var deviceKey = RSA.Create(2048);
            var deviceRequest = new CertificateRequest("CN=This device " + Guid.NewGuid(), deviceKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            deviceRequest.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature, true));
            deviceRequest.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.2") }, false));
            using var issued = deviceRequest.Create(root, root.NotBefore, root.NotAfter, RandomNumberGenerator.GetBytes(8));
            using var device = issued.CopyWithPrivateKey(deviceKey);
            File.WriteAllText("device-root.pem", root.ExportCertificatePem());
            var container = MacLaunch.Start();
            using var my = new X509Store(StoreName.My, StoreLocation.CurrentUser, OpenFlags.ReadWrite);
            using var trusted = new X509Store(StoreName.Root, StoreLocation.CurrentUser, OpenFlags.ReadWrite);
            my.Add(device);
            trusted.Add(root);
            try
            {
                var router = container.Resolve<RouterService>();
                MacLaunch.Register(router, "WSlocal+DEV123");
                MacLaunch.SignIn(router, "bob");

                var windows = (MacOsWindowManager)container.Resolve<IWindowManager>();
                Assert.Contains(MacLaunch.Frame(() => windows.SessionWindows.FirstOrDefault()?.ContentView.Layer?.Contents as CGImage), b => b != 0);
                windows.DisconnectWorkspace();
                MacLaunch.RunUntil(() => router.CurrentViewController is SessionEndedViewController);
                Assert.Equal("bob", ((SessionEndedViewController)router.CurrentViewController).UsernameLabel.StringValue);
            }
            finally
            {
                my.Remove(device);
                trusted.Remove(root);
            }
        }
    }
}
