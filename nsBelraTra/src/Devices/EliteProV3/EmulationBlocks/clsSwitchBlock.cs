/*
 * Emulates one of six switch blocks: while offline with emulation enabled, output P<index>.04
 * takes the on value when the coil is nonzero and the off value otherwise. The coil and both
 * values are subscribed, so any change of these re-evaluates the output.
 */
using System;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {

    internal class clsSwitchBlock {
        
        private clsEliteProV3 _Device;

        private string CoilTag;
        private string OnValueTag;
        private string OffValueTag;
        private string OutputTag;

        public clsSwitchBlock(clsEliteProV3 Device, int Index) {
            if (Index < 1 || Index > 6) throw new ArgumentException("Index must range from 1 to 6.");

            _Device = Device;
            CoilTag = "P" + Index.ToString() + ".01";
            OnValueTag = "P" + Index.ToString() + ".02";
            OffValueTag = "P" + Index.ToString() + ".03";
            OutputTag = "P" + Index.ToString() + ".04";
            _Device.Params[CoilTag].ValueUpdated += Emulate;
            _Device.Params[OnValueTag].ValueUpdated += Emulate;
            _Device.Params[OffValueTag].ValueUpdated += Emulate;
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue) {
            if (_Device.Online == false && _Device.EmulationEnable == true) {
                // Example: coil 1, on value 2500 and off value -2500 write 2500.
                _Device.Params[OutputTag].Update((_Device.Params[CoilTag].Value != 0) ? _Device.Params[OnValueTag].Value : _Device.Params[OffValueTag].Value);
            }
        }
    }

}
