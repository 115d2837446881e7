/*
 * Compares an input, or its absolute value, to on and off levels with hysteresis. It writes a
 * status of 1 or 0 and an output that takes the on or off value. Index 1 to 6 selects the M1 to M6
 * group. Changes to any setting rerun Emulate while offline, and status and output are written
 * only there.
 */
using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 21.
    /// </summary>
    class clsThresholdBlock
    {
        private clsTrooperPro _Device;
        private String InputTag, AbsValueTag, OnLevelTag, OffLevelTag, OnValueTag, OffValueTag;
        private String StatusTag, OutputTag;

        /// <summary>
        /// Constructor for the clsThresholdBlock class.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsThresholdBlock(clsTrooperPro Device, Int32 Index)
        {
            if (Index < 1 || Index > 6) throw new ArgumentException("Index must range from 1 to 6.");

            _Device = Device;
            InputTag = "M" + Index.ToString() + ".01";
            AbsValueTag = "M" + Index.ToString() + ".02";
            OnLevelTag  = "M" + Index.ToString() + ".03";
            OffLevelTag = "M" + Index.ToString() + ".04";
            OnValueTag  = "M" + Index.ToString() + ".05";
            OffValueTag = "M" + Index.ToString() + ".06";
            StatusTag = "M" + Index.ToString() + ".07";
            OutputTag = "M" + Index.ToString() + ".08";

            // Register this block's event handlers.
            _Device.Params[InputTag].ValueUpdated += Emulate;
            _Device.Params[AbsValueTag].ValueUpdated += Emulate;
            _Device.Params[OnLevelTag].ValueUpdated += Emulate;
            _Device.Params[OffLevelTag].ValueUpdated += Emulate;
            _Device.Params[OnValueTag].ValueUpdated += Emulate;
            _Device.Params[OffValueTag].ValueUpdated += Emulate;

            Emulate("", 0);
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void Emulate(String Tag, Int32 NewValue)
        {
            if (_Device.Online == false && _Device.EmulationEnable)
            {
                Int32 SrcValue;
                // Only a positive selector takes the absolute value; 0 or a negative value leaves
                // the input signed, so -700 compares as 700 only with the selector set.
                if (_Device.Params[AbsValueTag].Value > 0)  // Absolute Value is selected.
                    SrcValue = Math.Abs(_Device.Params[InputTag].Value);
                else
                    SrcValue = _Device.Params[InputTag].Value;

                // With on 100 and off 50, inputs 51 to 99 change nothing, so status and output
                // hold what the last crossing set. A changed on or off value does not reach the
                // output while the input stays in that band.
                if (_Device.Params[OnLevelTag].Value > _Device.Params[OffLevelTag].Value)
                {
                    if (SrcValue >= _Device.Params[OnLevelTag].Value)
                    {
                        _Device.Params[StatusTag].Update(1);
                        _Device.Params[OutputTag].Update(_Device.Params[OnValueTag].Value);
                    }
                    else if (SrcValue <= _Device.Params[OffLevelTag].Value)
                    {
                        _Device.Params[StatusTag].Update(0);
                        _Device.Params[OutputTag].Update(_Device.Params[OffValueTag].Value);
                    }
                }
                else
                {
                    // Reversed levels switch on below: at or above off the block turns off, and at
                    // or below on it turns on. Equal levels give on only below the shared level.
                    if (SrcValue >= _Device.Params[OffLevelTag].Value)
                    {
                        _Device.Params[StatusTag].Update(0);
                        _Device.Params[OutputTag].Update(_Device.Params[OffValueTag].Value);
                    }
                    else if (SrcValue <= _Device.Params[OnLevelTag].Value)
                    {
                        _Device.Params[StatusTag].Update(1);
                        _Device.Params[OutputTag].Update(_Device.Params[OnValueTag].Value);
                    }
                }
            }
        }
    }
}
