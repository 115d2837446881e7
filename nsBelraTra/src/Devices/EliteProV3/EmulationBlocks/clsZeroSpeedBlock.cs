/*
 * Emulates zero-speed detection from velocity parameters while the device is offline and emulation
 * is enabled. Three flags, S1.04, S1.05 and S1.06, follow the magnitudes of J1.20, G2.01 and G2.17
 * with a hysteresis band of 50 on each side of the threshold S1.01. Each flag is read before it is
 * updated, so the parameters themselves hold the state between calls. The detect output S1.07 is
 * then derived from the enable S1.02, the flags S1.05 and S1.06, and the values of G2.31 and
 * G1.01.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    internal class clsZeroSpeedBlock
    {
        private clsEliteProV3 _Device;

        // G2.01 = Line Velocity
        // G2.17 = Reference Velocity
        // G2.31 = Open Loop Mode  
        //               0 - Closed Loop
        //               1 - Open Loop
        //               2 - Undefined
        //               3 - Undefined
        // J1.20 = Training Velocity
        // S1.01 = Zero Speed Threshold
        // S1.02 = Enable Zero Speed
        // S1.03 = Zero Speed Mode
        // S1.04 = Training Velocity Zero Speed
        // S1.05 = Measured Velocity Zero Speed
        // S1.06 = Reference Velocity Zero Speed
        // S1.07 = Zero Speed Detect
        // G1.01 = Return to Zero Speed Inhibit
        // T1.01 = Secondary Zero Speed Threshold - Not Supported
        // T1.02 = Secondary Zero Speed Detect - Not Supported

        public clsZeroSpeedBlock(clsEliteProV3 Device)
        {
            // The flags S1.04 to S1.06 are not watched; they change only when one of the
            // parameters below triggers Emulate.
            _Device = Device;
            _Device.Params["G1.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.17"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.31"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["J1.20"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["S1.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["S1.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["S1.03"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            // Initial emulation
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (!_Device.Online && _Device.EmulationEnable)
            {
                // Example with S1.01 = 200: On = 250 and Off = 150. A flag sets below 150, clears
                // above 250, and holds between them. If S1.01 is below 50, Off is negative and no
                // magnitude can set a flag.
                int On = _Device.Params["S1.01"].Value + 50;
                int Off = _Device.Params["S1.01"].Value - 50;
                // A set flag is only tested for clearing, and a clear flag only for setting, which
                // is what gives the hysteresis.
                if (_Device.Params["S1.06"].Value != 0)
                {
                    if (System.Math.Abs(_Device.Params["G2.17"].Value) > On)
                    {
                        _Device.Params["S1.06"].Update(0);
                    }
                }
                else
                {
                    if (System.Math.Abs(_Device.Params["G2.17"].Value) < Off)
                    {
                        _Device.Params["S1.06"].Update(1);
                    }
                }
                // Same rule as above, applied to J1.20.
                if (_Device.Params["S1.04"].Value != 0)
                {
                    if (System.Math.Abs(_Device.Params["J1.20"].Value) > On)
                    {
                        _Device.Params["S1.04"].Update(0);
                    }
                }
                else
                {
                    if (System.Math.Abs(_Device.Params["J1.20"].Value) < Off)
                    {
                        _Device.Params["S1.04"].Update(1);
                    }
                }
                // Same rule again, applied to G2.01.
                if (_Device.Params["S1.05"].Value != 0)
                {
                    if (System.Math.Abs(_Device.Params["G2.01"].Value) > On)
                    {
                        _Device.Params["S1.05"].Update(0);
                    }
                }
                else
                {
                    if (System.Math.Abs(_Device.Params["G2.01"].Value) < Off)
                    {
                        _Device.Params["S1.05"].Update(1);
                    }
                }
                // Detect is 1 only when the enable S1.02 is nonzero, both S1.05 and S1.06 are set,
                // G2.31 is not 1 and G1.01 is not 1; otherwise it is 0. S1.04 is not part of this
                // test. The single & evaluates every operand.
                if (_Device.Params["S1.02"].Value != 0 & _Device.Params["S1.05"].Value != 0 & _Device.Params["S1.06"].Value != 0 & _Device.Params["G2.31"].Value != 1 & _Device.Params["G1.01"].Value != 1)
                {
                    _Device.Params["S1.07"].Update(1);
                }
                else
                {
                    _Device.Params["S1.07"].Update(0);
                }
            }
        }
    }
}
