using WorkSpacesClient.Common.Entity;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase
{
    /// <summary>
    /// Interface for current session settings
    /// </summary>
    public interface ISessionSettings
    {
        /// <summary>
        /// Value set by Proxy
        /// </summary>
        DcvTransportType? DcvTransportType { get; set; }

        /// <summary>
        /// Value set by Proxy if UsePngRenderMode is true, DcvRendererType will be AUTO
        /// </summary>
        DcvRendererType? DcvRendererType { get; set; }

        /// <summary>
        /// Not nullable, unlike the transport and renderer types, so it always holds a value.
        /// </summary>
        DcvDecoderType DcvDecoderType { get; set; }

        /// <summary>
        /// Value set by UI
        /// </summary>
        string DcvMicrophoneSource { get; set; }
        /// <summary>
        /// Per-session flags, read through the settings interactor.
        /// </summary>
        Dictionary<InSessionPermission, bool> InSessionPermissions { get; set; }
    }
}
