/*
 * Tests the TrooperPro device model offline: converting between tags and register addresses,
 * linking blocks, parent parameters setting their children's ranges, internal links, guards
 * against zero divisors, the ramp, the current loop and IR compensation. They also cover how the
 * blocks pause while online and how opening a value file is refused. A Value write acts as a user
 * edit. Update stands for a value read from the drive. Where a block finishes its work later on
 * the UI context, the test waits with TestDevices.PumpUntil.
 */
using System.IO;
using nsBelraTra;
using nsBelraTra.Devices;
using Xunit;

namespace BelraTra.Tests
{
    public class TrooperProTests
    {
        [Fact]
        public void TagsAndRegisterAddressesConvertBothWays()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();

            // Each conversion round-trips: B1.03 gives 4227 and 4227 gives B1.03. Register 0 maps
            // to "None", which IsValidTag rejects. A block number given as one digit, as in
            // "B1.3", yields address 0.
            Assert.Equal(4227, Device.CalculateRegisterAddress("B1.03"));
            Assert.Equal("B1.03", Device.CalculateTag(4227));
            Assert.Equal(41089, Device["T1.01"].RegisterAddress);
            Assert.Equal("None", Device.CalculateTag(0));
            Assert.Equal(0, Device.CalculateRegisterAddress("B1.3"));
            Assert.False(Device.IsValidTag("None"));
            // Group and block are read from the tag: M2.05 gives group M and block 2.
            Assert.Equal(Groups.M, Device.CalculateGroup("M2.05"));
            Assert.Equal(2, Device.CalculateBlock("M2.05"));
        }

        [Fact]
        public void DigitalInputDrivesItsDestinationAndTheThresholdFollows()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();
            Device["M1.03"].Value = 5000;
            Device["M1.04"].Value = 1000;
            Device["M1.05"].Value = 7;
            Device["M1.06"].Value = 3;

            // Pointing B1.01 at M1.01 makes B1.04 take over M1.01's maximum.
            Device["B1.01"].Value = Device["M1.01"].RegisterAddress;
            Assert.Equal(Device["M1.01"].Max, Device["B1.04"].Max);
            Device["B1.03"].Value = 0;
            Device["B1.04"].Value = 6000;

            // With the input at 1, M1.01 gets the 6000 from B1.04, M1.07 becomes 1 and M1.08 takes
            // M1.05's 7. At 0, M1.01 gets B1.03's 0 and M1.08 takes M1.06's 3.
            Device["B1.02"].Update(1);
            Assert.Equal(6000, Device["M1.01"].Value);
            Assert.Equal(1, Device["M1.07"].Value);
            Assert.Equal(7, Device["M1.08"].Value);

