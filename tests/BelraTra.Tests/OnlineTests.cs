/*
 * Runs device objects through their real polling loop against a StandInDrive process on loopback,
 * then checks polled reads, writes, a full write of the file's values, reading the connected
 * drive's identity and a failed connect. Connect opens a Modbus master over Ethernet. GoOnline and
 * GoOffline start and stop the device's Execute loop, each waiting up to 10 s for Online to
 * change. ReadFromDrive opens a second connection of its own for every read, so a check sees what
 * the drive holds rather than the device object's copy.
 */
using System.Threading;
using System.Windows.Forms;
using nsBelraTra;
using nsBelraTra.Devices;
using Xunit;

namespace BelraTra.Tests
{
    /// <summary>
    /// The device's own polling loop against the stand-in drive. The test thread plays the UI
    /// thread: the loop posts to its context, which PumpUntil processes.
    /// </summary>
    public class OnlineTests
    {
        /// <summary>
        /// Settings must be filled in and UpdateModbusConnectionSettings must return 0 before Open
        /// is called; a failure at either step fails the test right here.
        /// </summary>
        static clsModbusMaster Connect(int Port)
        {
            clsModbusMaster Master = new clsModbusMaster();
            Master.ComSettings.ConnectionMethod = clsComSettings.CONNECTION_METHOD.ETHERNET;
            Master.ComSettings.IpAddress = new byte[] { 127, 0, 0, 1 };
            Master.ComSettings.IpPort = (ushort)Port;
            Assert.Equal(0, Master.UpdateModbusConnectionSettings(""));
            Assert.Equal(clsModbusMaster.RESULT.SUCCESS, Master.Open());
            return Master;
        }

        static T GoOnline<T>(T Device, bool WriteAll) where T : clsObribexDeviceBase
        {
            // Set before the loop thread starts, so the loop already sees the flag on its first
            // pass.
            Device.WriteAllParameters = WriteAll;
            // Execute is reached through the IObribexDevice cast. Running it as a background
            // thread means a loop that never ends cannot keep the test process alive.
            new Thread(((IObribexDevice)Device).Execute) { IsBackground = true }.Start();
            Assert.True(TestDevices.PumpUntil(() => Device.Online, 10000));
            return Device;
        }

        static void GoOffline(clsObribexDeviceBase Device)
        {
            Device.GoOffline();
            Assert.True(TestDevices.PumpUntil(() => !Device.Online, 10000));
        }

        /// <summary>
        /// The read goes to unit 1 at RegisterAddress - 1, so a parameter at register 4227 is
        /// requested at offset 4226. The connection is closed again after the single value is read.
        /// </summary>
        static short ReadFromDrive(int Port, int RegisterAddress)
        {
            clsModbusMaster Master = Connect(Port);
            short[] Value = new short[1];
            Assert.Equal(clsModbusMaster.RESULT.SUCCESS, Master.ReadHoldingRegisters(1, (ushort)(RegisterAddress - 1), 1, Value));
            Master.Close();
            return Value[0];
        }

        [Fact]
        public void TrooperProGoesOnlineReadsWritesAndResetsFaults()
        {
            using (StandInDrive Drive = new StandInDrive("--family TP --model-code 0 --firmware 100 --fault 0x0041", "TrooperPro/V1.00/TPR902-000.xml"))
            {
                TestUiContext Ui = TestDevices.Ui;
                clsCommStatistics Statistics = new clsCommStatistics(Ui);
                clsModbusMaster Master = Connect(Drive.Port);
                clsTrooperPro Device = new clsTrooperPro("TPR902-000", "1.00", Master, Statistics, Ui, null);
                TestDevices.EnsureDefinitionFiles();
                // The 77 is set before going online; the check after GoOnline only passes once a
                // poll has replaced it with the drive's own value.
                Device["J1.01"].Value = 77;

                GoOnline(Device, false);
                // 0x41 is the value passed to the drive through --fault.
                Assert.True(TestDevices.PumpUntil(() => Device["K2.03"].Value == 0x41 && Device["J1.01"].Value != 77, 10000));

                Device["M1.03"].Value = 1234;
                Assert.True(TestDevices.PumpUntil(() => ReadFromDrive(Drive.Port, Device["M1.03"].RegisterAddress) == 1234, 10000));

                Device["K1.16"].Value = 1;
                // K1.16 is set to 1 and then back to 0. Each step waits until the drive holds the
                // value, so both writes are seen to reach it in turn.
                Assert.True(TestDevices.PumpUntil(() => ReadFromDrive(Drive.Port, Device["K1.16"].RegisterAddress) == 1, 10000));
                Device["K1.16"].Value = 0;
                Assert.True(TestDevices.PumpUntil(() => ReadFromDrive(Drive.Port, Device["K1.16"].RegisterAddress) == 0, 10000));

                GoOffline(Device);
                // Going offline closes the master the device was given, so the same object now
                // answers ISCLOSED.
                Assert.Equal(clsModbusMaster.RESULT.ISCLOSED, Master.WriteSingleRegister(1, 0, 0));
                Assert.True(Statistics.GoodTransactions > 0);
            }
        }

