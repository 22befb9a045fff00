namespace WorkSpacesClient.Windows.Utils
{
    /// <summary>
    /// One saved registration code as the registration page lists it: shown by its description.
    /// </summary>
    public class RegistrationCodeDescriptor
    {
        public override string ToString() { return Description; }
        public string Description { get; set; }
        public string RegCode { get; set; }
    }
}
