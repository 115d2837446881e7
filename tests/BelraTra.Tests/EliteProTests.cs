/*
 * Exercises the Elite Pro V3 model from TestDevices through its dotted tags. Writing Value re-runs
 * the emulated blocks at once, and the tests use Update for firmware, model and reading registers.
 * Delays, ramps and counters advance only while PumpUntil runs the message loop. Whether a
 * parameter is applicable depends on the firmware version and on other settings, and going online
 * stops the emulation from overwriting the drive's values until it goes offline again.
 */
using nsBelraTra;
using Xunit;

namespace BelraTra.Tests
{
    public class EliteProTests
    {
        [Fact]
        public void ThresholdLatchSetsAfterItsDelayAndHoldsUntilReset()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            Device["M7.03"].Value = 100;
            Device["M7.04"].Value = -100;
            Device["M7.05"].Value = 1;
            Device["M7.01"].Value = 1;

            Device["M7.02"].Value = 500;
            // The input of 500 in M7.02 lies beyond the limits 100 and −100 in M7.03 and M7.04.
            // The flag M7.10 and the latch M7.08 set only after the delay has run under PumpUntil.
            Assert.True(TestDevices.PumpUntil(() => Device["M7.10"].Value == 1));
            Assert.Equal(1, Device["M7.08"].Value);

            // Dropping the input to 0 does not clear the latch; only the reset M7.07 does, and it
            // clears both flags.
            Device["M7.02"].Value = 0;
            Assert.Equal(1, Device["M7.08"].Value);

            Device["M7.07"].Value = 1;
            Assert.Equal(0, Device["M7.08"].Value);
            Assert.Equal(0, Device["M7.10"].Value);
        }

        [Fact]
        public void PortCParametersApplyOnlyFromFirmware324()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            Device["T1.18"].Update(5);
            Assert.True(Device["R3.20"].Applicable);
            Device["T1.18"].Update(6);
            Assert.False(Device["R3.20"].Applicable);
            Assert.True(Device["R3.21"].Applicable);

