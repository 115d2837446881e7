/*
 * Emulates the frequency input B6 while the device is offline with emulation enabled. B6.01
 * selects a destination parameter, which is resolved through CalculateTag and whose update event
 * is also hooked. In mode 0, Emulate clamps the frequency status to the calibration range and maps
 * it onto the bias and gain pair. It applies the polarity and writes the result to the
 * destination. A change to the destination selector unhooks the old target, hooks the new one and
 * refreshes applicability.
 */
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Frequency input block.
    /// </summary>
    internal class clsFreqInputBlock
    {
        private clsTrooperPro _Device;

        private const string DestTag = "B6.01";
        private const string ModeTag = "B6.02";
        private const string FreqStatusTag = "B6.03";
        private const string FilterTag = "B6.05";
        private const string FCal0Tag = "B6.06";
        private const string FCal100Tag = "B6.07";
        private const string BiasTag = "B6.10";
        private const string GainTag = "B6.11";
        private const string PolarityTag = "B6.12";
        private string TargetTag;

        public clsFreqInputBlock(clsTrooperPro Device)
        {
            _Device = Device;
            // TargetTag starts from the current B6.01 value so its event can be hooked before the
            // first Emulate call, which then rebinds it once.
            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            _Device.Params[DestTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[ModeTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[FreqStatusTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[FCal0Tag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[FCal100Tag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[BiasTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[GainTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[PolarityTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            if (_Device.IsValidTag(TargetTag))
            {
                _Device.Params[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (Tag == DestTag)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    // The handler is removed from the old target before rebinding, because
                    // otherwise the old target would keep rerunning this block.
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

                // Filter, calibration, bias, gain and polarity are applicable only while a
                // destination is selected.
                _Device[FilterTag].Applicable = NewValue != 0;
                _Device[FCal0Tag].Applicable = NewValue != 0;
                _Device[FCal100Tag].Applicable = NewValue != 0;
                _Device[BiasTag].Applicable = NewValue != 0;
                _Device[GainTag].Applicable = NewValue != 0;
                _Device[PolarityTag].Applicable = NewValue != 0;
            }

            if (!_Device.Online)
            {
                if (_Device.EmulationEnable)
                {
                    if (_Device.IsValidTag(TargetTag))
                    {
                        int Result;
                        clsLinearInterpolation LI = new clsLinearInterpolation();

                        // Only mode 0 writes the destination; any other mode leaves it unchanged.
                        if (_Device[ModeTag].Value == 0) //Normal.
                        {
                            int Value;
                            Value = _Device[FreqStatusTag].Value;
                            // The status is clamped to the FCal0 to FCal100 range first, so the
                            // interpolation never receives a value outside the calibration range.
                            if (Value > _Device[FCal100Tag].Value)
                            {
                                Value = _Device[FCal100Tag].Value;
                            }
                            else if (Value < _Device[FCal0Tag].Value)
                            {
                                Value = _Device[FCal0Tag].Value;
                            }

                            // The clamped value is passed with the FCal0 to FCal100 range and the
                            // bias and gain pair to LinearInterpolation, and a nonzero polarity
                            // negates the result.
                            Result = (int)LI.LinearInterpolation(Value, _Device[FCal0Tag].Value, _Device[FCal100Tag].Value, _Device[BiasTag].Value, _Device[GainTag].Value);
                            if (_Device[PolarityTag].Value != 0)
                            {
                                Result = -Result;
                            }
                            _Device[TargetTag].Update(Result);
                        }
                    }
                }
            }
        }        
    }
}
