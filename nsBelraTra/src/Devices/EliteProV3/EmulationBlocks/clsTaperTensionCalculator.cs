/*
 * While offline with emulation enabled, computes L4.04 from L4.01. L4.01 is reduced in proportion
 * to how far L2.14 lies above L4.02 relative to L2.03, scaled by L4.03 over 10000. When no
 * reduction applies, L4.04 copies L4.01.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {
    internal class clsTaperTensionCalculator {
        
        private clsEliteProV3 _Device;

        public clsTaperTensionCalculator(clsEliteProV3 Device) {
            _Device = Device;
            _Device.Params["L4.01"].ValueUpdated += Emulate;
            _Device.Params["L4.02"].ValueUpdated += Emulate;
            _Device.Params["L4.03"].ValueUpdated += Emulate;
            _Device.Params["L2.14"].ValueUpdated += Emulate;
            _Device.Params["L2.03"].ValueUpdated += Emulate;
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue) {
            if (_Device.Online == false && _Device.EmulationEnable == true) {
                if (_Device["L2.14"].Value > _Device["L4.02"].Value && _Device["L4.03"].Value != 0) {
                    // Float division, so if L2.03 equals L4.02 the result is infinite rather than
                    // an exception, and L4.04 keeps its value.
                    float Factor = ((float)_Device["L2.14"].Value - (float)_Device["L4.02"].Value) / ((float)_Device["L2.03"].Value - (float)_Device["L4.02"].Value);
                    // Example: L4.01 8000, L4.02 1000, L4.03 5000, L2.14 3000 and L2.03 5000 give
                    // a factor of 0.5 and 8000 * (1 - 0.25) = 6000.
                    float OutTension = (float)_Device["L4.01"].Value * (1 - (float)_Device["L4.03"].Value / 10000 * Factor);

                    if (_Device["L2.03"].Value != _Device["L4.02"].Value) {
                        _Device["L4.04"].Update((int)OutTension);
                    }
                } else {
                    // Reached when L2.14 is at or below L4.02, or when L4.03 is 0.
                    _Device["L4.04"].Update(_Device["L4.01"].Value);
                }
            }
        }
    }

}
