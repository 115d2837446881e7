/*
 * Emulates one of two LED outputs as an OR of five sources. While the device is offline with
 * emulation enabled, the status parameter becomes 1 if any of the five parameters named by the
 * source settings is non-zero, and 0 otherwise. The constructor subscribes Emulate to each source
 * setting and to its current target. Emulate moves a subscription whenever a source setting
 * changes.
 */
using System;

using nsBelraTra.Devices;

namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    class clsLedOutputBlock
    {
        private string StatusTag;
        private clsCortexLtV2 _Device;
        private string[] SrcTag = new string[5];
        private string[] TargetTag = new string[5];

        public clsLedOutputBlock(clsCortexLtV2 Device, int Index)
        {
            _Device = Device;
            // Index 1 uses tags 00127-00132, and any other index uses 00133-00138.
            if(Index == 1)
            {
                SrcTag[0] = "00127";
                SrcTag[1] = "00128";
                SrcTag[2] = "00129";
                SrcTag[3] = "00130";
                SrcTag[4] = "00131";
                StatusTag = "00132";
            }
            else
            {
                SrcTag[0] = "00133";
                SrcTag[1] = "00134";
                SrcTag[2] = "00135";
                SrcTag[3] = "00136";
                SrcTag[4] = "00137";
                StatusTag = "00138";
            }

            for(int i = 0; i < 5; i++)
            {
                TargetTag[i] = _Device.CalculateTag(_Device.Params[SrcTag[i]].Value);
                _Device.Params[SrcTag[i]].ValueUpdated += Emulate;
                if(_Device.IsValidTag(TargetTag[i]))
                {
                    _Device.Params[TargetTag[i]].ValueUpdated += Emulate;
                }
            }
            // An empty tag matches no source setting, so this call only sets the initial status.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            for(int i=0; i<5; i++)
            {
                // Only the source whose setting changed has its target subscription moved.
                if (Tag == SrcTag[i])      //Reset the source
                {
                    if (_Device.IsValidTag(TargetTag[i]))
                        _Device.Params[TargetTag[i]].ValueUpdated -= Emulate;
                    if (NewValue != 0)
                    {
                        TargetTag[i] = _Device.CalculateTag(NewValue);
                        if (_Device.IsValidTag(TargetTag[i]))
                            _Device.Params[TargetTag[i]].ValueUpdated += Emulate;
                    }
                    else
                        TargetTag[i] = "None";
                }
            }

            if (_Device.Online == false && _Device.EmulationEnable == true)
            {
                string[] TargetSrcTag = new string[5];
                int[] TargetValue = new int[5];
                for (int i = 0; i < 5; i++)
                {
                    // Targets are resolved again from the source settings here. A source whose tag
                    // is not valid keeps the array default of 0 and so counts as off.
                    TargetSrcTag[i] = _Device.CalculateTag(_Device.Params[SrcTag[i]].Value);
                    if(_Device.IsValidTag(TargetSrcTag[i]))
                        TargetValue[i] = _Device.Params[TargetSrcTag[i]].Value;
                }
                if(TargetValue[0] != 0 ||
                    TargetValue[1] != 0 ||
                    TargetValue[2] != 0 ||
                    TargetValue[3] != 0 ||
                    TargetValue[4] != 0)
                    _Device.Params[StatusTag].Update(1);
                else
                    _Device.Params[StatusTag].Update(0);
            }
        }
    }
}
