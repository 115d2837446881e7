/*
 * Emulates the first frequency/digital output while the device is offline with emulation enabled,
 * writing its result to the status parameter. The source parameter names a target parameter whose
 * value drives the output. Mode 0 scales that value into a frequency; any other mode turns it into
 * a 0/1 state through a hysteresis comparator with optional absolute input and inversion. The
 * constructor subscribes Emulate to every setting and to the current target, and each Emulate call
 * ends by refreshing which settings are applicable, whether emulating or not. DigitalState carries
 * the comparator state between calls.
 */
using System;

using nsBelraTra;
using nsBelraTra.Devices;

namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    internal class clsFreqDigOutput1Block
    {
        private clsCortexLtV2 _Device;
        /// <summary>
        /// Upper clamp for the computed frequency.
        /// </summary>
        private const int MAX_FREQ_OUT = 32767;//32.767kHz

        private string SrcTag;
        private string AbsValueTag;
        private string OnValueTag;
        private string OffValueTag;
        private string InvertTag;
        private string StatusTag;
        private string ModeTag;
        private string GainTag;
        private string BiasTag;
        private string MaxLevelTag;
        private string TargetTag;
        // The hysteresis state before the invert, held while the input sits between the levels.
        private bool DigitalState;

        // Constructor
        public clsFreqDigOutput1Block(clsCortexLtV2 Device)
        {
            _Device = Device;

            SrcTag = "00113";
            AbsValueTag = "00115";
            OnValueTag = "00117";
            OffValueTag = "00119";
            InvertTag = "00121";
            StatusTag = "00123";
            ModeTag = "00111";
            GainTag = "00125";
            BiasTag = "00126";
            MaxLevelTag = "00567";
            // Target resolved from the current source value; Emulate resolves it again on every
            // source change.
            TargetTag = _Device.CalculateTag(_Device[SrcTag].Value);

            _Device[SrcTag].ValueUpdated += Emulate;
            _Device[AbsValueTag].ValueUpdated += Emulate;
            _Device[OnValueTag].ValueUpdated += Emulate;
            _Device[OffValueTag].ValueUpdated += Emulate;
            _Device[InvertTag].ValueUpdated += Emulate;
            _Device[ModeTag].ValueUpdated += Emulate;
            _Device[GainTag].ValueUpdated += Emulate;
            _Device[BiasTag].ValueUpdated += Emulate;
            _Device[MaxLevelTag].ValueUpdated += Emulate;

            if (_Device.IsValidTag(TargetTag))
                _Device[TargetTag].ValueUpdated += Emulate;

            // Run once as a source change, so the target subscription, the status and the
            // applicability all start out consistent with the current parameters.
            Emulate(SrcTag, _Device[SrcTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            // On a source change the handler leaves the old target before subscribing to the new
            // one, and a source of 0 leaves no target.
            if(Tag == SrcTag)       //Reset the source
            {
                if (_Device.IsValidTag(TargetTag))
                    _Device[TargetTag].ValueUpdated -= Emulate;
                if(NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag))
                        _Device[TargetTag].ValueUpdated += Emulate;
                }
                else
                    TargetTag = "None";
            }

            if(_Device.Online == false && _Device.EmulationEnable == true)
            {
                if(_Device[ModeTag].Value == 0)
                {
                    int iSrcValue;
                    float fFreq;

                    if (_Device.IsValidTag(TargetTag))
                        iSrcValue = _Device[TargetTag].Value;
                    else
                        iSrcValue = 0;

                    // Only the magnitude is used, so -5000 and 5000 give the same frequency.
                    iSrcValue = Math.Abs(iSrcValue);

                    // Source, gain and bias are fixed-point with 10000 as one. For source 5000,
                    // gain 10000, bias 0 and max level 20000, the result is (0.5 × 1.0 + 0) ×
                    // 20000 = 10000. It is truncated to an integer before the clamp to
                    // 0..MAX_FREQ_OUT.
                    fFreq = (int)(((((double)iSrcValue) / 10000) * (((double)_Device[GainTag].Value) / 10000) + (((double)_Device[BiasTag].Value) / 10000)) * _Device[MaxLevelTag].Value);
                    if (fFreq > MAX_FREQ_OUT)
                        fFreq = MAX_FREQ_OUT;
                    else if (fFreq < 0)
                        fFreq = 0;

                    _Device[StatusTag].Update((int)fFreq);
                }
                else
                {
                    if (_Device.IsValidTag(TargetTag) == true)
                    {
                        bool bDigitalValue;
                        int iThresholdValue;

                        // Starting from the last state before the invert keeps the output
                        // unchanged when the input sits between the on and off levels.
                        bDigitalValue = DigitalState;

                        iThresholdValue = _Device[TargetTag].Value;

                        if (_Device[AbsValueTag].Value != 0)            //Absolute Input
                        {
                            iThresholdValue = Math.Abs(iThresholdValue);
                        }

                        // With On above Off, the output turns on at or above On and off at or
                        // below Off. For example, with On 6000 and Off 4000, an input of 7000 sets
                        // it, 3000 clears it and 5000 keeps the previous state.
                        if (_Device[OnValueTag].Value > _Device[OffValueTag].Value)     //Non-inverted hysteresis
                        {
                            if (iThresholdValue >= _Device[OnValueTag].Value)           //Output needs to be active
                                bDigitalValue = true;
                            else if (iThresholdValue <= _Device[OffValueTag].Value)     //Output needs to be inactive
                                bDigitalValue = false;
                        }
                        else                                                            //Inverted hysteresis
                        {
                            // With On at or below Off the sense flips: at or above Off clears, at
                            // or below On sets, and in between the previous state holds.
                            if (iThresholdValue >= _Device[OffValueTag].Value)          //Output needs to be inactive
                                bDigitalValue = false;
                            else if (iThresholdValue <= _Device[OnValueTag].Value)      //Output needs to be active
                                bDigitalValue = true;
                        }

                        // Stored before inversion, so toggling Invert leaves the remembered
                        // comparator state unchanged.
                        DigitalState = bDigitalValue;

                        if (_Device[InvertTag].Value != 0)  //inverting output
                        {
                            bDigitalValue = !bDigitalValue;
                        }

                        if (bDigitalValue)
                        {
                            _Device[StatusTag].Update(1);
                        }
                        else
                        {
                            _Device[StatusTag].Update(0);
                        }
                    }
                    else
                    {
                        // Without a valid target the digital output is forced off.
                        _Device[StatusTag].Update(0);
                    }
                }
            }
            HandleApplicableParameters();
        }

        /// <summary>
        /// Shows or hides settings from the source and mode. With a source of 0 every setting is
        /// hidden. Frequency mode shows Gain, Bias and MaxLevel, digital mode shows On, Off and
        /// Invert, and AbsValue shows in both modes.
        /// </summary>
        private void HandleApplicableParameters()
        {
            //For GainTag, BiasTag, MaxLevelTag
            bool isModeFreq = false;
            bool isModeDig = false;

            if (_Device[SrcTag].Value != 0)
            {
                isModeFreq = (_Device[ModeTag].Value == 0);
                isModeDig = !isModeFreq;
            }
            else
            {
                isModeFreq = false;
                isModeDig = false;
            }

            _Device[AbsValueTag].Applicable = (isModeDig || isModeFreq);
            _Device[OnValueTag].Applicable = isModeDig;
            _Device[OffValueTag].Applicable = isModeDig;
            _Device[InvertTag].Applicable = isModeDig;

            _Device[GainTag].Applicable = isModeFreq;
            _Device[BiasTag].Applicable = isModeFreq;
            _Device[MaxLevelTag].Applicable = isModeFreq;
        }
    }
}
