/*
 * While offline with emulation enabled, recomputes L3.04 whenever L3.01, L3.02, L3.03 or L2.12
 * changes. The sum of L3.01 and L3.02 is scaled by L2.12 over 10000 and offset by L3.03.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {

    internal class clsRollSpeedCalculatorBlock {
        
        private clsEliteProV3 _Device;

        public clsRollSpeedCalculatorBlock(clsEliteProV3 Device) {
            _Device = Device;
            _Device["L3.01"].ValueUpdated += Emulate;
            _Device["L3.02"].ValueUpdated += Emulate;
            _Device["L3.03"].ValueUpdated += Emulate;
            _Device["L2.12"].ValueUpdated += Emulate;
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue) {

            if (_Device.Online == false && _Device.EmulationEnable == true) {

                // The arithmetic is integer, so the division by 10000 truncates toward zero: a sum
                // of -8000 with L2.12 at 3333 gives -2666.
                int LineSpeedSum = _Device["L3.01"].Value + _Device["L3.02"].Value;

                if (LineSpeedSum > 10000) LineSpeedSum = 10000;
                else if (LineSpeedSum < -10000) LineSpeedSum = -10000;

                // Example: a sum of 8000 and L2.12 at 5000 give 4000 before the offset is added.
                // Clamping both before and after the offset keeps each stage within ±10000.
                int RollSpeed = LineSpeedSum * _Device["L2.12"].Value / 10000;
                RollSpeed += _Device["L3.03"].Value;

                if (RollSpeed > 10000) RollSpeed = 10000;
                else if (RollSpeed < -10000) RollSpeed = -10000;

                _Device["L3.04"].Update(RollSpeed);
            }
        }
    }

}
