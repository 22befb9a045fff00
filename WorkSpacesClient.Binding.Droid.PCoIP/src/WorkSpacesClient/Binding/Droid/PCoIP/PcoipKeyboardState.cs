/*
 * Holds one keyboard state as settable properties: three is_valid bytes, a locks byte, and ushort
 * language, layout, interval and delay.
 */
namespace WorkSpacesClient.Binding.Droid.PCoIP 
{
    /// <summary>
    /// A struct, so each assignment copies it; setting a property on a copy leaves the original
    /// unchanged.
    /// </summary>
    public struct PcoipKeyboardState {
        public byte locks_is_valid
        {
            get; set;
        }
        public byte locale_is_valid
        {
            get; set;
        }
        public byte rate_is_valid
        {
            get; set;
        }
        public byte locks
        {
            get; set;
        }
        public ushort language
        {
            get; set;
        }
        public ushort layout
        {
            get; set;
        }
        public ushort interval
        {
            get; set;
        }
        public ushort delay
        {
            get; set;
        }  
    }
}
