/// <summary>
/// Wait choice with two members; NONE is 0, so it is the default.
/// </summary>
public enum ePCOIP_CLIENT_SCARD_WAIT {
    PCOIP_CLIENT_SCARD_WAIT_NONE = 0,
    PCOIP_CLIENT_SCARD_WAIT_FOREVER = 1,
}
