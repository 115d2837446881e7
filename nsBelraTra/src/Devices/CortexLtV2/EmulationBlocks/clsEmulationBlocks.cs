/*
 * Emulates a device's behaviour while it is offline: each block subscribes to the ValueUpdated
 * events of the device parameters it depends on and recomputes status or output values with
 * Update. Parameters are addressed by five-digit tag strings. Most blocks also switch the
 * Applicable flags of their settings so that only the settings that matter are shown. Several
 * blocks follow a source parameter whose value CalculateTag turns into a target tag, and they move
 * their subscription whenever that source changes. Blocks also share tags: the diameter block
 * writes 00506, which the torque block reads, and both read line speed 00190.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks {
    // Analog input block
    internal class clsAnalogInputBlock {
        private clsCortexLtV2 _Device;
        private string DestTag, StatusTag, PolarityTag, FilterTag, Cal0Tag, Cal100Tag;
        private string BiasTag, GainTag;
        private string TargetTag;

        /// <summary>
        /// Index selects one of four inputs. Each tag is a fixed base plus Index, and the
        /// constructor ends by running Emulate as if DestTag had changed, so the target and the
        /// Applicable flags are set up at once.
        /// </summary>
        public clsAnalogInputBlock(clsCortexLtV2 Device, int Index) {
            if (Index < 1 || Index > 4) {
                throw new System.ArgumentException("Index must range from 1 to 4.");
            }
            _Device = Device;

            // The prefix plus a two-digit sum gives five characters, so Index 1 yields DestTag
            // "00039" and StatusTag "00063".
            DestTag = "000" + (38 + Index).ToString();
            StatusTag = "000" + (62 + Index).ToString();
            // This base is three digits, so the prefix is only "00": Index 1 gives "00548".
            PolarityTag = "00" + (547 + Index).ToString();
            FilterTag = "000" + (58 + Index).ToString();
            Cal0Tag = "000" + (42 + Index).ToString();
            Cal100Tag = "000" + (46 + Index).ToString();
            BiasTag = "000" + (50 + Index).ToString();
            GainTag = "000" + (54 + Index).ToString();

            // Calculate Target tag
            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            // Link events
            _Device[DestTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            // Every input to the scaling reruns Emulate when it changes. FilterTag is not
            // subscribed; it is only shown or hidden.
            _Device[StatusTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[PolarityTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[Cal0Tag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[Cal100Tag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[BiasTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[GainTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            // IsValidTag guards the subscription, so the indexer is only used with a tag the
            // device accepts.
            if (_Device.IsValidTag(TargetTag)) {
                _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }

            // On a DestTag call, Emulate first removes the target handler added just above and
            // then adds it again, so the target ends up with exactly one subscription.
            Emulate(DestTag, _Device[DestTag].Value);
        }

        /// <summary>
        /// Serves every subscribed tag. A DestTag change re-targets and updates visibility, and
        /// every call then recomputes the target value when offline emulation is on.
        /// </summary>
        private void Emulate(string Tag, int NewValue) {
            if (Tag == DestTag) {
                if (_Device.IsValidTag(TargetTag)) {
                    // A new delegate instance still removes the earlier one, because delegates
                    // compare equal when they share the same method and target object.
                    _Device[TargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
                }

                // A destination of 0 means no source. TargetTag becomes "None", and later steps
                // run only if IsValidTag accepts the tag.
                if (NewValue != 0) {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag)) {
                        _Device.Params[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
                    }
                } else {
                    TargetTag = "None";
                }

                // The calibration, polarity and filter settings are shown only while a destination
                // is selected.
                bool VisibleFlag = NewValue != 0;
                _Device[PolarityTag].Applicable = VisibleFlag;
                _Device[FilterTag].Applicable = VisibleFlag;
                _Device[Cal0Tag].Applicable = VisibleFlag;
                _Device[Cal100Tag].Applicable = VisibleFlag;
                _Device[BiasTag].Applicable = VisibleFlag;
                _Device[GainTag].Applicable = VisibleFlag;
            }

            // If offline, update target with a scaled value of the status
            if (!_Device.Online && _Device.EmulationEnable && _Device.IsValidTag(TargetTag)) {
                // Value starts at 0 and stays 0 only if no branch below assigns it, which cannot
                // happen because every branch assigns it.
                var Value = 0;
                var LI = new clsLinearInterpolation();
                var Status = _Device[StatusTag].Value;


                // Calculate scaled output value
                if (_Device[PolarityTag].Value == 0) {
                    // With polarity 0, the status is clamped at the calibration ends. For example,
                    // Cal0 = 100 and Cal100 = 900: a status of 50 gives Bias and a status of 950
                    // gives Gain. Otherwise the status is interpolated between the points (Cal0,
                    // Bias) and (Cal100, Gain).
                    if (Status <= _Device[Cal0Tag].Value) {
                        Value = _Device[BiasTag].Value;
                    } else if (Status >= _Device[Cal100Tag].Value) {
                        Value = _Device[GainTag].Value;
                    } else {
                        Value = (int)LI.LinearInterpolation(Status, _Device[Cal0Tag].Value, _Device[Cal100Tag].Value, _Device[BiasTag].Value, _Device[GainTag].Value);
                    }
                } else {
                    // This is the same mapping as polarity 0, but Cal100 is tested first. The
                    // result differs only when Cal100 is not above Cal0.
                    if (_Device[TargetTag].TreatAs != TreatAsType.SIGNED) {
                        if (Status >= _Device[Cal100Tag].Value) {
                            Value = _Device[GainTag].Value;
                        } else if (Status <= _Device[Cal0Tag].Value) {
                            Value = _Device[BiasTag].Value;
                        } else {
                            Value = (int)LI.LinearInterpolation(Status, _Device[Cal0Tag].Value, _Device[Cal100Tag].Value, _Device[BiasTag].Value, _Device[GainTag].Value);
                        }
                    } else {
                        // For a signed target the clamp is symmetric about zero. With Cal100 =
                        // 10000 and Gain = 8000, a status of -12000 gives -8000, and values
                        // between -10000 and 10000 are interpolated.
                        if (Status >= _Device[Cal100Tag].Value) {
                            Value = _Device[GainTag].Value;
                        } else if (Status <= -_Device[Cal100Tag].Value) {
                            Value = -_Device[GainTag].Value;
                        } else {
                            Value = (int)LI.LinearInterpolation(Status, _Device[Cal0Tag].Value, _Device[Cal100Tag].Value, _Device[BiasTag].Value, _Device[GainTag].Value);
                        }
                    }
                }

                // Clip the Value
                if (Value > _Device[TargetTag].Max) {
                    // The result is held within the target parameter's own Min and Max before it
                    // is written.
                    Value = _Device[TargetTag].Max;
                } else if (Value < _Device[TargetTag].Min) {
                    Value = _Device[TargetTag].Min;
                }

                // Update the target
                _Device[TargetTag].Update(Value);
            }
        }
    }

    // Analog output block
    internal class clsAnalogOutputBlock {
        private clsCortexLtV2 _Device;
        private string SrcTag, GainTag, BiasTag, AbsValueTag, PolarityTag, StatusTag;
        private string TargetTag;
        private int _Index;

        /// <summary>
        /// Index selects one of two outputs. Each tag is Index plus a base, formatted to five
        /// digits.
        /// </summary>
        public clsAnalogOutputBlock(clsCortexLtV2 Device, int Index) {
            if (Index < 1 || Index > 2) {
                throw new System.ArgumentException("Index must range from 1 to 2.");
            }

            _Index = Index;
            _Device = Device;
            // "00000" zero-pads the number, so Index 1 gives SrcTag "00101" and StatusTag "00109".
            SrcTag = (Index + 100).ToString("00000");
            GainTag = (Index + 102).ToString("00000");
            BiasTag = (Index + 104).ToString("00000");
            AbsValueTag = (Index + 106).ToString("00000");
            PolarityTag = (Index + 564).ToString("00000");
            StatusTag = (Index + 108).ToString("00000");

            // Calculate the target tag
            TargetTag = _Device.CalculateTag(_Device[SrcTag].Value);

            // Link events
            _Device[SrcTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[GainTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[BiasTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[AbsValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[PolarityTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            if (_Device.IsValidTag(TargetTag)) {
                _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }

            // Runs once as a source change, which sets the target, the subscriptions and the
            // Applicable flags from the current source value.
            Emulate(SrcTag, _Device[SrcTag].Value);
        }

        /// <summary>
        /// The target re-selection and visibility logic is the same as in the input block. The
        /// output itself is computed from the target's value and written to StatusTag.
        /// </summary>
        private void Emulate(string Tag, int NewValue) {
            if (Tag == SrcTag) {
                if (_Device.IsValidTag(TargetTag)) {
                    _Device[TargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
                }

                if (NewValue != 0) {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag)) {
                        _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
                    }
                } else {
                    TargetTag = "None";
                }

                var VisibleFlag = NewValue != 0;
                _Device[GainTag].Applicable = VisibleFlag;
                _Device[BiasTag].Applicable = VisibleFlag;
                _Device[AbsValueTag].Applicable = VisibleFlag;
                _Device[PolarityTag].Applicable = VisibleFlag;
            }

            // With no valid target, SrcValue stays 0, so the output is Bias alone. For example,
            // Bias = 1000 gives 0.1 * 4095 = 409.5, truncated to 409.
            if (!_Device.Online && _Device.EmulationEnable) {
                var SrcValue = 0;
                if (_Device.IsValidTag(TargetTag)) {
                    SrcValue = _Device[TargetTag].Value;
                }

                // Source, gain and bias are all scaled by 10000, and the result is scaled to
                // ±4095. For example, Src = 5000, Gain = 10000, Bias = 0 gives 0.5 * 1 * 4095 =
                // 2047.5, truncated to 2047 before it is stored as float.
                float Value = (int)(((SrcValue / 10000d) * (_Device[GainTag].Value / 10000d) + _Device[BiasTag].Value / 10000d) * 4095d);

                // Take the absolute value if required
                if (_Device[AbsValueTag].Value > 0) {
                    // The absolute value is taken after truncation, so -2047 becomes 2047.
                    Value = Math.Abs(Value);
                }

                // Clip the value
                if (Value > 4095f) {
                    // The formula can exceed the range when gain or bias are large. For example,
                    // Src = 10000, Gain = 20000 gives 8190, which is clipped to 4095.
                    Value = 4095f;
                } else if (Value < -4095f) {
                    Value = -4095f;
                }

                // The float is already a whole number, so this cast loses nothing.
                _Device[StatusTag].Update((int)Value);
            }
        }
    }

    // LtV2 Communications Subsystem
    internal class clsCommunications {
        private clsCortexLtV2 _Device;
        private const string ComBEnableTag = "00607";
        private const string IpAddrModeTag = "00620"; // DHCP / HardCoded
        private const string ComBApplyTag = "00653";

        /// <summary>
        /// Subscribes to the three controlling tags and runs Emulate once to set the initial
        /// visibility.
        /// </summary>
        public clsCommunications(clsCortexLtV2 Device) {

            _Device = Device;

            //we only need them to trigger the condition changes
            _Device[ComBEnableTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[IpAddrModeTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[ComBApplyTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);


            // Pre-initialize condition flags
            for (int i = 539; i <= 544; i++) {
                // Tags 00539 to 00544 are hidden once here. Nothing else in this class changes
                // them again.
                _Device[i.ToString("00000")].Applicable = false;
            }

            // Emulate ignores both arguments, so "00000" and 0 are just placeholders.
            Emulate("00000", 0);
        }
        /// <summary>
        /// Visibility depends only on the current values of the enable and address-mode tags, so
        /// every call recomputes the whole range from scratch.
        /// </summary>
        private void Emulate(string Tag, int NewValue) {
            bool flag;

            // Visibility of com B links 
            if (_Device[ComBEnableTag].Value == 0) {
                // With Com B disabled, every tag from 00608 to 00652 is hidden, including the
                // address mode tag 00620.
                for (int i = 608; i <= 652; i++) {
                    _Device[i.ToString("00000")].Applicable = false;
                }
            } else {

                // The tags 00608 to 00619 are shown only when address mode is 0. Mode 1 hides them
                // while keeping the rest visible.
                flag = _Device[IpAddrModeTag].Value == 0;

                for (int j = 608; j <= 619; j++) {
                    _Device[j.ToString("00000")].Applicable = flag;
                }

                // The range 00620 to 00652 starts with the address mode tag itself, so the mode
                // stays visible whatever its value.
                for (int j = 620; j <= 652; j++) {
                    _Device[j.ToString("00000")].Applicable = true;
                }
            }

            // Offline, an apply value of 1 is reset to 0, so the request reads as handled. This
            // writes Value directly instead of calling Update.
            if (!_Device.Online && _Device[ComBApplyTag].Value == 1) {
                _Device[ComBApplyTag].Value = 0;
            }
        }
    }

    // LtV2 DigFreqOutput2 Subsystem
    internal class clsFreqDigOutput2Block {
        private clsCortexLtV2 _Device;
        private string SrcTag, AbsValueTag, OnValueTag, OffValueTag, InvertTag;
        private string StatusTag, ModeTag, GainTag, BiasTag, MaxLevelTag;
        private string FreqOut1StatusTag, InvertOut1Tag;
        private string TargetTag;
        private const int MAX_FREQ_OUT = 32767;
        // The hysteresis state before the invert, held while the input sits between the levels.
        private bool DigitalState;

        /// <summary>
        /// The tags are fixed because there is only one such block. The subscriptions cover every
        /// setting plus output 1's status and the mirror flag, so changes on output 1 also
        /// recompute output 2.
        /// </summary>
        public clsFreqDigOutput2Block(clsCortexLtV2 Device) {

            _Device = Device;
            SrcTag = "00114";
            AbsValueTag = "00116";
            OnValueTag = "00118";
            OffValueTag = "00120";
            InvertTag = "00122";
            StatusTag = "00124";
            ModeTag = "00112";
            GainTag = "00569";
            BiasTag = "00570";
            MaxLevelTag = "00568";
            FreqOut1StatusTag = "00123";
            InvertOut1Tag = "00740";

            // Calculate the target tag
            TargetTag = _Device.CalculateTag(_Device[SrcTag].Value);

            // Link events
            _Device[SrcTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[AbsValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[OnValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[OffValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[InvertTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[ModeTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[GainTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[BiasTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[MaxLevelTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[FreqOut1StatusTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[InvertOut1Tag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            if (_Device.IsValidTag(TargetTag)) {
                _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }

            // Runs once as a source change, which sets the target and the initial visibility.
            Emulate(SrcTag, _Device[SrcTag].Value);
        }

        /// <summary>
        /// Only the target handling is the same as in the analog blocks. Mode 0 computes a
        /// frequency and any other mode a hysteresis on/off value. HandleApplicableParameters then
        /// runs on every call, whether the device is online or not.
        /// </summary>
        private void Emulate(string Tag, int NewValue) {
            if (Tag == SrcTag) {
                if (_Device.IsValidTag(TargetTag)) {
                    _Device[TargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
                }

                // A source of 0 selects no target. The frequency path then uses 0 as its input,
                // and the digital path writes 0.
                if (NewValue != 0) {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag)) {
                        _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
                    }
                } else {
                    TargetTag = "None";
                }
            }

            if (!_Device.Online && _Device.EmulationEnable) {
                // ModeTag 0 is frequency output. Any non-zero value is digital output.
                if (_Device[ModeTag].Value == 0) {
                    // Freq Output
                    var SrcValue = 0;
                    if (_Device.IsValidTag(TargetTag)) {
                        SrcValue = _Device[TargetTag].Value;
                    }

                    if (_Device[AbsValueTag].Value != 0) {
                        SrcValue = Math.Abs(SrcValue);
                    }

                    if (_Device[InvertOut1Tag].Value != 0) {
                        // When InvertOut1Tag is set, the status is copied from output 1's status
                        // (00123), and the source, gain and bias are ignored.
                        _Device[StatusTag].Update(_Device[FreqOut1StatusTag].Value);
                    } else {
                        // The scaling is the same as in the analog output, but the full scale is
                        // MaxLevelTag. For example, Src = 10000, Gain = 10000, Bias = 0, MaxLevel
                        // = 1000 gives 1000.
                        float Value = (int)(((SrcValue / 10000d) * (_Device[GainTag].Value / 10000d) + _Device[BiasTag].Value / 10000d) * _Device[MaxLevelTag].Value);

                        // Clip
                        if (Value > MAX_FREQ_OUT) {
                            // A frequency cannot be negative, so the value is clipped to the range
                            // 0 to 32767.
                            Value = MAX_FREQ_OUT;
                        } else if (Value < 0f) {
                            Value = 0f;
                        }

                        _Device[StatusTag].Update((int)Value);
                    }
                } else {
                    // Digital output
                    if (_Device.IsValidTag(TargetTag)) {
                        // The state starts from the last state before the invert, so when the
                        // input sits between the two thresholds the previous state is held. That
                        // is how the hysteresis works.
                        var DigitalValue = DigitalState;

                        var SrcValue = _Device[TargetTag].Value;

                        if (_Device[AbsValueTag].Value != 0) {
                            SrcValue = Math.Abs(SrcValue);
                        }

                        // Handle hysteresis
                        if (_Device[OnValueTag].Value > _Device[OffValueTag].Value) {
                            // With On above Off there is a dead band. For example, On = 6000, Off
                            // = 4000: 7000 switches on, then 5000 stays on, and 3000 switches off.
                            if (SrcValue >= _Device[OnValueTag].Value) {
                                DigitalValue = true;
                            } else if (SrcValue <= _Device[OffValueTag].Value) {
                                DigitalValue = false;
                            }
                        } else {
                            // With On at or below Off the sense reverses: values at or above Off
                            // turn the state off, and values at or below On turn it on. When On
                            // equals Off there is no band in which the state is held.
                            if (SrcValue >= _Device[OffValueTag].Value) {
                                DigitalValue = false;
                            } else if (SrcValue <= _Device[OnValueTag].Value) {
                                DigitalValue = true;
                            }
                        }

                        // The state is saved before the invert, so toggling InvertTag flips the
                        // output without disturbing the hysteresis memory.
                        DigitalState = DigitalValue;

                        // Invert?
                        if (_Device[InvertTag].Value != 0) {
                            DigitalValue = !DigitalValue;
                        }

                        // Final scaling
                        if (DigitalValue) {
                            _Device[StatusTag].Update(1);
                        } else {
                            _Device[StatusTag].Update(0);
                        }
                    } else {
                        // With no valid target the output is forced off, and DigitalState keeps
                        // its last value.
                        _Device[StatusTag].Update(0);
                    }
                }
            }

            // Called outside the offline check, so visibility follows the settings even while
            // online.
            HandleApplicableParameters();
        }

        /// <summary>
        /// Derives the Applicable flags from three values: whether a source is set, the mode, and
        /// whether output 1 is mirrored.
        /// </summary>
        private void HandleApplicableParameters() {
            bool isModeFreq = false;
            bool isModeDig = false;
            bool isOut2 = false;

            // With no source both mode flags stay false, which hides every mode-specific setting
            // below.
            if (_Device[SrcTag].Value != 0) {
                if (_Device[ModeTag].Value != 0) {
                    isModeDig = true;
                    isModeFreq = false;
                } else {
                    isModeDig = false; 
                    isModeFreq = true;
                }
            } else {
                isModeFreq = false;
                isModeDig = false; 
            }

            // isOut2 means the frequency is computed here, in frequency mode and not mirrored.
            // Only then do gain, bias and max level take effect.
            isOut2 = isModeFreq && _Device[InvertOut1Tag].Value == 0; 

            // The source is hidden while output 1 is mirrored in frequency mode, because its value
            // is then ignored.
            _Device[SrcTag].Applicable = _Device[InvertOut1Tag].Value == 0 || _Device[ModeTag].Value != 0;
            // Abs is shown in digital mode and in computed frequency mode, but not while the
            // frequency is mirrored from output 1.
            _Device[AbsValueTag].Applicable = (isModeDig | isOut2);
            _Device[OnValueTag].Applicable = isModeDig;
            _Device[OffValueTag].Applicable = isModeDig;
            _Device[InvertTag].Applicable = isModeDig;
            // The mirror option depends only on the mode, so it stays visible in frequency mode
            // even with no source selected.
            _Device[InvertOut1Tag].Applicable = _Device[ModeTag].Value == 0;
            _Device[GainTag].Applicable = isOut2;
            _Device[BiasTag].Applicable = isOut2;
            _Device[MaxLevelTag].Applicable = isOut2;
        }
    }

    // Pid Loop
    internal class clsPidLoop {
        /// <summary>
        /// Full scale for trim and output scaling. 10000 means a factor of 1.
        /// </summary>
        private const int MAX_OUTPUT = 10000;
        private clsCortexLtV2 _Device;
        private string EnableTag, PropGainTag, IntegralPolarityTag, PidResetTag, SetpointTag, FeedbackTag, ErrorTag;
        private string PidScaleTag, MinScaleTag, PidTrimTag, PropStatusTag, IntStatusTag, DerivStatusTag, OutputTag, MaxOutTag, MinOutTag, ControlActionTag;
        private string InitOutTag, TrimOutTag;
        private clsLinearInterpolation LI = new clsLinearInterpolation();

        /// <summary>
        /// Index selects one of two loops, each with its own fixed tag set. Setpoint, feedback and
        /// control action feed EmulateError, and the remaining settings, including ErrorTag, feed
        /// Emulate.
        /// </summary>
        public clsPidLoop(clsCortexLtV2 Device, int Index) {
            if (Index < 1 || Index > 2) {
                throw new System.ArgumentException("Index must range from 1 to 2.");
            }

            _Device = Device;
            if (Index == 1) {
                EnableTag = "00352";
                PropGainTag = "00353";
                IntegralPolarityTag = "00357";
                PidResetTag = "00362";
                SetpointTag = "00359";
                FeedbackTag = "00360";
                ErrorTag = "00361";
                PidScaleTag = "00363";
                MinScaleTag = "00364";
                PidTrimTag = "00365";
                PropStatusTag = "00366";
                IntStatusTag = "00367";
                DerivStatusTag = "00368";
                OutputTag = "00369";
                MaxOutTag = "00741";
                MinOutTag = "00742";
                ControlActionTag = "00743";
                InitOutTag = "00744";
                TrimOutTag = "00745";
            } else {
                EnableTag = "00470";
                PropGainTag = "00471";
                IntegralPolarityTag = "00475";
                PidResetTag = "00480";
                SetpointTag = "00477";
                FeedbackTag = "00478";
                ErrorTag = "00479";
                PidScaleTag = "00481";
                MinScaleTag = "00482";
                PidTrimTag = "00483";
                PropStatusTag = "00484";
                IntStatusTag = "00485";
                DerivStatusTag = "00486";
                OutputTag = "00487";
                MaxOutTag = "00746";
                MinOutTag = "00747";
                ControlActionTag = "00748";
                InitOutTag = "00749";
                TrimOutTag = "00750";
            }

            _Device[SetpointTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateError);
            _Device[FeedbackTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateError);
            _Device[ControlActionTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateError);

            _Device[EnableTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[PidResetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[PropGainTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[ErrorTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[MaxOutTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[MinOutTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[IntegralPolarityTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[PidTrimTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[PidScaleTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[MinScaleTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            // Only the main step runs at construction. The arguments are ignored.
            Emulate("", 0);
        }

        /// <summary>
        /// Writes the error from the setpoint and feedback while offline emulation is on,
        /// independent of the loop's enable tag.
        /// </summary>
        private void EmulateError(string Tag, int NewValue) {
            if (!_Device.Online && _Device.EmulationEnable) {
                if (_Device[ControlActionTag].Value != 0) {
                    // A non-zero control action reverses the sign. For example, Setpoint 6000 and
                    // Feedback 4000 give an error of 2000 normally and -2000 when reversed.
                    _Device[ErrorTag].Update(_Device[FeedbackTag].Value - _Device[SetpointTag].Value);
                } else {
                    _Device[ErrorTag].Update(_Device[SetpointTag].Value - _Device[FeedbackTag].Value);
                }
            }
        }

        /// <summary>
        /// The loop only runs when enabled, offline and with emulation on. It computes the
        /// proportional term and combines it with the stored integral and derivative terms, then
        /// clamps, trims and scales the result into OutputTag.
        /// </summary>
        private void Emulate(string Tag, int NewValue) {
            if (!_Device.Online && _Device.EmulationEnable && _Device[EnableTag].Value != 0) {
                var MinOut = 0;

                // The lower clamp is 0 unless integral polarity is set, in which case MinOutTag is
                // used.
                if (_Device[IntegralPolarityTag].Value != 0) {
                    MinOut = _Device[MinOutTag].Value;
                }

                // Reset clears the three term statuses but leaves the output tags as they were.
                if (_Device[PidResetTag].Value != 0) {
                    _Device[PropStatusTag].Update(0);
                    _Device[IntStatusTag].Update(0);
                    _Device[DerivStatusTag].Update(0);
                } else {
                    // PropGainTag is scaled by 100, and the integer division truncates. For
                    // example, Error 2000 and Gain 150 give 3000.
                    var PropTemp = _Device[ErrorTag].Value * _Device[PropGainTag].Value / 100;

                    // Clip the proportional
                    if (PropTemp > _Device[MaxOutTag].Value) {
                        PropTemp = _Device[MaxOutTag].Value;
                    } else if (PropTemp < MinOut) {
                        PropTemp = MinOut;
                    }

                    // Update temp props and derivs
                    _Device[PropStatusTag].Update(PropTemp);

                    // Build a composite
                    var InitOut = _Device[PropStatusTag].Value + _Device[IntStatusTag].Value + _Device[DerivStatusTag].Value;

                    // The integral and derivative terms are read back from the device and are only
                    // ever set to 0 here, so the sum is mostly the proportional term.
                    if (InitOut > _Device[MaxOutTag].Value) {
                        InitOut = _Device[MaxOutTag].Value;
                    } else if (InitOut < MinOut) {
                        InitOut = MinOut;
                    }

                    _Device[InitOutTag].Update(InitOut);

                    // Apply output trim constant
                    InitOut = InitOut * _Device[PidTrimTag].Value / MAX_OUTPUT;
                    // The trim is scaled by 10000, so for example 3000 * 5000 / 10000 = 1500.
                    _Device[TrimOutTag].Update(InitOut);

                    // Apply output scaling
                    var Out = (int)LI.LinearInterpolation(Math.Abs(_Device[PidScaleTag].Value), 0, 10000, _Device[MinScaleTag].Value, 10000) * InitOut / MAX_OUTPUT;
                    // The absolute scale 0..10000 is mapped onto MinScale..10000. That factor,
                    // truncated, then multiplies the trimmed output and is divided by 10000, left
                    // to right in integer arithmetic.
                    _Device[OutputTag].Update(Out);
                }
            }
        }
    }

    /// <summary>
    /// Builds a torque figure from separate components. Diameter and friction torque are each
    /// recomputed from their inputs and feed the total. The pulse torque is held for a timed
    /// interval by a Windows Forms timer.
    /// </summary>
    internal class clsCTCWBlock {
        private clsCortexLtV2 _Device;
        private const string TensionDemandTag = "00206";
        private const string DiaMaxRatioTag = "00506";
        private const string DiaTorqueGainTag = "00536";
        private const string FricCompTag = "00508";
        private const string RollSpeedTag = "00199";
        private const string DiaTorqueTag = "00512";
        private const string InertiaTorqueTag = "00513";
        private const string FrictionTorqueTag = "00514";
        private const string StaticFrictionTag = "00515";
        private const string PulseTorqueTag = "00516";
        private const string TorqueSumTag = "00518";
        private const string LineSpeedTag = "00190";
        private const string PulseThresholdTag = "00509";
        private const string PulseLevelTag = "00510";
        private const string PulseTimeTag = "00511";
        private const string TotalTorqueTag = "00517"; 

        /// <summary>
        /// Used as a one-shot timer: the tick handler disables it on the first tick.
        /// </summary>
        private System.Windows.Forms.Timer MyTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Each input is routed to the computation that uses it. The total is recomputed whenever
        /// any component changes, and only the total is computed at construction.
        /// </summary>
        public clsCTCWBlock(clsCortexLtV2 Device) {
            _Device = Device;

            _Device.Params[TensionDemandTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateDiameterTorque);
            _Device.Params[DiaMaxRatioTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateDiameterTorque);
            _Device.Params[DiaTorqueGainTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateDiameterTorque);
            _Device.Params[FricCompTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateFrictionTorque);
            _Device.Params[RollSpeedTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateFrictionTorque);
            _Device.Params[DiaTorqueTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params[InertiaTorqueTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params[FrictionTorqueTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params[StaticFrictionTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params[PulseTorqueTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params[TorqueSumTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params[LineSpeedTag].ValueUpdated += new ValueUpdatedEventHandler(EmulatePulseTorque);
            _Device.Params[PulseThresholdTag].ValueUpdated += new ValueUpdatedEventHandler(EmulatePulseTorque);
            _Device.Params[PulseLevelTag].ValueUpdated += new ValueUpdatedEventHandler(EmulatePulseTorque);
            _Device.Params[PulseTimeTag].ValueUpdated += new ValueUpdatedEventHandler(EmulatePulseTorque);

            MyTimer.Tick += new EventHandler(OnTimerElapsedEvent); 
            EmulateTotalTorque("", 0);
        }

        /// <summary>
        /// All three factors are multiplied in float and divided by 1e8. For example, 5000 * 10000
        /// * 10000 / 1e8 = 5000, truncated toward zero.
        /// </summary>
        private void EmulateDiameterTorque(string Tag, int NewValue) {
            if (!_Device.Online && _Device.EmulationEnable) {
                float temp = (float)_Device[TensionDemandTag].Value * (float)_Device[DiaMaxRatioTag].Value * (float)_Device[DiaTorqueGainTag].Value / 100000000.0f;
                _Device[DiaTorqueTag].Update((int)temp);
            }
        }
        /// <summary>
        /// Friction grows with roll speed in either direction. For example, FricComp 2000 and roll
        /// speed -5000 give 2000 * 5000 / 10000 = 1000, with integer division.
        /// </summary>
        private void EmulateFrictionTorque(string Tag, int NewValue) {
            if (!_Device.Online && _Device.EmulationEnable)
                _Device[FrictionTorqueTag].Update((int)(_Device[FricCompTag].Value * Math.Abs(_Device[RollSpeedTag].Value) / 10000));
        }
        private void EmulateTotalTorque(string Tag, int NewValue) {
            if (!_Device.Online && _Device.EmulationEnable) {
                // The steady components are summed and capped at 10000 before inertia and pulse
                // are added, so those two can raise the total to 15000. For example, 9000 + 2000
                // is capped to 10000, then adding 3000 and 4000 gives 17000, which is capped to
                // 15000. There is no lower bound.
                var Temp = _Device[DiaTorqueTag].Value + _Device[FrictionTorqueTag].Value + _Device[StaticFrictionTag].Value + _Device[TorqueSumTag].Value;
                if (Temp > 10000)
                    Temp = 10000;
                Temp = Temp + _Device[InertiaTorqueTag].Value + _Device[PulseTorqueTag].Value;
                if (Temp > 15000)
                    Temp = 15000;
                _Device[TotalTorqueTag].Update(Temp); 
            }
        }
        private void EmulatePulseTorque(string Tag, int NewValue) {
            // Pulse time is in units of 100 ms, the unit of Timer.Interval. The interval is
            // updated even when online, and a non-positive time leaves the old interval in place.
            var Temp = _Device[PulseTimeTag].Value * 100; 
            if (Temp > 0)
                MyTimer.Interval = Temp;
            // A pulse starts only when line speed is strictly above the threshold and the pulse
            // time is positive.
            if (!_Device.Online && _Device.EmulationEnable && _Device[LineSpeedTag].Value > _Device[PulseThresholdTag].Value && Temp > 0) {
                _Device[PulseTorqueTag].Update(_Device[PulseLevelTag].Value);
                // Stopping before enabling restarts the countdown. Each qualifying call therefore
                // keeps the pulse on until a full interval passes without another one.
                MyTimer.Stop();
                MyTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Disabling first makes the timer fire only once per pulse. The pulse is cleared only if
        /// the device is still offline with emulation on.
        /// </summary>
        private void OnTimerElapsedEvent(Object source, EventArgs e) {
            MyTimer.Enabled = false;
            if (!_Device.Online && _Device.EmulationEnable)
                _Device[PulseTorqueTag].Update(0); 
        }
    }

    /// <summary>
    /// Computes the roll diameter in the mode chosen by DiaSelectTag and clamps it to the maximum.
    /// It then derives the core-to-diameter and diameter-to-maximum ratios, and the second ratio
    /// writes DiaMaxRatioTag 00506, which the torque block also subscribes to.
    /// </summary>
    internal class clsDiaCalculatorBlock {
        private clsCortexLtV2 _Device;
        private const string DiaSelectTag = "00192";
        private const string CoreDiaTag = "00193"; 
        private const string MaxDiaTag = "00194";
        private const string ThicknessTag = "00195";
        private const string RevolutionsTag = "00196";
        private const string CircumferenceTag = "00197";
        private const string ExtDiaTag = "00198";
        private const string ExtRollSpeedTag = "00504";
        private const string DiaMemoryResetTag = "00505";
        private const string LineSpeedTag = "00190";
        private const string ZeroSpeedThresholdTag = "00530";
        private const string CoreDiaRatioTag = "00201";
        private const string DiaMaxRatioTag = "00506";
        private const string DiaTag = "00202";

        private clsLinearInterpolation LI = new clsLinearInterpolation();
        /// <summary>
        /// A mode change goes through EmulateDiaSelect to update visibility. Every other input
        /// recomputes the diameter directly.
        /// </summary>
        public clsDiaCalculatorBlock(clsCortexLtV2 Device) {
            _Device = Device;
            _Device[DiaSelectTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateDiaSelect);
            _Device[CoreDiaTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[MaxDiaTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[ThicknessTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[RevolutionsTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[CircumferenceTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[ExtDiaTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[ExtRollSpeedTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[DiaMemoryResetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[LineSpeedTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[ZeroSpeedThresholdTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            EmulateDiaSelect("", 0);
        }
        /// <summary>
        /// Shows only the settings the current mode uses: core and max for every mode except NONE,
        /// thickness and revolutions for the two revolution modes, and so on. It then recomputes
        /// the diameter.
        /// </summary>
        private void EmulateDiaSelect(string Tag, int NewValue) {
            var Select = (clsCortexLtV2Base.DiameterSelectModes)_Device[DiaSelectTag].Value;
            _Device[CoreDiaTag].Applicable = Select != clsCortexLtV2Base.DiameterSelectModes.NONE;
            _Device[MaxDiaTag].Applicable = Select != clsCortexLtV2Base.DiameterSelectModes.NONE;
            _Device[ThicknessTag].Applicable = Select == clsCortexLtV2Base.DiameterSelectModes.ROLLREVS || Select == clsCortexLtV2Base.DiameterSelectModes.LINEREVS;
            _Device[RevolutionsTag].Applicable = Select == clsCortexLtV2Base.DiameterSelectModes.ROLLREVS || Select == clsCortexLtV2Base.DiameterSelectModes.LINEREVS;
            _Device[CircumferenceTag].Applicable = Select == clsCortexLtV2Base.DiameterSelectModes.LINEREVS;
            _Device[ExtDiaTag].Applicable = Select == clsCortexLtV2Base.DiameterSelectModes.EXTERNAL;
            _Device[ExtRollSpeedTag].Applicable = Select == clsCortexLtV2Base.DiameterSelectModes.LINE_ROLL;
            _Device[DiaMemoryResetTag].Applicable = Select == clsCortexLtV2Base.DiameterSelectModes.LINE_ROLL;
            Emulate(Tag, NewValue);
        }
        private void Emulate(string Tag, int NewValue) {
            var Dia = 0;
            if (!_Device.Online && _Device.EmulationEnable) {
                // Dia stays 0 if the mode value matches no case, and that 0 is still written
                // below.
                switch ((clsCortexLtV2Base.DiameterSelectModes)_Device[DiaSelectTag].Value) {
                    case clsCortexLtV2Base.DiameterSelectModes.NONE:
                        Dia = _Device[CoreDiaTag].Value;
                        break;
                    case clsCortexLtV2Base.DiameterSelectModes.EXTERNAL:
                        // External input 0..10000 is mapped onto the range from core diameter to
                        // max diameter.
                        Dia = (int)LI.LinearInterpolation(_Device[ExtDiaTag].Value, 0, 10000, _Device[CoreDiaTag].Value, _Device[MaxDiaTag].Value);
                        break;
                    case clsCortexLtV2Base.DiameterSelectModes.ROLLREVS:
                        // Each revolution adds two layers of thickness, with thickness scaled by
                        // 10. For example, 100 revolutions with thickness 5 and core 1000 give 100
                        // * 2 * 5 / 10 + 1000 = 1100.
                        Dia = _Device[RevolutionsTag].Value * 2 * _Device[ThicknessTag].Value / 10 + _Device[CoreDiaTag].Value;
                        break;
                    case clsCortexLtV2Base.DiameterSelectModes.LINEREVS:
                        // The wound length is circumference / 100 times revolutions. It is used in
                        // the area relation D = sqrt(4 * L * t / π + Dc²) below.
                        double VolInNormDouble = _Device[CircumferenceTag].Value / 100.0 * _Device[RevolutionsTag].Value;
                        double ThicknessInMetersDouble = _Device[ThicknessTag].Value / 1000.0;
                        double CoreDiaInMetersDouble = _Device[CoreDiaTag].Value / 100.0;
                        // For example, Circ 100, Revs 1000, Thickness 1, Core 10 give 4 * 1000 *
                        // 0.001 / π + 0.01 ≈ 1.2832. Its square root is ≈ 1.1328, which becomes
                        // 113 after scaling by 100 and rounding with +0.5.
                        Dia = (int)(Math.Sqrt(4 * VolInNormDouble * ThicknessInMetersDouble / Math.PI + Math.Pow(CoreDiaInMetersDouble, 2))*100.0 + 0.5);
                        break;
                    case clsCortexLtV2Base.DiameterSelectModes.LINE_ROLL:
                        // Roll speed is taken as a magnitude and capped at 10000.
                        var RollSpeed = Math.Abs(_Device[ExtRollSpeedTag].Value);
                        if (RollSpeed > 10000)
                            RollSpeed = 10000;
                        if (RollSpeed < 0)
                            RollSpeed = 0;
                        // At or below the zero-speed threshold the core diameter is used, and a
                        // stopped roll gives the max diameter. Otherwise the diameter is line
                        // speed times core over roll speed: for example, 5000 * 1000 / 2500 =
                        // 2000.
                        if (_Device[LineSpeedTag].Value <= _Device[ZeroSpeedThresholdTag].Value)
                            Dia = _Device[CoreDiaTag].Value;
                        else if (RollSpeed == 0)
                            Dia = _Device[MaxDiaTag].Value;
                        else 
                            Dia = _Device[LineSpeedTag].Value * _Device[CoreDiaTag].Value / RollSpeed;
                        break;
                }

                // Only the upper end is clamped, so NONE or ROLLREVS can produce a value below the
                // core.
                if (Dia > _Device[MaxDiaTag].Value) {
                    Dia = _Device[MaxDiaTag].Value;
                }

                // In line/roll mode with memory reset at 0, the diameter can only grow: a smaller
                // result leaves the stored diameter unchanged.
                if (_Device[DiaSelectTag].Value == (int)clsCortexLtV2Base.DiameterSelectModes.LINE_ROLL && _Device[DiaMemoryResetTag].Value == 0) {
                    if (Dia > _Device[DiaTag].Value)
                        _Device[DiaTag].Update(Dia);
                } else {                
                    _Device[DiaTag].Update(Dia);
                }

                // Ratios are scaled by 10000. A diameter of 0 gives an infinite float here, so the
                // ratio then keeps its last value.
                var Ratio = _Device[CoreDiaTag].Value / (float)_Device[DiaTag].Value * 10000f;
                if (_Device[DiaTag].Value != 0)
                    _Device[CoreDiaRatioTag].Update((int)Ratio);

                // This reads DiaTag back, so under the held-diameter rule the ratio uses the
                // stored diameter. For example, Dia 1500 and Max 3000 give 5000.
                Ratio = (float)_Device[DiaTag].Value / (float)_Device[MaxDiaTag].Value * 10000f;
                _Device[DiaMaxRatioTag].Update((int)Ratio); 
            }
        }
    }
}
