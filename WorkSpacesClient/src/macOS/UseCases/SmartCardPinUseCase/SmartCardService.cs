using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using AppKit;
using Foundation;

namespace WorkSpacesClient.macOS.UseCases.SmartCardPinUseCase
{
    /// <summary>
    /// Finds the certificate a smart-card sign-in uses: the user's certificates that have a private
    /// key; when there are several the user picks one in the certificate dialog.
    /// </summary>
    public class SmartCardService
    {
        public X509Certificate2 SelectCertificate()
        {
            using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            var certificates = store.Certificates.Cast<X509Certificate2>().Where(c => c.HasPrivateKey).ToList();
            if (certificates.Count <= 1)
            {
                return certificates.FirstOrDefault();
            }

            var names = certificates.Select(c => c.GetNameInfo(X509NameType.SimpleName, false)).ToArray();
            var promise = new TaskCompletionSource<string>();
            NSApplication.SharedApplication.InvokeOnMainThread(() =>
            {
                var picker = new PickCertViewController();
                picker.SetCertNames(names);
                picker.SetCertNamePromise(promise);
                var window = new NSWindow { ContentViewController = picker };
                picker.View.Window = window;
                window.MakeKeyAndOrderFront(null);
                picker.ViewWillAppear();
            });

            // The sign-in page asks on the main thread, where the dialog's click comes: the wait runs its loop.
            while (!promise.Task.IsCompleted)
            {
                NSRunLoop.Main.RunUntil(NSDate.FromTimeIntervalSinceNow(0.05));
            }

            try
            {
                return certificates[Array.IndexOf(names, promise.Task.GetAwaiter().GetResult())];
            }
            catch (TaskCanceledException)
            {
                return null;
            }
        }
    }
}
