/*
 * Redirected USB device categories; UsbCamera is zero, so it is the default value.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public enum RedirectedDeviceType
    {
        UsbCamera = 0,
        UsbHumanInteractionDevice,
        UsbMassStorage,
        UsbSmartCard,
        UsbScanner,
        UsbOther,
        UsbMicrophone,
        UsbPrinter
    }
}
