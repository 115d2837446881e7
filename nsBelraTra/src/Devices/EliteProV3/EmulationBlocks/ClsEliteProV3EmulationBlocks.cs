/*
 * Offline emulation blocks for the Elite Pro V3. Each block hooks the ValueUpdated events of the
 * parameters it reads, and on a change recomputes the values the drive would report and writes
 * them with Update. Values are written only while the device is not Online and EmulationEnable is
 * set, but several Applicable and Visibility flags are set regardless of Online. Blocks whose
 * input is chosen by a selector parameter turn its value into a tag with CalculateTag and move
 * their subscription when the selector changes. Each constructor subscribes first and then calls
 * Emulate once, so flags and values start in line with the current settings.
 */
using System;
using System.Windows.Forms;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    /// <summary>
    /// Offline model of one analog input (Index 1 to 5, tags Cn.xx; the Trooper Pro has 1 and 2):
    /// maps the raw status reading through calibration, bias and gain and writes the result to the
    /// parameter chosen by Cn.01.
    /// </summary>
    class clsAnalogInputBlock
    {
        clsObribexDeviceBase _Device;
        /// <summary>
        /// TargetTag is the tag of the parameter that receives the result, found from the value of
        /// Cn.01 by CalculateTag; it is "None" while Cn.01 is 0.
        /// </summary>
        string DestTag, StatusTag, PolarityTag, FilterTag, TypeTag, UCal0Tag, UCal100Tag, BCal100Tag, BiasTag, GainTag, TargetTag;

        public clsAnalogInputBlock(clsObribexDeviceBase Device, int Index)
        {
            if (Index < 1 || Index > 5)
            {
                throw new System.ArgumentException("Index must range from 1 to 5.");
            }
            _Device = Device;

            DestTag = "C" + Index.ToString() + ".01";
            StatusTag = "C" + Index.ToString() + ".02";
            PolarityTag = "C" + Index.ToString() + ".03";
            FilterTag = "C" + Index.ToString() + ".04";
            TypeTag = "C" + Index.ToString() + ".05";
            UCal0Tag = "C" + Index.ToString() + ".06";
            UCal100Tag = "C" + Index.ToString() + ".07";
            BCal100Tag = "C" + Index.ToString() + ".09";
            BiasTag = "C" + Index.ToString() + ".10";
            GainTag = "C" + Index.ToString() + ".11";

            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            // Any change to the selector, reading, polarity, type, calibration, bias or gain
            // reruns Emulate. FilterTag is not subscribed and only has its Applicable flag set.
            _Device[DestTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[StatusTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[PolarityTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[TypeTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[UCal0Tag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[UCal100Tag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[BCal100Tag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[BiasTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[GainTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            // Watching the target means a write to it from elsewhere reruns Emulate, which, while
            // emulating, writes this block's own result back over it.
            if (_Device.IsValidTag(TargetTag))
            {
                _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }

            // Passing DestTag runs the selector branch, which removes the target handler just
            // added and adds it again, leaving one subscription. It also sets the flags for the
            // current selector value.
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            int Value;
            clsLinearInterpolation LinearInterpolation = new clsLinearInterpolation();

            // The old target is unsubscribed before TargetTag is replaced. A handler built from
            // the same method on the same object matches the one added earlier, so the previous
            // parameter stops triggering this block.
            if (Tag == DestTag)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    _Device[TargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
                }
                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag))
                    {
                        _Device.Params[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
                    }
                }
                else
                {
                    // There is no destination; every later use of TargetTag passes through
                    // IsValidTag first.
                    TargetTag = "None";
                }
                // With Cn.01 at 0 the input goes nowhere, so all its settings are marked not
                // applicable.
                bool Show = NewValue != 0;
                _Device[PolarityTag].Applicable = Show;
                _Device[FilterTag].Applicable = Show;
                _Device[TypeTag].Applicable = Show;
                _Device[UCal0Tag].Applicable = Show;
                _Device[UCal100Tag].Applicable = Show;
                _Device[BCal100Tag].Applicable = Show;
                _Device[BiasTag].Applicable = Show;
                _Device[GainTag].Applicable = Show;
            }

            // Polarity 0 (unipolar) shows the two unipolar calibration points; any other value
            // shows only the bipolar point BCal100.
            if (_Device.Params[PolarityTag].Value == 0)
            {
                _Device[UCal0Tag].Visibility = VisibilityType.SHOW;
                _Device[UCal100Tag].Visibility = VisibilityType.SHOW;
                _Device[BCal100Tag].Visibility = VisibilityType.HIDE;
            }
            else
            {
                _Device[UCal0Tag].Visibility = VisibilityType.HIDE;
                _Device[UCal100Tag].Visibility = VisibilityType.HIDE;
                _Device[BCal100Tag].Visibility = VisibilityType.SHOW;
            }

            if ((!_Device.Online) && (_Device.EmulationEnable) && (_Device.IsValidTag(TargetTag)))
            {
                int StatusValue;

                StatusValue = _Device[StatusTag].Value;

                // The reading is clamped to UCal0..UCal100 before interpolation. With UCal0 = 100
                // and UCal100 = 900, a reading of 950 is used as 900 and one of 50 as 100.
                if (_Device[PolarityTag].Value == 0)  // Unipolar
                {
                    if (StatusValue > _Device[UCal100Tag].Value)
                    {
                        StatusValue = _Device[UCal100Tag].Value;
                    }
                    else if (StatusValue < _Device[UCal0Tag].Value)
                    {
                        StatusValue = _Device[UCal0Tag].Value;
                    }
                    Value = (int)LinearInterpolation.LinearInterpolation(StatusValue, _Device[UCal0Tag].Value, _Device[UCal100Tag].Value, _Device[BiasTag].Value, _Device[GainTag].Value);
                }
                else  // Bipolar
                {
                    // Bipolar readings are clamped to plus or minus BCal100; for example, BCal100
                    // = 800 turns -1000 into -800. Here bias is added after the interpolation,
                    // whereas the unipolar path passes it into the interpolation.
                    if (StatusValue > _Device[BCal100Tag].Value)
                    {
                        StatusValue = _Device[BCal100Tag].Value;
                    }
                    else if (StatusValue < -_Device[BCal100Tag].Value)
                    {
                        StatusValue = -_Device[BCal100Tag].Value;
                    }
                    Value = (int)LinearInterpolation.LinearInterpolation(StatusValue, 0, _Device[BCal100Tag].Value, 0, _Device[GainTag].Value) + _Device[BiasTag].Value;
                }

                // The result is limited to the range -30000 to 30000 before it is written to the
                // target.
                if (Value > 30000)
                {
                    Value = 30000;
                }
                else if (Value < -30000)
                {
                    Value = -30000;
                }

                _Device[TargetTag].Update(Value);
            }
        }
    }

    /// <summary>
    /// Offline model of one analog output (Index 1 or 2, tags En.xx). It reads the parameter chosen
    /// by En.01, applies gain, bias and an optional absolute value, and writes the resulting count
    /// to En.05.
    /// </summary>
    class clsAnalogOutputBlock
    {
        clsObribexDeviceBase _Device;
        string SrcTag, GainTag, BiasTag, AbsValueTag, StatusTag, TargetTag;

        public clsAnalogOutputBlock(clsObribexDeviceBase Device, int Index)
        {
            if (Index < 1 || Index > 2)
            {
                throw new System.ArgumentException("Index must range from 1 to 2.");
            }

            _Device = Device;

            SrcTag = "E" + Index.ToString() + ".01";
            GainTag = "E" + Index.ToString() + ".02";
            BiasTag = "E" + Index.ToString() + ".03";
            AbsValueTag = "E" + Index.ToString() + ".04";
            StatusTag = "E" + Index.ToString() + ".05";

            // This follows the same selector pattern as the input block: the target is resolved
            // and watched, and the Emulate call with SrcTag registers it again once and sets the
            // flags.
            TargetTag = _Device.CalculateTag(_Device[SrcTag].Value);

            _Device[SrcTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[GainTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[BiasTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[AbsValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            if (_Device.IsValidTag(TargetTag))
            {
                _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }

            Emulate(SrcTag, _Device[SrcTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            int TargetValue;

            if (Tag == SrcTag)
            {
                if (_Device.IsValidTag(TargetTag))
                {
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

                // Gain, bias and absolute-value settings apply only while a source is selected.
                bool Show = NewValue != 0;
                _Device[GainTag].Applicable = Show;
                _Device[BiasTag].Applicable = Show;
                _Device[AbsValueTag].Applicable = Show;
            }


            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                float Value;

                // With no valid source the value is taken as 0, so the output comes from the bias
                // alone.
                if (_Device.IsValidTag(TargetTag))
                {
                    TargetValue = _Device[TargetTag].Value;
                }
                else
                {
                    TargetValue = 0;
                }

                // Value, gain and bias are read as fractions of 10000 and scaled to a full scale
                // of 4095. Value 5000 with gain 10000 and bias 0 gives 0.5 x 1.0 x 4095 = 2047.5,
                // cut to 2047; a bias of 1000 adds 0.1 x 4095.
                Value = (int)((TargetValue / 10000.0 * (_Device[GainTag].Value / 10000.0) + _Device[BiasTag].Value / 10000.0) * 4095.0);

                // Any positive En.04 turns the output into its magnitude.
                if (_Device[AbsValueTag].Value > 0)
                {
                    Value = Math.Abs(Value);
                }

                // The count is clamped to plus or minus 4095 before the integer status is written.
                if (Value > 4095)
                {
                    Value = 4095;
                }
                else if (Value < -4095)
                {
                    Value = -4095;
                }

                _Device[StatusTag].Update((int)Value);
            }
        }
    }

    /// <summary>
    /// Offline model of the auxiliary LED output (fixed tags D5.xx). It compares the parameter
    /// chosen by D5.01 with the on and off thresholds, writes 1 or 0 to D5.05, and leaves it
    /// unchanged between them.
    /// </summary>
    class clsAuxLedOutputBlock
    {
        private const string SrcTag = "D5.01";
        private const string AbsValueTag = "D5.02";
        private const string OnValueTag = "D5.03";
        private const string OffValueTag = "D5.04";
        private const string StatusTag = "D5.05";

        clsEliteProV3 _Device;
        string TargetTag;

        public clsAuxLedOutputBlock(clsEliteProV3 Device)
        {
            _Device = Device;

            TargetTag = _Device.CalculateTag(_Device.Params[SrcTag].Value);

            _Device.Params[SrcTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[AbsValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[OnValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[OffValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            if (_Device.IsValidTag(TargetTag))
            {
                _Device.Params[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }

            // An empty tag skips the selector branch, so the subscription made above is left alone
            // and only the status is computed.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            string SourceTag;
            int SrcValue;

            // TargetTag here only decides which parameter is watched. The value itself is read
            // through SourceTag, which is worked out again from D5.01 on every call.
            if (Tag == SrcTag)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    _Device.Params[TargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
                }
                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag))
                    {
                        _Device.Params[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
                    }
                }
                else
                {
                    TargetTag = "None";
                }
            }

            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                SourceTag = _Device.CalculateTag(_Device.Params[SrcTag].Value);

                if (_Device.IsValidTag(SourceTag))
                {
                    SrcValue = _Device.Params[SourceTag].Value;

                    // Any nonzero D5.02 makes the thresholds compare against the magnitude of the
                    // source.
                    if (_Device.Params[AbsValueTag].Value != 0)
                    {
                        SrcValue = Math.Abs(SrcValue);
                    }

                    // The two thresholds give hysteresis. With on value 500 and off value 200, a
                    // source of 600 sets 1, 100 sets 0, and 350 keeps whatever was there before.
                    if (SrcValue >= _Device.Params[OnValueTag].Value)
                    {
                        _Device.Params[StatusTag].Update(1);
                    }
                    else if (SrcValue <= _Device.Params[OffValueTag].Value)
                    {
                        _Device.Params[StatusTag].Update(0);
                    }
                }

            }
        }
    }

    class clsAuxPidLoop
    {
        clsObribexDeviceBase _Device;

        public clsAuxPidLoop(clsObribexDeviceBase Device)
        {
            _Device = Device;

            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
            }
        }
    }

    /// <summary>
    /// Sets which of the settings R3.20 to R3.33 apply, from the value of T1.18 and the firmware
    /// version, whenever EmulationEnable is set; unlike most blocks it does not check Online.
    /// </summary>
    class clsCommunications
    {
        clsEliteProV3 _Device;

        public clsCommunications(clsEliteProV3 Device)
        {
            _Device = Device;

            _Device["T1.18"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            // The first call passes T1.18 so the branch runs; NewValue is ignored because the
            // value is read back through _Device[Tag].
            Emulate("T1.18", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            // The version text always has a point before its decimals, whatever the local
            // decimal separator.
            float FirmwareVersion = float.Parse(_Device.DeviceFirmwareVersion, System.Globalization.CultureInfo.InvariantCulture);

            // The parse above runs before this check, so a version text that is not a number makes
            // float.Parse throw even with emulation off, including from the constructor call.
            if (_Device.EmulationEnable)
            {
                if (Tag == "T1.18")
                {
                    // Value 5 makes all fourteen settings applicable, 6 makes all but R3.20 and
                    // R3.33 applicable, and 0 makes none applicable. Any other value, or firmware
                    // below 3.24, leaves the flags as they were.
                    if (_Device[Tag].Value == 5)
                    {
                        if (FirmwareVersion >= 3.24)
                        {
                            _Device["R3.20"].Applicable = true;
                            _Device["R3.21"].Applicable = true;
                            _Device["R3.22"].Applicable = true;
                            _Device["R3.23"].Applicable = true;
                            _Device["R3.24"].Applicable = true;
                            _Device["R3.25"].Applicable = true;
                            _Device["R3.26"].Applicable = true;
                            _Device["R3.27"].Applicable = true;
                            _Device["R3.28"].Applicable = true;
                            _Device["R3.29"].Applicable = true;
                            _Device["R3.30"].Applicable = true;
                            _Device["R3.31"].Applicable = true;
                            _Device["R3.32"].Applicable = true;
                            _Device["R3.33"].Applicable = true;
                        }
                    }
                    else if (_Device[Tag].Value == 6)
                    {
                        if (FirmwareVersion >= 3.24)
                        {
                            _Device["R3.20"].Applicable = false;
                            _Device["R3.21"].Applicable = true;
                            _Device["R3.22"].Applicable = true;
                            _Device["R3.23"].Applicable = true;
                            _Device["R3.24"].Applicable = true;
                            _Device["R3.25"].Applicable = true;
                            _Device["R3.26"].Applicable = true;
                            _Device["R3.27"].Applicable = true;
                            _Device["R3.28"].Applicable = true;
                            _Device["R3.29"].Applicable = true;
                            _Device["R3.30"].Applicable = true;
                            _Device["R3.31"].Applicable = true;
                            _Device["R3.32"].Applicable = true;
                            _Device["R3.33"].Applicable = false;
                        }
                    }
                    else if (_Device[Tag].Value == 0)
                    {
                        if (FirmwareVersion >= 3.24)
                        {
                            _Device["R3.20"].Applicable = false;
                            _Device["R3.21"].Applicable = false;
                            _Device["R3.22"].Applicable = false;
                            _Device["R3.23"].Applicable = false;
                            _Device["R3.24"].Applicable = false;
                            _Device["R3.25"].Applicable = false;
                            _Device["R3.26"].Applicable = false;
                            _Device["R3.27"].Applicable = false;
                            _Device["R3.28"].Applicable = false;
                            _Device["R3.29"].Applicable = false;
                            _Device["R3.30"].Applicable = false;
                            _Device["R3.31"].Applicable = false;
                            _Device["R3.32"].Applicable = false;
                            _Device["R3.33"].Applicable = false;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Offline model of a torque chain. Diameter torque and friction torque are computed from their
    /// settings and summed with other torque terms into L5.16. A timed pulse term L5.14 is raised
    /// when L3.01 rises above L5.11.
    /// </summary>
    class clsCTCW
    {
        clsObribexDeviceBase _Device;
        /// <summary>
        /// This is a Windows Forms timer, so its Tick runs on the UI thread; it ends the pulse
        /// after the time in L5.13.
        /// </summary>
        System.Windows.Forms.Timer MyTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Holds the result of the last L3.01 versus L5.11 comparison, so a pulse starts only on a
        /// rising crossing.
        /// </summary>
        bool WasAbove;

        public clsCTCW(clsObribexDeviceBase Device)
        {
            _Device = Device;

            _Device.Params["L4.04"].ValueUpdated += new ValueUpdatedEventHandler(EmulateDiameterTorque);
            _Device.Params["L2.13"].ValueUpdated += new ValueUpdatedEventHandler(EmulateDiameterTorque);
            _Device.Params["L5.01"].ValueUpdated += new ValueUpdatedEventHandler(EmulateDiameterTorque);

            _Device.Params["L5.08"].ValueUpdated += new ValueUpdatedEventHandler(EmulateFrictionTorque);
            _Device.Params["L2.10"].ValueUpdated += new ValueUpdatedEventHandler(EmulateFrictionTorque);

            _Device.Params["L5.02"].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params["L5.07"].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params["L5.09"].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params["L5.10"].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params["L5.14"].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);
            _Device.Params["L5.15"].ValueUpdated += new ValueUpdatedEventHandler(EmulateTotalTorque);

            _Device.Params["L3.01"].ValueUpdated += new ValueUpdatedEventHandler(EmulatePulseTorque);
            _Device.Params["L5.11"].ValueUpdated += new ValueUpdatedEventHandler(EmulatePulseTorque);
            _Device.Params["L5.12"].ValueUpdated += new ValueUpdatedEventHandler(EmulatePulseTorque);
            _Device.Params["L5.13"].ValueUpdated += new ValueUpdatedEventHandler(EmulatePulseTorque);

            MyTimer.Tick += new EventHandler(OnTimerElapsedEvent);

            // Only the total is computed at construction; the diameter, friction and pulse terms
            // are first computed when one of their inputs changes.
            EmulateTotalTorque("", 0);
        }

        private void EmulateDiameterTorque(string Tag, int NewValue)
        {
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                float PreCalc;

                // Computed in float because the product of three int values can exceed the int
                // range; for example, 5000 x 10000 x 2000 / 100000000 = 1000.
                PreCalc = (float)_Device["L4.04"].Value * (float)_Device["L2.13"].Value * (float)_Device["L5.01"].Value / 100000000;

                _Device["L5.02"].Update((int)PreCalc);
            }
        }

        private void EmulateFrictionTorque(string Tag, int NewValue)
        {
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                // Integer multiply then divide, truncating: 3000 x 5000 / 10000 = 1500.
                _Device["L5.09"].Update(_Device["L5.08"].Value * _Device["L2.10"].Value / 10000);
            }
        }

        private void EmulateTotalTorque(string Tag, int NewValue)
        {
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                int TotalTorque;
                // Diameter, friction, L5.10 and L5.15 are capped at 10000 together before L5.07
                // and the pulse term L5.14 are added under a cap of 15000. For example, 8000 +
                // 2000 + 1000 + 0 = 11000 becomes 10000, and adding 3000 and 4000 gives 17000,
                // written as 15000. There is no lower limit.
                TotalTorque = _Device["L5.02"].Value + _Device["L5.09"].Value + _Device["L5.10"].Value + _Device["L5.15"].Value;
                if (TotalTorque > 10000)
                {
                    TotalTorque = 10000;
                }

                TotalTorque = TotalTorque + _Device["L5.07"].Value + _Device["L5.14"].Value;
                if (TotalTorque > 15000)
                {
                    TotalTorque = 15000;
                }

                _Device["L5.16"].Update(TotalTorque);
            }
        }

        private void EmulatePulseTorque(string Tag, int NewValue)
        {
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                // L5.13 is in tenths of a second, converted here to timer milliseconds. A time of 0 or
                // less never starts a pulse.
                int PulseTime = _Device["L5.13"].Value * 100;
                // Only positive intervals are assigned, because a Windows Forms timer rejects an
                // Interval below 1.
                if (PulseTime > 0)
                    MyTimer.Interval = PulseTime;
                // A pulse starts only on the change from not above to above. With L5.11 = 1000,
                // L3.01 going from 900 to 1200 starts one, and a further rise to 1300 does not.
                bool Above = _Device["L3.01"].Value > _Device["L5.11"].Value;
                if (Above && !WasAbove && PulseTime > 0)
                {
                    _Device["L5.14"].Update(_Device["L5.12"].Value);
                    MyTimer.Enabled = true;
                }
                // WasAbove is updated even when PulseTime is 0 or less, so a crossing made then
                // does not fire a pulse later.
                WasAbove = Above;
            }
        }

        private void OnTimerElapsedEvent(Object source, EventArgs e)
        {
            // Disabling on the first tick makes the timer one-shot. L5.14 is cleared only if the
            // device is still offline with emulation enabled; otherwise it keeps the pulse value.
            MyTimer.Enabled = false;
            if ((!_Device.Online) && (_Device.EmulationEnable))
                _Device["L5.14"].Update(0);
        }
    }
}
