using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Common.Helpers
{
    /// <summary>
    /// Helper class for retrieving localized strings related to the client application itself
    /// </summary>
    public static class LocalizationHelper
    {
        /// <summary>
        /// A null value or an empty string yields the default. Whitespace alone counts as a real
        /// localized value.
        /// </summary>
        public static string GetLocalizedStringWithFallback(object localizedValue, string defaultValue)
        {
            var localizedString = localizedValue?.ToString();
            return string.IsNullOrEmpty(localizedString) ? defaultValue : localizedString;
        }

        #region Update Banner

        /// <summary>
        /// Get the localized string for the update banner primary label based on the app version
        /// </summary>
        public static string GetUpdateBannerPrimaryLabel(string productVersion)
        {
            string primaryFormat = "You have successfully updated to version {0}";

            string formatString = GetLocalizedStringWithFallback(
                LocalizedStrings.VERSION_UPDATE_BANNER_PRIMARY,
                primaryFormat);

            // A translation whose placeholders do not match the single argument makes
            // string.Format throw. In that case a fixed English text without the version is
            // returned.
            try
            {
                return string.Format(formatString, productVersion);
            }
            catch (Exception ex)
            {
                Log.Error($"string.Format failed in GetUpdateBannerPrimaryLabel: {ex.Message}");
                return "You have successfully updated to new version";
            }
        }

        /// <summary>
        /// Get the localized string for the update banner secondary label based on the app version
        /// </summary>
        public static string GetUpdateBannerSecondaryLabel()
        {
            string secondaryLabel = "If you are interested in finding out what is new, see the release notes.";

            string localString = GetLocalizedStringWithFallback(
                LocalizedStrings.VERSION_UPDATE_BANNER_SECONDARY,
                secondaryLabel
                );

            return localString;
        }

        /// <summary>
        /// Get the localized <see cref="string"/> for the Release notes link.
        /// </summary>
        public static string GetUpdateBannerReleaseNotesButtonText()
        {
            string releaseNotes = "Release Notes";
            return GetLocalizedStringWithFallback(
                LocalizedStrings.RELEASE_NOTES,
                releaseNotes);
        }

        #endregion

        #region Usb Update Driver Banner

        /// <summary>
        /// Get the localized string for the USB update banner primary label
        /// </summary>
        public static string GetUpdateUsbBannerPrimaryLabel()
        {
            string primaryLabel = "You have an USB driver update available to install";

            string localString = GetLocalizedStringWithFallback(
                LocalizedStrings.UPDATE_USB_BANNER_PRIMARY,
                primaryLabel);

            return localString;
        }

        /// <summary>
        /// Get the localized string for the USB update banner secondary label
        /// </summary>
        public static string GetUpdateUsbBannerSecondaryLabel()
        {
            string secondaryLabel = "A new USB driver is available. Installing it will improve compatibility and ensure your USB devices function correctly. Administrator privileges are required to update.";

            string localString = GetLocalizedStringWithFallback(
                LocalizedStrings.UPDATE_USB_BANNER_SECONDARY,
                secondaryLabel);

            return localString;
        }

        /// <summary>
        /// Get the localized string for the USB update button text
        /// </summary>
        public static string GetUpdateUsbBannerUpdateButtonText()
        {
            string buttonText = "Update Driver";

            string localString = GetLocalizedStringWithFallback(
                LocalizedStrings.UPDATE_USB_BANNER_BUTTON,
                buttonText
                );

            return localString;
        }
        #endregion
    }
}
