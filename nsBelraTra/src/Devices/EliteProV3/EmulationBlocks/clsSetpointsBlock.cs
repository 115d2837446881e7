/*
 * Chooses the active speed setpoint while offline with emulation enabled, applies direction, and
 * writes it to I1.10. It then forwards it to J1.20, the input tag of ramp 1. H1.21 selects
 * extended speed (1), preset speed (2) or, for any other value, one of four setpoints picked by
 * I1.02 and I1.03.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {

    internal class clsSetpointsBlock {
        
        private clsEliteProV3 _Device;

        public clsSetpointsBlock(clsEliteProV3 Device) {
            _Device = Device;
            _Device.Params["H1.15"].ValueUpdated += Emulate;
            _Device.Params["H1.17"].ValueUpdated += Emulate;
            _Device.Params["H1.21"].ValueUpdated += Emulate;
            _Device.Params["I1.01"].ValueUpdated += Emulate;
            _Device.Params["I1.02"].ValueUpdated += Emulate;
            _Device.Params["I1.03"].ValueUpdated += Emulate;
            _Device.Params["I1.04"].ValueUpdated += Emulate;
            _Device.Params["I1.05"].ValueUpdated += Emulate;
            _Device.Params["I1.06"].ValueUpdated += Emulate;
            _Device.Params["I1.07"].ValueUpdated += Emulate;
            _Device.Params["I1.08"].ValueUpdated += Emulate;
            _Device.Params["I1.09"].ValueUpdated += Emulate;
            Emulate("", 0);
        }

        /// <summary>
        /// Like the other blocks, this one runs only while offline with emulation enabled.
        /// </summary>
        private void Emulate(string Tag, int NewValue) {
            if (!_Device.Online && _Device.EmulationEnable) {
                int TempValue = 0;

                switch (_Device.Params["H1.21"].Value) {
                    default: // Setpoint 1 - 4
                        // I1.02 and I1.03 form a two-bit index, so 1 and 0 give 2 and select
                        // I1.06. A result outside 0 to 3 matches no case and leaves the setpoint
                        // at 0.
                        int SetIndex = _Device.Params["I1.02"].Value * 2 + _Device.Params["I1.03"].Value;
                        switch (SetIndex) {
                            case 0x00:
                                TempValue = _Device.Params["I1.04"].Value;
                                break;
                            case 0x01:
                                TempValue = _Device.Params["I1.05"].Value;
                                break;
                            case 0x02:
                                TempValue = _Device.Params["I1.06"].Value;
                                break;
                            case 0x03:
                                TempValue = _Device.Params["I1.07"].Value;
                                break;
                        }
                        break;
                    case 0x01: // Extended Speed
                        TempValue = _Device.Params["I1.08"].Value;
                        break;
                    case 0x02: // Preset speed
                        TempValue = _Device.Params["I1.09"].Value;
                        break;
                }

                // A positive H1.15 reverses the sign, so 3000 becomes -3000.
                if (_Device.Params["H1.15"].Value > 0) TempValue *= -1;

                _Device.Params["I1.10"].Update(TempValue);

                // Unless I1.01 and H1.17 are both positive, ramp 1 gets a target of 0.
                if (_Device.Params["I1.01"].Value > 0 && _Device.Params["H1.17"].Value > 0) 
                    _Device.Params["J1.20"].Update(_Device.Params["I1.10"].Value);
                else 
                    _Device.Params["J1.20"].Update(0);
            }
        }
    }

}
