/*
 * Emulates the current-loop setpoint chain while the device is offline with emulation enabled.
 * Each change to a watched parameter re-runs one pass that picks a setpoint source into G1.03,
 * adds G1.04, clamps the sum into G1.08 and G1.09, derives G1.15 as G1.08 minus G1.12, and sets
 * G1.21. The same pass then refreshes which G1 parameters are applicable, and that part runs
 * whether or not the device is online.
 */
namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    class clsCurrentLoop
    {
        
        private readonly clsEliteProV3 _Device;

        public clsCurrentLoop(clsEliteProV3 Device)
        {
            _Device = Device;
            
            // Every watched parameter routes to the same handler, which recomputes all outputs
            // rather than only the one that changed, so the tag and value it receives are not
            // read.
            _Device.Params["A1.02"].ValueUpdated += Emulate;
            _Device.Params["G1.01"].ValueUpdated += Emulate;
            _Device.Params["H1.14"].ValueUpdated += Emulate;
            _Device.Params["G1.02"].ValueUpdated += Emulate;
            _Device.Params["G1.04"].ValueUpdated += Emulate;
            _Device.Params["G1.05"].ValueUpdated += Emulate;
            _Device.Params["G1.06"].ValueUpdated += Emulate;
            _Device.Params["G1.07"].ValueUpdated += Emulate;
            _Device.Params["G1.19"].ValueUpdated += Emulate;
            _Device.Params["G1.20"].ValueUpdated += Emulate;
            _Device.Params["G1.23"].ValueUpdated += Emulate;
            _Device.Params["G1.24"].ValueUpdated += Emulate;
            _Device.Params["G1.25"].ValueUpdated += Emulate;
            _Device.Params["G1.26"].ValueUpdated += Emulate;
            _Device.Params["G1.12"].ValueUpdated += Emulate;
            _Device.Params["G2.27"].ValueUpdated += Emulate;
            _Device.Params["H1.17"].ValueUpdated += Emulate;

            // Initial pass once all subscriptions exist; the empty tag and zero value are ignored
            // by Emulate.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {   
            if (!_Device.Online && _Device.EmulationEnable)
            {
                //
                // Start with setpoint source.
                //
                if (_Device.Params["G1.01"].Value == 0)
                {
                    // With G1.01 at 0 the source is G1.02 when A1.02 is 2, otherwise G2.27; with
                    // G1.01 nonzero it is G1.23 only while G1.25 is positive, else 0.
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
                //
                // Now calculate setpoint.
                //
                int SP = _Device.Params["G1.03"].Value + _Device.Params["G1.04"].Value;
                // The sum is clamped to G1.05 above and to the negated G1.06 below, so G1.06 holds
                // a magnitude; e.g. G1.03 = 9000 and G1.04 = 3000 give 12000, which stays 12000
                // under G1.05 = 15000.
                if (SP > _Device.Params["G1.05"].Value)
                {
                    SP = _Device.Params["G1.05"].Value;
                }
                else if (SP < -_Device.Params["G1.06"].Value)
                {
                    SP = -_Device.Params["G1.06"].Value;
                }
                // When G1.26 is positive a further ±11000 limit applies after the G1.05/G1.06
                // clamp, so the 12000 above becomes 11000.
                if (_Device.Params["G1.26"].Value > 0)
                {
                    if (SP > 11000)
                    {
                        SP = 11000;
                    }
                    else if (SP < -11000)
                    {
                        SP = -11000;
                    }
                }
                _Device.Params["G1.08"].Update(SP);
                _Device.Params["G1.09"].Update(SP);
                //
                // Loop Out
                //
                _Device.Params["G1.15"].Update(_Device.Params["G1.08"].Value - _Device.Params["G1.12"].Value);
                //
                // Custom variable
                //
                if (_Device.Params["G1.19"].Value == 0)
                {
                    // G1.21 copies G1.20 only when G1.19 is 0 and H1.17 is nonzero; every other
                    // combination writes 0.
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
            //
            // Applicable Parameters
            //
            bool Status = _Device.Params["G1.01"].Value != 0;
            // G1.23 to G1.25 are applicable only with a nonzero G1.01, the same condition under
            // which the pass reads G1.23 and G1.25.
            _Device.Params["G1.23"].Applicable = Status;
            _Device.Params["G1.24"].Applicable = Status;
            _Device.Params["G1.25"].Applicable = Status;
            if (_Device.Params["A1.02"].Value == 2 && _Device.Params["H1.14"].Value != 1)
            {
                _Device.Params["G1.02"].Applicable = true;
            }
            else
            {
                _Device.Params["G1.02"].Applicable = false;
            }
            // G1.20 is applicable under the same G1.19 = 0 condition that lets the pass copy it
            // into G1.21.
            _Device.Params["G1.20"].Applicable = _Device.Params["G1.19"].Value == 0;
        }

    }

}
