/*
 * Emulates a frequency-input counter block while the device is offline and emulation is enabled.
 * It joins the count pair B8.27/B8.28 into one 32-bit value, divides it by B8.29 and writes the
 * clamped result to whichever parameter B8.20 points at. The destination can change at run time,
 * so the block keeps it in TargetTag and moves its ValueUpdated subscription whenever B8.20 is
 * updated. Every watched update runs the one Emulate handler, which also marks the dependent
 * settings Applicable from the enable flag B8.21.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    internal class clsFreqInputCounterBlock
    {
        private clsEliteProV3 _Device;
        private const string DestTag = "B8.20";
        private const string EnableTag = "B8.21";
        private const string DirectionTag = "B8.22";
        private const string RolloverTag = "B8.23";
        private const string ResetTag = "B8.24";
        private const string ResetValueLoTag = "B8.25";
        private const string ResetValueHiTag = "B8.26";
        private const string CountValueLoTag = "B8.27";
        private const string CountValueHiTag = "B8.28";
        private const string DivisorTag = "B8.29";
        /// <summary>
        /// This is the tag currently written to, computed by CalculateTag from B8.20's value. It is
        /// "None" when B8.20 is 0.
        /// </summary>
        private string TargetTag;

        public clsFreqInputCounterBlock(clsEliteProV3 Device)
        {
            _Device = Device;
            // TargetTag is computed before subscribing so that this subscription and the removal
            // in Emulate refer to the same parameter.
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
            // Passing DestTag removes the handler just attached to the target and attaches it
            // again, leaving exactly one. Removal works because delegates built from the same
            // instance and method compare equal.
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (Tag == DestTag)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    // Detaching from the old target before recomputing it stops a previous
                    // destination from still triggering Emulate.
                    _Device[TargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
                }
                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag))
                    {
                        _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
                    }
                }
                else
                {
                    TargetTag = "None";
                }
            }
            // Applicable is refreshed on every call, online or not; only the counting below is
            // limited to offline emulation.
            bool Flag = _Device[EnableTag].Value != 0;
            _Device[ResetTag].Applicable = Flag;
            _Device[DirectionTag].Applicable = Flag;
            _Device[RolloverTag].Applicable = Flag;
            _Device[ResetValueLoTag].Applicable = Flag;
            _Device[ResetValueHiTag].Applicable = Flag;
            _Device[DivisorTag].Applicable = Flag;
            if (!_Device.Online && _Device.EmulationEnable)
            {
                // While the reset value stays nonzero, each call copies the reset pair into the
                // count pair again.
                if (_Device[ResetTag].Value != 0)
                {
                    _Device[CountValueLoTag].Update(_Device[ResetValueLoTag].Value);
                    _Device[CountValueHiTag].Update(_Device[ResetValueHiTag].Value);
                }
                if (_Device.IsValidTag(TargetTag) && _Device[DivisorTag].Value != 0)
                {
                    // For example, Hi = 1 and Lo = 4464 give 65536 + 4464 = 70000. A divisor of 4
                    // gives 17500, while a divisor of 1 leaves 70000, which the next step clamps
                    // to 65535.
                    ulong Count = (ulong)_Device[CountValueHiTag].Value * 65536ul + (ulong)_Device[CountValueLoTag].Value;
                    // A divisor of zero leaves the target as it is.
                    Count /= (ulong)_Device[DivisorTag].Value;
                    if (Count > 65535ul)
                    {
                        Count = 65535ul;
                    }
                    // The target's own Max then limits the value further; with Max 10000, 17500 is
                    // written as 10000.
                    if (Count > (ulong)_Device[TargetTag].Max)
                    {
                        Count = (ulong)_Device[TargetTag].Max;
                    }
                    // Count is at most 65535 here, so the cast to int cannot overflow.
                    _Device[TargetTag].Update((int)Count);
                }
            }
        }
    }
}
