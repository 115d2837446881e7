/*
 * Turns a simulated frequency or sonic reading into a scaled value written to the parameter that
 * B8.01 points at. The constructor resolves the destination tag, subscribes Emulate to the block's
 * inputs and to that target, and then runs Emulate once as if B8.01 had changed. Each run first
 * moves the target subscription when the destination changes, then updates applicability and
 * visibility, and then, only while offline with emulation enabled, clamps the active status,
 * interpolates it and writes the result. TargetTag is the state shared between runs.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    /// <summary>
    /// Mimics the frequency input: D B8.02 picks frequency mode at zero or sonic mode otherwise,
    /// and the calibrated result is written to the parameter chosen by B8.01.
    /// </summary>
    class clsFreqInputBlock
    {
        private readonly clsEliteProV3 _Device;
        private const string DestTag = "B8.01";
        private const string ModeTag = "B8.02";
        private const string FreqStatusTag = "B8.03";
        private const string SonicStatusTag = "B8.04";
        private const string FilterTag = "B8.05";
        private const string FCal0Tag = "B8.06";
        private const string FCal100Tag = "B8.07";
        private const string SCal0Tag = "B8.08";
        private const string SCal100Tag = "B8.09";
        private const string BiasTag = "B8.10";
        private const string GainTag = "B8.11";
        private const string PolarityTag = "B8.12";
        private const string OutOfRangeTag = "B8.13";
        /// <summary>
        /// Holds the tag resolved from B8.01, or "None" when B8.01 is zero; it decides both where
        /// the result goes and which extra parameter re-runs Emulate.
        /// </summary>
        private string TargetTag;

        public clsFreqInputBlock(clsEliteProV3 Device)
        {
            _Device = Device;

            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            // The filter and out-of-range parameters get no handler, so the out-of-range write
            // below does not call Emulate again.
            _Device.Params[DestTag].ValueUpdated += Emulate;
            _Device.Params[ModeTag].ValueUpdated += Emulate;
            _Device.Params[FreqStatusTag].ValueUpdated += Emulate;
            _Device.Params[SonicStatusTag].ValueUpdated += Emulate;
            _Device.Params[FCal0Tag].ValueUpdated += Emulate;
            _Device.Params[FCal100Tag].ValueUpdated += Emulate;
            _Device.Params[SCal0Tag].ValueUpdated += Emulate;
            _Device.Params[SCal100Tag].ValueUpdated += Emulate;
            _Device.Params[BiasTag].ValueUpdated += Emulate;
            _Device.Params[GainTag].ValueUpdated += Emulate;
            _Device.Params[PolarityTag].ValueUpdated += Emulate;

            if (_Device.IsValidTag(TargetTag))
            {
                // Watching the target means a change made to it elsewhere runs the calculation
                // again.
                _Device.Params[TargetTag].ValueUpdated += Emulate;
            }
            // Passing DestTag takes the destination branch, which drops and re-adds the target
            // handler just added and sets the initial applicability and visibility.
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (Tag == DestTag)
            {
                // The old target's handler comes off before TargetTag is replaced; after the
                // reassignment the old tag can no longer be reached.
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

                // The calibration parameters apply only with a destination set, and this runs only
                // when B8.01 itself changes.
                bool Active = NewValue != 0;

                _Device[FilterTag].Applicable = Active;
                _Device[FCal0Tag].Applicable = Active;
                _Device[FCal100Tag].Applicable = Active;
                _Device[SCal0Tag].Applicable = Active;
                _Device[SCal100Tag].Applicable = Active;
                _Device[BiasTag].Applicable = Active;
                _Device[GainTag].Applicable = Active;
                _Device[PolarityTag].Applicable = Active;
            }
            // The out-of-range flag applies only in sonic mode with a destination set.
            _Device[OutOfRangeTag].Applicable = _Device[ModeTag].Value == 1 && _Device[DestTag].Value != 0;

            // Each mode shows its own status and calibration parameters and hides the other's.
            VisibilityType FreqVis = (_Device[ModeTag].Value == 0) ? VisibilityType.SHOW : VisibilityType.HIDE;
            VisibilityType SonicVis = (_Device[ModeTag].Value == 0) ? VisibilityType.HIDE : VisibilityType.SHOW;
            _Device[FreqStatusTag].Visibility = FreqVis;
            _Device[FCal0Tag].Visibility = FreqVis;
            _Device[FCal100Tag].Visibility = FreqVis;
            _Device[SonicStatusTag].Visibility = SonicVis;
            _Device[SCal0Tag].Visibility = SonicVis;
            _Device[SCal100Tag].Visibility = SonicVis;

            // Applicability and visibility above update in every state, but a value is written
            // only here.
            if (!_Device.Online && _Device.EmulationEnable && _Device.IsValidTag(TargetTag))
            {
                int NewTargetValue;
                // A fresh interpolator is made on every run; it keeps nothing between calls.
                clsLinearInterpolation L = new clsLinearInterpolation();
                // Zero selects frequency mode, and any other mode value uses the sonic path.
                if (_Device[ModeTag].Value == 0)
                {
                    int FStatus = _Device[FreqStatusTag].Value;
                    // The status is held within the calibration range so the interpolation does
                    // not extrapolate past bias or gain.
                    if (FStatus > _Device[FCal100Tag].Value)
                    {
                        FStatus = _Device[FCal100Tag].Value;
                    }
                    else if (FStatus < _Device[FCal0Tag].Value)
                    {
                        FStatus = _Device[FCal0Tag].Value;
                    }

                    // Maps the clamped status from cal 0..cal 100 onto bias..gain, e.g. 50 on
                    // 0..100 with 0 and 10000 gives 5000.
                    NewTargetValue = (int)L.LinearInterpolation(FStatus, _Device[FCal0Tag].Value, _Device[FCal100Tag].Value,
                        _Device[BiasTag].Value,
                        _Device[GainTag].Value);
                    // Polarity negates the value after interpolation.
                    if (_Device[PolarityTag].Value != 0)
                    {
                        NewTargetValue = -NewTargetValue;
                    }
                }
                else
                {
                    // The sonic path clamps, interpolates and negates the same way, using the S
                    // calibration points.
                    int SStatus = _Device[SonicStatusTag].Value;
                    if (SStatus > _Device[SCal100Tag].Value)
                    {
                        SStatus = _Device[SCal100Tag].Value;
                    }
                    else if (SStatus < _Device[SCal0Tag].Value)
                    {
                        SStatus = _Device[SCal0Tag].Value;
                    }

                    NewTargetValue = (int)L.LinearInterpolation(SStatus, _Device[SCal0Tag].Value, _Device[SCal100Tag].Value,
                        _Device[BiasTag].Value,
                        _Device[GainTag].Value);
                    if (_Device[PolarityTag].Value != 0)
                    {
                        NewTargetValue = -NewTargetValue;
                    }

                    // Out of range is judged on the unclamped status against 110% of cal 100 and
                    // 90% of cal 0, e.g. 1100 and 90 for a 100..1000 range.
                    int SHighValue = (int)(_Device[SCal100Tag].Value * 1.1);
                    // The limits are truncated toward zero after scaling; for example, a cal 0 of
                    // 15 gives 13.
                    int SLowValue = (int)(_Device[SCal0Tag].Value * 0.9);
                    if (_Device[SonicStatusTag].Value > SHighValue || _Device[SonicStatusTag].Value < SLowValue)
                    {
                        // Assigns Value directly rather than through Update.
                        _Device[OutOfRangeTag].Value = 1;
                    }
                    else
                    {
                        _Device[OutOfRangeTag].Value = 0;
                    }
                }

                // Both modes write through Update, once per run, after the flag above is set.
                _Device[TargetTag].Update(NewTargetValue);
            }
        }
    }
}
