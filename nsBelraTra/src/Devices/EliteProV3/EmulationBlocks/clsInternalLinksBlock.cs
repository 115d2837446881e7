/*
 * Copies the value of one device parameter into another for one of thirty configurable links, but
 * only while the device is offline with emulation enabled. Each link owns a source register and a
 * destination register. Their values are addresses that CalculateTag turns into the tags actually
 * read and written. Emulate re-resolves a target whenever its register changes, then copies the
 * source into the destination, clamped to the destination's Min and Max.
 */
using System;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {

    internal class clsInternalLinksBlock {
        
        private clsEliteProV3 _Device;

        private string SrcTag;
        private string DestTag;
        private string SrcTargetTag;
        private string DestTargetTag;

        public clsInternalLinksBlock(clsEliteProV3 Device, int LinkIndex) {
            // Thirty links fall into three blocks of ten, and each link takes an odd element for
            // its source and the next even element for its destination. Example: LinkIndex 14
            // gives block 2, element (14 - 10) * 2 - 1 = 7 for the source and 8 for the
            // destination.
            if (LinkIndex < 1 || LinkIndex > 30) throw new ArgumentException("Index must range from 1 to 30");

            int BlockIndex;
            int ElementIndex;
            
            if (LinkIndex >= 21) {
                BlockIndex = 3;
                ElementIndex = (LinkIndex - 20) * 2 - 1;
            } else if (LinkIndex >= 11) {
                BlockIndex = 2;
                ElementIndex = (LinkIndex - 10) * 2 - 1;
            } else {
                BlockIndex = 1;
                ElementIndex = LinkIndex * 2 - 1;
            }

            _Device = Device;

            SrcTag = _Device.CalculateTag(Device.CalculateRegisterAddress(0x11, BlockIndex, ElementIndex));
            DestTag = Device.CalculateTag(Device.CalculateRegisterAddress(0x11, BlockIndex, ElementIndex + 1));
            SrcTargetTag = _Device.CalculateTag(_Device[SrcTag].Value);
            DestTargetTag = _Device.CalculateTag(_Device[DestTag].Value);
            _Device[SrcTag].ValueUpdated += Emulate;
            _Device[DestTag].ValueUpdated += Emulate;
            // Watching the source target means a change to the linked parameter re-runs the copy.
            if (_Device.IsValidTag(SrcTargetTag)) _Device[SrcTargetTag].ValueUpdated += Emulate;
            Emulate("", 0);
        }

        private void Emulate(string Tag, int NewValue) {
            if (Tag == SrcTag) {
                // The handler on the old target is removed first, so moving the link leaves no
                // handler behind; a zero register leaves the link unassigned.
                if (_Device.IsValidTag(SrcTargetTag)) _Device[SrcTargetTag].ValueUpdated -= Emulate;
                if (NewValue != 0) {
                    SrcTargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(SrcTargetTag)) _Device[SrcTargetTag].ValueUpdated += Emulate;
                }
                else {
                    SrcTargetTag = "None";
                }
            } else if (Tag == DestTag) {
                // The destination target is never subscribed, here or at construction, so nothing
                // is unsubscribed: a source that is also the old destination keeps its handler.
                if (NewValue != 0) {
                    DestTargetTag = _Device.CalculateTag(NewValue);
                } else {
                    DestTargetTag = "None";
                }
            }

            if (_Device.Online == false && _Device.EmulationEnable == true) {

                if (_Device.IsValidTag(SrcTargetTag) && _Device.IsValidTag(DestTargetTag)) {
                    int SourceValue = _Device[SrcTargetTag].Value;

                    // Out-of-range values are pinned: with a destination Max of 10000, a source of
                    // 12000 writes 10000.
                    if (SourceValue >= _Device[DestTargetTag].Max) {
                        _Device[DestTargetTag].Update(_Device[DestTargetTag].Max);
                    }
                    else if (SourceValue <= _Device[DestTargetTag].Min) {
                        _Device[DestTargetTag].Update(_Device[DestTargetTag].Min);
                    }
                    else {
                        _Device[DestTargetTag].Update(SourceValue);
                    }
                }
            }
        }
    }

}
