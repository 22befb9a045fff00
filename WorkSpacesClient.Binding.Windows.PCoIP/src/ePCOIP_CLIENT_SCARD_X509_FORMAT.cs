/// <summary>
/// X.509 certificate encodings DER and PEM; LAST, valued 2, equals the number of formats before it.
/// </summary>
public enum ePCOIP_CLIENT_SCARD_X509_FORMAT {
    PCOIP_CLIENT_SCARD_X509_FORMAT_DER = 0,
    PCOIP_CLIENT_SCARD_X509_FORMAT_PEM = 1,
    PCOIP_CLIENT_SCARD_X509_FORMAT_LAST = 2,
}
