/*
 * Emulates one of two pulse counters: it reloads the count on reset and shows the scaled count on
 * a destination tag chosen at runtime. The constructor picks the fixed setting tags for the index,
 * resolves the destination's target, and subscribes Emulate to all settings, to both count halves
 * and to the target, then runs it once as a destination change. Each call rebinds the target if
 * the destination changed and sets the settings' applicability from the enable tag. Only while the
 * device is offline with emulation enabled does it apply the reset and write the count divided by
 * the divisor. The block never increments the count itself; it only reloads it and reads it.
 */
using System;
using System.Linq;


namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    /// <summary>
    /// Emulates the pulse counter: applies resets and shows the 32-bit count divided by the divisor
    /// on the linked destination.
    /// </summary>
    class clsFreqInputCounterBlock
    {
        private clsCortexLtV2 _Device;

        private string DestTag;
        private string EnableTag;
        private string DirectionTag;
        private string RolloverTag;
        private string ResetTag;
        private string ResetValueLoTag;
        private string ResetValueHiTag;
        private string CountValueLoTag;
        private string CountValueHiTag;
        private string DivisorTag;
        /// <summary>
        /// Holds "None" when the destination value is zero; each use checks IsValidTag first.
        /// </summary>
        private string TargetTag;

        // Constructor
        public clsFreqInputCounterBlock(clsCortexLtV2 Device, int Index)
        {
            if(Index<1 || Index>2)
                throw new ArgumentException("Index must range from 1 to 2.");
            _Device = Device;

            if(Index == 1)
            {
                DestTag = "00555";
                EnableTag = "00556";
                DirectionTag = "00557";
                RolloverTag = "00558";
                ResetTag = "00559";
                ResetValueLoTag = "00560";
                ResetValueHiTag = "00561";
                CountValueLoTag = "00562";
                CountValueHiTag = "00563";
                DivisorTag = "00564";
            }
            else
            {
                // The tags for index 2 are spread over two ranges, so both sets are listed rather
                // than derived from the index.
                DestTag = "00083";
                EnableTag = "00086";
                DirectionTag = "00088";
                RolloverTag = "00552";
                ResetTag = "00087";
                ResetValueLoTag = "00553";
                ResetValueHiTag = "00554";
                CountValueLoTag = "00084";
                CountValueHiTag = "00085";
                DivisorTag = "00089";
            }
            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            _Device.Params[DestTag].ValueUpdated += Emulate;
            _Device.Params[EnableTag].ValueUpdated += Emulate;
            _Device.Params[DirectionTag].ValueUpdated += Emulate;
            _Device.Params[RolloverTag].ValueUpdated += Emulate;
            _Device.Params[ResetTag].ValueUpdated += Emulate;
            _Device.Params[ResetValueLoTag].ValueUpdated += Emulate;
            _Device.Params[ResetValueHiTag].ValueUpdated += Emulate;
            // Both count halves are watched, so any change to the count reruns the output
            // calculation.
            _Device.Params[CountValueLoTag].ValueUpdated += Emulate;
            _Device.Params[CountValueHiTag].ValueUpdated += Emulate;
            _Device.Params[DivisorTag].ValueUpdated += Emulate;

            if (_Device.IsValidTag(TargetTag))
                _Device.Params[TargetTag].ValueUpdated += Emulate;

            // Passing the destination tag makes the first call remove the target subscription made
            // above and add it back, so the target ends up with a single subscription.
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            // The target is only rebound on a destination change, and a value of zero unlinks it.
            if (Tag == DestTag)             //Reset the destination
            {
                if (_Device.IsValidTag(TargetTag))
                    _Device[TargetTag].ValueUpdated -= Emulate;
                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag))
                        _Device[TargetTag].ValueUpdated += Emulate;
                }
                else
                    TargetTag = "None";
            }

            // Counter settings apply only while the counter is enabled; the destination link does
            // not affect this.
            bool visible = (_Device[EnableTag].Value != 0);
            _Device[ResetTag].Applicable = visible;
            _Device[DirectionTag].Applicable = visible;
            _Device[RolloverTag].Applicable = visible;
            _Device[ResetValueLoTag].Applicable = visible;
            _Device[ResetValueHiTag].Applicable = visible;
            _Device[DivisorTag].Applicable = visible;

            // Outside this guard the count, reset and destination are left untouched.
            if(_Device.Online == false && _Device.EmulationEnable == true)
            {
                // While reset is nonzero, the count is reloaded from the reset value on every
                // update.
                if(_Device[ResetTag].Value != 0)
                {
                    // Reset is applied before the output is worked out from the count tags below.
                    _Device[CountValueLoTag].Update(_Device[ResetValueLoTag].Value);
                    _Device[CountValueHiTag].Update(_Device[ResetValueHiTag].Value);
                }

                // A divisor of zero leaves the destination at its last value.
                if(_Device.IsValidTag(TargetTag) && _Device[DivisorTag].Value != 0)
                {
                    ulong NewOutValue;
                    // Hi and Lo are 16-bit halves. Example Hi 1, Lo 500 gives 65536+500 = 66036.
                    NewOutValue = ((ulong)_Device[CountValueHiTag].Value * 65536) + (ulong)_Device[CountValueLoTag].Value;
                    // Integer division drops the remainder: 66036 with a divisor of 10 gives 6603.
                    NewOutValue = NewOutValue / ((ulong)_Device[DivisorTag].Value);
                    // The result is capped at 65535 and then at the target's Max, so the int cast
                    // cannot overflow.
                    if (NewOutValue > 65535)
                        NewOutValue = 65535;
                    // The destination's own Max can lower the cap further, for example to 1000 for
                    // a tag whose range ends there.
                    if (NewOutValue > (ulong)(_Device[TargetTag].Max))
                        NewOutValue = (ulong)(_Device[TargetTag].Max);
                    _Device[TargetTag].Update((int)NewOutValue);
                }
            }
        }
    }
}
