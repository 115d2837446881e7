/*
 * Checks that clsComSettings reads stored settings and swaps out-of-range values for fallbacks. It
 * also checks that clsModbusMaster copies an Ethernet choice into its own fields. Both tests work
 * on the shared Settings.Default, which is reloaded before and after each test.
 */
using nsBelraTra;
using nsBelraTra.Properties;
using Xunit;

namespace BelraTra.Tests
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, so no other test touches
    /// Settings.Default meanwhile.
    /// </summary>
    [Collection("Settings")]
    public class CommSettingsTests
    {
        [Fact]
        public void StoredSettingsAreReadAndOutOfRangeValuesFallBack()
        {
            Settings.Default.Reload();
            Settings.Default.BaudRate = 1200;
            Settings.Default.ComPort = 300;
            Settings.Default.StopBits = 3;
            Settings.Default.Parity = 7;
            Settings.Default.DeviceAddress = 0;
            Settings.Default.DeviceIpPort = 5020;

            clsComSettings ComSettings = new clsComSettings();

            // Worked cases: 1200 reads as 38400, 300 as 255, 3 as 2, 7 as Parity.None and 0 as 1,
            // while port 5020 is kept.
            Assert.Equal(38400, ComSettings.BaudRate);
            Assert.Equal(255, ComSettings.ComPort);
            Assert.Equal(2, ComSettings.StopBits);
            Assert.Equal(WSMBS.Parity.None, ComSettings.Parity);
            Assert.Equal(1, ComSettings.DeviceAddress);
            Assert.Equal(5020, ComSettings.IpPort);
            Assert.Equal(clsComSettings.CONNECTION_METHOD.ETHERNET, ComSettings.ConnectionMethod);
            Settings.Default.Reload();
        }

        [Fact]
        public void EthernetConnectionTakesAddressAndPortFromTheSettings()
        {
            Settings.Default.Reload();
            clsModbusMaster Master = new clsModbusMaster();
            Master.ComSettings.ConnectionMethod = clsComSettings.CONNECTION_METHOD.ETHERNET;
            Master.ComSettings.IpPort = 1502;

            // Expected to return 0 and to take the port 1502 written just above rather than the
            // stored one.
            Assert.Equal(0, Master.UpdateModbusConnectionSettings("Trooper Pro"));
            Assert.Equal("127.0.0.1", Master.IpAddress);
            Assert.Equal(1502, Master.IpPort);
            Assert.Equal(clsModbusMaster.CONNECTION_METHOD.ETHERNET, Master.ConnectionMethod);
        }
    }
}
