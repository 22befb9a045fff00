using WorkSpacesClient.Common.Protocol;
using Xunit;

namespace WorkSpacesClient.Tests
{
    /// <summary>
    /// The device-redirection list shows each plugged-in USB device with the type its class code names.
    /// </summary>
    public class DeviceRedirectionTests
    {
        [Fact]
        public void VideoClassIsACameraAndHidClassIsNot()
        {
            Assert.Equal(RedirectedDeviceType.UsbCamera, new UsbDevice("Webcam", "0E", "cam", "0").DeviceType);
            Assert.Equal(RedirectedDeviceType.UsbOther, new UsbDevice("Keyboard", "03", "kbd", "0").DeviceType);
        }
    }
}
