namespace DCVcocoabindings
{
    /*!
     * \brief Describes the support of the IP version: both, ipv4, ipv6
     *
     * This enum describes the supported Internet Protocol version
     */
    public enum DcvCocoaIpVersion : uint
    {

        /*!
         * \brief Both IPv4 and IPv6 supported
         *
         * Using the operating system to determine the underlying IP version
         */
        Any,
        
        /*!
         * \brief Only IPv4 supported
         *
         * Forces IPv4 only and fails if not supported by the operating system
         */
        Ipv4,
        
        /*!
         * \brief Only IPv6 supported
         *
         * Forces IPv6 only and fails if not supported by the operating system
         */
        Ipv6
    }
}
