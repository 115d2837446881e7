/*
 * Offline emulation blocks for the Trooper Pro. Each block watches its input parameters and, while
 * the device is not Online and EmulationEnable is set, recomputes its outputs with Update. The
 * velocity loop works out the speed reference G2.04, the feedback G2.17 and its copy G2.18, the
 * error G2.19, and G2.30. The zero-speed block reads the feedback G2.17 written by the velocity
 * loop and turns it, with the reference and J1.20, into zero-speed flags combined in S1.07.
 */
using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    class clsVelocityLoop
    {
        private clsTrooperPro _Device;

        public clsVelocityLoop(clsTrooperPro Device)
        {
            _Device = Device;

            _Device.Params["A1.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["F1.07"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["F1.08"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params["G1.08"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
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

            // Running once at construction sets the applicability flags even if the device starts
            // online.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            bool Visibility;

            if ((!_Device.Online) && (_Device.EmulationEnable))
            {
                // With G2.31 = 0, the reference is G2.01 scaled by G2.02 when it is zero or
                // positive and by G2.03 when negative; for example, G2.01 = -2000 with G2.03 =
                // 5000 gives -1000. Otherwise the reference is G2.32 while G2.34 is positive, and
                // 0 when it is not.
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
                    if (_Device.Params["G2.34"].Value > 0)
                    {
                        _Device.Params["G2.04"].Update(_Device.Params["G2.32"].Value);
                    }
                    else
                    {
                        _Device.Params["G2.04"].Update(0);
                    }
                }

                // G2.15 picks the feedback: 0 uses G2.06 plus IR compensation, 1 uses G2.11, and
                // any other value uses G2.13. G2.16 is added in every case.
                if (_Device.Params["G2.15"].Value == 0)
                {
                    int IrCompensation;

                    // The IR compensation: the current setpoint G1.08 scaled by G2.09.
                    IrCompensation = (int)(_Device.Params["G1.08"].Value * _Device.Params["G2.09"].Value / 10000.0);

                    _Device.Params["G2.17"].Update((_Device.Params["G2.06"].Value) + (_Device.Params["G2.16"].Value) + (IrCompensation));
                }
                else if (_Device.Params["G2.15"].Value == 1)
                {
                    _Device.Params["G2.17"].Update((_Device.Params["G2.11"].Value) + (_Device.Params["G2.16"].Value));
                }
                else
                {
                    _Device.Params["G2.17"].Update((_Device.Params["G2.13"].Value) + (_Device.Params["G2.16"].Value));
                }

                _Device.Params["G2.18"].Update(_Device.Params["G2.17"].Value);

                // The error is reference minus feedback; G2.04 = 1500 and G2.17 = 1200 give G2.19
                // = 300.
                _Device.Params["G2.19"].Update(_Device.Params["G2.04"].Value - _Device.Params["G2.17"].Value);

                // With G2.28 = 0, the scale comes from F1.07, or from F1.08 when A1.02 is 1;
                // otherwise G2.29 is used, which is why G2.29 is applicable only when G2.28 is
                // nonzero. For example, G2.18 = 5000 with a scale of 2000 gives 1000.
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

            // The applicability flags below are set on every call, online or not; G2.05, G2.10,
            // G2.35 and G2.36 are never applicable here.
            Visibility = _Device.Params["G2.31"].Value != 0;

            _Device.Params["G2.32"].Applicable = Visibility;
            _Device.Params["G2.33"].Applicable = Visibility;
            _Device.Params["G2.34"].Applicable = Visibility;

            _Device.Params["G2.05"].Applicable = false;
            _Device.Params["G2.10"].Applicable = false;
            _Device.Params["G2.35"].Applicable = false;
            _Device.Params["G2.36"].Applicable = false;

            _Device.Params["G2.29"].Applicable = !(_Device.Params["G2.28"].Value == 0);
        }
    }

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
                // A band of 50 either side of the threshold S1.01 gives hysteresis. With S1.01 =
                // 200, a flag clears above 250, sets below 150, and holds in between.
                HighLevel = _Device.Params["S1.01"].Value + 50;
                LowLevel = _Device.Params["S1.01"].Value - 50;

                // S1.06 follows the magnitude of the feedback G2.17, S1.04 that of J1.20, and
                // S1.05 that of the reference G2.01. Each flag is tested against the band from its
                // own current state.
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

                // S1.07 is set only when S1.02 is nonzero, the flags S1.05 and S1.06 are set, and
                // neither G2.31 nor G1.01 is 1; S1.04 does not enter this test.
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
        public clsCommunications(clsTrooperPro Device)
        {
        }
    }
}
