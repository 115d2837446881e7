/*
 * Drives a relay status from whichever device parameter the source setting names, with on/off
 * hysteresis. The source holds a number that CalculateTag turns into the monitored tag. When the
 * source changes, Emulate moves its single subscription from the old target to the new one, then
 * recomputes the status while offline.
 */
using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 13.
    /// </summary>
    class clsRelayOutput
    {
        private clsTrooperPro _Device;
        private String SrcTag, AbsValueTag, OnValueTag, OffValueTag, StatusTag, TargetTag;

        /// <summary>
        /// Constructor for the relay output class.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsRelayOutput(clsTrooperPro Device, Int32 Index)
        {
            if (Index < 1 || Index > 3) throw new ArgumentException("Index must range from 1 to 3.");

            _Device = Device;
            SrcTag      = "D" + Index.ToString() + ".01";
            AbsValueTag = "D" + Index.ToString() + ".02";
            OnValueTag  = "D" + Index.ToString() + ".03";
            OffValueTag = "D" + Index.ToString() + ".04";
            StatusTag   = "D" + Index.ToString() + ".05";
            // The target subscribed below is removed and added back by the Emulate call at the end
            // of the constructor, so one subscription remains.
            TargetTag = _Device.CalculateTag(_Device[SrcTag].Value);

            // Register this block's event handlers.
            _Device[SrcTag].ValueUpdated += Emulate;
            _Device[AbsValueTag].ValueUpdated += Emulate;
            _Device[OnValueTag].ValueUpdated += Emulate;
            _Device[OffValueTag].ValueUpdated += Emulate;
            if (_Device.IsValidTag(TargetTag))
                _Device[TargetTag].ValueUpdated += Emulate;

            Emulate(SrcTag, _Device[SrcTag].Value);
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void Emulate(String Tag, Int32 NewValue)
        {
            if (Tag == SrcTag)
            {
                // Unsubscribing first keeps one handler on the target; otherwise each source
                // change would add another.
                if (_Device.IsValidTag(TargetTag))
                    _Device[TargetTag].ValueUpdated -= Emulate;

                // A source of 0 means no target: the setpoints become not applicable, and offline
                // the status is 0 whenever IsValidTag rejects the target. Target switching runs
                // even online; only the status is gated.
                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    _Device[TargetTag].ValueUpdated += Emulate;
                }
                else
                    TargetTag = "None";
                Boolean EnableSetpoints = NewValue != 0 ? true: false;
                _Device[AbsValueTag].Applicable = EnableSetpoints;
                _Device[OnValueTag].Applicable = EnableSetpoints;
                _Device[OffValueTag].Applicable = EnableSetpoints;
            }

            if (_Device.Online == false && _Device.EmulationEnable)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    Int32 SrcValue = _Device[TargetTag].Value;
                    if (_Device[AbsValueTag].Value != 0)
                        SrcValue = Math.Abs(SrcValue);
                    // With on above off, on 6000 and off 4000 keep the last status for values 4001
                    // to 5999. Otherwise the sense flips, and equal levels give 1 only below the
                    // level.
                    if (_Device[OnValueTag].Value > _Device[OffValueTag].Value)
                    {
                        if (SrcValue >= _Device[OnValueTag].Value)
                            _Device[StatusTag].Update(1);
                        else if (SrcValue <= _Device[OffValueTag].Value)
                            _Device[StatusTag].Update(0);
                    }
                    else
                    {
                        if (SrcValue >= _Device[OffValueTag].Value)
                            _Device[StatusTag].Update(0);
                        else if (SrcValue <= _Device[OnValueTag].Value)
                            _Device[StatusTag].Update(1);
                    }
                }
                else
                    _Device[StatusTag].Update(0);
            }
        }
    }
}
