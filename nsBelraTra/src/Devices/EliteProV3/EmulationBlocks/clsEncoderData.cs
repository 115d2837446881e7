/*
 * Emulates an encoder counter that turns a count held in two 16-bit halves into a scaled value
 * written to a destination parameter chosen by F3.04. Emulate re-points its subscription when
 * F3.04 changes and refreshes applicability from F3.05 in every state. Only while the device is
 * offline with emulation enabled does it apply a pending reset and write count / PPR / divisor,
 * clamped, to the destination.
 */
using System.Linq;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    class clsEncoderData
    {
        
        private readonly clsEliteProV3 _Device;
        private const string EncoderPPR = "F3.02";
        private const string DestTag = "F3.04";
        private const string CounterEnable = "F3.05";
        private const string CounterDirection = "F3.06";
        private const string RolloverEnable = "F3.07";
        private const string ResetTag = "F3.08";
        private const string ResetValueLoTag = "F3.09";
        private const string ResetValueHiTag = "F3.10";
        private const string CountValueLoTag = "F3.11";
        private const string CountValueHiTag = "F3.12";
        private const string DivisorTag = "F3.13";
        
        private string TargetTag;

        public clsEncoderData(clsEliteProV3 Device)
        {

            _Device = Device;

            // Target chosen by F3.04; it is subscribed here and handed over in the F3.04 branch of
            // Emulate, which unsubscribes it before subscribing the new one so it is not
            // subscribed twice.
            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            _Device.Params[EncoderPPR].ValueUpdated += Emulate;
            _Device.Params[DestTag].ValueUpdated += Emulate;
            _Device.Params[CounterEnable].ValueUpdated += Emulate;
            _Device.Params[ResetTag].ValueUpdated += Emulate;
            _Device.Params[ResetValueLoTag].ValueUpdated += Emulate;
            _Device.Params[ResetValueHiTag].ValueUpdated += Emulate;
            _Device.Params[CountValueLoTag].ValueUpdated += Emulate;
            _Device.Params[CountValueHiTag].ValueUpdated += Emulate;
            _Device.Params[DivisorTag].ValueUpdated += Emulate;

            if (_Device.IsValidTag(TargetTag))
            {
                _Device.Params[TargetTag].ValueUpdated += Emulate;
            }
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (Tag == DestTag)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    _Device[TargetTag].ValueUpdated -= Emulate;
                }
                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag))
                    {
                        _Device[TargetTag].ValueUpdated += Emulate;
                    }
                }
                else
                {
                    TargetTag = "None";
                }
            }
            // The counter enable in F3.05 gates the applicability of F3.04 and of F3.06 to F3.13.
            bool Active = _Device.Params[CounterEnable].Value != 0;
            _Device.Params[DestTag].Applicable = Active;
            _Device.Params[CounterDirection].Applicable = Active;
            _Device.Params[RolloverEnable].Applicable = Active;
            _Device.Params[ResetTag].Applicable = Active;
            _Device.Params[ResetValueLoTag].Applicable = Active;
            _Device.Params[ResetValueHiTag].Applicable = Active;
            _Device.Params[CountValueLoTag].Applicable = Active;
            _Device.Params[CountValueHiTag].Applicable = Active;
            _Device.Params[DivisorTag].Applicable = Active;
            //
            // Emulation
            //
            if (!_Device.Online && _Device.EmulationEnable)
            {
                // While F3.08 is nonzero the count halves are reloaded from F3.09 and F3.10 on
                // every pass, before the scaled value is computed from them.
                if (_Device[ResetTag].Value != 0)
                {
                    _Device[CountValueLoTag].Update(_Device[ResetValueLoTag].Value);
                    _Device[CountValueHiTag].Update(_Device[ResetValueHiTag].Value);
                }
                if (_Device.IsValidTag(TargetTag) && _Device[EncoderPPR].Value != 0 && _Device[DivisorTag].Value != 0)
                {
                    // e.g. F3.12 = 2 and F3.11 = 1000 give 2 × 65536 + 1000 = 132072; PPR 1024
                    // gives 128 after integer division, and divisor 2 gives 64.
                    ulong Total = (ulong)_Device[CountValueHiTag].Value * 65536ul + (ulong)_Device[CountValueLoTag].Value;
                    // A zero PPR or divisor leaves the target as it is.
                    Total /= (ulong)_Device[EncoderPPR].Value;
                    Total /= (ulong)_Device[DivisorTag].Value;
                    // The result is held to 65535 and then to the destination's own Max.
                    if (Total > 65535)
                    {
                        Total = 65535;
                    }
                    if (Total > (ulong)_Device[TargetTag].Max)
                    {
                        Total = (ulong)_Device[TargetTag].Max;
                    }
                    _Device[TargetTag].Update((int)Total);
                }
            }
        }
    }

}
