/*
 * Produces the total setpoint G2.01 from four products of a value and a scale, where 10000 means a
 * scale of 1.0. The first term uses J1.21, which ramp block 1 writes as its output. The other
 * three terms are added only when H1.17 is positive. Any change to an input reruns the whole sum
 * offline.
 */
using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 11.
    /// </summary>
    class clsSetpointSumBlock
    {
        private clsTrooperPro _Device;

        /// <summary>
        /// Constructor for the setpoints sum block.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsSetpointSumBlock(clsTrooperPro Device)
        {
            _Device = Device;

            // Register this block's event handlers.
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
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void Emulate(String Tag, Int32 NewValue)
        {
            if (_Device.Online == false && _Device.EmulationEnable)
            {
                // The product is taken in integers, divided as a double and cast back, which
                // truncates toward zero: 5000 and 8000 give 4000, while -3 and 3333 give -0.9999,
                // which becomes 0.
                Int32 Setpoint1 = (Int32)(_Device.Params["J1.21"].Value * _Device.Params["I2.01"].Value / 10000.0);
                Int32 Setpoint2 = (Int32)(_Device.Params["I2.02"].Value * _Device.Params["I2.03"].Value / 10000.0);
                Int32 Setpoint3 = (Int32)(_Device.Params["I2.04"].Value * _Device.Params["I2.05"].Value / 10000.0);
                Int32 Setpoint4 = (Int32)(_Device.Params["I2.06"].Value * _Device.Params["I2.07"].Value / 10000.0);

                Int32 ValueTemp = 0;
                if (_Device.Params["H1.17"].Value > 0)  // Fine setpoint is enabled.
                    ValueTemp = Setpoint1 + Setpoint2 + Setpoint3 + Setpoint4;
                else
                    ValueTemp = Setpoint1;

                // Limit Total Setpoint between -10,000 and 10,000.
                if (ValueTemp > 10000)
                    ValueTemp = 10000;
                else if (ValueTemp < -10000)
                    ValueTemp = -10000;

                // The clamp applies only to the sum; each term on its own may be larger.
                _Device.Params["G2.01"].Update(ValueTemp);
            }
        }
    }
}
