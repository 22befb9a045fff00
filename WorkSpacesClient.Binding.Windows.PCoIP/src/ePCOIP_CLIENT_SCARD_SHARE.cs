/// <summary>
/// Smart card share modes numbered 1 to 3; no member has the value 0.
/// </summary>
public enum ePCOIP_CLIENT_SCARD_SHARE {
    PCOIP_CLIENT_SCARD_SHARE_EXCLUSIVE = 1,
    PCOIP_CLIENT_SCARD_SHARE_SHARED = 2,
    PCOIP_CLIENT_SCARD_DIRECT = 3,
}
