/*
 * Exercises the Cortex LT V2 model from TestDevices: conversion between tags and addresses, and
 * the emulated blocks that recompute dependent parameters whenever an input's Value is written.
 * Most results follow at once from a write, but ramps, counters and timers advance only while
 * TestDevices.PumpUntil runs the message loop. Internal links copy a source parameter into a
 * destination through a pair of registers holding register addresses. Going online stops the
 * emulation from overwriting the drive's values, and going offline resumes it.
 */
using nsBelraTra.Devices;
using nsBelraTra.Devices.CortexLtV2;
using Xunit;

namespace BelraTra.Tests
{
    public class CortexLtTests
    {
        [Fact]
        public void NumericTagsMapToAddressesAndToTheirMenuBlock()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();

            // Tags here are five-digit numbers equal to the register address. Address 0 has no tag
            // and gives "None", and a dotted tag of the other families' form gives address 0.
            Assert.Equal(703, Device.CalculateRegisterAddress("00703"));
            Assert.Equal("00703", Device.CalculateTag(703));
            Assert.Equal("None", Device.CalculateTag(0));
            Assert.Equal(0, Device.CalculateRegisterAddress("T1.01"));
            Assert.Equal(Groups.Q, Device.CalculateGroup("00159"));
            Assert.Equal(2, Device.CalculateBlock("00159"));
            Assert.Equal(Groups.L, Device.CalculateGroup("00352"));
            Assert.Equal(6, Device.CalculateBlock("00352"));
        }

        [Fact]
        public void LengthIsRevolutionsTimesLengthPerRevolutionInTwoWords()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            Device["00345"].Value = 0x27C0;    // maximum length 600000 = 9 * 65536 + 0x27C0
            Device["00346"].Value = 9;
            Device["00347"].Value = 1000;
            Device["00348"].Value = 300;

