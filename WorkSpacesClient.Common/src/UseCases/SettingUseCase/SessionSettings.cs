namespace WorkSpacesClient.Common.UseCases.SettingUseCase;

using System.Collections.Generic;
using Entity;

/// <summary>
/// Streaming session preferences kept for the user.
/// </summary>
public class SessionSettings : ISessionSettings
{
    /// <summary>
    /// Gets or sets the DcvTransportType.
    /// </summary>
    public DcvTransportType? DcvTransportType { get; set; }

    /// <summary>
    /// Gets or sets the DcvRendererType.
    /// </summary>
    public DcvRendererType? DcvRendererType { get; set; }

    /// <summary>
    /// Gets or sets the DcvDecoderType.
    /// </summary>
    public DcvDecoderType DcvDecoderType { get; set; }

    /// <summary>
    /// Transport and renderer may be null when not chosen, but the decoder type always holds a
    /// value, its enum default if never set.
    /// </summary>
    public string DcvMicrophoneSource { get; set; }

    public Dictionary<InSessionPermission, bool> InSessionPermissions { get; set; }
}
