/*
 * Emulates one internal link. A pair of selector registers each hold the address of another
 * parameter, and while the device is offline with emulation enabled, the value of the source
 * parameter is copied into the destination parameter, limited to the destination's range. The
 * constructor resolves the selector tags, subscribes Emulate to both selectors and to the current
 * source target, then runs Emulate once. Emulate keeps the target tags in step with selector
 * changes before it copies.
 */
using System;
using System.Linq;
using nsBelraTra.Devices.TrooperPro;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Internal links block.
    /// </summary>
    internal class clsInternalLinksBlock
    {
        private clsTrooperPro _Device;
        private string SrcTag;
        private string DestTag;
        private string SrcTargetTag;
        private string DestTargetTag;

        /// <summary>
        /// Links 1 to 10, 11 to 20 and 21 to 30 map to screens 1, 2 and 3; each link uses an odd
        /// register for its source and the next one for its destination. Link 12 gives screen 2
        /// with registers 3 and 4.
        /// </summary>
        public clsInternalLinksBlock(clsTrooperPro Device, int LinkIndex)
        {
            int Screen;
            int Index;

            // The range check runs before any register arithmetic, so a link index of 0 or 31
            // throws at once.
            if ((LinkIndex < 1) | (LinkIndex > 30))
            {
                throw new System.ArgumentException("Index must range from 1 to 30");
            }

            if (LinkIndex >= 21)
            {
                Screen = 3;
                // Example: link 25 gives Index (25 - 20) * 2 - 1 = 9, so it uses registers 9 and
                // 10 of screen 3.
                Index = (LinkIndex - 20) * 2 - 1;
            }
            else
            {
                if (LinkIndex >= 11)
                {
                    Screen = 2;
                    Index = (LinkIndex - 10) * 2 - 1;
                }
                else
                {
                    Screen = 1;
                    Index = LinkIndex * 2 - 1;
                }
            }
            

            _Device = Device;

            // The values held in these selector registers are themselves register addresses, which
            // are turned into target tags below.
            SrcTag = _Device.CalculateTag(Device.CalculateRegisterAddress(17, Screen, Index));
            DestTag = Device.CalculateTag(Device.CalculateRegisterAddress(17, Screen, Index + 1));
            SrcTargetTag = _Device.CalculateTag(_Device[SrcTag].Value);
            DestTargetTag = _Device.CalculateTag(_Device[DestTag].Value);

            _Device[SrcTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[DestTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            // The source target is subscribed only when its tag passes IsValidTag, the same check
            // Emulate applies before it unsubscribes.
            if (_Device.IsValidTag(SrcTargetTag))
            {
                _Device[SrcTargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            }
            // An empty tag matches neither selector, so this call only performs the initial copy.
            Emulate("", 0);
        }

        /// <summary>
        /// Moves the subscription when the source selector changes; only the source target is
        /// subscribed, so a change to the destination target does not trigger a copy.
        /// </summary>
        private void Emulate(string Tag, int NewValue)
        {
            if (Tag == SrcTag)
            {
                if (_Device.IsValidTag(SrcTargetTag))
                {
                    // The old target is removed before a new one is chosen, so that it no longer
                    // triggers copies; a new delegate for the same method and instance removes the
                    // earlier one.
                    _Device[SrcTargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
                }

                if (NewValue != 0)
                {
                    SrcTargetTag = _Device.CalculateTag(NewValue);
                    _Device[SrcTargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
                }
                else
                {
                    // A zero selector is stored as the tag "None", and the copy below runs only
                    // when IsValidTag accepts both targets.
                    SrcTargetTag = "None";
                }
            }
            else
            {
                if (Tag == DestTag)
                {
                    if (NewValue != 0)
                    {
                        DestTargetTag = _Device.CalculateTag(NewValue);
                    }
                    else
                    {
                        DestTargetTag = "None";
                    }
                }
            }

            // Selector tracking above happens even while online, but the copy does not.
            if (!_Device.Online)
            {
                if (_Device.EmulationEnable)
                {
                    // Copies the source value into the destination clamped to its Min..Max; both
                    // targets must be valid.
                    if (_Device.IsValidTag(SrcTargetTag) & _Device.IsValidTag(DestTargetTag))
                    {
                        int Value;

                        Value = _Device[SrcTargetTag].Value;
                        // Example: with Min 0 and Max 1000, a source value of 1500 writes 1000,
                        // and a source value of 300 writes 300.
                        if (Value >= _Device[DestTargetTag].Max)
                        {
                            _Device[DestTargetTag].Update(_Device[DestTargetTag].Max);
                        }
                        else
                        {
                            if (Value <= _Device[DestTargetTag].Min)
                            {
                                _Device[DestTargetTag].Update(_Device[DestTargetTag].Min);
                            }
                            else
                            {
                                _Device[DestTargetTag].Update(Value);
                            }
                        }
                    }
                }
            }

        }
    }
}