            // T1.04 = 323 is below firmware 324, so R3.20 stays inapplicable even with T1.18 = 5.
            Device["T1.04"].Update(323);
            Device["T1.18"].Update(5);
            Assert.False(Device["R3.20"].Applicable);
        }

        [Fact]
        public void FieldSetpointFollowsTheSelectedSource()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            // With G3.34 = 3000, the setpoint G3.17 is 10000 and G3.18 holds the remainder, 10000
            // − 3000 = 7000.
            Device["G3.02"].Value = 1;
            Device["G3.34"].Update(3000);
            Assert.Equal(10000, Device["G3.17"].Value);
            Assert.Equal(7000, Device["G3.18"].Value);

            Device["G3.05"].Value = 1;
            Assert.Equal(5000, Device["G3.17"].Value);

            // Source 2 in G3.24 takes the setpoint from G3.33, which makes G3.33 applicable and
            // G3.25 not.
            Device["G3.33"].Value = 2500;
            Device["G3.24"].Value = 2;
            Assert.Equal(2500, Device["G3.17"].Value);
            Assert.True(Device["G3.33"].Applicable);
            Assert.False(Device["G3.25"].Applicable);
        }

        [Fact]
        public void ModelCodeSetsTheRatedCurrentAndModel()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            // Model code 46 gives the model string and a rated current of 700, which becomes the
            // Max of both T1.02 and F1.02.
            Device["T1.01"].Update(46);
            Assert.Equal("EP4700-000", Device.ModelNumberString);
            Assert.Equal(700, Device["T1.02"].Max);
            Assert.Equal(700, Device["F1.02"].Max);
        }

        [Fact]
        public void FirmwareCheckReadsTheVersionUnderACommaCulture()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            System.Globalization.CultureInfo Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // German culture uses a comma as the decimal separator, and the firmware version
                // must still read as 323 under it.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Device["T1.18"].Update(6);
                Device["T1.04"].Update(323);
                Device["T1.18"].Update(5);
                Assert.False(Device["R3.20"].Applicable);
            }
            finally
            {
                // The culture belongs to the test runner's thread, so it is restored in finally to
                // keep it from leaking into other tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = Culture;
            }
        }

        [Fact]
        public void CurrentLoopFollowsTheVelocityLoopTheClampAndTheRunState()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            // The velocity loop output of 12000 passes straight to G1.08.
            Device["G2.27"].Update(12000);
            Assert.Equal(12000, Device["G1.08"].Value);

            // Setting G1.26 clamps the demand to 11000 in both G1.08 and G1.15.
            Device["G1.26"].Value = 1;
            Assert.Equal(11000, Device["G1.08"].Value);
            Assert.Equal(11000, Device["G1.15"].Value);

            Device["G1.20"].Value = 5;
            // Once H1.17 reports running, G1.21 follows G1.20.
            Device["H1.17"].Update(1);
            Assert.Equal(5, Device["G1.21"].Value);
        }

        [Fact]
        public void ZeroDivisorsLeaveTheOutputsAsTheyAre()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            Device["L2.01"].Value = 4;
            int Diameter = Device["L2.14"].Value;
            // A zero L2.09 leaves the diameter L2.14 where it was.
            Device["L2.09"].Value = 0;
            Assert.Equal(Diameter, Device["L2.14"].Value);

            // No assertion follows: with their blocks pointed at G1.20, the zero divisors in F3.13
            // and B8.29 only need to raise no exception.
            Device["F3.04"].Value = Device["G1.20"].RegisterAddress;
            Device["F3.13"].Value = 0;
            Device["B8.20"].Value = Device["G1.20"].RegisterAddress;
            Device["B8.29"].Value = 0;
        }

        [Fact]
        public void FieldWeakeningRisesAboveTheCrossover()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            Device["A1.02"].Value = 1;
            Device["G3.19"].Value = 5000;
            Device["G2.06"].Update(7500);
            // Above the crossover of 5000, a speed of 7500 leaves 2500 in G3.20, and G3.17 rises
            // to 7500.
            Assert.Equal(2500, Device["G3.20"].Value);
            Assert.Equal(7500, Device["G3.17"].Value);
        }

        [Fact]
        public void InternalLinkLeavesAnEditOfItsDestination()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            // Q1.01 holds the source's register address and Q1.02 the destination's.
            Device["Q1.01"].Value = Device["L5.15"].RegisterAddress;
            Device["Q1.02"].Value = Device["L5.07"].RegisterAddress;
            Device["L5.15"].Value = 1234;
            Assert.Equal(1234, Device["L5.07"].Value);

            // A direct edit of the destination stands until the source changes.
            Device["L5.07"].Value = 500;
            Assert.Equal(500, Device["L5.07"].Value);

            // A destination moved off the source's own parameter leaves the source watched.
            Device["Q1.02"].Value = Device["L5.15"].RegisterAddress;
            Device["Q1.02"].Value = Device["L5.07"].RegisterAddress;
            Device["L5.15"].Value = 99;
            Assert.Equal(99, Device["L5.07"].Value);
        }

        [Fact]
        public void SourceRegistersNamingNoParameterAreTakenAsNoSource()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            const int Z101 = (26 << 11) + (1 << 7) + 1;   // "Z1.01", which no parameter has
            foreach (string Register in new[] { "E1.01", "Q1.01", "D1.01", "B1.01" })
                Device[Register].Value = Z101;
            // E1.05 stays 0 because every block reading Z1.01 finds no source.
            Assert.Equal(0, Device["E1.05"].Value);
        }

        [Fact]
        public void RampWithAZeroTimeReachesItsInputAndClearsItsStatus()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            Device["H1.18"].Value = 1;
            Device["J1.01"].Update(0);
            Device["J1.20"].Update(5000);
            // With a zero ramp time in J1.01, the status J1.22 shows 1 right after the input
            // changes and clears once J1.21 has reached 5000.
            Assert.Equal(1, Device["J1.22"].Value);

            Assert.True(TestDevices.PumpUntil(() => Device["J1.21"].Value == 5000));
            Assert.Equal(0, Device["J1.22"].Value);
        }

        [Fact]
        public void OnlineTheBlocksLeaveTheDrivesValuesAndOfflineTheTimersResume()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            Device["N1.03"].Value = 100;
            Device["N1.02"].Value = 1;
            Device["H1.18"].Value = 1;
            Device["J1.20"].Update(5000);
            Assert.True(TestDevices.PumpUntil(() => Device["N1.08"].Value > 0 && Device["J1.21"].Value > 0));
            Device["M7.03"].Value = 100;
            Device["M7.05"].Value = 3;
            Device["M7.01"].Value = 1;
            Device["M7.02"].Value = 500;

            // While online, the counter N1.08 and the ramp J1.21 stay frozen, the write to I1.04
            // leaves I1.10 at 0, and the latch M7.08 does not set. Offline, all three resume.
            Device.ChangeOnlineStateOnUiThread(true);
            int Count = Device["N1.08"].Value;
            int Output = Device["J1.21"].Value;
            Device["I1.04"].Update(3000);
            TestDevices.PumpUntil(() => false, 500);
            Assert.Equal(Count, Device["N1.08"].Value);
            Assert.Equal(Output, Device["J1.21"].Value);
            Assert.Equal(0, Device["I1.10"].Value);
            Assert.Equal(0, Device["M7.08"].Value);

            Device.ChangeOnlineStateOnUiThread(false);
            Assert.True(TestDevices.PumpUntil(() => Device["N1.08"].Value > Count && Device["J1.21"].Value > Output && Device["M7.08"].Value == 1));
        }

        [Fact]
        public void RateFeedForwardAddsToTheReferenceVelocity()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            Device["G2.09"].Value = 5000;
            Device["G2.08"].Value = 2000;
            Assert.Equal(1000, Device["G2.17"].Value);
        }

        [Fact]
        public void TorqueModelLeavesTheDrivesReadingsOnline()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            Device["L5.13"].Value = 3;
            Device["L5.12"].Value = 1000;
            // With L3.01 just above L5.11, L5.14 shows the 1000 held in L5.12.
            Device["L3.01"].Update(Device["L5.11"].Value + 1);
            Assert.Equal(1000, Device["L5.14"].Value);

            int Total = Device["L5.16"].Value;
            Device.ChangeOnlineStateOnUiThread(true);
            // While online, a new L5.10 reading leaves L5.16 unchanged, and pumping does not
            // overwrite L5.14.
            Device["L5.10"].Update(2000);
            Assert.Equal(Total, Device["L5.16"].Value);
            TestDevices.PumpUntil(() => false, 400);
            Assert.Equal(1000, Device["L5.14"].Value);
        }
    }
}
