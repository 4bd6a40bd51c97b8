/*
 * Checks that the server hands out one shared device manager, and that both device classes, used
 * only through IGenericDevice, go through the same connect, identify, restart and reconnect cycle.
 */
using System.Runtime.InteropServices;
using Xunit;

namespace EvreMex.Tests
{
    public class ServerAndDeviceTests
    {
        [Fact]
        public void ServerHandsOutItsOneDeviceManager()
        {
            var server = new SurveyToolsServer();
            var manager = server.GetDeviceManager();
            Assert.NotNull(manager);
            // A second call returns the very same object, not a new manager.
            Assert.Same(manager, server.GetDeviceManager());
            Assert.NotNull(new SurveyToolsServerClass().GetDeviceManager());
        }

        [Theory]
        [InlineData("GPS")]
        [InlineData("TS")]
        public void EitherDeviceRunsThroughIGenericDevice(string kind)
        {
            var log = new DeviceLog();
            // The Theory runs once per InlineData, picking the receiver for GPS and the total
            // station for TS; each serial must begin with that kind and a dash.
            IGenericDevice device = kind == "GPS" ? (IGenericDevice)new GPSInterfaceClass() : new TotalStationClass();
            Assert.False(device.IsConnected);
            device.Connect(default(DeviceConnectionFlags), null);
            Assert.True(device.IsConnected);
            Assert.StartsWith(kind + "-", device.GetSerial());
            Assert.NotEmpty(device.GetFW());
            Assert.NotEmpty(device.GetType());
            Assert.NotEmpty(device.GetDeviceName());
            Assert.False(device.InstrumentNeedsService());
            device.StartInstrumentEvents(false);
            device.RestartInstrument();
            device.Disconnect();
            Assert.False(device.IsConnected);
            // After Disconnect, even GetSerial fails with COMException.
            Assert.Throws<COMException>(() => device.GetSerial());
            device.ReConnect(default(DeviceConnectionFlags), null);
            Assert.True(device.IsConnected);
            // StartInstrumentEvents(false) is logged with the flag as 0.
            log.Has("StartInstrumentEvents 0", "RestartInstrument", "ReConnect 0");
        }
    }
}
