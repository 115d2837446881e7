/*
 * Drives the status of one of three relay outputs from a parameter chosen by address, with
 * hysteresis, while the device is offline with emulation enabled. The source register holds that
 * parameter's address. Emulate re-resolves and resubscribes the target whenever the source
 * changes. It then compares the target's value, optionally made absolute, with the on and off
 * thresholds.
 */
using System;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {

    internal class clsRelayOutput {
        
        private clsEliteProV3 _Device;

        private string SrcTag;
        private string AbsValueTag;
        private string OnValueTag;
        private string OffValueTag;
        private string StatusTag;
        private string TargetTag;

        public clsRelayOutput(clsEliteProV3 Device, int Index) {
            if (Index < 1 || Index > 3) throw new ArgumentException("Index must range from 1 to 3.");

            _Device = Device;
            SrcTag = "D" + Index.ToString() + ".01";
            AbsValueTag = "D" + Index.ToString() + ".02";
            OnValueTag = "D" + Index.ToString() + ".03";
            OffValueTag = "D" + Index.ToString() + ".04";
            StatusTag = "D" + Index.ToString() + ".05";

            TargetTag = _Device.CalculateTag(_Device[SrcTag].Value);
            _Device[SrcTag].ValueUpdated += Emulate;
            _Device[AbsValueTag].ValueUpdated += Emulate;
            _Device[OnValueTag].ValueUpdated += Emulate;
            _Device[OffValueTag].ValueUpdated += Emulate;
            if (_Device.IsValidTag(TargetTag)) _Device[TargetTag].ValueUpdated += Emulate;
            // Passing the source tag makes the first run resolve the target and set the
            // applicability flags; because Emulate removes the handler before adding it, the
            // target ends up subscribed once.
            Emulate(SrcTag, _Device[SrcTag].Value);
        }

        private void Emulate(string Tag, int NewValue) {
            if (Tag == SrcTag) {
                if (_Device.IsValidTag(TargetTag)) _Device[TargetTag].ValueUpdated -= Emulate;
                if (NewValue != 0) {
                    TargetTag = _Device.CalculateTag(NewValue);
                    if (_Device.IsValidTag(TargetTag)) _Device[TargetTag].ValueUpdated += Emulate;
                }
                else {
                    TargetTag = "None";
                }

                // The absolute-value and threshold settings only matter when a source is assigned.
                bool Applicable = (NewValue != 0);
                _Device[AbsValueTag].Applicable = Applicable;
                _Device[OnValueTag].Applicable = Applicable;
                _Device[OffValueTag].Applicable = Applicable;
            }

            if (_Device.Online == false && _Device.EmulationEnable == true) {

                if (_Device.IsValidTag(TargetTag)) {
                    int TempValue = _Device[TargetTag].Value;
                    if (_Device[AbsValueTag].Value != 0) TempValue = Math.Abs(TempValue);
                    // Between the thresholds the status keeps its last value: with on 6000 and off
                    // 4000, 7000 sets 1, 3000 sets 0 and 5000 changes nothing. With on at or below
                    // off, the sense is inverted.
                    if (_Device[OnValueTag].Value > _Device[OffValueTag].Value) {
                        if (TempValue >= _Device[OnValueTag].Value)
                            _Device[StatusTag].Update(1);
                        else if (TempValue <= _Device[OffValueTag].Value)
                            _Device[StatusTag].Update(0);
                    }
                    else {
                        if (TempValue >= _Device[OffValueTag].Value)
                            _Device[StatusTag].Update(0);
                        else if (TempValue <= _Device[OnValueTag].Value)
                            _Device[StatusTag].Update(1);
                    }
                }
                else {
                    // Without a valid target the relay is forced off.
                    _Device[StatusTag].Update(0);
                }
            }
        }
    }

}
