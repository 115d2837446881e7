/*
 * Emulates a diameter calculation for a TrooperPro device while it is offline with emulation
 * enabled. The mode in L2.01 chooses one of five formulas that turn the L2 inputs, plus L3.01 and
 * S1.01 in mode 4, into a diameter. That diameter is capped at L2.03 and stored in L2.14. Two
 * ratios are then derived from L2.14. A mode change goes through EmulateDiaSelect, which updates
 * input applicability before calling Emulate. Changes to the other inputs call Emulate directly.
 */
using System;
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Core diameter calcuator.
    /// </summary>
    internal class clsDiaCalculator
    {
        private clsTrooperPro _Device;

        private clsLinearInterpolation LI = new clsLinearInterpolation();

        public clsDiaCalculator(clsTrooperPro Device)
        {
            _Device = Device;

            // L2.01 is routed to EmulateDiaSelect so a mode change refreshes applicability before
            // the recompute; every other hooked input goes straight to Emulate.
            _Device["L2.01"].ValueUpdated += new ValueUpdatedEventHandler(EmulateDiaSelect);
            _Device["L2.02"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L2.03"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L2.04"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L2.05"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L2.06"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L2.07"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L2.08"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L2.09"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L2.10"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L2.11"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["L3.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device["S1.01"].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            EmulateDiaSelect("", 0);
        }

        private void EmulateDiaSelect(string Tag, int NewValue)
        {
            int Select;

            Select = _Device["L2.01"].Value;

            // L2.02, L2.03 and L2.08 to L2.10 apply to every nonzero mode. L2.04 and L2.05 apply
            // to modes 2 and 3, L2.06 to mode 3, L2.07 to mode 1 and L2.11 to mode 4.
            _Device["L2.02"].Applicable = Select != 0;
            _Device["L2.03"].Applicable = Select != 0;
            _Device["L2.04"].Applicable = ((Select == 2) | (Select == 3));
            _Device["L2.05"].Applicable = ((Select == 2) | (Select == 3));
            _Device["L2.06"].Applicable = Select == 3;
            _Device["L2.07"].Applicable = Select == 1;
            _Device["L2.08"].Applicable = Select != 0;
            _Device["L2.09"].Applicable = Select != 0;
            _Device["L2.10"].Applicable = Select != 0;
            _Device["L2.11"].Applicable = Select == 4;

            Emulate(Tag, NewValue);
        }

        private void Emulate(string Tag, int NewValue)
        {
            int Dia;
            float Percent;

            if (!_Device.Online & _Device.EmulationEnable)
            {
                switch (_Device["L2.01"].Value) //Dia. select.
                {
                    case 0: //Dia. (FIXED).
                        Dia = _Device["L2.02"].Value;
                        break;
                    case 1: //Dia. (MAN. LUT).
                        // Passes L2.07 with a 0 to 10000 range and the L2.02 and L2.03 pair to
                        // LinearInterpolation, then casts the result to int.
                        Dia = (int)LI.LinearInterpolation(_Device["L2.07"].Value, 0, 10000, _Device["L2.02"].Value, _Device["L2.03"].Value);
                        break;
                    case 2: //Dia. (MATH).
                        // Uses integer arithmetic with truncating division. For example, L2.05 of
                        // 50, L2.04 of 30 and L2.02 of 1000 give 50*2*30 = 3000, then 3000/100 =
                        // 30, plus 1000 = 1030.
                        Dia = (_Device["L2.05"].Value * 2 * _Device["L2.04"].Value / 100) + _Device["L2.02"].Value;
                        break;
                    case 3: //Dia. (MATH 2).
                        {
                            double Temp1;
                            double Temp2;
                            double Temp3;

                            // Computes the square root of 4*(L2.06*L2.05/100)*(L2.04/10000)/pi +
                            // (L2.02/100)^2, scaled by 100 and rounded by adding 0.5. For example,
                            // L2.06 and L2.05 of 100, L2.04 of 10000 and L2.02 of 1000 give
                            // sqrt(127.32 + 100) = 15.077, so Dia is 1508.
                            Temp1 = ((double)_Device["L2.06"].Value * (double)_Device["L2.05"].Value / 100.0);
                            Temp2 = _Device["L2.04"].Value / 10000.0;
                            Temp3 = _Device["L2.02"].Value / 100.0;
                            Temp1 = 4.0 * Temp1 * Temp2 / Math.PI;
                            Temp2 = Math.Pow(Temp3, 2.0);
                            Temp1 = Math.Sqrt(Temp1 + Temp2);
                            Dia = (int)((Temp1 * 100.0) + 0.5);
                            break;
                        }
                    case 4: //Dia. (MATH 3).
                        // L2.09 of zero is treated as 1. The ratio is clamped to 0 to 10000 and
                        // published in L2.10.
                        Percent = Math.Abs(_Device["L2.08"].Value * 10000 / (_Device["L2.09"].Value != 0 ? _Device["L2.09"].Value : 1));
                        if (Percent > 10000)
                        {
                            Percent = 10000;
                        }
                        if (Percent < 0)
                        {
                            Percent = 0;
                        }
                        _Device["L2.10"].Update((int)Percent);
                        // While L3.01 does not exceed S1.01 the diameter stays at L2.02. Beyond
                        // that it is L3.01*L2.02 divided by the ratio. For example, L2.08 of 500
                        // and L2.09 of 1000 give a ratio of 5000, and L3.01 of 200 with L2.02 of
                        // 1000 then gives 40. A ratio of 0 gives L2.03.
                        if (_Device["L3.01"].Value <= _Device["S1.01"].Value)
                        {
                            Dia = _Device["L2.02"].Value; //don't change diameter until web is broken.
                        }
                        else
                        {
                            if (Percent == 0)
                            {
                                Dia = _Device["L2.03"].Value;
                            }
                            else
                            {
                                Dia = _Device["L3.01"].Value * _Device["L2.02"].Value / (int)Percent;
                            }
                        }
                        break;
                    default:
                        Dia = 0;
                        break;
                }
                // Only the upper bound L2.03 is applied here; a mode outside 0 to 4 reaches this
                // point with Dia at 0.
                if (Dia > _Device["L2.03"].Value)
                {
                    Dia = _Device["L2.03"].Value;
                }

                // In mode 4 with L2.11 nonzero, this block only raises L2.14, keeping the largest
                // diameter seen. In every other case L2.14 follows Dia on each call.
                if ((_Device["L2.01"].Value == 4) & (_Device["L2.11"].Value != 0))
                {
                    if (Dia > _Device["L2.14"].Value)
                    {
                        _Device["L2.14"].Update(Dia);
                    }
                }
                else
                {
                    _Device["L2.14"].Update(Dia);
                }

                // L2.14 or L2.03 of zero divides a float by zero, giving infinity or NaN, so that
                // ratio keeps its value.
                Percent = ((float)_Device["L2.02"].Value / (float)_Device["L2.14"].Value * 10000.0f);
                // For example, L2.02 of 1000 over L2.14 of 1250 gives 8000.
                if (_Device["L2.14"].Value != 0)
                {
                    _Device["L2.12"].Update((int)Percent);
                }
                // For example, L2.14 of 1250 over L2.03 of 2000 gives 6250.
                Percent = ((float)_Device["L2.14"].Value / (float)_Device["L2.03"].Value * 10000.0f);
                if (_Device["L2.03"].Value != 0)
                {
                    _Device["L2.13"].Update((int)Percent);
                }
            }
        }
    }
}
