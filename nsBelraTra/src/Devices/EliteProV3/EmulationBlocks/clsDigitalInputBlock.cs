/*
 * Emulates one of seven digital input blocks: Index n selects Bn.01 to Bn.04, and Bn.01 picks a
 * destination parameter through the device's tag calculation. While the device is offline with
 * emulation enabled the destination receives the Bn.03 value when Bn.02 is 0 and the Bn.04 value
 * otherwise. Emulate re-points its subscription when Bn.01 changes and rewrites the destination on
 * any change, including changes reported by the destination itself.
 */
using System;
using System.Linq;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    class clsDigitalInputBlock
    {
        
        private readonly clsEliteProV3 _Device;
        private readonly string DestTag;
        private readonly string StatusTag;
        private readonly string OffTag;
        private readonly string OnTag;
        private string TargetTag;

        public clsDigitalInputBlock(clsEliteProV3 Device, int Index)
        {

            // Only indexes 1 to 7 are accepted; e.g. 3 gives the tags B3.01 to B3.04.
            if (Index < 1 || Index > 7)
            {
                throw new ArgumentException("Index must range from 1 to 7.");
            }
            _Device = Device;

            DestTag = "B" + Index.ToString() + ".01";
            StatusTag = "B" + Index.ToString() + ".02";
            OffTag = "B" + Index.ToString() + ".03";
            OnTag = "B" + Index.ToString() + ".04";
            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            _Device[DestTag].ValueUpdated += Emulate;
            _Device[StatusTag].ValueUpdated += Emulate;
            _Device[OffTag].ValueUpdated += Emulate;
            _Device[OnTag].ValueUpdated += Emulate;

            if (_Device.IsValidTag(TargetTag))
            {
                _Device[TargetTag].ValueUpdated += Emulate;
            }
            // The current target is already subscribed, and this call takes the Bn.01 branch,
            // which unsubscribes before resubscribing, so the target is not subscribed twice.
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (Tag == DestTag)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    // Dropping the old target first keeps edits to a previously chosen destination
                    // from re-running this block.
                    _Device[TargetTag].ValueUpdated -= Emulate;
                }

                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag))
                    {
                        _Device[TargetTag].ValueUpdated += Emulate;
                    }
                }
                else
                {
                    TargetTag = "None";
                }

                // Bn.03 and Bn.04 are applicable only while a destination is chosen.
                bool Active = NewValue != 0;
                _Device[OffTag].Applicable = Active;
                _Device[OnTag].Applicable = Active;
            }
            if (!_Device.Online && _Device.EmulationEnable && _Device.IsValidTag(TargetTag))
            {
                if (_Device.Params[StatusTag].Value == 0)
                {
                    _Device.Params[TargetTag].Value = _Device.Params[OffTag].Value;
                }
                else
                {
                    _Device.Params[TargetTag].Value = _Device.Params[OnTag].Value;
                }
            }
        }
    }
}
