/*
 * While offline with emulation enabled, forms G2.01 from up to four scaled products, recomputed
 * whenever any of the nine inputs changes. The first pair uses J1.21, the output tag of ramp 1.
 * H1.17 decides whether the other three pairs are added, and the total is clamped to ±10000.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {
    internal class clsSetpointSumBlock {
        
        private clsEliteProV3 _Device;

        public clsSetpointSumBlock(clsEliteProV3 Device) {
            _Device = Device;
            _Device.Params["J1.21"].ValueUpdated += Emulate;
            _Device.Params["I2.01"].ValueUpdated += Emulate;
            _Device.Params["I2.02"].ValueUpdated += Emulate;
            _Device.Params["I2.03"].ValueUpdated += Emulate;
            _Device.Params["I2.04"].ValueUpdated += Emulate;
            _Device.Params["I2.05"].ValueUpdated += Emulate;
            _Device.Params["I2.06"].ValueUpdated += Emulate;
            _Device.Params["I2.07"].ValueUpdated += Emulate;
            _Device.Params["H1.17"].ValueUpdated += Emulate;
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue) {
            if (_Device.Online == false && _Device.EmulationEnable == true) {
                // The int product is divided in double and the cast truncates toward zero: 7500
                // and 3333 give 2499.75, stored as 2499.
                int V1 = (int)(_Device.Params["J1.21"].Value * _Device.Params["I2.01"].Value / 10000.0);
                int V2 = (int)(_Device.Params["I2.02"].Value * _Device.Params["I2.03"].Value / 10000.0);
                int V3 = (int)(_Device.Params["I2.04"].Value * _Device.Params["I2.05"].Value / 10000.0);
                int V4 = (int)(_Device.Params["I2.06"].Value * _Device.Params["I2.07"].Value / 10000.0);

                int TempValue;
                if (_Device.Params["H1.17"].Value > 0) TempValue = V1 + V2 + V3 + V4;
                else TempValue = V1;

                if (TempValue > 10000) TempValue = 10000;
                else if (TempValue < -10000) TempValue = -10000;
                _Device.Params["G2.01"].Update(TempValue);
            }
        }
    }

}
