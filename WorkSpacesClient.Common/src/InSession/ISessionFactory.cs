using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.InSession
{
    /// <summary>
    /// This interface is for controlling the different construction of session based on different protocol
    /// </summary>
    public interface ISessionFactory
    {
        /// <summary>
        /// This method would validate the type of protocol and call the right implementation of construct session
        /// </summary>
        /// <param name="resource"> the resource includes all the info of the new session</param>
        public void ConstructHighlanderSession(PreparedHighlanderResource resource);
        /// <summary>
        /// Takes a resource summary instead of a prepared resource.
        /// </summary>
        public void ConstructHighlanderSession(HighlanderResourceSummary resource);
        /// <summary>
        /// Takes no resource argument at all.
        /// </summary>
        public void ConstructHighlanderSession();

        /// <summary>
        /// This method would construct a highlander session for auto reconnectionv
        /// </summary>
        /// <param name="resource"> the resource includes all the info of the new session</param>
        public void ConstructHighlanderSessionForAutoReconnect(PreparedHighlanderResource resource);

        /// <summary>
        /// This method would construct a PCoIP session 
        /// </summary>
        /// <param name="resource"> the resource includes all the info of the new session</param>
        public void ConstructPcoipSession(PreparedResource resource);

        /// <summary>
        /// This method would construct a DCV session 
        /// </summary>
        /// <param name="dcvResource"> the resource includes all the info of the new session</param>
        public void ConstructDcvSession(DcvResourceSummary dcvResource);

        /// <summary>
        /// This method would construct a DCV session 
        /// </summary>
        /// <param name="dcvResource"> the resource includes all the info of the new session</param>
        public void ConstructDcvSession(PreparedDcvResource dcvResource);
    }
}
