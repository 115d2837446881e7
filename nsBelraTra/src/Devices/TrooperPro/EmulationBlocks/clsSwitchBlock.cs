using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 25.
    /// </summary>
    class clsSwitchBlock
    {
        /// <summary>
        /// Each instance is one of six selector switches, P1 to P6.
        /// </summary>
        private clsTrooperPro _Device;
        private String CoilTag, OnValueTag, OffValueTag, OutputTag;

        /// <summary>
        /// Constructor for the switch blocks class.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsSwitchBlock(clsTrooperPro Device, Int32 Index)
        {
            if (Index < 1 || Index > 6) throw new ArgumentException("Index must range from 1 to 6.");

            _Device = Device;
            CoilTag = "P" + Index.ToString() + ".01";
            OnValueTag = "P" + Index.ToString() + ".02";
            OffValueTag = "P" + Index.ToString() + ".03";
            OutputTag = "P" + Index.ToString() + ".04";

            // Register this block's event handlers.
            _Device.Params[CoilTag].ValueUpdated += Emulate;
            _Device.Params[OnValueTag].ValueUpdated += Emulate;
            _Device.Params[OffValueTag].ValueUpdated += Emulate;

            Emulate("", 0);
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void Emulate(String Tag, Int32 NewValue)
        {
            // A nonzero coil selects the On value and zero selects the Off value. The output
            // parameter itself is not subscribed, so writing to it cannot re-trigger this handler.
            if (_Device.Online == false && _Device.EmulationEnable)
                _Device.Params[OutputTag].Update(_Device.Params[CoilTag].Value != 0 ? _Device.Params[OnValueTag].Value : _Device.Params[OffValueTag].Value);
        }
    }
}
