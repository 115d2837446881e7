using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 23.
    /// </summary>
    class clsTaperTensionCalculator
    {
        /// <summary>
        /// Output L4.04 tapers the tension L4.01 by the fraction L4.03/10000, applied in proportion
        /// to how far L2.14 sits between L4.02 and L2.03.
        /// </summary>
        private clsTrooperPro _Device;

        /// <summary>
        /// Constructor for clsTaperTensionCalculator class.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsTaperTensionCalculator(clsTrooperPro Device)
        {
            _Device = Device;

            // Register this block's event handlers.
            _Device.Params["L4.01"].ValueUpdated += Emulate;
            _Device.Params["L4.02"].ValueUpdated += Emulate;
            _Device.Params["L4.03"].ValueUpdated += Emulate;
            _Device.Params["L2.14"].ValueUpdated += Emulate;
            _Device.Params["L2.03"].ValueUpdated += Emulate;

            Emulate("", 0);
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void Emulate(String Tag, Int32 NewValue)
        {
            if (_Device.Online == false && _Device.EmulationEnable)
            {
                // Below the taper start point, or with a taper of 0, the output equals the
                // unmodified tension.
                if (_Device["L2.14"].Value > _Device["L4.02"].Value && _Device["L4.03"].Value != 0)
                {
                    // Example: a start of 2000, a maximum of 10000 and a current value of 6000
                    // give Percent 0.5. With a taper of 4000, Scale = L4.01 * 0.8. If L2.03 equals
                    // L4.02, the division is by zero in float and gives infinity instead of
                    // throwing, so L4.04 keeps its value.
                    Single Percent = ((Single)_Device["L2.14"].Value - (Single)_Device["L4.02"].Value) /
                                          ((Single)_Device["L2.03"].Value - (Single)_Device["L4.02"].Value);
                    Single Scale = _Device["L4.01"].Value * (1 - (_Device["L4.03"].Value / 10000.0f) * Percent);
                    if (_Device["L2.03"].Value != _Device["L4.02"].Value)
                        _Device["L4.04"].Update((Int32)Scale);
                }
                else
                    _Device["L4.04"].Update(_Device["L4.01"].Value);
            }
        }
    }
}
