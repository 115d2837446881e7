/*
 * Marks H1.03 not applicable when H1.01 is 1 and applicable otherwise. This runs at construction
 * and on every H1.01 change, whatever the online or emulation state.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {

    internal class clsStartStopLogicBlock {
        
        private clsEliteProV3 _Device;

        public clsStartStopLogicBlock(clsEliteProV3 Device) {
            _Device = Device;
            _Device.Params["H1.01"].ValueUpdated += Emulate;
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue) {
            if (_Device.Params["H1.01"].Value == 0x01)
                _Device.Params["H1.03"].Applicable = false;
            else
                _Device.Params["H1.03"].Applicable = true;
        }
    }

}
