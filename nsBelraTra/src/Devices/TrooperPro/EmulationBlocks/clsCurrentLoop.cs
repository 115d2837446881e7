/*
 * Emulates a current-loop setpoint for a TrooperPro device while it is offline with emulation
 * enabled. The constructor hooks one handler to seventeen input parameters, so a change to any of
 * them reruns Emulate. Emulate picks a source value into G1.03, adds the G1.04 offset and clamps
 * the sum. It writes the result to G1.08 and G1.09, derives G1.15 from it and then sets G1.21.
 * Parameter applicability flags are refreshed on every call, whatever the online or emulation
 * state.
 */
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Block to compute current loop fault status.
    /// </summary>
    internal class clsCurrentLoop
    {
        private clsTrooperPro _Device;

        public clsCurrentLoop(clsTrooperPro Device)
        {
            _Device = Device;

            _Device.Params["A1.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["H1.14"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.04"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.05"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.06"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.07"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.19"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.20"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.23"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.24"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.25"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.26"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.12"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G2.27"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["H1.17"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            // Runs once at construction so outputs and applicability match the current parameters
            // before any update event arrives; Emulate ignores its tag and value arguments.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            int Setpoint;

            if (!_Device.Online & _Device.EmulationEnable)
            {
                // The source is chosen in two steps. G1.01 of zero takes G1.02 when A1.02 is 2 and
                // G2.27 otherwise. Any other G1.01 takes G1.23 when G1.25 is positive, and 0 when
                // it is not.
                if (_Device.Params["G1.01"].Value == 0)
                {
                    if (_Device.Params["A1.02"].Value == 2)
                    {
                        _Device.Params["G1.03"].Update(_Device.Params["G1.02"].Value);
                    }
                    else
                    {
                        _Device.Params["G1.03"].Update(_Device.Params["G2.27"].Value);
                    }
                }
                else
                {
                    if (_Device.Params["G1.25"].Value > 0)
                    {
                        _Device.Params["G1.03"].Update(_Device.Params["G1.23"].Value);
                    }
                    else
                    {
                        _Device.Params["G1.03"].Update(0);
                    }
                }

                // The sum is clamped to the range from -G1.06 to G1.05. For example, G1.03 of 8000
                // plus G1.04 of 5000 gives 13000, which is cut to 12000 when G1.05 is 12000.
                Setpoint = _Device.Params["G1.03"].Value + _Device.Params["G1.04"].Value;
                if (Setpoint > _Device.Params["G1.05"].Value)
                {
                    Setpoint = _Device.Params["G1.05"].Value;
                }
                else
                {
                    if (Setpoint < -_Device.Params["G1.06"].Value)
                    {
                        Setpoint = -_Device.Params["G1.06"].Value;
                    }
                }

                // A positive G1.26 adds a fixed limit of plus or minus 11000 after the parameter
                // limits, so the 12000 above becomes 11000.
                if (_Device.Params["G1.26"].Value > 0)
                {
                    if (Setpoint > 11000)
                    {
                        Setpoint = 11000;
                    }
                    else
                    {
                        if (Setpoint < -11000)
                        {
                            Setpoint = -11000;
                        }
                    }
                }
                _Device.Params["G1.08"].Update(Setpoint);
                _Device.Params["G1.09"].Update(Setpoint);
                // G1.15 uses G1.08 as read back after its update, minus G1.12.
                _Device.Params["G1.15"].Update(_Device.Params["G1.08"].Value - _Device.Params["G1.12"].Value);

                // G1.21 carries G1.20 only when G1.19 is zero and H1.17 is nonzero; every other
                // combination writes 0.
                if (_Device.Params["G1.19"].Value == 0)
                {
                    if (_Device.Params["H1.17"].Value == 0)
                    {
                        _Device.Params["G1.21"].Update(0);
                    }
                    else
                    {
                        _Device.Params["G1.21"].Update(_Device.Params["G1.20"].Value);
                    }
                }
                else
                {
                    _Device.Params["G1.21"].Update(0);
                }
            }

            // These flags are set whether or not emulation runs. G1.23 to G1.25 need a nonzero
            // G1.01, G1.02 needs A1.02 of 2 with H1.14 not equal to 1, and G1.20 needs G1.19 of
            // zero.
            _Device.Params["G1.23"].Applicable = _Device.Params["G1.01"].Value != 0;
            _Device.Params["G1.24"].Applicable = _Device.Params["G1.01"].Value != 0;
            _Device.Params["G1.25"].Applicable = _Device.Params["G1.01"].Value != 0;
            _Device.Params["G1.02"].Applicable = (_Device.Params["A1.02"].Value == 2) & (_Device.Params["H1.14"].Value != 1);
            _Device.Params["G1.20"].Applicable = _Device.Params["G1.19"].Value == 0;
        }
    }
}
