using System;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// Type describes an IP Fallback endpoint. IP Fallback endpoints can be single stack ipv4 endpoints or Dual stack endpoints.
    /// </summary>
    public class IpFallbackEndpoint : IEquatable<IpFallbackEndpoint>
    {
        /// <summary>
        /// IPv4 Endpoint
        /// </summary>
        public ValueTuple<string, GenericEndpointType> ipv4Endpoint { get; }

        /// <summary>
        /// Ipv6 Endpoint. For Single stack ipv4 fallback endpoints, this is identical to the ipv4 endpoint
        /// </summary>
        public ValueTuple<string, GenericEndpointType> ipv6Endpoint { get; }
        /// <summary>
        /// Connection order used for fallback. Dual stack tries IPv6 before IPv4, while single
        /// stack has only the IPv4 entry.
        /// </summary>
        private ValueTuple<string, GenericEndpointType>[] orderedEndpoints;

        /// <summary>
        /// Constructor. Initialize both the ipv4 and ipv6 endpoint to this Dual stack endpoint.
        /// </summary>
        /// <param name="ipv4"> IPv4 Endpoint</param>
        /// <param name="ipv6"> Ipv6 Endpoint</param>
        public IpFallbackEndpoint(string ipv4, string ipv6)
        {
            ipv4Endpoint = new ValueTuple<string, GenericEndpointType>(ipv4, GenericEndpointType.LEGACY_IPV4);
            ipv6Endpoint = new ValueTuple<string, GenericEndpointType>(ipv6, GenericEndpointType.DUAL_STACK_IPV6);
            orderedEndpoints = new ValueTuple<string, GenericEndpointType>[] { ipv6Endpoint, ipv4Endpoint };
        }

        /// <summary>
        /// Constructor. Initialize the ipv4and ipv6 endpoint to the provided this Single stack endpoint.
        /// </summary>
        /// <param name="endpoint"> This single endpoint</param>
        public IpFallbackEndpoint(string endpoint)
        {
            // Both fields hold the same tuple, which is how IsSingleEndpoint detects the single
            // stack case.
            ipv6Endpoint = ipv4Endpoint = new ValueTuple<string, GenericEndpointType>(endpoint, GenericEndpointType.LEGACY_IPV4);
            orderedEndpoints = new ValueTuple<string, GenericEndpointType>[] { ipv4Endpoint };
        }

        /// <summary>
        /// Compares this to an object
        /// </summary>
        /// <param name="obj"> The object to compare to this</param>
        /// <returns>True/false if the objects are equivalent</returns>
        public override bool Equals(object obj)
        {
            // Two instances are equal when both the address and the type match for each field.
            if (obj is IpFallbackEndpoint)
            {
                var ipv4Compare = ((IpFallbackEndpoint)obj).ipv4Endpoint;
                if (ipv4Compare.Item1 == ipv4Endpoint.Item1 && ipv4Compare.Item2 == ipv4Endpoint.Item2)
                {
                    var ipv6Compare = ((IpFallbackEndpoint)obj).ipv6Endpoint;
                    return ipv6Compare.Item1 == ipv6Endpoint.Item1 && ipv6Compare.Item2 == ipv6Endpoint.Item2;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the ipv4 hash + ipv6 hash
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // For single stack the two hashes are equal, so XOR gives 0 for every such endpoint
            // and they all collide.
            return ipv4Endpoint.GetHashCode() ^ ipv6Endpoint.GetHashCode();
        }

        /// <summary>
        /// Converts this to a string representation
        /// </summary>
        /// <returns> This as a string</returns>
        public override string ToString()
        {
            // Output follows connection order, e.g. "[v6, v4]".
            return IsSingleEndpoint() ? "[" + ipv4Endpoint.Item1 + "]" : "[" + ipv6Endpoint.Item1 + ", " + ipv4Endpoint.Item1 + "]";
        }

        /// <summary>
        /// Gets the list of ipv6 and ipv4 Endpoints
        /// </summary>
        /// <returns> The ordered list of endpoints in this</returns>
        public ValueTuple<string, GenericEndpointType>[] GetOrderedEndpoints()
        {
            // This returns the internal array itself, so callers that change it change this
            // instance.
            return orderedEndpoints;
        }

        /// <summary>
        /// Checks if this instance contains a single endpoint
        /// </summary>
        /// <returns>True if this contains a single endpoint, false otherwise</returns>
        public bool IsSingleEndpoint()
        {
            // A dual-stack endpoint given the same address twice still counts as dual, because the
            // types differ.
            return ipv4Endpoint.Equals(ipv6Endpoint);
        }

        /// <summary>
        /// The equal operator
        /// </summary>
        /// <param name="left">The left parameter</param>
        /// <param name="right">The right parameter</param>
        /// <returns> True if both are equal, false otherwise</returns>
        public static bool operator ==(IpFallbackEndpoint left, IpFallbackEndpoint right)
        {
            // Handles null on the left. A null right is handled by Equals, which returns false.
            if (ReferenceEquals(left, null))
            {
                return ReferenceEquals(right, null);
            }
            return left.Equals(right);
        }

        /// <summary>
        /// The inequal operator
        /// </summary>
        /// <param name="left">The left parameter</param>
        /// <param name="right">The right parameter</param>
        /// <returns> True if both are not equal, false otherwise</returns>
        public static bool operator !=(IpFallbackEndpoint left, IpFallbackEndpoint right)
        {
            return !(left == right);
        }

        public bool Equals(IpFallbackEndpoint other)
        {
            return Equals((object)other);
        }
    }
}
