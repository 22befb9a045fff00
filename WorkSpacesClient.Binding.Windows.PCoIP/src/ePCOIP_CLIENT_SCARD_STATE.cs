/// <summary>
/// Smart card states numbered 0 to 6; UNKNOWN is 0, so a default-initialized value reads as
/// UNKNOWN.
/// </summary>
public enum ePCOIP_CLIENT_SCARD_STATE {
    PCOIP_CLIENT_SCARD_UNKNOWN = 0,
    PCOIP_CLIENT_SCARD_ABSENT = 1,
    PCOIP_CLIENT_SCARD_PRESENT = 2,
    PCOIP_CLIENT_SCARD_SWALLOWED = 3,
    PCOIP_CLIENT_SCARD_POWERED = 4,
    PCOIP_CLIENT_SCARD_NEGOTIABLE = 5,
    PCOIP_CLIENT_SCARD_SPECIFIC = 6,
}
