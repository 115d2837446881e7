/*
 * Emulates one of thirty internal links that copy a source parameter's value into a destination
 * parameter while the device is offline with emulation enabled. The link's source and destination
 * settings each hold a value that CalculateTag turns into a target tag. Emulate resolves these
 * again when they change, then copies the source target's value into the destination target,
 * clamped to the destination's Min and Max. A change in the source target's value re-runs the
 * copy.
 */
using System;
using System.Linq;

using nsBelraTra.Devices;

namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    class clsInternalLinksBlock
    {
        private clsCortexLtV2 _Device;

        private string SrcTag;
        private string DestTag;
        private string SrcTargetTag;
        private string DestTargetTag;

        public clsInternalLinksBlock(clsCortexLtV2 Device, int LinkIndex)
        {
            if(LinkIndex < 1 || LinkIndex > 30)
                throw new ArgumentException("Index must range from 1 to 30");
            _Device = Device;

            // Links 1-20 occupy tag pairs 00139/00140 through 00177/00178, and links 21-30
            // continue at 00715/00716 through 00733/00734.
            if(LinkIndex >= 1 && LinkIndex <= 20)   //Links index 1-20
            {
                SrcTag = (139 + (2*(LinkIndex - 1))).ToString("00000");
                DestTag = (140 + (2 * (LinkIndex - 1))).ToString("00000");
            }
            else                                    //Links index 21-30
            {
                SrcTag = (675 + (2 * (LinkIndex - 1))).ToString("00000");
                DestTag = (676 + (2 * (LinkIndex - 1))).ToString("00000");
            }

            SrcTargetTag = _Device.CalculateTag(_Device[SrcTag].Value);
            DestTargetTag = _Device.CalculateTag(_Device[DestTag].Value);
            
            _Device[SrcTag].ValueUpdated += Emulate;
            _Device[DestTag].ValueUpdated += Emulate;

            if (_Device.IsValidTag(SrcTargetTag))
                _Device[SrcTargetTag].ValueUpdated += Emulate;

            // An empty tag matches neither setting, so this call only performs the initial copy.
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if(Tag == SrcTag)       //Reset the source
            {
                if (_Device.IsValidTag(SrcTargetTag))
                    _Device[SrcTargetTag].ValueUpdated -= Emulate;
                if (NewValue != 0)
                {
                    SrcTargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(SrcTargetTag))
                        _Device[SrcTargetTag].ValueUpdated += Emulate;
                }
                else
                    SrcTargetTag = "None";
            }
            else if(Tag == DestTag) //Reset the destination
            {
                // Only the source target is subscribed, so a destination change just resolves the
                // tag again; updates of the destination target itself do not re-run the copy.
                if (NewValue != 0)
                {
                    DestTargetTag = _Device.CalculateTag(NewValue);
                }
                else
                    DestTargetTag = "None";
            }

            if(_Device.Online == false && _Device.EmulationEnable == true)
            {
                if (_Device.IsValidTag(SrcTargetTag) && _Device.IsValidTag(DestTargetTag))
                {
                    int NewDestValue = _Device[SrcTargetTag].Value;

                    // Values at or beyond the destination's limits are written as the limit
                    // itself.
                    if(NewDestValue >= _Device[DestTargetTag].Max)
                        _Device[DestTargetTag].Update(_Device[DestTargetTag].Max);
                    else if(NewDestValue <= _Device.Params[DestTargetTag].Min)
                        _Device[DestTargetTag].Update(_Device[DestTargetTag].Min);
                    else
                        _Device[DestTargetTag].Update(NewDestValue);
                }
            }
        }
    }
}
