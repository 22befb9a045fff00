/*
 * Supplies the device's vendor name and model number as plain strings.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    public interface IDeviceInformationInteractor
    {
        string GetVendorName();
        string GetModelNumber();
    }
}
