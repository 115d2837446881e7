/*
 * Emulates one of four logic/arithmetic gates: while the device is offline with emulation enabled,
 * Emulate reads the mode and inputs A and B and writes the result to the output parameter. Emulate
 * runs on every change of mode, A or B, and once from the constructor; the output itself is not
 * watched. Boolean modes treat any non-zero input as true and write 0 or 1. Arithmetic modes
 * saturate to the output's Min and Max, and multiply and divide use 10000 as one. In every mode,
 * each call ends by refreshing whether input B is applicable.
 */
using System;
using System.Linq;


namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    class clsLogicGateBlock
    {

        private clsCortexLtV2 _Device;

        private string ModeTag;
        private string InputATag;
        private string InputBTag;
        private string OutputTag;


        // Constructor
        public clsLogicGateBlock(clsCortexLtV2 Device, int Index)
        {
            if(Index<1 || Index>4)
                throw new ArgumentException("Index must range from 1 to 4.");
            _Device = Device;

            // Index 1 to 4 maps mode tags to 00378-00381, input A to 00382-00385, input B to
            // 00386-00389 and output to 00390-00393.
            ModeTag = (377 + Index).ToString("00000");
            InputATag = (381 + Index).ToString("00000");
            InputBTag = (385 + Index).ToString("00000");
            OutputTag = (389 + Index).ToString("00000");
            
            _Device[ModeTag].ValueUpdated += Emulate;
            _Device[InputATag].ValueUpdated += Emulate;
            _Device[InputBTag].ValueUpdated += Emulate;

            // Called with an empty tag, so the latch modes, which only act on an input B update,
            // leave the output untouched here.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            // Outside emulation the output is left alone, but the InputB applicability below is
            // still refreshed. It stays applicable except for mode value 6 and values 13 to 15.
            if (_Device.Online == false && _Device.EmulationEnable == true)
            {
                // Mode values outside the listed cases reach default and leave the output
                // unchanged.
                switch((clsCortexLtV2Base.LogicGateModes)_Device[ModeTag].Value)
                {
                    case clsCortexLtV2Base.LogicGateModes.AND: //AND
                        _Device[OutputTag].Update((_Device[InputATag].Value == 0 || _Device[InputBTag].Value == 0) ? 0 : 1);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.NAND: //NAND
                        _Device[OutputTag].Update((_Device[InputATag].Value != 0 && _Device[InputBTag].Value != 0) ? 0 : 1);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.OR: //OR
                        _Device[OutputTag].Update((_Device[InputATag].Value == 0 && _Device[InputBTag].Value == 0) ? 0 : 1);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.NOR: //NOR
                        _Device[OutputTag].Update((_Device[InputATag].Value != 0 || _Device[InputBTag].Value != 0) ? 0 : 1);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.XOR: //EOR
                        // Inputs are reduced to 0/1 before the XOR, so 5 and 7 give 0, and 5 and 0
                        // give 1.
                        _Device[OutputTag].Update(((_Device[InputATag].Value != 0 ? 1 : 0) ^ (_Device[InputBTag].Value != 0 ? 1 : 0)));
                        break;
                    case clsCortexLtV2Base.LogicGateModes.NXOR: //ENOR
                        _Device[OutputTag].Update(((_Device[InputATag].Value != 0 ? 1 : 0) ^ (_Device[InputBTag].Value != 0 ? 1 : 0))!= 0 ? 0 : 1);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.NOT: //NOT
                        // NOT reads only A, and B is ignored.
                        _Device[OutputTag].Update(_Device[InputATag].Value == 0 ? 1 : 0);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.GT: //A > B
                        _Device[OutputTag].Update(_Device[InputATag].Value > _Device[InputBTag].Value ? 1 : 0);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.GEQ: //A >= B
                        _Device[OutputTag].Update(_Device[InputATag].Value >= _Device[InputBTag].Value ? 1 : 0);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.LT: //A < B
                        _Device[OutputTag].Update(_Device[InputATag].Value < _Device[InputBTag].Value ? 1 : 0);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.LEQ: //A <= B
                        _Device[OutputTag].Update(_Device[InputATag].Value <= _Device[InputBTag].Value ? 1 : 0);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.EQ: //B = A
                        _Device[OutputTag].Update(_Device[InputATag].Value == _Device[InputBTag].Value ? 1 : 0);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.NOT_EQ: //B != A
                        _Device[OutputTag].Update((_Device[InputATag].Value == _Device[InputBTag].Value) ? 0 : 1);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.ABS: //Absolute A
                        // ABS and NEG_ABS write A's magnitude as positive or negative, and NEGATE
                        // flips its sign.
                        _Device[OutputTag].Update(Math.Abs(_Device[InputATag].Value));
                        break;
                    case clsCortexLtV2Base.LogicGateModes.NEG_ABS: //Negative A
                        _Device[OutputTag].Update(-Math.Abs(_Device[InputATag].Value));
                        break;
                    case clsCortexLtV2Base.LogicGateModes.NEGATE: //Negate
                        _Device[OutputTag].Update(-_Device[InputATag].Value);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.ADD: //Add
                        int AddValue = _Device[InputATag].Value + _Device[InputBTag].Value;
                        // The sum is computed as an int, then limited to the output's range.
                        if(AddValue > _Device[OutputTag].Max)           //if overflow, saturate to max
                            AddValue = _Device[OutputTag].Max;
                        else if(AddValue < _Device[OutputTag].Min)      //if underflow, saturate to min
                            AddValue = _Device[OutputTag].Min;
                        _Device[OutputTag].Update(AddValue);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.SUB: //Subtract
                        int SubValue = _Device[InputATag].Value - _Device[InputBTag].Value;
                        if (SubValue > _Device[OutputTag].Max)           //if overflow, saturate to max
                            SubValue = _Device[OutputTag].Max;
                        else if (SubValue < _Device[OutputTag].Min)      //if underflow, saturate to min
                            SubValue = _Device[OutputTag].Min;
                        _Device[OutputTag].Update(SubValue);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.MULT: //Multiply
                        // A product of two fixed-point values carries one factor of 10000 too
                        // many. Adding or subtracting half of that before dividing by 10000 rounds
                        // half away from zero. For example, 20000 × 15000 = 300000000 becomes
                        // 30000, and -15000 × 1 becomes -2.
                        int MulValue = _Device[InputATag].Value * _Device[InputBTag].Value;
                        //round to integer
                        if (MulValue >= 0)
                            MulValue = (MulValue + 5000) / 10000;
                        else
                            MulValue = (MulValue - 5000) / 10000;
                        //end round to integer
                        if (MulValue > _Device[OutputTag].Max)           //if overflow, saturate to max
                            MulValue = _Device[OutputTag].Max;
                        else if (MulValue < _Device[OutputTag].Min)      //if underflow, saturate to min
                            MulValue = _Device[OutputTag].Min;
                        _Device[OutputTag].Update(MulValue);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.FILTER: //Pass A
                        // FILTER passes A through unchanged in this emulation.
                        _Device[OutputTag].Update(_Device[InputATag].Value);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.SRFF: //PassInverted
                        // Set/reset flip-flop with reset taking priority: B non-zero clears,
                        // otherwise A non-zero sets, and with both at 0 the output keeps its last
                        // value.
                        if (_Device[InputBTag].Value != 0)
                            _Device[OutputTag].Update(0);
                        else
                        {
                            if (_Device[InputATag].Value != 0)
                                _Device[OutputTag].Update(1);
                        }
                        break;
                    case clsCortexLtV2Base.LogicGateModes.PELATCH: //PassA(B)
                        // Copies A only on an update of input B that leaves B non-zero; changes of
                        // A alone do not reach the output.
                        if ((Tag != InputBTag) || (_Device[InputBTag].Value == 0))
                            break;
                        _Device[OutputTag].Update(_Device[InputATag].Value);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.NELATCH: //PassA(!B)
                        // Mirror of the previous latch: copies A only on an input B update that
                        // leaves B at 0.
                        if ((Tag != InputBTag) || (_Device[InputBTag].Value != 0))
                            break;
                        _Device[OutputTag].Update(_Device[InputATag].Value);
                        break;
                    case clsCortexLtV2Base.LogicGateModes.DIV: //Divide     
                        int DivA, DivB, DivC;
                        DivB = _Device[InputBTag].Value;
                        // A zero divisor is replaced by 1, so the result becomes A scaled by 10000
                        // and then clamped.
                        if (DivB == 0)      //sanity check
                            DivB = 1;
                        // A is scaled by 10000 before the integer division so the quotient keeps
                        // the fixed-point scale. For example, A 15000 and B 30000 give 150000000 /
                        // 30000 = 5000, and the division truncates toward zero.
                        DivA = _Device[InputATag].Value * 10000;
                        DivC = DivA / DivB;
                        if (DivC > _Device[OutputTag].Max)           //if overflow, saturate to max
                            DivC = _Device[OutputTag].Max;
                        else if (DivC < _Device[OutputTag].Min)      //if underflow, saturate to min
                            DivC = _Device[OutputTag].Min;
                        _Device[OutputTag].Update(DivC);
                        break;
                    default:
                        break;
                }
            }
            //Hide InputB when unused
            _Device[InputBTag].Applicable = ((_Device[ModeTag].Value != 6) &&       //not NOT
                                            (_Device[ModeTag].Value < 13 ||         //not absolute
                                            _Device[ModeTag].Value > 15));          //or negative or negate    

        }
    }
}
