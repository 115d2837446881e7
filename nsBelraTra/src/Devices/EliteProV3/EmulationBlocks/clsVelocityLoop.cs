namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    /// <summary>
    /// Emulates the velocity loop: open loop tach, reference velocity, tach error and error
    /// feedback, recomputed when any listed input changes.
    /// </summary>
    internal class clsVelocityLoop
    {
        private clsEliteProV3 _Device;

        // G2.01 = Line Velocity
        // G2.02 = OF Cross Term Gain
        // G2.03 = OF Return Term Gain
        // G2.04 = Open Loop Tach (Line Velocity)
        // G2.05 = OF File Term
        // G2.06 = Desired Tach (Line and Roll)
        // G2.08 = Rate Feed Forward
        // G2.09 = Rate Feed Forward Gain
        // G2.11 = Roll Velocity
        // G2.13 = Line Velocity
        // G2.15 = Diameter Selection
        // G2.16 = Tach Offset
        // G2.17 = Reference Velocity
        // G2.18 = Velocity Reference
        // G2.19 = Tach Error
        // G2.28 = Speed Correction Mode (applicable on VDC/VTC)
        // G2.29 = Speed Correction Ratio (applicable on VDC/VTC)
        // G2.30 = Error Feedback
        // G2.31 = Open Loop Mode
        // G2.32 = Open Loop Ratio
        // G2.33 = Open Loop Offset
        // G2.34 = Enable Open Loop Offset
        // G2.35 = Line Selection Offset
        // G2.36 = Roll Selection Offset

        public clsVelocityLoop(clsEliteProV3 Device)
        {
            _Device = Device;
            // Velocity Loop Parameters
            _Device.Params["A1.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // VTC Mode
            _Device.Params["F1.07"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Line Correction Ratio
            _Device.Params["F1.08"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Roll Correction Ratio
            _Device.Params["G2.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Line Velocity
            _Device.Params["G2.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // OF Cross Term Gain
            _Device.Params["G2.03"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // OF Return Term Gain
            _Device.Params["G2.04"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Open Loop Tach
            _Device.Params["G2.06"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Desired Tach
            _Device.Params["G2.08"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Rate Feed Forward
            _Device.Params["G2.09"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Rate Feed Forward Gain
            _Device.Params["G2.11"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Roll Velocity
            _Device.Params["G2.13"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Line Velocity
            _Device.Params["G2.15"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Diameter Selection
            _Device.Params["G2.16"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Tach Offset
            _Device.Params["G2.17"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Reference Velocity
            _Device.Params["G2.18"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Velocity Reference
            _Device.Params["G2.28"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Speed Correction Mode
            _Device.Params["G2.29"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Speed Correction Ratio
            _Device.Params["G2.31"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Open Loop Mode
            _Device.Params["G2.32"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Open Loop Ratio
            _Device.Params["G2.34"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);      // Enable Open Loop Offset
            // Initial emulation
            Emulate("", 0);
        }

        /// <summary>
        /// Gains are in hundredths of a percent: line velocity 2000 with gain 5000 gives 2000 *
        /// 5000 / 10000 = 1000. Casting to int truncates toward zero.
        /// </summary>
        private void Emulate(string Tag, int NewValue)
        {
            int RateFeedForward;
            if (!_Device.Online && _Device.EmulationEnable)
            {
                if (_Device.Params["G2.31"].Value == 0)
                {
                    // Closed loop (mode 0) applies the cross-term gain to forward velocity and the
                    // return-term gain to reverse velocity.
                    if (_Device.Params["G2.01"].Value >= 0)
                    {
                        _Device.Params["G2.04"].Update((int)(_Device.Params["G2.01"].Value * _Device.Params["G2.02"].Value / 10000.0));
                    }
                    else
                    {
                        _Device.Params["G2.04"].Update((int)(_Device.Params["G2.01"].Value * _Device.Params["G2.03"].Value / 10000.0));
                    }
                }
                else if (_Device.Params["G2.34"].Value > 0)
                {
                    _Device.Params["G2.04"].Update(_Device.Params["G2.32"].Value);
                }
                else
                {
                    _Device.Params["G2.04"].Update(0);
                }
                if (_Device.Params["G2.15"].Value == 0)
                {
                    // The rate feed forward G2.08 scaled by its gain G2.09.
                    RateFeedForward = (int)(_Device.Params["G2.08"].Value * _Device.Params["G2.09"].Value / 10000.0);
                    _Device.Params["G2.17"].Update(_Device.Params["G2.06"].Value + _Device.Params["G2.16"].Value + RateFeedForward);
                }
                else if (_Device.Params["G2.15"].Value == 1)
                {
                    _Device.Params["G2.17"].Update(_Device.Params["G2.11"].Value + _Device.Params["G2.16"].Value);
                }
                else
                {
                    _Device.Params["G2.17"].Update(_Device.Params["G2.13"].Value + _Device.Params["G2.16"].Value);
                }
                // G2.18 must be updated before G2.30 is computed from it below.
                _Device.Params["G2.18"].Update(_Device.Params["G2.17"].Value);
                _Device.Params["G2.19"].Update(_Device.Params["G2.04"].Value - _Device.Params["G2.17"].Value);
                if (_Device.Params["G2.28"].Value == 0)
                {
                    // A1.02 = 1 selects the roll correction ratio; any other value uses the line
                    // ratio.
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
            // Submode parameters
            bool Flag = _Device.Params["G2.31"].Value != 0;
            _Device.Params["G2.32"].Applicable = Flag;
            _Device.Params["G2.33"].Applicable = Flag;
            _Device.Params["G2.34"].Applicable = Flag;
            _Device.Params["G2.05"].Applicable = false;
            _Device.Params["G2.10"].Applicable = false;
            _Device.Params["G2.35"].Applicable = false;
            _Device.Params["G2.36"].Applicable = false;
            _Device.Params["G2.29"].Applicable = _Device.Params["G2.28"].Value != 0;
        }
    }
}
