/*
 * Holds one proxy configuration and defines value equality over its five settings, so that two
 * configurations can be compared by content.
 */
namespace WorkSpacesClient.Common.Infrastructure
{
    public class Proxy
    {
        /// <summary>
        /// Shared instance with default values. The public setters still let callers change it.
        /// </summary>
        public static readonly Proxy Empty = new Proxy();      

        public bool Enabled { get; set; }
        public bool BypassOnLocal { get; set; }
        public string Address  { get; set; }
        public string BypassList  { get; set; }
        public string AutoConfigURL  { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Proxy x))
            {
                return false;
            }

            // Strings are compared by value, and two null strings count as equal.
            return Enabled == x.Enabled &&
                   Address == x.Address &&
                   BypassList == x.BypassList &&
                   BypassOnLocal == x.BypassOnLocal &&
                   AutoConfigURL == x.AutoConfigURL;
        }
    }
}
