/*
 * Android application entry point that copies a fixed list of bundled assets into the app's
 * private files directory: localized resource files, JSON files and a logo image. On startup it
 * compares the installed package version with a version stored through the external settings
 * gateway. Assets are extracted only when the two differ, or when the installed version can't be
 * read. On a version change it also stores the new version and writes a fresh random device ID
 * before copying. A copy failure is logged for that file, and the loop moves on to the next one.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using Serilog;
using Serilog.Sinks.Xamarin;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Droid
{

    [Application]
    public class MainApplication : Application
    {
        /// <summary>
        /// Each name is used both as the asset path to open and as the destination file name under
        /// FilesDir.
        /// </summary>
        private string[] ASSET_FILES =  {
            "LocalizedResources.resources",
            "LocalizedResources.fr-FR.resources",
            "LocalizedResources.de-DE.resources",
            "LocalizedResources.es-ES.resources",
            "LocalizedResources.ja-JP.resources",
            "LocalizedResources.ko-KR.resources",
            "LocalizedResources.pt-BR.resources",
            "LocalizedResources.zh-CN.resources",
            "wsassets.json",
            "workspaces-branded-logo-desktop@1x.png",
            "ErrorCodes.json",
            "MenuTemplate.json"};

        /// <summary>
        /// The Android runtime uses this handle-and-ownership constructor to create the managed
        /// Application for its Java peer.
        /// </summary>
        public MainApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }
        
        public override void OnCreate()
        {
            base.OnCreate();
            // The null-conditional chain yields null if the package manager, the package info or
            // the version name is missing.
            string? appversion = PackageManager?.GetPackageInfo(PackageName, 0)?.VersionName;
            // With no version to compare, assets are re-extracted on every such start, and neither
            // a version nor a device ID is stored.
            if (appversion == null) {
                Android.Util.Log.Error("WorkSpacesClient", "Failed to get version number but extract asset anyway");
                ExtractAsset();
                return;
            }

            var externalSettingsGateway = new DroidExternalSettingsGateway(this);
            string? storedVersion = externalSettingsGateway.ReadExternalSetting<string>(ExternalSettingsNamespace.Common, DroidExternalSettingsGateway.STORED_VERSION);
            Android.Util.Log.Debug("WorkSpacesClient", "stored version " + storedVersion);
            // The comparison is ordinal. A null stored version on first run never equals the app
            // version, so first launch and every upgrade or downgrade take this branch.
            if (!appversion.Equals(storedVersion, StringComparison.Ordinal))
            {
                Android.Util.Log.Debug("WorkSpacesClient", "handle update and extract asset");
                // The version is written before extraction, so a file that fails to copy is not
                // retried on later starts of the same version.
                externalSettingsGateway.WriteExternalSetting(ExternalSettingsNamespace.Common, DroidExternalSettingsGateway.STORED_VERSION, appversion);
                // A new random UUID replaces the device ID on every version change, not only on
                // first install.
                externalSettingsGateway.WriteExternalSetting(ExternalSettingsNamespace.Common, DroidExternalSettingsGateway.DEVICE_ID, Java.Util.UUID.RandomUUID()?.ToString());
                ExtractAsset();
            }

        }

        private void ExtractAsset() {
            var assetManager = Assets;
            foreach (String fileName in ASSET_FILES)
            {
                try
                {
                    // The StreamReader is used only for its BaseStream, so bytes are copied as
                    // they are, with no text decoding.
                    var myReader = new StreamReader(assetManager.Open(fileName));
                    String destFilePath = System.IO.Path.Combine(this.FilesDir.AbsolutePath, fileName);
                    CreateFileFromInputStream(myReader, destFilePath);
                } catch (IOException e) {
                    Android.Util.Log.Error("WorkSpacesClient", "failed to open localized resources " + fileName, e);
                }
            }
        }

        /// <summary>
        /// Copies the reader's underlying byte stream into filePath, then closes both the file and
        /// the reader.
        /// </summary>
        private void CreateFileFromInputStream(StreamReader streamReader, String filePath)
        {

            try {
                // FileMode.Create truncates an existing file, so a re-extraction overwrites the
                // previous copy.
                var f = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                var buffer_size = 1024;
                byte[] buffer = new byte[buffer_size];
                int size = 0;
                // Read returns 0 at end of stream. Each chunk is written with its actual length,
                // e.g. a 2500-byte asset is copied as 1024, 1024 and 452 bytes.
                while ((size = streamReader.BaseStream.Read(buffer,0,buffer_size)) > 0 )
                {
                    f.Write(buffer,0,size);
                }
                f.Close();
                f.Close();
                // Closing the reader also closes the asset stream it wraps.
                streamReader.Close();
            } catch (IOException e) {
                Android.Util.Log.Error("WorkSpacesClient", "failed to create file", e);
            }
        }
    }
}
