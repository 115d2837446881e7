/*
 * Emulates one of six logic and arithmetic gates, numbered 1 to 6, each built on parameters On.01
 * to On.04. The mode in On.01 picks an operation on inputs A and B, and Emulate writes the result
 * to On.04 when the device is offline with emulation enabled. Only the mode and the two inputs are
 * hooked, so Emulate runs when one of them changes and once at construction. Some modes remember
 * earlier output, because they write only under a condition and otherwise keep the last value.
 * Input B's applicability is refreshed on every call.
 */
using System;
using System.Linq;
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Logic gate block.
    /// </summary>
    internal class clsLogicGateBlock
    {
        private clsTrooperPro _Device;

        private string ModeTag;
        private string InputATag;
        private string InputBTag;
        private string OutputTag;

        public clsLogicGateBlock(clsTrooperPro Device, int Index)
        {
            if ((Index < 1) | (Index > 6))
            {
                throw new System.ArgumentException("Index must range from 1 to 6.");
            }

            _Device = Device;

            // For example, Index 3 uses O3.01 as the mode, O3.02 and O3.03 as inputs A and B, and
            // O3.04 as the output.
            ModeTag = "O" + Index.ToString() + ".01";
            InputATag = "O" + Index.ToString() + ".02";
            InputBTag = "O" + Index.ToString() + ".03";
            OutputTag = "O" + Index.ToString() + ".04";

            _Device.Params[ModeTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[InputATag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[InputBTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            // With an empty tag, modes 22 and 23 write nothing on this first call, because they
            // act only when B's own update calls Emulate.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (!_Device.Online)
            {
                if (_Device.EmulationEnable)
                {
                    switch (_Device.Params[ModeTag].Value)
                    {
                        // Modes 0 to 5 treat any nonzero input as true and output 1 or 0. In order
                        // they are AND, NAND, OR, NOR, XOR and XNOR.
                        case 0:
                            _Device.Params[OutputTag].Update((((_Device.Params[InputATag].Value != 0) & (_Device.Params[InputBTag].Value != 0)) ? 1 : 0));
                            break;
                        case 1:
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value == 0) | (_Device.Params[InputBTag].Value == 0)) ? 1 : 0);
                            break;
                        case 2:
                            _Device.Params[OutputTag].Update((((_Device.Params[InputATag].Value != 0) | (_Device.Params[InputBTag].Value != 0)) ? 1 : 0));
                            break;
                        case 3:
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value == 0) & (_Device.Params[InputBTag].Value == 0)) ? 1 : 0);
                            break;
                        case 4:
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value != 0) ^ (_Device.Params[InputBTag].Value != 0)) ? 1 : 0);
                            break;
                        case 5:
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value != 0) ^ (_Device.Params[InputBTag].Value != 0)) ? 0 : 1);
                            break;
                        case 6:
                            // Mode 6 inverts A alone and ignores B.
                            _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value == 0) ? 1 : 0);
                            break;
                        case 7:
                            // Modes 7 to 12 compare A with B as signed integers: greater, greater
                            // or equal, less, less or equal, equal and not equal.
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value > _Device.Params[InputBTag].Value) ? 1 : 0));
                            break;
                        case 8:
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value >= _Device.Params[InputBTag].Value) ? 1 : 0));
                            break;
                        case 9:
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value < _Device.Params[InputBTag].Value) ? 1 : 0));
                            break;
                        case 10:
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value <= _Device.Params[InputBTag].Value) ? 1 : 0));
                            break;
                        case 11:
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value == _Device.Params[InputBTag].Value) ? 1 : 0));
                            break;
                        case 12:
                            _Device.Params[OutputTag].Update(((_Device.Params[InputATag].Value != _Device.Params[InputBTag].Value) ? 1 : 0));
                            break;
                        case 13:
                            // Modes 13 to 15 give |A|, -|A| and -A. Together with mode 6, these
                            // are the modes that mark B as not applicable below.
                            _Device.Params[OutputTag].Update((Math.Abs(_Device.Params[InputATag].Value)));
                            break;
                        case 14:
                            _Device.Params[OutputTag].Update(-Math.Abs(_Device.Params[InputATag].Value));
                            break;
                        case 15:
                            _Device.Params[OutputTag].Update(-_Device.Params[InputATag].Value);
                            break;
                        case 16:
                            {
                                int Value;
                                // Modes 16 and 17 add or subtract and then clamp to the output's
                                // Min and Max. For example, A of 30000 plus B of 5000 with a Max
                                // of 32767 gives 32767.
                                Value = _Device.Params[InputATag].Value + _Device.Params[InputBTag].Value;
                                if (Value > _Device.Params[OutputTag].Max)
                                {
                                    Value = _Device.Params[OutputTag].Max;
                                }
                                else
                                {
                                    if (Value < _Device.Params[OutputTag].Min)
                                    {
                                        Value = _Device.Params[OutputTag].Min;
                                    }
                                }
                                _Device.Params[OutputTag].Update(Value);
                            }
                            break;
                        case 17:
                            {
                                int Value;
                                Value = _Device.Params[InputATag].Value - _Device.Params[InputBTag].Value;
                                if (Value > _Device.Params[OutputTag].Max)
                                {
                                    Value = _Device.Params[OutputTag].Max;
                                }
                                else
                                {
                                    if (Value < _Device.Params[OutputTag].Min)
                                    {
                                        Value = _Device.Params[OutputTag].Min;
                                    }
                                }
                                _Device.Params[OutputTag].Update(Value);
                            }
                            break;
                        case 18:
                            {
                                int Value;
                                // Treats both inputs as scaled by 10000, so the product is divided
                                // by 10000. For example, A of 5000 times B of 3000 gives 15000000,
                                // which becomes 1500.
                                Value = _Device.Params[InputATag].Value * _Device.Params[InputBTag].Value;
                                // Adding or subtracting 5000 before the truncating division rounds
                                // half away from zero. For example, 15005000 becomes 1501 and
                                // -15005000 becomes -1501.
                                if (Value >= 0)
                                {
                                    Value = (Value + 5000) / 10000;
                                }
                                else
                                {
                                    Value = (Value - 5000) / 10000;
                                }
                                if (Value > _Device.Params[OutputTag].Max)
                                {
                                    Value = _Device.Params[OutputTag].Max;
                                }
                                else
                                {
                                    if (Value < _Device.Params[OutputTag].Min)
                                    {
                                        Value = _Device.Params[OutputTag].Min;
                                    }
                                }
                                _Device.Params[OutputTag].Update(Value);
                            }
                            break;
                        case 19:
                            {
                                int Value;
                                // Divides A by B and scales the quotient by 10000, treating a B of
                                // zero as 1. For example, A of 500 and B of 2000 give 5000000/2000
                                // = 2500, which is then clamped to the output range.
                                Value = _Device.Params[InputBTag].Value;
                                if (Value == 0)
                                {
                                    Value = 1;
                                }
                                Value = _Device.Params[InputATag].Value * 10000 / Value;
                                if (Value > _Device.Params[OutputTag].Max)
                                {
                                    Value = _Device.Params[OutputTag].Max;
                                }
                                else
                                {
                                    if (Value < _Device.Params[OutputTag].Min)
                                    {
                                        Value = _Device.Params[OutputTag].Min;
                                    }
                                }
                                _Device.Params[OutputTag].Update(Value);
                            }
                            break;
                        case 20:
                            // Mode 20 copies A unchanged and does not clamp it.
                            _Device.Params[OutputTag].Update(_Device.Params[InputATag].Value);
                            break;
                        case 21:
                            // Mode 21 acts as a latch with reset taking priority. A nonzero B
                            // forces 0, a nonzero A with B at zero sets 1, and otherwise the
                            // output keeps its last value.
                            if (_Device.Params[InputBTag].Value != 0)
                            {
                                _Device.Params[OutputTag].Update(0);
                            }
                            else
                            {
                                if (_Device.Params[InputATag].Value != 0)
                                {
                                    _Device.Params[OutputTag].Update(1);
                                }
                            }
                            break;
                        case 22:
                            // Mode 22 copies A into the output only when B's own update calls
                            // Emulate and B is nonzero. A change to A alone does not copy it.
                            if (Tag == InputBTag)
                            {
                                if (_Device.Params[InputBTag].Value != 0)
                                {
                                    _Device.Params[OutputTag].Update(_Device.Params[InputATag].Value);
                                }
                            }
                            break;
                        case 23:
                            // Mode 23 is the mirror of mode 22: it copies A only when B updates to
                            // zero.
                            if (Tag == InputBTag)
                            {
                                if (_Device.Params[InputBTag].Value == 0)
                                {
                                    _Device.Params[OutputTag].Update(_Device.Params[InputATag].Value);
                                }
                            }
                            break;
                    }
                }
            }

            // This runs outside the emulation check, so applicability also follows the mode while
            // online. Modes 6 and 13 to 15 mark B as not applicable; every other value marks it
            // applicable.
            if ((_Device.Params[ModeTag].Value == 6) | ((_Device.Params[ModeTag].Value >= 13) & (_Device.Params[ModeTag].Value <= 15)))
            {
                _Device.Params[InputBTag].Applicable = false;
            }
            else
            {
                _Device.Params[InputBTag].Applicable = true;
            }
        }
    }
}
