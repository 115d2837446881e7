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
            Assert.Equal("00139", Device.GetNextFreeInternalLink());

            Device["00139"].Value = Device["00209"].RegisterAddress;
            Device["00140"].Value = Device["00210"].RegisterAddress;
            Device["00209"].Value = 77;
            Assert.Equal(77, Device["00210"].Value);
            Assert.Equal("00140", Device["00210"].BackTrackLinkTag);

            Assert.Equal(0, Device.RemoveLink("00210"));
            Assert.Equal(0, Device["00139"].Value);
            Assert.Equal(0, Device["00140"].Value);
            Assert.Equal("00139", Device.GetNextFreeInternalLink());
        }

        [Fact]
        public void ALegacyFileIsRefused()
        {
            string Legacy = TestDevices.TempFile("CLT");
            clsCortexLtV2 Device = TestDevices.CortexLtV2();
            Assert.False(Device.SaveValuesToFile(Legacy));

            Assert.Equal(8, Device.OpenAndAssignValuesFromFile(Legacy).Code);
            System.IO.File.Delete(Legacy);
        }
    }
}
