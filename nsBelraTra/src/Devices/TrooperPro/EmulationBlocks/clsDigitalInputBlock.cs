/*
 * Emulates one of five digital inputs. Index n maps to parameters Bn.01 to Bn.04. Bn.01 selects a
 * destination, Bn.02 is the input status, and Bn.03 and Bn.04 are the values written to the
 * destination for off and on. The destination number is turned into a tag by CalculateTag, and
 * that tag's own update event is hooked too, so a change to it reruns Emulate, which writes the
 * off or on value back.
 */
using System;
using System.Linq;
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Digital input block.
    /// </summary>
    internal class clsDigitalInputBlock
    {
        private clsTrooperPro _Device;
        private string DestTag;
        private string StatusTag;
        private string OffTag;
        private string OnTag;
        private string TargetTag;

        public clsDigitalInputBlock(clsTrooperPro Device, int Index)
        {
            if ((Index < 1) | (Index > 5))
            {
                throw new System.ArgumentException("Index must range from 1 to 5.");
            }

            _Device = Device;
            DestTag = "B" + Index.ToString() + ".01";
            StatusTag = "B" + Index.ToString() + ".02";
            OffTag = "B" + Index.ToString() + ".03";
            OnTag = "B" + Index.ToString() + ".04";
            TargetTag = _Device.CalculateTag(_Device.Params[DestTag].Value);

            _Device[DestTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[StatusTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[OffTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[OnTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            if (_Device.IsValidTag(TargetTag))
            {
                _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }
            // Passing DestTag as the tag makes the first call take the rebinding branch. That
            // branch removes the target handler added just above and adds it again, leaving one
            // subscription and setting applicability.
            Emulate(DestTag, _Device[DestTag].Value);
        }

        private void Emulate(string Tag, int NewValue)
        {
            if (Tag == DestTag)
            {
                if (_Device.IsValidTag(TargetTag))
                {
                    // Removing a newly built delegate works because C# delegates compare equal by
                    // target and method. Without this removal the old destination would keep
                    // triggering Emulate, and handlers would pile up on a destination that is
                    // chosen twice.
                    _Device[TargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
                }

                if (NewValue != 0)
                {
                    TargetTag = _Device.CalculateTag(NewValue);
                    _Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
                }
                else
                {
                    TargetTag = "None";
                }

                // The off and on values apply only while a destination is selected.
                _Device.Params[OffTag].Applicable = NewValue != 0;
                _Device.Params[OnTag].Applicable = NewValue != 0;
            }

            if (!_Device.Online)
            {
                if (_Device.EmulationEnable)
                {
                    if (_Device.IsValidTag(TargetTag))
                    {
                        if (_Device.Params[StatusTag].Value == 0)
                        {
                            // Status 0 writes the off value and any other status writes the on
                            // value; this assigns Value directly instead of calling Update.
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
    }
}
