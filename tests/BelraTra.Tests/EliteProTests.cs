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
            Assert.True(TestDevices.PumpUntil(() => Device["M7.10"].Value == 1));
            Assert.Equal(1, Device["M7.08"].Value);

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

            Device["T1.04"].Update(323);
            Device["T1.18"].Update(5);
            Assert.False(Device["R3.20"].Applicable);
        }

        [Fact]
        public void FieldSetpointFollowsTheSelectedSource()
        {
            clsEliteProV3 Device = TestDevices.EliteProV3();
            Device["G3.02"].Value = 1;
            Device["G3.34"].Update(3000);
            Assert.Equal(10000, Device["G3.17"].Value);
            Assert.Equal(7000, Device["G3.18"].Value);

            Device["G3.05"].Value = 1;
            Assert.Equal(5000, Device["G3.17"].Value);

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
            Device["T1.01"].Update(46);
            Assert.Equal("EP4700-000", Device.ModelNumberString);
            Assert.Equal(700, Device["T1.02"].Max);
            Assert.Equal(700, Device["F1.02"].Max);
        }
    }
}
