/*
 * Emulates a frequency-input counter while the device is offline with emulation enabled. The count
 * is held as two 16-bit halves in B6.27 and B6.28. Emulate joins the halves, divides the result
 * and caps it. It writes the capped count to a destination that B6.20 selects through
 * CalculateTag, and it hooks that destination's update event. A nonzero reset flag first reloads
 * the count halves from the reset value pair. Changing B6.20 unhooks the old destination and hooks
 * the new one.
 */
using System;
using System.Linq;
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Freq input counter block.
    /// </summary>
    internal class clsFreqInputCounterBlock
    {
        private clsTrooperPro _Device;

        private const string DestTag = "B6.20";
        private const string EnableTag = "B6.21";
        private const string DirectionTag = "B6.22";
        private const string RolloverTag = "B6.23";
        private const string ResetTag = "B6.24";
        private const string ResetValueLoTag = "B6.25";
        private const string ResetValueHiTag = "B6.26";
        private const string CountValueLoTag = "B6.27";
        private const string CountValueHiTag = "B6.28";
        private const string DivisorTag = "B6.29";
        private string TargetTag;

        public clsFreqInputCounterBlock(clsTrooperPro Device)
        {
            _Device = Device;
            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            _Device.Params[DestTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[EnableTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[ResetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[ResetValueLoTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[ResetValueHiTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[CountValueLoTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[CountValueHiTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[DivisorTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            if (_Device.IsValidTag(TargetTag))
            {
                _Device.Params[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }
            // Passing DestTag makes the first call rebind the target, replacing the subscription
            // added just above with a single one.
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (Tag == DestTag)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    // Unhooking first keeps the previous destination from rerunning this block
                    // after the selector moves.
                    _Device[TargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
                }

                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
                }
                else
                {
                    TargetTag = "None";
                }
            }

            // Applicability follows the enable flag on every call, online or not. The count
            // emulation below does not read the enable flag.
            _Device[ResetTag].Applicable = _Device[EnableTag].Value != 0;
            _Device[DirectionTag].Applicable = _Device[EnableTag].Value != 0;
            _Device[RolloverTag].Applicable = _Device[EnableTag].Value != 0;
            _Device[ResetValueLoTag].Applicable = _Device[EnableTag].Value != 0;
            _Device[ResetValueHiTag].Applicable = _Device[EnableTag].Value != 0;
            _Device[DivisorTag].Applicable = _Device[EnableTag].Value != 0;

            if (!_Device.Online)
            {
                if (_Device.EmulationEnable)
                {
                    // While reset is nonzero, each call copies the reset pair into the count pair,
                    // so the count stays at the reset value until reset returns to 0.
                    if (_Device[ResetTag].Value != 0)
                    {
                        _Device[CountValueLoTag].Update(_Device[ResetValueLoTag].Value);
                        _Device[CountValueHiTag].Update(_Device[ResetValueHiTag].Value);
                    }

                    if (_Device.IsValidTag(TargetTag))
                    {
                        UInt64 Value;

                        // The two halves are combined as high times 65536 plus low. For example,
                        // high 2 and low 100 give 131172, and a divisor of 4 then gives 32793.
                        Value = (UInt64)_Device[CountValueHiTag].Value * 65536 + (UInt64)_Device[CountValueLoTag].Value;
                        // A divisor of zero is treated as 1.
                        Value /= (UInt64)(_Device[DivisorTag].Value != 0 ? _Device[DivisorTag].Value : 1);
                        // The quotient is capped at 65535 and then at the destination's Max, so
                        // the int cast below receives a value in range.
                        if (Value > 65535)
                        {
                            Value = 65535;
                        }
                        if (Value > (UInt64)_Device[TargetTag].Max)
                        {
                            Value = (UInt64)_Device[TargetTag].Max;
                        }
                        _Device[TargetTag].Update((int)Value);
                    }
                }
            }
        }
    }
}
