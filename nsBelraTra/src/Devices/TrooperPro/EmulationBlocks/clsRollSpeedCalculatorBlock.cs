using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 24.
    /// </summary>
    class clsRollSpeedCalculatorBlock
    {
        /// <summary>
        /// Output L3.04 = clamp(clamp(L3.01 + L3.02) * L2.12 / 10000 + L3.03), where each clamp
        /// limits to ±10000.
        /// </summary>
        private clsTrooperPro _Device;

        /// <summary>
        /// Constructor for the RollSpeedCalculator class.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsRollSpeedCalculatorBlock(clsTrooperPro Device)
        {
            _Device = Device;

            // Register this block's event handlers.
            _Device["L3.01"].ValueUpdated += Emulate;   // Line Speed
            _Device["L3.02"].ValueUpdated += Emulate;   // Line Speed Offset
            _Device["L3.03"].ValueUpdated += Emulate;   // Roll Speed Trim
            _Device["L2.12"].ValueUpdated += Emulate;   // Core to Diameter Ratio

            Emulate("", 0);
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void Emulate(String Tag, Int32 NewValue)
        {
            if (!_Device.Online && _Device.EmulationEnable)
            {
                // Calculate new catcher roll speed.
                Int32 LineSpeedSum = _Device["L3.01"].Value + _Device["L3.02"].Value;
                // The line speed sum is clamped first, which keeps the scaling factor within
                // ±1.0 of L2.12.
                if (LineSpeedSum > 10000)
                    LineSpeedSum = 10000;
                else if (LineSpeedSum < -10000)
                    LineSpeedSum = -10000;

                // Speed Value = (LineSpeedSum / 10000) * L2.12
                Int32 SpdValue = (LineSpeedSum * _Device["L2.12"].Value) / 10000;

                // Calculate Total.
                Int32 TotalCalc = SpdValue + _Device["L3.03"].Value;
                if (TotalCalc > 10000)
                    TotalCalc = 10000;
                else if (TotalCalc < -10000)
                    TotalCalc = -10000;

                // Update RollSpeedOut parameter.
                _Device["L3.04"].Update(TotalCalc);
            }
        }
    }
}
