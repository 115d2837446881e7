using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 12.
    /// </summary>
    class clsStartStopLogicBlock
    {
        /// <summary>
        /// Only manages the applicability of H1.03; no values are emulated, so it runs whether
        /// online or offline.
        /// </summary>
        private clsTrooperPro _Device;

        /// <summary>
        /// Constructor for the start/stop logic block.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsStartStopLogicBlock(clsTrooperPro Device)
        {
            _Device = Device;

            // Register this block's event handlers.
            _Device.Params["H1.01"].ValueUpdated += Emulate;

            Emulate("", 0);
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void Emulate(String Tag, Int32 NewValue)
        {
            // H1.03 is not applicable exactly when H1.01 equals 1.
            _Device.Params["H1.03"].Applicable = _Device.Params["H1.01"].Value == 1 ? false : true;
        }
    }
}
