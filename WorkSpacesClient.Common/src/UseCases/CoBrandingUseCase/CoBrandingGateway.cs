/*
 * Fetches and stores co-branding data for the current registration and reads it back as a flat
 * DTO. Remote work goes through the file download worker: a header check, then the JSON file, then
 * the logo image. The image is downloaded into the same local folder, with the old file kept as a
 * backup until the download succeeds. Default assets come from the device's bundled assets folder
 * instead. All paths and URLs come from the shared CoBrandingData, which is reloaded whenever the
 * current registration changes. Its IsValid flag gates every remote operation.
 */
namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    using System;
    using System.Threading.Tasks;
    using WorkSpacesClient.Common.Infrastructure;
    using WorkSpacesClient.Common.Infrastructure.Diagnostics;
    using WorkSpacesClient.Common.Infrastructure.Events;
    using WorkSpacesClient.Common.Services.Localization;
    using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;

    public class CoBrandingGateway : ICoBrandingGateway, IDisposable
    {
        private readonly IFileDownloadWorker _fileDownloadWorker;

        private readonly IDevice _device;

        private readonly IRegistrationEvent _registrationChangeEvent;

        /// <summary>
        /// Not replaced after construction; HandleRegistratonChanged reloads it in place, so later
        /// calls see the new registration's URLs and folders.
        /// </summary>
        private Entity.CoBrandingData _coBrandingData;

        public CoBrandingGateway(
            IFileDownloadWorker fileDownloadWorker,
            IDevice device,
            IRegistrationEvent registrationChangeEvent,
            Entity.CoBrandingData coBrandingData)
        {
            this._fileDownloadWorker = fileDownloadWorker;
            this._device = device;
            this._registrationChangeEvent = registrationChangeEvent;
            // The event source keeps a reference to this gateway until Dispose removes the
            // handler.
            this._registrationChangeEvent.CurrentRegistrationChangeHandler += this.HandleRegistratonChanged;
            this._coBrandingData = coBrandingData;
        }

        /// <summary>
        /// The refresh decision is left entirely to CoBrandingData, which compares against the
        /// fetched header result.
        /// </summary>
        public bool ShouldCoBrandedAssetsRefreshLocally(FileDownloadHeaderResult headerResult)
        {
            return this._coBrandingData.ShouldRefresh(headerResult);
        }

        public async Task<bool> DownloadAndSaveCoBrandingJsonFileAsync()
        {
            // With invalid data no download is attempted and false is returned rather than thrown.
            if (!this._coBrandingData.IsValid)
            {
                Log.Error("Failed to download cobranding json");
                return false;
            }

            // Always saved under the fixed name "wsassets.json" in LocalJsonFolder, replacing any
            // earlier copy by name.
            return await this._fileDownloadWorker.DownloadAndSaveFileAsync(this._coBrandingData.RemoteJsonUrl, "wsassets.json", this._coBrandingData.LocalJsonFolder).ConfigureAwait(continueOnCapturedContext: false);
        }

        public async Task<PlatformWsAssetsDto> GetCoBrandingAssetsMetaData()
        {
            // Unlike the download methods, this throws when data is invalid.
            // CoBrandingInteractor.PopulateAssets catches this and falls back to default assets.
            if (!this._coBrandingData.IsValid)
            {
                throw new Exception("Failed to get cobranding asset metadata");
            }

            try
            {
                var platformWsAssets = await this._coBrandingData.GetWsAssets(this._coBrandingData.LocalJsonPath);
                // The logo name is later appended to a folder path, so anything with a directory
                // part is rejected. A null WorkSpaceBrandedUrl gives a null name and is rejected
                // too.
                if (!IsPlainFileName(platformWsAssets.WorkSpaceBrandedUrl?.Filename))
                {
                    throw new Exception("Invalid co-branding logo file name");
                }

                var platWsassetsDto = this.GetPlatformWsAssetsDto(platformWsAssets);
                // The file name is appended directly to LocalJsonFolder, with no separator
                // inserted.
                platWsassetsDto.WorkSpaceBrandedUrlFullPath = this._coBrandingData.LocalJsonFolder + platformWsAssets.WorkSpaceBrandedUrl.Filename;
                return platWsassetsDto;
            }
            catch (Exception e)
            {
                Log.Warning("Exception while trying to get co-branded assets for the current platform: {0}", e.Message);
                // Rethrown after logging so the caller chooses the fallback.
                throw;
            }
        }

        public async Task<PlatformWsAssetsDto> GetDefaultAssetsMetaData()
        {
            try
            {
                // Reads the JSON bundled in the device assets directory; no IsValid check applies,
                // since nothing registration-specific is used.
                var platformWsAssets = await this._coBrandingData.GetWsAssets(System.IO.Path.Combine(this._device.AssetsDirectory, "wsassets.json"));
                var platWsassetsDto = this.GetPlatformWsAssetsDto(platformWsAssets);
                platWsassetsDto.WorkSpaceBrandedUrlFullPath = System.IO.Path.Combine(this._device.AssetsDirectory, platformWsAssets.WorkSpaceBrandedUrl.Filename);
                // The banner text from the file is replaced by the localized default legal
                // description.
                platWsassetsDto.BannerDescription = LocalizedStrings.DEFAULT_LEGAL_DESCRIPTION;

                return platWsassetsDto;
            }
            catch (Exception e)
            {
                Log.Error($"Exception while trying to get default assets for the current platform: {e}");
                throw;
            }
        }

        /// <summary>
        /// Moves any existing logo aside, downloads the new one into LocalJsonFolder, then either
        /// deletes the backup on success or moves it back on failure. Returns false without
        /// touching disk when data is invalid or the name is not plain. Exceptions never escape;
        /// they end as a false result.
        /// </summary>
        public async Task<bool> DownloadAndSaveCoBrandingImages(PlatformWsAssetsDto platformWsAssets)
        {
            var downloadSuccessful = false;
            if (!this._coBrandingData.IsValid)
            {
                Log.Error("Failed to download cobranding image");
                return downloadSuccessful;
            }

            // Here WorkSpaceBrandedUrl is already just the file name, as GetPlatformWsAssetsDto
            // stores it.
            if (!IsPlainFileName(platformWsAssets.WorkSpaceBrandedUrl))
            {
                Log.Error("Invalid cobranding image file name");
                return downloadSuccessful;
            }

            /* Download invoked after Registration change. Loading it as new PlatformWSAssetDto will cause condition where
             * this.WorkSpaceBrandedUrlFullPath will point to existing image. However, the files inside,
             * on disk is the one of the previous registration. We need to download the default image.
             * this condition will cause image will not properly load and throw exception channel closed
             */
            var backupPath = this._coBrandingData.LocalJsonFolder + System.IO.Path.DirectorySeparatorChar + "Backup-" + Guid.NewGuid() + "-" + platformWsAssets.WorkSpaceBrandedUrl;

            // The backup name embeds a new Guid, so repeated runs never collide: "logo.png"
            // becomes the folder, a separator and "Backup-<guid>-logo.png".
            try
            {
                // On a first download there is no existing logo, so no backup is made and the
                // failure paths below have nothing to restore.
                if (System.IO.File.Exists(platformWsAssets.WorkSpaceBrandedUrlFullPath))
                {
                    System.IO.File.Move(platformWsAssets.WorkSpaceBrandedUrlFullPath, backupPath);
                }

                // RemoteBucket and the file name are joined by plain concatenation. A malformed
                // result makes the Uri constructor throw, which the catch below handles.
                var remoteImageUrl = new Uri(this._coBrandingData.RemoteBucket + platformWsAssets.WorkSpaceBrandedUrl);
                downloadSuccessful = await this._fileDownloadWorker.DownloadAndSaveFileAsync(remoteImageUrl, platformWsAssets.WorkSpaceBrandedUrl, this._coBrandingData.LocalJsonFolder).ConfigureAwait(continueOnCapturedContext: false);
                // The worker reported failure without throwing; put the previous logo back in
                // place.
                if (!downloadSuccessful && System.IO.File.Exists(backupPath))
                {
                    Log.Info("Back up file " + backupPath + " exists, renaming to " + platformWsAssets.WorkSpaceBrandedUrlFullPath + " as download failed");
                    System.IO.File.Move(backupPath, platformWsAssets.WorkSpaceBrandedUrlFullPath);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed. The method then returns false, and a backup
                // moved aside before the throw is moved back to the logo path.
                Log.Error($"Error while downloading and saving assets: {e}");
                // downloadSuccessful is still false if the throw came before or during the
                // download.
                if (!downloadSuccessful && System.IO.File.Exists(backupPath))
                {
                    try
                    {
                        if (System.IO.File.Exists(platformWsAssets.WorkSpaceBrandedUrlFullPath))
                        {
                            // File.Move throws if the destination exists, so any partial file left
                            // by the failed download is removed first.
                            System.IO.File.Delete(platformWsAssets.WorkSpaceBrandedUrlFullPath);
                        }

                        System.IO.File.Move(backupPath, platformWsAssets.WorkSpaceBrandedUrlFullPath);
                    }
                    catch (Exception restoreException)
                    {
                        // A failed restore is only logged; the backup file stays on disk under its
                        // Backup- name.
                        Log.Error($"Error while restoring back up file {backupPath}: {restoreException}");
                    }
                }
            }
            finally
            {
                // On failure the backup was already moved back, or left after a failed restore.
                // Only a successful download deletes it here.
                if (System.IO.File.Exists(backupPath) && downloadSuccessful)
                {
                    Log.Info("Back up file " + backupPath + " exists, deleting it as download succesful");
                    System.IO.File.Delete(backupPath);
                }
            }

            return downloadSuccessful;
        }

        /// <summary>
        /// True only for a bare name. "logo.png" passes; "../logo.png" fails because GetFileName
        /// returns "logo.png", which differs. "sub/logo.png" fails the same way, and "", null, "."
        /// and ".." are rejected outright.
        /// </summary>
        private static bool IsPlainFileName(string fileName)
        {
            return !string.IsNullOrEmpty(fileName)
                && fileName == System.IO.Path.GetFileName(fileName)
                && fileName != "."
                && fileName != "..";
        }

        // when converting to PlatformWsAssetsDto, only take filename for branded urls
        private PlatformWsAssetsDto GetPlatformWsAssetsDto(PlatformWsAssets platformWsAssets)
        {
            // Each nested object collapses to its Text or Filename. A missing section becomes
            // null, and Version values are dropped.
            return new PlatformWsAssetsDto()
            {
                IsCoBranded = platformWsAssets.IsCoBranded,
                WorkSpaceBrandedUrl = platformWsAssets.WorkSpaceBrandedUrl?.Filename,
                SupportLinkUrl = platformWsAssets.SupportLinkUrl?.Text,
                BrandName = platformWsAssets.BrandName?.Text,
                ClientDownloadPageUrl = platformWsAssets.ClientDownloadPageUrl?.Text,
                BannerDescription = platformWsAssets.BannerDescription?.Text,
                ForgotPasswordLink = platformWsAssets.ForgotPasswordLink?.Text,
                ItSupportUrl = platformWsAssets.ItSupportUrl,
                ItSupportEmailAddress = platformWsAssets.ItSupportEmailAddress,
                ItSupportPhoneNumber = platformWsAssets.ItSupportPhoneNumber,
            };
        }

        public async Task<FileDownloadHeaderResult> GetCoBrandingJsonFileHeadersAsync()
        {
            // Returns null instead of headers when data is invalid; CoBrandingInteractor treats a
            // null result as not co-branded.
            if (!this._coBrandingData.IsValid)
            {
                Log.Error("Failed to get json file header");
                return null;
            }

            // call services api here to get file header to pass down
            return await this._fileDownloadWorker.GetFileHeadersAsync(this._coBrandingData.RemoteJsonUrl).ConfigureAwait(continueOnCapturedContext: false);
        }

        public void HandleRegistratonChanged(object sender, CurrentRegistrationChangedEventArgs args)
        {
            // Reloads the shared data so the next operations target the newly current
            // registration.
            this._coBrandingData.Load();
        }

        #region IDisposable Support

        private bool disposedValue = false;

        /// <summary>
        /// Repeat calls do nothing because of disposedValue. Releasing only means removing the
        /// registration-change handler.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    this._registrationChangeEvent.CurrentRegistrationChangeHandler -= this.HandleRegistratonChanged;
                }

                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }
        #endregion
    }
}
