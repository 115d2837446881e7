using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Offline model of the velocity loop: recalculates G2.04, G2.17 to G2.19 and G2.30 from their
    /// inputs and shows or hides the settings tied to G2.31 and G2.28.
    /// </summary>
    class clsVelocityLoop
    {
        private clsTrooperPro _Device;

        public clsVelocityLoop(clsTrooperPro Device)
        {
            _Device = Device;

            _Device.Params["A1.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["F1.07"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.03"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.04"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.06"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.08"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.09"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.11"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.13"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.15"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.16"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.17"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.18"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.28"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.29"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.31"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.32"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.34"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            // Runs once at construction so the derived values and applicability are set before any
            // parameter changes.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            bool Visibility;

            // Values are only recalculated with no drive connected and emulation switched on; the
            // applicability settings at the end are applied in every case.
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                // With G2.31 at 0, G2.04 is G2.01 scaled by G2.02 for zero or positive input and
                // by G2.03 for negative input, in hundredths of a percent: 5000 * 8000 / 10000 =
                // 4000.
                if (_Device.Params["G2.31"].Value == 0)
                {
                    if (_Device.Params["G2.01"].Value >= 0)
                    {
                        _Device.Params["G2.04"].Update((int)(_Device.Params["G2.01"].Value * _Device.Params["G2.02"].Value / 10000.0));
                    }
                    else
                    {
                        _Device.Params["G2.04"].Update((int)(_Device.Params["G2.01"].Value * _Device.Params["G2.03"].Value / 10000.0));
                    }
                }
                else
                {
                    // With G2.31 non-zero, G2.04 takes G2.32 only while G2.34 is positive,
                    // otherwise it is forced to 0.
                    if (_Device.Params["G2.34"].Value > 0)
                    {
                        _Device.Params["G2.04"].Update(_Device.Params["G2.32"].Value);
                    }
                    else
                    {
                        _Device.Params["G2.04"].Update(0);
                    }
                }

                // G2.15 picks the G2.17 sum: 0 adds G2.06, G2.16 and G1.08 scaled by G2.09; 1 adds
                // G2.11; any other value adds G2.13.
                if (_Device.Params["G2.15"].Value == 0)
                {
                    int Value;

                    // G1.08 is read but not subscribed, so changing it alone does not trigger a
                    // recalculation.
                    Value = (int)(_Device.Params["G1.08"].Value * _Device.Params["G2.09"].Value / 10000.0);

                    _Device.Params["G2.17"].Update((_Device.Params["G2.06"].Value) + (_Device.Params["G2.16"].Value) + (Value));
                }
                else if (_Device.Params["G2.15"].Value == 1)
                {
                    _Device.Params["G2.17"].Update((_Device.Params["G2.11"].Value) + (_Device.Params["G2.16"].Value));
                }
                else
                {
                    _Device.Params["G2.17"].Update((_Device.Params["G2.13"].Value) + (_Device.Params["G2.16"].Value));
                }

                // G2.18 must be set from G2.17 before G2.30 is calculated below, because G2.30
                // reads G2.18.
                _Device.Params["G2.18"].Update(_Device.Params["G2.17"].Value);

                // G2.19 is the difference G2.04 minus G2.17, so it relies on both being updated
                // above first.
                _Device.Params["G2.19"].Update(_Device.Params["G2.04"].Value - _Device.Params["G2.17"].Value);

                // With G2.28 at 0 the G2.30 scale comes from F1.07, or from F1.08 when A1.02 is 1;
                // otherwise from G2.29. For example 3000 * 5000 / 10000 = 1500.
                if (_Device.Params["G2.28"].Value == 0)
                {
                    if (_Device.Params["A1.02"].Value != 1)
                    {
                        _Device.Params["G2.30"].Update((int)(_Device.Params["G2.18"].Value * _Device.Params["F1.07"].Value / 10000.0));
                    }
                    else
                    {
                        _Device.Params["G2.30"].Update((int)(_Device.Params["G2.18"].Value * _Device.Params["F1.08"].Value / 10000.0));
                    }
                }
                else
                {
                    _Device.Params["G2.30"].Update((int)(_Device.Params["G2.18"].Value * _Device.Params["G2.29"].Value / 10000.0));
                }
            }

            Visibility = _Device.Params["G2.31"].Value != 0;

            _Device.Params["G2.32"].Applicable = Visibility;
            _Device.Params["G2.33"].Applicable = Visibility;
            _Device.Params["G2.34"].Applicable = Visibility;

            // These four are hidden whatever the other values are.
            _Device.Params["G2.05"].Applicable = false;
            _Device.Params["G2.10"].Applicable = false;
            _Device.Params["G2.35"].Applicable = false;
            _Device.Params["G2.36"].Applicable = false;

            _Device.Params["G2.29"].Applicable = !(_Device.Params["G2.28"].Value == 0);
        }
    }

    /// <summary>
    /// Offline model of the zero-speed flags S1.04 to S1.07, each switching with hysteresis around
    /// the S1.01 threshold.
    /// </summary>
    class clsZeroSpeedBlock
    {
        private clsTrooperPro _Device;

        public clsZeroSpeedBlock(clsTrooperPro Device)
        {
            _Device = Device;

            _Device.Params["G1.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.17"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            _Device.Params["G2.31"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["J1.20"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["S1.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["S1.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["S1.03"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            int HighLevel, LowLevel;
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                // The band is S1.01 plus or minus 50: with S1.01 at 200 a flag clears above 200 +
                // 50 = 250 and sets below 200 - 50 = 150, and between the two it keeps its state.
                HighLevel = (int)(_Device.Params["S1.01"].Value + 50);
                LowLevel = (int)(_Device.Params["S1.01"].Value - 50);

                // Each flag is compared with the absolute value, so negative speeds count the same
                // as positive ones.
                if (_Device.Params["S1.06"].Value != 0)
                {
                    if (Math.Abs(_Device.Params["G2.17"].Value) > HighLevel)
                    {
                        _Device.Params["S1.06"].Update(0);
                    }
                }
                else
                {
                    if (Math.Abs(_Device.Params["G2.17"].Value) < LowLevel)
                    {
                        _Device.Params["S1.06"].Update(1);
                    }
                }

                if (_Device.Params["S1.04"].Value != 0)
                {
                    if (Math.Abs(_Device.Params["J1.20"].Value) > HighLevel)
                    {
                        _Device.Params["S1.04"].Update(0);
                    }
                }
                else
                {
                    if (Math.Abs(_Device.Params["J1.20"].Value) < LowLevel)
                    {
                        _Device.Params["S1.04"].Update(1);
                    }
                }

                if (_Device.Params["S1.05"].Value != 0)
                {
                    if (Math.Abs(_Device.Params["G2.01"].Value) > HighLevel)
                    {
                        _Device.Params["S1.05"].Update(0);
                    }
                }
                else
                {
                    if (Math.Abs(_Device.Params["G2.01"].Value) < LowLevel)
                    {
                        _Device.Params["S1.05"].Update(1);
                    }
                }

                // S1.07 is set only when S1.02, S1.05 and S1.06 are all non-zero and neither G2.31
                // nor G1.01 is 1; S1.04 has no part in it.
                if ((_Device.Params["S1.02"].Value != 0) && (_Device.Params["S1.05"].Value != 0) && (_Device.Params["S1.06"].Value != 0) &&
                    (_Device.Params["G2.31"].Value != 1) && (_Device.Params["G1.01"].Value != 1))
                {
                    _Device.Params["S1.07"].Update(1);
                }
                else
                {
                    _Device.Params["S1.07"].Update(0);
                }
            }
        }
    }

    /// <summary>
    /// Communications (R1 Port A, R2 Port B): there is no R3 group and no setting whose
    /// applicability depends on another, so nothing is emulated.
    /// </summary>
    internal class clsCommunications
    {
        private clsTrooperPro _Device;

        public clsCommunications(clsTrooperPro Device)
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
    /// Offline model of the winder torque sum: diameter, friction and pulse torque feed the total
    /// in L5.16.
    /// </summary>
    internal class clsCTCW
    {
        private clsTrooperPro _Device;
        private System.Windows.Forms.Timer MyTimer = new System.Windows.Forms.Timer();

        public clsCTCW(clsTrooperPro Device)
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

            // The timer ends a torque pulse by clearing L5.14 when it fires.
            MyTimer.Tick += new EventHandler(OnTimerElapsedEvent);

            EmulateTotalTorque("", 0);
        }

        private void EmulateDiameterTorque(string Tag, int NewValue)
        {
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                // Three factors divided by 10^8: two are in hundredths of a percent and the third
                // sets the result's scale.
                float PreCalc = (float)_Device["L4.04"].Value * (float)_Device["L2.13"].Value * (float)_Device["L5.01"].Value / 100000000;

                _Device["L5.02"].Update((int)PreCalc);
            }
        }

        private void EmulateFrictionTorque(string Tag, int NewValue)
        {
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                _Device["L5.09"].Update(_Device["L5.08"].Value * _Device["L2.10"].Value / 10000);
            }
        }

        private void EmulateTotalTorque(string Tag, int NewValue)
        {
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                // Diameter, friction, L5.10 and L5.15 are limited to 10000 first; L5.07 and the
                // pulse L5.14 are added after, allowing a total of up to 15000.
                int TotalTorque = _Device["L5.02"].Value + _Device["L5.09"].Value + _Device["L5.10"].Value + _Device["L5.15"].Value;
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
                // L5.13 is in tenths of a second. The Windows Forms timer rejects an interval of
                // 0, so a zero time leaves the interval alone and never starts a pulse.
                int Interval = _Device["L5.13"].Value * 100;
                if (Interval > 0)
                {
                    MyTimer.Interval = Interval;
                }
                // A pulse starts only when L3.01 goes above L5.11; while it lasts, L5.14 holds
                // L5.12 until the timer clears it.
                if (_Device["L3.01"].Value > _Device["L5.11"].Value && Interval > 0)
                {
                    _Device["L5.14"].Update(_Device["L5.12"].Value);
                    MyTimer.Enabled = true;
                }
            }
        }

        private void OnTimerElapsedEvent(Object source, EventArgs e)
        {
            MyTimer.Enabled = false;
            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                _Device["L5.14"].Update(0);
            }
        }
    }
}
