/*
 * Emulates one of five digital inputs while the device is offline with emulation enabled. It
 * copies either the Off or the On parameter value into a target parameter, and the destination
 * parameter chooses that target while the status parameter picks between Off and On. The
 * constructor derives four tag names from the index and subscribes Emulate to each of them and to
 * the current target. It then runs Emulate once as a destination change, so the target
 * subscription and the Off/On applicability are set up from the start.
 */
using System;
using System.Linq;


namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    class clsDigitalInputBlock
    {
        private clsCortexLtV2 _Device;

        private string DestTag;
        private string StatusTag;
        private string OffTag;
        private string OnTag;
        private string TargetTag;

        // Constructor
        public clsDigitalInputBlock(clsCortexLtV2 Device, int Index)
        {
            if(Index<1 || Index>5)
                throw new ArgumentException("Index must range from 1 to 5.");
            _Device = Device;

            // Index 1 to 5 gives destination tags 00019 to 00023, and the status, off and on tags
            // follow the same pattern at 00034-00038, 00024-00028 and 00029-00033.
            DestTag = "000" + (18 + Index).ToString();  //00019 for index 1
            StatusTag = "000" + (33 + Index).ToString();//00034 for index 1
            OffTag = "000" + (23 + Index).ToString();   //00024 for index 1
            OnTag = "000" + (28 + Index).ToString();    //00029 for index 1
            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            _Device[DestTag].ValueUpdated += Emulate;
            _Device[StatusTag].ValueUpdated += Emulate;
            _Device[OffTag].ValueUpdated += Emulate;
            _Device[OnTag].ValueUpdated += Emulate;

            if (_Device.IsValidTag(TargetTag))
                _Device[TargetTag].ValueUpdated += Emulate;

            // Passing DestTag sends this first run through the same re-resolve path as a later
            // destination change, so the target is computed and subscribed the same way.
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            // A new destination moves the subscription: the handler leaves the old target before
            // the new one is computed, so the old target no longer re-runs the emulation.
            if (Tag == DestTag)             //Reset the destination
            {
                if (_Device.IsValidTag(TargetTag))
                    _Device[TargetTag].ValueUpdated -= Emulate;
                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag))
                        _Device[TargetTag].ValueUpdated += Emulate;
                }
                else
                    TargetTag = "None";

                bool visible = (NewValue != 0);
                _Device[OffTag].Applicable = visible;
                _Device[OnTag].Applicable = visible;
            }

            // Off and On only apply while a destination is set, that is, while it is non-zero.
            if (_Device.Params[DestTag].Value == 0)
            {
                _Device[OffTag].Applicable = false;
                _Device[OnTag].Applicable = false;
            }
            else
            {
                _Device[OffTag].Applicable = true;
                _Device[OnTag].Applicable = true;
            }

            if(_Device.Online == false && _Device.EmulationEnable == true)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    // Status 0 selects the Off value, and any other status selects the On value.
                    if (_Device.Params[StatusTag].Value == 0)
                        _Device.Params[TargetTag].Value = _Device.Params[OffTag].Value;
                    else
                        _Device.Params[TargetTag].Value = _Device.Params[OnTag].Value;
                }
            }

        }
    }
}
