/*
 * Declares a lookup of one property's value from a named WMI class.
 */
namespace WorkSpacesClient.Windows.UseCases.CommonInteractors
{
    public interface IWmiInteractor
    {
        string GetPropertyFromWmiClass(string wmiClass, string property);
    }
}
