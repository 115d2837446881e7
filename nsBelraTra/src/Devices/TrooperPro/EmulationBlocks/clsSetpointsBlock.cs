/*
 * Chooses a setpoint by the source mode in H1.21 and writes it to I1.10. It then passes I1.10 to
 * J1.20, which ramp block 1 reads as its input. Modes 1 and 2 take I1.08 or I1.09 directly, and
 * every other mode picks one of four presets.
 */
using System;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 10.
    /// </summary>
    class clsSetpointsBlock
    {
        private clsTrooperPro _Device;

        /// <summary>
        /// Constructor for the setpoints block.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsSetpointsBlock(clsTrooperPro Device)
        {
            _Device = Device;

            // Register this block's event handlers.
            _Device.Params["H1.15"].ValueUpdated += Emulate;
            _Device.Params["H1.17"].ValueUpdated += Emulate;
            _Device.Params["H1.21"].ValueUpdated += Emulate;
            _Device.Params["I1.01"].ValueUpdated += Emulate;
            _Device.Params["I1.02"].ValueUpdated += Emulate;
            _Device.Params["I1.03"].ValueUpdated += Emulate;
            _Device.Params["I1.04"].ValueUpdated += Emulate;
            _Device.Params["I1.05"].ValueUpdated += Emulate;
            _Device.Params["I1.06"].ValueUpdated += Emulate;
            _Device.Params["I1.07"].ValueUpdated += Emulate;
            _Device.Params["I1.08"].ValueUpdated += Emulate;
            _Device.Params["I1.09"].ValueUpdated += Emulate;

            Emulate("", 0);
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void Emulate(String Tag, Int32 NewValue)
        {
            if (_Device.Online == false && _Device.EmulationEnable)
            {
                Int32 ValueTemp = 0;
                switch (_Device.Params["H1.21"].Value)
                {
                    case 1: // SPEED FOLLOWER
                        ValueTemp = _Device.Params["I1.08"].Value;
                        break;
                    case 2: // SIGNAL
                        ValueTemp = _Device.Params["I1.09"].Value;
                        break;
                    default: // RECIPE or MANUAL
                        // Two select values form a two-bit index: I1.02 = 1 and I1.03 = 0 give 2,
                        // so I1.06 is used. A sum outside 0 to 3 matches no case and leaves the
                        // setpoint at 0.
                        switch (_Device.Params["I1.02"].Value * 2 + _Device.Params["I1.03"].Value)
                        {
                            case 0:
                                ValueTemp = _Device.Params["I1.04"].Value;
                                break;
                            case 1:
                                ValueTemp = _Device.Params["I1.05"].Value;
                                break;
                            case 2:
                                ValueTemp = _Device.Params["I1.06"].Value;
                                break;
                            case 3:
                                ValueTemp = _Device.Params["I1.07"].Value;
                                break;
                        }
                        break;
                }

                // Any positive value reverses the sign in every mode, including the follower and
                // signal values.
                if (_Device.Params["H1.15"].Value > 0)
                    ValueTemp = -ValueTemp;

                _Device.Params["I1.10"].Update(ValueTemp);

                // I1.10 is read back right after its update, so J1.20 carries the same signed
                // value. With either flag at 0 or below, J1.20 is 0 while I1.10 still shows the
                // selection.
                if (_Device.Params["I1.01"].Value > 0 && _Device.Params["H1.17"].Value > 0)
                    _Device.Params["J1.20"].Update(_Device.Params["I1.10"].Value);
                else
                    _Device.Params["J1.20"].Update(0);
            }
        }
    }
}
