/*
 * Emulates a frequency or digital output whose source parameter is chosen by D4.01. With D4.02 at
 * 0 the absolute source value is scaled by D4.03 and offset by D4.04 into D4.05; otherwise D4.09
 * switches between 1 and 0 with hysteresis set by D4.07 and D4.08. Emulate re-points its source
 * subscription when D4.01 changes, computes only while offline with emulation enabled, and always
 * ends by refreshing which D4 parameters are applicable.
 */
using System;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    class clsFreqDigOutputBlock
    {
        /// <summary>
        /// Full scale for source, gain, bias and output alike; each is divided by it to get a
        /// fraction of 1.
        /// </summary>
        private const int MAX_OUTPUT = 10000;
        private const string SrcTag = "D4.01";
        private const string ModeTag = "D4.02";
        private const string GainTag = "D4.03";
        private const string BiasTag = "D4.04";
        private const string FreqStatusTag = "D4.05";
        private const string AbsValueTag = "D4.06";
        private const string OnValueTag = "D4.07";
        private const string OffValueTag = "D4.08";
        private const string DigStatusTag = "D4.09";
        private readonly clsEliteProV3 _Device;
        private string TargetTag;

        public clsFreqDigOutputBlock(clsEliteProV3 Device)
        {
            _Device = Device;
            //
            // Set up for event driven emulation.
            //
            TargetTag = _Device.CalculateTag(_Device[SrcTag].Value);
            _Device[SrcTag].ValueUpdated += Emulate;
            _Device[ModeTag].ValueUpdated += Emulate;
            _Device[GainTag].ValueUpdated += Emulate;
            _Device[BiasTag].ValueUpdated += Emulate;
            _Device[AbsValueTag].ValueUpdated += Emulate;
            _Device[OnValueTag].ValueUpdated += Emulate;
            _Device[OffValueTag].ValueUpdated += Emulate;

            //
            // If we have a source, update the value now.
            // 
            if (_Device.IsValidTag(TargetTag))
            {
                _Device[TargetTag].ValueUpdated += Emulate;
            }
            // Taking the D4.01 branch here removes the subscription made just above and adds it
            // again, so the source is not subscribed twice.
            Emulate(SrcTag, _Device[SrcTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (Tag == SrcTag)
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
            if (!_Device.Online && _Device.EmulationEnable)
            {
                if (_Device[ModeTag].Value == 0)
                {
                    int SrcValue;
                    if (_Device.IsValidTag(TargetTag))
                    {
                        SrcValue = _Device[TargetTag].Value;
                    }
                    else
                    {
                        // With no valid source the value is 0 and D4.05 reduces to the bias alone.
                        SrcValue = 0;
                    }
                    SrcValue = Math.Abs(SrcValue);
                    // e.g. source −5000, gain 8000 and bias 1000 give (0.5 × 0.8 + 0.1) × 10000 =
                    // 5000; the result is truncated, then held within ±10000.
                    float Status = (int)((SrcValue / (double)MAX_OUTPUT * (_Device[GainTag].Value / (double)MAX_OUTPUT) + _Device[BiasTag].Value / (double)MAX_OUTPUT) * 10000.0);
                    if (Status > MAX_OUTPUT)
                    {
                        Status = MAX_OUTPUT;
                    }
                    else if (Status < -MAX_OUTPUT)
                    {
                        Status = -MAX_OUTPUT;
                    }
                    _Device[FreqStatusTag].Update((int)Status);
                }
                else
                {
                    if (_Device.IsValidTag(TargetTag))
                    {
                        int SrcValue = _Device[TargetTag].Value;
                        if (_Device[AbsValueTag].Value != 0)
                        {
                            SrcValue = Math.Abs(SrcValue);
                        }

                        // On above Off: the status turns on at or above On and off at or below
                        // Off, and a value in between keeps the previous status, e.g. On 6000 and
                        // Off 4000 leave 5000 unchanged.
                        if (_Device[OnValueTag].Value > _Device[OffValueTag].Value)
                        {
                            if (SrcValue >= _Device[OnValueTag].Value)
                            {
                                _Device[DigStatusTag].Update(1);
                            } else if (SrcValue <= _Device[OffValueTag].Value)
                            {
                                _Device[DigStatusTag].Update(0);
                            }
                        }
                        else
                        {
                            // On at or below Off inverts the sense: e.g. On 2000 and Off 5000 turn
                            // the status off at 6000 and on at 1000, keeping it in between.
                            if (SrcValue >= _Device[OffValueTag].Value)
                            {
                                _Device[DigStatusTag].Update(0);
                            }
                            else if (SrcValue <= _Device[OnValueTag].Value)
                            {
                                _Device[DigStatusTag].Update(1);
                            }
                        }
                    }
                    else
                    {
                        // Without a valid source the digital status is forced to 0.
                        _Device[DigStatusTag].Update(0);
                    }
                }


            }
            HandleApplicableParameters();
        }

        /// <summary>
        /// Marks only the gain, bias and frequency-status group or only the digital group
        /// applicable, chosen by D4.02, and neither while D4.01 is 0.
        /// </summary>
        private void HandleApplicableParameters()
        {
            bool FrequencyOutput = false;
            bool DigitalOutput = false;
            if (_Device[SrcTag].Value != 0)
            {
                FrequencyOutput = _Device[ModeTag].Value == 0;
                DigitalOutput = !FrequencyOutput;
            }
            else {
                FrequencyOutput = false;
                DigitalOutput = false;
            }

            _Device[GainTag].Applicable = FrequencyOutput;
            _Device[BiasTag].Applicable = FrequencyOutput;
            _Device[FreqStatusTag].Applicable = FrequencyOutput;
            _Device[AbsValueTag].Applicable = DigitalOutput;
            _Device[OnValueTag].Applicable = DigitalOutput;
            _Device[OffValueTag].Applicable = DigitalOutput;
            _Device[DigStatusTag].Applicable = DigitalOutput;
        }
    }

}
