/*
 * Emulates a diameter calculation: L2.01 selects one of five methods that derive a diameter from
 * the L2 parameters, and the result is capped at L2.03, stored in L2.14 and turned into ratios in
 * L2.12 and L2.13. Changes to L2.01 go through EmulateDiaSelect, which updates which L2 parameters
 * are applicable and then calls Emulate; other inputs call Emulate directly. Applicability is
 * refreshed in every state, while the calculation runs only offline with emulation enabled.
 */
using System;


namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    class clsDiaCalculator
    {
        private readonly clsEliteProV3 _Device;
        private readonly clsLinearInterpolation LI = new clsLinearInterpolation();

        public clsDiaCalculator(clsEliteProV3 Device)
        {
            _Device = Device;

            _Device["L2.01"].ValueUpdated += EmulateDiaSelect;
            _Device["L2.02"].ValueUpdated += Emulate;
            _Device["L2.03"].ValueUpdated += Emulate;
            _Device["L2.04"].ValueUpdated += Emulate;
            _Device["L2.05"].ValueUpdated += Emulate;
            _Device["L2.06"].ValueUpdated += Emulate;
            _Device["L2.07"].ValueUpdated += Emulate;
            _Device["L2.08"].ValueUpdated += Emulate;
            _Device["L2.09"].ValueUpdated += Emulate;
            _Device["L2.10"].ValueUpdated += Emulate;
            _Device["L2.11"].ValueUpdated += Emulate;
            _Device["L3.01"].ValueUpdated += Emulate;
            _Device["S1.01"].ValueUpdated += Emulate;
            
            // Calling the select handler rather than Emulate sets applicability as well as the
            // first result.
            EmulateDiaSelect("", 0);

        }

        private void EmulateDiaSelect(string Tag, int NewValue)
        {
            int DiaSelect = _Device["L2.01"].Value;
            _Device["L2.02"].Applicable = DiaSelect != 0;
            _Device["L2.03"].Applicable = DiaSelect != 0;
            _Device["L2.08"].Applicable = DiaSelect != 0;
            _Device["L2.09"].Applicable = DiaSelect != 0;
            _Device["L2.10"].Applicable = DiaSelect != 0;
            // L2.04 and L2.05 serve methods 2 and 3, L2.06 only method 3, L2.07 only method 1 and
            // L2.11 only method 4; L2.02, L2.03 and L2.08 to L2.10 are applicable for any nonzero
            // selection.
            _Device["L2.04"].Applicable = (DiaSelect == 2 || DiaSelect == 3) ? true : false;
            _Device["L2.05"].Applicable = (DiaSelect == 2 || DiaSelect == 3) ? true : false;
            _Device["L2.06"].Applicable = DiaSelect == 3;
            _Device["L2.07"].Applicable = DiaSelect == 1;
            _Device["L2.11"].Applicable = DiaSelect == 4;
            Emulate(Tag, NewValue);
        }

        private void Emulate(string Tag, int NewValue)
        {
            // Stays 0 when L2.01 holds a value outside 0 to 4, and that 0 is then written to
            // L2.14.
            int Dia = 0;
            if (!_Device.Online && _Device.EmulationEnable)
            {
                int DiaSelect = _Device["L2.01"].Value;
                switch (DiaSelect)
                {
                    case 0:
                        {
                            Dia = _Device["L2.02"].Value;
                            break;
                        }
                    case 1:
                        {
                            // Passes L2.07 with the range 0 to 10000 and the values L2.02 and
                            // L2.03 to the helper, truncating the result to int.
                            Dia = (int)LI.LinearInterpolation(_Device["L2.07"].Value, 0, 10000, _Device["L2.02"].Value, _Device["L2.03"].Value);
                            break;
                        }
                    case 2:
                        {
                            // Integer arithmetic, multiplying before dividing: L2.05 = 50, L2.04 =
                            // 30, L2.02 = 200 give 50*2*30/100 + 200 = 230.
                            Dia = _Device["L2.05"].Value * 2 * _Device["L2.04"].Value / 100 + _Device["L2.02"].Value;
                            break;
                        }
                    case 3:
                        {
                            // Solves π/4·(D² − core²) = length × thickness for D, then scales by
                            // 100 and rounds; e.g. L2.06 = 100, L2.05 = 1000, L2.04 = 100, L2.02 =
                            // 1000 give sqrt(40/π + 100) ≈ 10.618, so 1062.
                            double Length = _Device["L2.06"].Value / 100.0 * _Device["L2.05"].Value;
                            double Thickness = _Device["L2.04"].Value / 10000.0;
                            double CoreDia = _Device["L2.02"].Value / 100.0;
                            Dia = (int)(Math.Sqrt(4.0 * Length * Thickness / Math.PI + Math.Pow(CoreDia, 2.0)) * 100 + 0.5);
                            break;
                        }
                    case 4:
                        {
                            // L2.09 of zero gives no ratio, so the outputs keep their values;
                            // otherwise the result is held within 0..10000 before it is written to L2.10.
                            if (_Device["L2.09"].Value == 0)
                            {
                                return;
                            }
                            // e.g. L2.08 = 500 and L2.09 = 1000 give 5000, half of the 10000
                            // scale.
                            int Speed = Math.Abs(_Device["L2.08"].Value * 10000 / _Device["L2.09"].Value);
                            if (Speed > 10000)
                            {
                                Speed = 10000;
                            }
                            else if (Speed < 0)
                            {
                                Speed = 0;
                            }
                            _Device["L2.10"].Update(Speed);
                            // Until L3.01 exceeds S1.01 the diameter is L2.02; a zero speed gives
                            // L2.03; otherwise L3.01 × L2.02 / Speed, e.g. 2500 × 200 / 5000 =
                            // 100.
                            if (_Device["L3.01"].Value <= _Device["S1.01"].Value)
                            {
                                Dia = _Device["L2.02"].Value;
                            }
                            else if (Speed == 0)
                            {
                                Dia = _Device["L2.03"].Value;
                            }
                            else
                            {
                                Dia = _Device["L3.01"].Value * _Device["L2.02"].Value / Speed;
                            }
                            break;
                        }
                }
                if (Dia > _Device["L2.03"].Value)
                {
                    Dia = _Device["L2.03"].Value;
                }
                // In method 4 with L2.11 nonzero, L2.14 only rises, so it keeps the largest
                // diameter computed; in every other case it takes the new value.
                if (_Device["L2.01"].Value == 4 && _Device["L2.11"].Value != 0)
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
                // Ratios are scaled to 10000, e.g. L2.02 = 200 and L2.14 = 800 give 2500. A ratio
                // whose divisor L2.14 or L2.03 is 0 keeps its value.
                float Ratio = ((float)_Device["L2.02"].Value / (float)_Device["L2.14"].Value) * 10000.0f;
                if (_Device["L2.14"].Value != 0)
                {
                    _Device["L2.12"].Update((int)Ratio);
                }
                // e.g. L2.14 = 800 and L2.03 = 1000 give 8000 in L2.13.
                Ratio = ((float)_Device["L2.14"].Value / (float)_Device["L2.03"].Value) * 10000.0f;
                if (_Device["L2.03"].Value != 0)
                {
                    _Device["L2.13"].Update((int)Ratio);
                }
            }
        }
        
    }

}
