/*
 * Keeps fault option applicability in step with G2.15 and K1.01, rerunning on a change to either
 * and once at construction; it writes no values and ignores the online and emulation flags.
 */
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Fault options block.
    /// </summary>
    internal class clsFaultOptionsBlock
    {
        private clsTrooperPro _Device;

        public clsFaultOptionsBlock(clsTrooperPro Device)
        {
            _Device = Device;

            _Device.Params["G2.15"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["K1.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            _Device.Params["K1.01"].Applicable = _Device.Params["G2.15"].Value != 0;
            _Device.Params["K1.13"].Applicable = _Device.Params["G2.15"].Value != 0;
            // K1.02 needs both G2.15 and K1.01 nonzero, while K1.01 and K1.13 need only G2.15.
            _Device.Params["K1.02"].Applicable=(_Device.Params["G2.15"].Value != 0) & (_Device.Params["K1.01"].Value != 0);
        }    
    }
}
