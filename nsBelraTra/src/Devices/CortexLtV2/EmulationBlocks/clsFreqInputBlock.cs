/*
 * Keeps a destination tag, chosen at runtime by the value of the destination setting, in step with
 * a scaled copy of one of two frequency input statuses. The constructor picks the fixed setting
 * tags for the index, resolves the target, subscribes Emulate to every setting and to the target,
 * and then runs Emulate once as a destination change. Each later update reruns Emulate. Emulate
 * rebinds the target when the destination changed and refreshes which settings apply. Only while
 * the device is offline with emulation enabled does it write the scaled value and the out-of-range
 * flag.
 */
using System;
using System.Linq;


namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    /// <summary>
    /// Scales the input status between its two calibration points into the linked destination and
    /// flags out-of-range readings in mode 1.
    /// </summary>
    class clsFreqInputBlock
    {
        private clsCortexLtV2 _Device;

        private string DestTag;
        private string ModeTag;
        private string StatusTag;
        private string FilterTag;
        private string Cal0Tag;
        private string Cal100Tag;
        private string BiasTag;
        private string GainTag;
        private string OutOfRangeTag;
        /// <summary>
        /// Resolved from the destination value through CalculateTag, and set to the string "None"
        /// when the destination is zero; every use checks IsValidTag first.
        /// </summary>
        private string TargetTag;

        // Constructor
        public clsFreqInputBlock(clsCortexLtV2 Device, int Index)
        {
            if(Index<1 || Index>2)
                throw new ArgumentException("Index must range from 1 to 2.");
            _Device = Device;

            // Index 2 does not follow index 1 by a fixed offset, since its mode and out-of-range
            // tags sit in a separate range, so each set is listed in full.
            if(Index == 1)
            {
                DestTag = "00067";
                ModeTag = "00081";
                StatusTag = "00079";
                FilterTag = "00077";
                Cal0Tag = "00069";
                Cal100Tag = "00071";
                BiasTag = "00073";
                GainTag = "00075";
                OutOfRangeTag = "00082";
            }
            else
            {
                DestTag = "00068";
                ModeTag = "00489";
                StatusTag = "00080";
                FilterTag = "00078";
                Cal0Tag = "00070";
                Cal100Tag = "00072";
                BiasTag = "00074";
                GainTag = "00076";
                OutOfRangeTag = "00490";
            }
            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            _Device.Params[DestTag].ValueUpdated += Emulate;
            _Device.Params[ModeTag].ValueUpdated += Emulate;
            _Device.Params[StatusTag].ValueUpdated += Emulate;
            _Device.Params[FilterTag].ValueUpdated += Emulate;
            _Device.Params[Cal0Tag].ValueUpdated += Emulate;
            _Device.Params[Cal100Tag].ValueUpdated += Emulate;
            _Device.Params[BiasTag].ValueUpdated += Emulate;
            _Device.Params[GainTag].ValueUpdated += Emulate;
            _Device.Params[OutOfRangeTag].ValueUpdated += Emulate;

            // The constructor subscribes the target here, and the call below removes it and adds
            // it back, leaving one subscription; without that removal, each rerun with the
            // destination tag would add another.
            if (_Device.IsValidTag(TargetTag))
                _Device.Params[TargetTag].ValueUpdated += Emulate;

            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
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

                // These five settings are only refreshed on a destination change; the
                // constructor's first call passes the destination tag, so they are set from the
                // start.
                bool visible = (NewValue != 0);
                _Device[FilterTag].Applicable = visible;
                _Device[Cal0Tag].Applicable = visible;
                _Device[Cal100Tag].Applicable = visible;
                _Device[BiasTag].Applicable = visible;
                _Device[GainTag].Applicable = visible;
            }

            // The out-of-range setting only applies in mode 1 with a destination linked.
            _Device[OutOfRangeTag].Applicable = ((_Device[ModeTag].Value == 1) && (_Device[DestTag].Value != 0));

            // Outside this guard only the target binding and applicability change; nothing is
            // written to the target or the flag.
            if (_Device.Online == false && _Device.EmulationEnable == true)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    clsLinearInterpolation lin_int = new clsLinearInterpolation();
                    int NewTargetValue;
                    int NewStatusValue = _Device[StatusTag].Value;

                    // The status is clamped to Cal0..Cal100 before scaling, so the output never
                    // goes past the bias/gain end points.
                    if (NewStatusValue > _Device[Cal100Tag].Value)
                        NewStatusValue = _Device[Cal100Tag].Value;
                    else if (NewStatusValue < _Device[Cal0Tag].Value)
                        NewStatusValue = _Device[Cal0Tag].Value;
                    // The clamped status, the two calibration points and the bias and gain values
                    // go to clsLinearInterpolation, and its result is cast to int.
                    NewTargetValue = (int)(lin_int.LinearInterpolation(
                        NewStatusValue,
                        _Device[Cal0Tag].Value,
                        _Device[Cal100Tag].Value,
                        _Device[BiasTag].Value,
                        _Device[GainTag].Value));

                    // The flag is computed in any nonzero mode, though it is only shown as
                    // applicable in mode 1; in mode 0 it keeps its last value.
                    if(_Device[ModeTag].Value != 0)
                    {
                        // Out-of-range uses the unclamped status with a 10% margin. Example Cal0
                        // 100, Cal100 1000: flagged below 90 or above 1100.
                        int OutOfRangeHigh = (int)(_Device[Cal100Tag].Value * 1.1);
                        // Both casts truncate toward zero; for example, a Cal0 of 105 gives a low
                        // limit of 94.
                        int OutOfRangeLow = (int)(_Device[Cal0Tag].Value * 0.9);

                        if (_Device[StatusTag].Value > OutOfRangeHigh ||
                            _Device[StatusTag].Value < OutOfRangeLow)
                            _Device[OutOfRangeTag].Value = 1;
                        else
                            _Device[OutOfRangeTag].Value = 0;
                    }

                    _Device[TargetTag].Update(NewTargetValue);
                }
            }

        }
    }
}
