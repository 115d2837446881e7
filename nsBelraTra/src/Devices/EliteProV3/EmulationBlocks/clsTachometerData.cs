/*
 * Derives the three tachometer jumper settings F2.04 to F2.06 from the top speed and the tach
 * voltage, whatever the online or emulation state. The top speed is the extended speed when the
 * operating mode is 1 and the base speed otherwise. The product of top speed and voltage over
 * 1000, rounded, is split into a hundreds flag and two digits.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {
    internal class clsTachometerData {
        
        private clsEliteProV3 _Device;

        private string OperatingModeTag = "A1.02";
        private string BaseSpeedTag = "F1.07";
        private string ExtendedSpeedTag = "F1.08";
        private string TachVoltageTag = "F2.03";
        private string TachJumperJ1Tag = "F2.04";
        private string TachJumperJ2Tag = "F2.05";
        private string TachJumperJ3Tag = "F2.06";

        public clsTachometerData(clsEliteProV3 Device) {
            _Device = Device;
            _Device.Params[OperatingModeTag].ValueUpdated += Emulate;
            _Device.Params[BaseSpeedTag].ValueUpdated += Emulate;
            _Device.Params[ExtendedSpeedTag].ValueUpdated += Emulate;
            _Device.Params[TachVoltageTag].ValueUpdated += Emulate;
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue) {
            float TopSpeed;
            if (_Device.Params[OperatingModeTag].Value == 0x01) TopSpeed = _Device.Params[ExtendedSpeedTag].Value;
            else TopSpeed = _Device.Params[BaseSpeedTag].Value;
            // Adding 0.5 before the cast rounds half up for non-negative values: 1500 and 102 give
            // 153.0, so 153.
            int IntermediateValue = (int)(TopSpeed * _Device[TachVoltageTag].Value / 1000.0 + 0.5);
            // Out-of-range values saturate: 209 or more gives 1, 9, 9, and 10 or less gives 0, 0,
            // 0.
            if (IntermediateValue >= 209) {
                _Device.Params[TachJumperJ1Tag].Update(1);
                _Device.Params[TachJumperJ2Tag].Update(9);
                _Device.Params[TachJumperJ3Tag].Update(9);
            }
            else if (IntermediateValue <= 10) {
                _Device.Params[TachJumperJ1Tag].Update(0);
                _Device.Params[TachJumperJ2Tag].Update(0);
                _Device.Params[TachJumperJ3Tag].Update(0);
            }
            else {
                if (IntermediateValue >= 110) {
                    _Device.Params[TachJumperJ1Tag].Update(1);
                    IntermediateValue -= 100;
                } else {
                    _Device.Params[TachJumperJ1Tag].Update(0);
                }

                // Example: 153 sets J1 to 1 and leaves 53, so J2 becomes 5 - 1 = 4 and J3 becomes
                // 3; 47 gives 0, 3 and 7.
                int TempValue = IntermediateValue / 10;
                if (TempValue < 1) TempValue = 1;
                else if (TempValue > 10) TempValue = 10;
                _Device.Params[TachJumperJ2Tag].Update(TempValue - 1);

                TempValue = IntermediateValue % 10;
                if (TempValue < 0) TempValue = 0;
                else if (TempValue > 9) TempValue = 9;
                _Device.Params[TachJumperJ3Tag].Update(TempValue);
            }
        }
    }

}