            Device["B1.02"].Update(0);
            Assert.Equal(0, Device["M1.01"].Value);
            Assert.Equal(3, Device["M1.08"].Value);
        }

        [Fact]
        public void ParentSetsItsChildrensRangesAndUnlinkingRestoresThem()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();
            int DefaultMax = Device["O1.02"].Max;

            Device["O1.01"].Value = 7;     // a compare mode takes percent inputs
            Assert.Equal(30000, Device["O1.02"].Max);
            Assert.Equal(UnitsType.PERCENT, Device["O1.02"].Units);

            // Linking D1.01 to M1.08 gives D1.03 the maximum of M1.08. Setting the link back to 0
            // restores D1.03's DefaultMax.
            Device["D1.01"].Value = Device["M1.08"].RegisterAddress;
            Assert.Equal(Device["M1.08"].Max, Device["D1.03"].Max);
            Device["D1.01"].Value = 0;
            Assert.Equal(Device["D1.03"].DefaultMax, Device["D1.03"].Max);

            // Returning O1.01 to 0 restores the maximum O1.02 had before O1.01 was set to 7.
            Device["O1.01"].Value = 0;
            Assert.Equal(DefaultMax, Device["O1.02"].Max);
        }

        [Fact]
        public void InternalLinkCarriesItsSourceAndIsRemoved()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();
            string Slot = Device.GetNextFreeInternalLink();
            Assert.Equal("Q1.01", Slot);

            // Q1.01 holds the source's address and Q1.02 the destination's. A write of 42 to M1.05
            // then shows up at M2.05.
            Device["Q1.01"].Value = Device["M1.05"].RegisterAddress;
            Device["Q1.02"].Value = Device["M2.05"].RegisterAddress;
            Device["M1.05"].Value = 42;

            Assert.Equal(42, Device["M2.05"].Value);
            Assert.Equal("Q1.02", Device["M2.05"].BackTrackLinkTag);
            Assert.Equal("Q1.02", Device.GetTargetLink(Device["M2.05"].RegisterAddress, 0));
            // The pair takes up Q1.01 and Q1.02, so the next free slot is Q1.03.
            Assert.Equal("Q1.03", Device.GetNextFreeInternalLink());

            // Removing the link by its destination tag returns 0, clears both slots and clears the
            // destination's back-track tag.
            Assert.Equal(0, Device.RemoveLink("M2.05"));
            Assert.Equal(0, Device["Q1.01"].Value);
            Assert.Equal(0, Device["Q1.02"].Value);
            Assert.Equal("", Device["M2.05"].BackTrackLinkTag);
        }

        [Fact]
        public void InternalLinkLeavesAnOutsideWriteToItsDestination()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();
            Device["Q1.01"].Value = Device["M1.05"].RegisterAddress;
            Device["Q1.02"].Value = Device["M2.05"].RegisterAddress;
            Device["M1.05"].Value = 42;
            Assert.Equal(42, Device["M2.05"].Value);

            // Once the link has delivered 42, a direct write of 7 to the destination still stands.
            Device["M2.05"].Value = 7;
            Assert.Equal(7, Device["M2.05"].Value);
        }

        [Fact]
        public void ZeroDivisorsReadFromADriveAreTakenAsOne()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();

            Device["L2.01"].Value = 4;
            // L2.09 arrives as 0 through Update, the way a poll would bring it in. The calculation
            // still sets L2.10 to 10000.
            Device["L2.09"].Update(0);
            Device["L2.08"].Value = 5000;
            Assert.Equal(10000, Device["L2.10"].Value);

            Device["B6.25"].Value = 300;
            Device["B6.24"].Value = 1;
            Device["B6.20"].Value = Device["M1.05"].RegisterAddress;
            // With B6.29 read in as 0, a change of B6.25 from 300 to 400 still reaches the linked
            // M1.05 as 400.
            Device["B6.29"].Update(0);
            Device["B6.25"].Value = 400;
            Assert.Equal(400, Device["M1.05"].Value);
        }

        [Fact]
        public void RampWithAZeroTimeReachesItsInputAndClearsItsStatus()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();
            Device["J2.23"].Value = 1;
            Device["J2.01"].Update(0);

            Device["J2.20"].Value = 5000;
            // J2.22 becomes 1 at once when the input changes. It drops back to 0, with J2.21 at
            // 5000, only after work runs on the context, hence the pumping.
            Assert.Equal(1, Device["J2.22"].Value);
            Assert.True(TestDevices.PumpUntil(() => Device["J2.21"].Value == 5000 && Device["J2.22"].Value == 0));
        }

        [Fact]
        public void CurrentLoopFollowsTheClampAndRunActive()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();
            Device["G1.05"].Value = 15000;
            Device["G1.04"].Value = 12000;
            // 12000 is below G1.05's 15000 and passes through to G1.08 unchanged. Setting G1.26 to
            // 1 brings G1.08 down to 11000.
            Assert.Equal(12000, Device["G1.08"].Value);
            Device["G1.26"].Value = 1;
            Assert.Equal(11000, Device["G1.08"].Value);

            Device["G1.20"].Value = 500;
            // Once H1.17 reads 1, G1.21 follows G1.20's 500.
            Device["H1.17"].Update(1);
            Assert.Equal(500, Device["G1.21"].Value);
        }

        [Fact]
        public void IrCompensationFollowsTheCurrentSetpoint()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();
            Device["G2.09"].Value = 5000;
            Device["G1.04"].Value = 2000;
            // With G2.09 at 5000, a G1.04 of 2000 gives G2.17 1000.
            Assert.Equal(1000, Device["G2.17"].Value);
        }

        [Fact]
        public void OnlineTheBlocksLeaveTheDrivesValuesAndOfflineTheTimersResume()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();
            Device["N1.03"].Value = 100;
            Device["N1.02"].Value = 1;
            Device["J2.23"].Value = 1;
            Device["J2.20"].Value = 5000;
            // The counter and the ramp are left to run offline first, so both have moved off zero
            // before going online.
            Assert.True(TestDevices.PumpUntil(() => Device["N1.08"].Value > 0 && Device["J2.21"].Value > 0));

            Device.ChangeOnlineStateOnUiThread(true);
            int Count = Device["N1.08"].Value;
            int Output = Device["J2.21"].Value;
            Device["I1.04"].Update(3000);
            // The predicate is never true, so this only pumps the context for 400 ms. Its result
            // is ignored on purpose.
            TestDevices.PumpUntil(() => false, 400);
            Assert.Equal(Count, Device["N1.08"].Value);
            Assert.Equal(Output, Device["J2.21"].Value);
            // While online, the 3000 read into I1.04 produces nothing in I1.10, and the counter
            // and ramp hold still.
            Assert.Equal(0, Device["I1.10"].Value);

            Device.ChangeOnlineStateOnUiThread(false);
            // Back offline, both must move past the values they had before going online.
            Assert.True(TestDevices.PumpUntil(() => Device["N1.08"].Value > Count && Device["J2.21"].Value > Output));
        }

        [Fact]
        public void OpenRefusesAnotherDevicesFileAnUnknownTagAndAnOutOfRangeValue()
        {
            clsTrooperPro Device = TestDevices.TrooperPro();

            // Results are told apart by Code: 1 for a path nothing was written to here, 7 for a
            // file naming another device, 3 for an unknown tag and 4 for a value out of range. The
            // last two also return the tag involved.
            Assert.Equal(1, Device.OpenAndAssignValuesFromFile(TestDevices.TempFile("TPro")).Code);
            Assert.Equal(7, Open(Device, "Elite Pro V3", "EP2020-000", "M1.03", "0").Code);
            clsOpenFileResult Unknown = Open(Device, "Trooper Pro", "TPR902-000", "Z9.99", "0");
            Assert.Equal(3, Unknown.Code);
            Assert.Equal("Z9.99", Unknown.Tag);
            clsOpenFileResult OutOfRange = Open(Device, "Trooper Pro", "TPR902-000", "M1.03", "99999");
            Assert.Equal(4, OutOfRange.Code);
            Assert.Equal("M1.03", OutOfRange.Tag);
        }

        /// <summary>
        /// Writes a minimal value file with a header, empty notes and one parameter, then opens it
        /// into Device. The file is deleted before the result is returned. The fields are joined
        /// into the XML as they are given.
        /// </summary>
        static clsOpenFileResult Open(clsTrooperPro Device, string Name, string Model, string Tag, string Value)
        {
            string File = TestDevices.TempFile("TPro");
            System.IO.File.WriteAllText(File, "<ObribexFile><Header><DeviceName>" + Name + "</DeviceName><ModelNumber>" + Model +
                "</ModelNumber><Version>1.00</Version></Header><Notes/><Parameters><Parameter Tag=\"" + Tag + "\" Value=\"" + Value + "\"/></Parameters></ObribexFile>");
            clsOpenFileResult Result = Device.OpenAndAssignValuesFromFile(File);
            System.IO.File.Delete(File);
            return Result;
        }
    }
}
