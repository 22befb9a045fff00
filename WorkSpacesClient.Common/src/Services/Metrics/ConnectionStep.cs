/*
 * Numbers the connection steps 1 through 9 explicitly and gives each a Display Description. Code
 * that reads DataAnnotations metadata can therefore get a text label for each step, and each label
 * repeats its member name exactly.
 */
using System.ComponentModel.DataAnnotations;

namespace WorkSpacesClient.Common.Services.Metrics
{
    public enum ConnectionStep
    {
        /// <summary>
        /// Numbering starts at 1, not 0, so default(ConnectionStep) is 0, which matches no named
        /// step.
        /// </summary>
        [Display(Description = "DeviceAuth")]
        DeviceAuth = 1,

        [Display(Description = "Reauthentication")]
        Reauthentication = 2,

        [Display(Description = "Reconnect")]
        Reconnect = 3,

        [Display(Description = "SSOAuth")]
        SSOAuth = 4,

        [Display(Description = "WarpDriveAuth")]
        WarpDriveAuth = 5,

        [Display(Description = "GetAuthInfo")]
        GetAuthInfo = 6,

        [Display(Description = "SessionProvison")]
        SessionProvison = 7,

        [Display(Description = "GetResources")]
        GetResources = 8,

        [Display(Description = "Streaming")]
        Streaming = 9,
    }
}