            // The product of 00347 and 00348 is 300000, which splits into high word 4 in 00350 and
            // low word 300000 − 262144 = 37856 in 00349.
            Assert.Equal(4, Device["00350"].Value);
            Assert.Equal(300000 - 4 * 65536, Device["00349"].Value);
            Assert.Equal(5000, Device["00351"].Value);
        }

        [Fact]
        public void ReferenceSelectPicksTheReferenceItsBitsName()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            Device["00209"].Value = 11;
            Device["00210"].Value = 22;
            Device["00211"].Value = 33;
            Device["00212"].Value = 44;

            // The two select bits pick one of four references, with 00207 weighing 2 and 00208
            // weighing 1. Both clear select 00209, 00207 alone selects 00211, and both set select
            // 00212.
            Assert.Equal(11, Device["00213"].Value);
            Device["00207"].Value = 1;
            Assert.Equal(33, Device["00213"].Value);
            Device["00208"].Value = 1;
            Assert.Equal(44, Device["00213"].Value);
        }

        [Fact]
        public void SumAddsRatioedInputsAndInvertsAndClampsToItsRange()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            Device["00221"].Value = 10000;
            Device["00222"].Value = 1500;
            Device["00224"].Value = 5000;
            Device["00225"].Value = 2000;
            Device["00226"].Value = 1;

            Assert.Equal(500, Device["00233"].Value);

            // Driving the first ratio and the second input to their maxima with 00226 cleared
            // pushes the sum out of range, so the output stops at its own Max.
            Device["00222"].Value = Device["00222"].Max;
            Device["00226"].Value = 0;
            Device["00225"].Value = Device["00225"].Max;
            Assert.Equal(Device["00233"].Max, Device["00233"].Value);
        }

        [Fact]
        public void PidErrorFollowsTheControlActionAndDrivesTheProportionalTerm()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            Device["00352"].Value = 1;
            Device["00353"].Value = 200;
            Device["00359"].Value = 1500;
            Device["00360"].Value = 1000;

            // The error 00361 is 1500 − 1000 = 500. Setting 00743 reverses the control action,
            // giving −500, and the proportional term 00366 then reads 0 rather than a negative
            // value.
            Assert.Equal(500, Device["00361"].Value);
            Assert.Equal(1000, Device["00366"].Value);

            Device["00743"].Value = 1;
            Assert.Equal(-500, Device["00361"].Value);
            Assert.Equal(0, Device["00366"].Value);
        }

        [Fact]
        public void InternalLinkIsMadeAndRemoved()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            // With no link made yet, the first free internal link is the pair starting at 00139.
            Assert.Equal("00139", Device.GetNextFreeInternalLink());

            // 00139 holds the source's register address and 00140 the destination's.
            Device["00139"].Value = Device["00209"].RegisterAddress;
            Device["00140"].Value = Device["00210"].RegisterAddress;
            Device["00209"].Value = 77;
            Assert.Equal(77, Device["00210"].Value);
            Assert.Equal("00140", Device["00210"].BackTrackLinkTag);

            // RemoveLink takes the destination tag, returns 0 and zeroes both registers of the
            // pair, which frees 00139 again.
            Assert.Equal(0, Device.RemoveLink("00210"));
            Assert.Equal(0, Device["00139"].Value);
            Assert.Equal(0, Device["00140"].Value);
            Assert.Equal("00139", Device.GetNextFreeInternalLink());
        }

        [Fact]
        public void InternalLinkLeavesAnEditOfItsDestination()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            Device["00139"].Value = Device["00209"].RegisterAddress;
            Device["00140"].Value = Device["00210"].RegisterAddress;
            Device["00209"].Value = 77;
            Assert.Equal(77, Device["00210"].Value);

            // A direct write to a linked destination stands until the source changes again.
            Device["00210"].Value = 7;
            Assert.Equal(7, Device["00210"].Value);
        }

        [Fact]
        public void InvertedDigitalOutputsHoldBetweenTheLevels()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            // For each output, the array lists the source selector, four setup registers and the
            // output itself; the source is 00209 in both cases.
            foreach (string[] Tags in new[] { new[] { "00113", "00111", "00117", "00119", "00121", "00123" }, new[] { "00114", "00112", "00118", "00120", "00122", "00124" } })
            {
                Device[Tags[0]].Value = Device["00209"].RegisterAddress;
                Device[Tags[1]].Value = 1;
                Device[Tags[2]].Value = 100;
                Device[Tags[3]].Value = 50;
                Device[Tags[4]].Value = 1;
                Device["00209"].Value = 200;
                // At 200, above both levels, the output reads 0, and 75 and 76, which lie between
                // the levels 50 and 100, hold it at 0.
                Assert.Equal(0, Device[Tags[5]].Value);

                Device["00209"].Value = 75;
                Assert.Equal(0, Device[Tags[5]].Value);
                Device["00209"].Value = 76;
                Assert.Equal(0, Device[Tags[5]].Value);
            }
        }

        [Fact]
        public void ASourceNumberNoParameterHasLinksNothing()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            // Every selector is set to 100, and as no parameter has that register address the
            // blocks find no source, so 00109 and 00132 stay 0.
            foreach (string Register in new[] { "00101", "00127", "00139", "00090", "00113", "00067", "00555" })
                Device[Register].Value = 100;

            Assert.Equal(0, Device["00109"].Value);
            Assert.Equal(0, Device["00132"].Value);
        }

        [Fact]
        public void AZeroRampTimeOrCounterDivisorKeepsTheLastStep()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            Device["00257"].Value = 0;
            Device["00247"].Value = 500;
            // A zero ramp time in 00257 still lets the output 00249 reach the input of 500 once
            // the timer runs.
            Assert.True(TestDevices.PumpUntil(() => Device["00249"].Value == 500));

            // The counter aims at 00209 with divisor 00564 = 0 and still writes its value of 40
            // there.
            Device["00555"].Value = Device["00209"].RegisterAddress;
            Device["00560"].Value = 40;
            Device["00559"].Value = 1;
            Device["00564"].Value = 0;
            Assert.Equal(40, Device["00209"].Value);
        }

        [Fact]
        public void WithEmulationDisabledStartStopAndTorqueWriteNothing()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            // With emulation off, the start, stop and torque registers accept their writes, but
            // 00661, 00663 and 00517 stay 0.
            Device.EmulationEnable = false;
            Device["00654"].Value = 1;
            Device["00655"].Value = 1;
            Device["00656"].Value = 1;
            Device["00660"].Value = 500;
            Device["00518"].Value = 3000;

            Assert.Equal(0, Device["00661"].Value);
            Assert.Equal(0, Device["00663"].Value);
            Assert.Equal(0, Device["00517"].Value);
        }

        [Fact]
        public void OnlineTheTimersLeaveTheDrivesValuesAndOfflineTheyResume()
        {
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            Device["00321"].Value = 100;
            Device["00329"].Value = 1;
            Device["00247"].Value = 5000;
            Assert.True(TestDevices.PumpUntil(() => Device["00337"].Value > 0 && Device["00249"].Value > 0));
            Device["00511"].Value = 3;
            Device["00510"].Value = 1000;
            Device["00190"].Value = 500;

            // While online, neither the counter 00337 nor the ramp 00249 moves during the pump,
            // yet 00516 still shows 1000 after the writes to 00510 and 00511.
            Device.ChangeOnlineStateOnUiThread(true);
            int Count = Device["00337"].Value;
            int Output = Device["00249"].Value;
            // The condition never holds, so this pumps for the whole timeout.
            TestDevices.PumpUntil(() => false, 400);
            Assert.Equal(Count, Device["00337"].Value);
            Assert.Equal(Output, Device["00249"].Value);
            Assert.Equal(1000, Device["00516"].Value);

            Device.ChangeOnlineStateOnUiThread(false);
            Assert.True(TestDevices.PumpUntil(() => Device["00337"].Value > Count && Device["00249"].Value > Output));
        }

        [Fact]
        public void ALegacyFileIsRefused()
        {
            string Legacy = TestDevices.TempFile("CLT");
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            // False from SaveValuesToFile is the no-error result, and the open then refuses the
            // file with code 8.
            Assert.False(Device.SaveValuesToFile(Legacy));

            Assert.Equal(8, Device.OpenAndAssignValuesFromFile(Legacy).Code);
            System.IO.File.Delete(Legacy);
        }
    }
}
