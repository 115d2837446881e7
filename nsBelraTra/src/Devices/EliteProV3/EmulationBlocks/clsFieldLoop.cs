/*
 * Emulates the field loop while the device is offline and emulation is enabled, and sets which
 * field parameters apply. The constructor subscribes Emulate to fourteen parameters and runs it
 * once. Each run first derives the field-weakening adjustment G3.20 from G2.06 and the crossover
 * G3.19. It then picks the setpoint G3.17 by the mode in G3.24 and copies G3.34 into G3.08 and
 * G3.09, and writes the error G3.18. Applicability is recomputed on every run, online or not.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    /// <summary>
    /// Mimics the field loop while offline and marks which field settings apply.
    /// </summary>
    class clsFieldLoop
    {
        
        private readonly clsEliteProV3 _Device;

        public clsFieldLoop(clsEliteProV3 Device)
        {
            _Device = Device;
            
            _Device.Params["A1.02"].ValueUpdated += Emulate;
            _Device.Params["G2.06"].ValueUpdated += Emulate;
            _Device.Params["G3.02"].ValueUpdated += Emulate;
            _Device.Params["G3.05"].ValueUpdated += Emulate;
            _Device.Params["G3.15"].ValueUpdated += Emulate;
            _Device.Params["G3.16"].ValueUpdated += Emulate;
            _Device.Params["G3.17"].ValueUpdated += Emulate;
            _Device.Params["G3.19"].ValueUpdated += Emulate;
            _Device.Params["G3.20"].ValueUpdated += Emulate;
            _Device.Params["G3.24"].ValueUpdated += Emulate;
            _Device.Params["G3.25"].ValueUpdated += Emulate;
            _Device.Params["G3.27"].ValueUpdated += Emulate;
            _Device.Params["G3.33"].ValueUpdated += Emulate;
            _Device.Params["G3.34"].ValueUpdated += Emulate;

            // Runs once at construction so outputs and applicability match the current values
            // before any parameter changes; the empty tag and zero value are never read.
            Emulate("", 0);
        }

        /// <summary>
        /// Tag and NewValue are ignored, so every run recomputes everything from the current
        /// parameter values whichever subscribed parameter changed.
        /// </summary>
        private void Emulate(string Tag, int NewValue)
        {
            // Only the output writes depend on this check; the applicability flags below are set
            // even while online.
            if (!_Device.Online && _Device.EmulationEnable)
            {
                //
                // FL Adjust
                //
                if (_Device.Params["A1.02"].Value == 1)
                {
                    // At or below the crossover there is no weakening, e.g. G2.06 of 4000 with
                    // G3.19 of 5000 gives G3.20 of 0.
                    if (_Device.Params["G2.06"].Value <= _Device.Params["G3.19"].Value)
                    {
                        _Device.Params["G3.20"].Update(0);
                    }
                    else
                    {

                        // Above the crossover G3.19 the weakening rises linearly from 0 there to
                        // G3.15 less G3.16 at 10000.
                        clsLinearInterpolation L = new clsLinearInterpolation();
                        // Example: G3.19 5000, G2.06 7500, G3.15 800 and G3.16 200 sit halfway to
                        // 10000, giving 300; the cast to int drops any fraction.
                        _Device.Params["G3.20"].Update((int)L.LinearInterpolation(_Device.Params["G2.06"].Value,
                            _Device.Params["G3.19"].Value, 10000, 0, _Device.Params["G3.15"].Value - _Device.Params["G3.16"].Value));
                    }
                }
                else
                {
                    // With A1.02 not 1 the adjustment is cleared, so in mode 0 with G3.05 not 1
                    // the setpoint is simply G3.15.
                    _Device.Params["G3.20"].Update(0);
                }

                //
                // Manual or Closed Loop
                //
                if (_Device.Params["G3.24"].Value == 0)
                {
                    // With G3.05 at 1 the field setpoint comes from G3.16; otherwise it is G3.15
                    // less the adjustment in G3.20.
                    if (_Device.Params["G3.05"].Value == 1)
                    {
                        _Device.Params["G3.17"].Update(_Device.Params["G3.16"].Value);
                    }
                    else
                    {
                        // G3.20 was written earlier in this same run, so the setpoint uses the
                        // fresh adjustment.
                        _Device.Params["G3.17"].Update(_Device.Params["G3.15"].Value - _Device.Params["G3.20"].Value);
                    }
                }
                
                else if (_Device.Params["G3.24"].Value == 1)
                {
                    //
                    // Local
                    //
                    if (_Device.Params["G3.27"].Value == 0)
                    {
                        // In local mode with G3.27 at 0 the setpoint is forced to zero rather than
                        // taken from G3.25.
                        _Device.Params["G3.17"].Update(0);
                    }
                    else
                    {
                        _Device.Params["G3.17"].Update(_Device.Params["G3.25"].Value);
                    }
                }
                else
                {
                    //
                    // Remote
                    //
                    _Device.Params["G3.17"].Update(_Device.Params["G3.33"].Value);
                }

                // G3.08 is written before G3.09 and G3.18 read it, so this order must hold.
                _Device.Params["G3.08"].Update(_Device.Params["G3.34"].Value);
                _Device.Params["G3.09"].Update(_Device.Params["G3.08"].Value);
                // G3.18 is the difference between the field setpoint and G3.08.
                _Device.Params["G3.18"].Update(_Device.Params["G3.17"].Value - _Device.Params["G3.08"].Value);
               
            }

            // These flags depend only on G3.02 and A1.02, so they are refreshed even when no
            // output is written.
            bool Active = _Device.Params["G3.02"].Value == 1;
            _Device.Params["G3.15"].Applicable = Active;
            _Device.Params["G3.16"].Applicable = Active;
            _Device.Params["G3.17"].Applicable = Active;
            _Device.Params["G3.18"].Applicable = Active;
            _Device.Params["G3.21"].Applicable = Active;
            _Device.Params["G3.22"].Applicable = Active;
            _Device.Params["G3.24"].Applicable = Active;
            Active = _Device.Params["A1.02"].Value == 1;
            _Device.Params["G3.19"].Applicable = Active;
            _Device.Params["G3.20"].Applicable = Active;
            // The local settings apply only with G3.02 at 1 and G3.24 at 1; remote G3.33 needs
            // G3.24 at 2.
            Active = _Device.Params["G3.02"].Value == 1 && _Device.Params["G3.24"].Value == 1;
            _Device.Params["G3.25"].Applicable = Active;
            _Device.Params["G3.26"].Applicable = Active;
            _Device.Params["G3.27"].Applicable = Active;
            _Device.Params["G3.33"].Applicable = _Device.Params["G3.02"].Value == 1 && _Device.Params["G3.24"].Value == 2;
            // G3.03 and G3.06 apply only with G3.02 at 0, so they never apply together with the
            // G3.15 group, which needs G3.02 at 1.
            Active = _Device.Params["G3.02"].Value == 0;
            _Device.Params["G3.03"].Applicable = Active;
            _Device.Params["G3.06"].Applicable = Active;

        }
    }
}