        [Fact]
        public void WriteAllSendsTheFilesValuesToTheDrive()
        {
            using (StandInDrive Drive = new StandInDrive("--family EP --model-code 1 --firmware 330", "EliteProV3/V3.30/EP2020-000.xml"))
            {
                TestUiContext Ui = TestDevices.Ui;
                TestDevices.EnsureDefinitionFiles();
                clsEliteProV3 Device = new clsEliteProV3("EP2020-000", "3.30", Connect(Drive.Port), new clsCommStatistics(Ui), Ui, null);
                Device["I1.04"].Value = 2222;
                // B2.01 is given another parameter's register address as its value. The drive
                // keeps it in a 16-bit register, which is why the check further down casts it to
                // short.
                Device["B2.01"].Value = Device["P1.01"].RegisterAddress;

                GoOnline(Device, true);
                // The loop clears WriteAllParameters once it has written every value. The longer
                // 60 s limit allows for a write of the whole parameter set.
                Assert.True(TestDevices.PumpUntil(() => !Device.WriteAllParameters, 60000));
                Assert.Equal(2222, ReadFromDrive(Drive.Port, Device["I1.04"].RegisterAddress));
                Assert.Equal((short)Device["P1.01"].RegisterAddress, ReadFromDrive(Drive.Port, Device["B2.01"].RegisterAddress));
                GoOffline(Device);
            }
        }

        [Fact]
        public void DeviceSelectionReadsTheConnectedDrive()
        {
            using (StandInDrive Drive = new StandInDrive("--family LT --model-code 0 --firmware 204", "CortexLtV2/V2.0.4/D14523-000.xml"))
            {
                clsModbusMaster Master = new clsModbusMaster();
                Master.ComSettings.ConnectionMethod = clsComSettings.CONNECTION_METHOD.ETHERNET;
                Master.ComSettings.IpAddress = new byte[] { 127, 0, 0, 1 };
                Master.ComSettings.IpPort = (ushort)Drive.Port;
                // The master's settings are filled in, but this test never calls
                // UpdateModbusConnectionSettings or Open itself before handing the master to the
                // form.
                nsBelraTra.Forms.FormDeviceSelection Selection = new nsBelraTra.Forms.FormDeviceSelection(1, Master);

                // No error text is expected. The name, model and version the form reports must
                // match the family, model code and firmware the drive was started with.
                Assert.Equal("", Selection.ReadConnectedDevice());
                Assert.Equal("Cortex LT V2", Selection.Device);
                Assert.Equal("D14523-000", Selection.ModelNumber);
                Assert.Equal("2.0.4", Selection.FirmwareVersion);
            }
        }

        [Fact]
        public void NothingListeningFailsToConnect()
        {
            clsModbusMaster Master = new clsModbusMaster();
            Master.ComSettings.ConnectionMethod = clsComSettings.CONNECTION_METHOD.ETHERNET;
            Master.ComSettings.IpAddress = new byte[] { 127, 0, 0, 1 };
            // The port came from a listener that has already stopped, so nothing is expected to
            // answer there.
            Master.ComSettings.IpPort = (ushort)new StandInDrivePortProbe().FreePort;
            Master.UpdateModbusConnectionSettings("");

            Assert.NotEqual(clsModbusMaster.RESULT.SUCCESS, Master.Open());
            // A failed Open must also leave an error string behind.
            Assert.NotEqual("", Master.GetLastErrorString());
        }

        /// <summary>
        /// Binding to port 0 lets the system choose a free port. The listener is stopped again at
        /// once, and only the port number is kept.
        /// </summary>
        class StandInDrivePortProbe
        {
            public readonly int FreePort;
            public StandInDrivePortProbe()
            {
                System.Net.Sockets.TcpListener Probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                Probe.Start();
                FreePort = ((System.Net.IPEndPoint)Probe.LocalEndpoint).Port;
                Probe.Stop();
            }
        }
    }
}
