/*
 * Emulates one of six configurable logic and arithmetic blocks while the device is offline with
 * emulation enabled. The constructor builds the mode, input A, input B and output tags from the
 * index and subscribes to the first three. It then runs Emulate once, so the output matches the
 * current settings. Emulate picks the function from the mode value and writes the output. Sums,
 * differences, products and quotients are clamped to the output's Min and Max. Independently of
 * the online state, Emulate also flags input B as not applicable for modes that ignore it.
 */
using System;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {

    internal class clsLogicGateBlock {
        
        private clsEliteProV3 _Device;

        private string ModeTag;
        private string InputATag;
        private string InputBTag;
        private string OutputTag;

        public clsLogicGateBlock(clsEliteProV3 Device, int Index) {
            
            const int NUMBER_OF_BLOCKS = 6;

            if (Index < 1 || Index > NUMBER_OF_BLOCKS) throw new ArgumentException("Index must range from 1 to 6.");

            _Device = Device;
            // For index 3 the tags are O3.01 to O3.04; the output is written but not subscribed,
            // so writing it does not re-enter Emulate.
            ModeTag = "O" + Index.ToString() + ".01";
            InputATag = "O" + Index.ToString() + ".02";
            InputBTag = "O" + Index.ToString() + ".03";
            OutputTag = "O" + Index.ToString() + ".04";
            _Device.Params[ModeTag].ValueUpdated += Emulate;
            _Device.Params[InputATag].ValueUpdated += Emulate;
            _Device.Params[InputBTag].ValueUpdated += Emulate;
            // The empty tag matches no input tag, so modes 0x16 and 0x17 leave the output alone on
            // this first run.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue) {
            /* Perform logic gate function */
            if (_Device.Online == false && _Device.EmulationEnable == true) {
                // Boolean modes treat any nonzero input as true and write 0 or 1; an unrecognised
                // mode leaves the output unchanged.
                switch (_Device.Params[ModeTag].Value) {
                    case 0x00: // AND gate
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value != 0 && _Device.Params[InputBTag].Value != 0) ? 1 : 0);
                        break;
                    case 0x01: // AND gate, invert output
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value != 0 && _Device.Params[InputBTag].Value != 0) ? 0 : 1);
                        break;
                    case 0x02: // OR gate
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value != 0 || _Device.Params[InputBTag].Value != 0) ? 1 : 0);
                        break;
                    case 0x03: // OR gate, invert output
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value != 0 || _Device.Params[InputBTag].Value != 0) ? 0 : 1);
                        break;
                    case 0x04: // XOR gate
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value != 0 ^ _Device.Params[InputBTag].Value != 0) ? 1 : 0);
                        break;
                    case 0x05: // XOR gate, invert output
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value != 0 ^ _Device.Params[InputBTag].Value != 0) ? 0 : 1);
                        break;
                    case 0x06: // Negation
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value == 0) ? 1 : 0);
                        break;
                    case 0x07: // A > B
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value > _Device.Params[InputBTag].Value) ? 1 : 0);
                        break;
                    case 0x08: // A >= B
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value >= _Device.Params[InputBTag].Value) ? 1 : 0);
                        break;
                    case 0x09: // A < B
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value < _Device.Params[InputBTag].Value) ? 1 : 0);
                        break;
                    case 0x0A: // A <= B
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value <= _Device.Params[InputBTag].Value) ? 1 : 0);
                        break;
                    case 0x0B: // A = B
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value == _Device.Params[InputBTag].Value) ? 1 : 0);
                        break;
                    case 0x0C: // A <> B
                        _Device.Params[OutputTag].Update((_Device.Params[InputATag].Value != _Device.Params[InputBTag].Value) ? 1 : 0);
                        break;
                    case 0x0D: // Absolute value
                        _Device.Params[OutputTag].Update(Math.Abs(_Device.Params[InputATag].Value));
                        break;
                    case 0x0E: // Neg absolute value
                        _Device.Params[OutputTag].Update(-1 * Math.Abs(_Device.Params[InputATag].Value));
                        break;
                    case 0x0F: // Negation
                        _Device.Params[OutputTag].Update(-1 * _Device.Params[InputATag].Value);
                        break;
                    case 0x10: // A+B
                        // Example: 7000 + 6000 = 13000 is written as the output's Max when that
                        // Max is 10000.
                        int tempValue = _Device.Params[InputATag].Value + _Device.Params[InputBTag].Value;
                        if (tempValue > _Device.Params[OutputTag].Max) tempValue = _Device.Params[OutputTag].Max;
                        else if (tempValue < _Device.Params[OutputTag].Min) tempValue = _Device.Params[OutputTag].Min;
                        _Device.Params[OutputTag].Update(tempValue);
                        break;
                    case 0x11: // A-B
                        tempValue = _Device.Params[InputATag].Value - _Device.Params[InputBTag].Value;
                        if (tempValue > _Device.Params[OutputTag].Max) tempValue = _Device.Params[OutputTag].Max;
                        else if (tempValue < _Device.Params[OutputTag].Min) tempValue = _Device.Params[OutputTag].Min;
                        _Device.Params[OutputTag].Update(tempValue);
                        break;
                    case 0x12: // A*B
                        tempValue = _Device.Params[InputATag].Value * _Device.Params[InputBTag].Value;
                        // The product is divided by 10000, rounding half away from zero: 5000 *
                        // 5000 = 25000000 gives (25000000 + 5000) / 10000 = 2500, and -15000 gives
                        // (-15000 - 5000) / 10000 = -2.
                        if (tempValue >= 0) tempValue = (tempValue + 5000) / 10000;
                        else tempValue = (tempValue - 5000) / 10000;
                        if (tempValue > _Device.Params[OutputTag].Max) tempValue = _Device.Params[OutputTag].Max;
                        else if (tempValue < _Device.Params[OutputTag].Min) tempValue = _Device.Params[OutputTag].Min;
                        _Device.Params[OutputTag].Update(tempValue);
                        break;
                    case 0x13: // A/B
                        int divisor = _Device.Params[InputBTag].Value;
                        // A zero divisor is treated as 1, so A / 0 yields A * 10000 before
                        // clamping.
                        if (divisor == 0) divisor = 1;
                        // The dividend is scaled by 10000 before dividing so fractions survive:
                        // 5000 / 2500 gives 20000 before clamping.
                        tempValue = _Device.Params[InputATag].Value * 10000 / divisor;
                        if (tempValue > _Device.Params[OutputTag].Max) tempValue = _Device.Params[OutputTag].Max;
                        else if (tempValue < _Device.Params[OutputTag].Min) tempValue = _Device.Params[OutputTag].Min;
                        _Device.Params[OutputTag].Update(tempValue);
                        break;
                    case 0x14: // Transparent
                        _Device.Params[OutputTag].Update(_Device.Params[InputATag].Value);
                        break;
                    case 0x15: // A open, B closed
                        // Input B takes priority and resets the output to 0; otherwise a nonzero A
                        // sets it to 1, and with both zero the output keeps its last value.
                        if (_Device.Params[InputBTag].Value != 0) 
                            _Device.Params[OutputTag].Update(0);
                        else if (_Device.Params[InputATag].Value != 0) 
                            _Device.Params[OutputTag].Update(1);
                        break;
                    case 0x16: // A open, B closed non retriggerable
                        // Acts only on an event from input B while B is nonzero, then copies A to
                        // the output; changes of A alone leave the output as it is.
                        if (Tag == InputBTag && _Device.Params[InputBTag].Value != 0) {
                            _Device.Params[OutputTag].Update(_Device.Params[InputATag].Value);
                        }
                        break;
                    case 0x17: // A open, B closed retriggerable
                        // Acts only on an event from input B while B is zero, then copies A; every
                        // other event leaves the output as it is.
                        if (Tag == InputBTag && _Device.Params[InputBTag].Value == 0)
                            _Device.Params[OutputTag].Update(_Device.Params[InputATag].Value);
                        break;
                    default:
                        break;
                }
            }

            // Runs whatever the online state, because it only sets applicability: mode 0x06 and
            // modes 0x0D to 0x0F read input A alone.
            if (_Device.Params[ModeTag].Value == 0x06 || (_Device.Params[ModeTag].Value >= 0x0D && _Device.Params[ModeTag].Value <= 0x0F)) {
                _Device.Params[InputBTag].Applicable = false;
            } else {
                _Device.Params[InputBTag].Applicable = true;
            }
        }

    }

}
