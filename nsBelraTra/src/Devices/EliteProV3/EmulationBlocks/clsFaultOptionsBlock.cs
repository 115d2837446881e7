/*
 * Refreshes which K1 fault option parameters are applicable from G2.15, K1.01, K1.03, K1.05 and
 * K1.08; it has no online or emulation check, so it runs on every change of those five and once at
 * construction.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    class clsFaultOptionsBlock
    {
        private readonly clsEliteProV3 _Device;
    
        public clsFaultOptionsBlock(clsEliteProV3 Device)
        {
            _Device = Device;
            _Device.Params["G2.15"].ValueUpdated += Emulate;
            _Device.Params["K1.01"].ValueUpdated += Emulate;
            _Device.Params["K1.03"].ValueUpdated += Emulate;
            _Device.Params["K1.05"].ValueUpdated += Emulate;
            _Device.Params["K1.08"].ValueUpdated += Emulate;
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            bool Status = _Device.Params["G2.15"].Value != 0;
            _Device.Params["K1.01"].Applicable = Status;
            _Device.Params["K1.13"].Applicable = Status;
            _Device.Params["K1.04"].Applicable = _Device.Params["K1.03"].Value > 0;
            Status = _Device.Params["K1.05"].Value != 0;
            _Device.Params["K1.06"].Applicable = Status;
            _Device.Params["K1.07"].Applicable = Status;
            Status = _Device.Params["K1.08"].Value != 0;
            _Device.Params["K1.09"].Applicable = Status;
            _Device.Params["K1.10"].Applicable = Status;
            // K1.02 needs both G2.15 and K1.01 nonzero, unlike K1.01 and K1.13, which follow G2.15
            // alone.
            _Device.Params["K1.02"].Applicable = _Device.Params["G2.15"].Value != 0 && _Device.Params["K1.01"].Value != 0;

        }

    }
}
