/*
 * Emulates one of two ramp generators that move an output toward an input at limited rates while
 * the device is offline with emulation enabled. The constructor builds the tag set for the index.
 * It subscribes the eight ramp times and the set selector to CalculateAccelDecelConstants and the
 * remaining parameters to Emulate. Emulate decides whether the ramp is disabled, bypassed or
 * active, and starts or stops a Windows Forms timer. Each tick then steps the output by the stored
 * deltas until it equals the input.
 */
using System;
using STimer = System.Windows.Forms.Timer;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks {

    internal class clsRampBlock {
        
        private clsEliteProV3 _Device;

        private string FwdAccelATag;
        private string FwdDecelATag;
        private string RevAccelATag;
        private string RevDecelATag;
        private string FwdAccelBTag;
        private string FwdDecelBTag;
        private string RevAccelBTag;
        private string RevDecelBTag;
        private string RampEnableTag;
        private string RampSelectTag;
        private string RampBypassTag;
        private string RampThresholdTag;
        private string RampInputTag;
        private string RampOutputTag;
        private string RampingStatusTag;
        private int FwdAccelDelta;
        private int FwdDecelDelta;
        private int RevAccelDelta;
        private int RevDecelDelta;
        private int DeltaPlus;
        private int DeltaMinus;

        STimer MyTimer = new STimer();

        public clsRampBlock(clsEliteProV3 Device, int Index) {
            if (Index < 1 || Index > 2) throw new ArgumentException("Index must range from 1 to 2.");

            // The interval has to be set before CalculateAccelDecelConstants runs, since every
            // delta is derived from it.
            MyTimer.Interval = 100;
            _Device = Device;
            FwdAccelATag = "J" + Index.ToString() + ".01";
            FwdDecelATag = "J" + Index.ToString() + ".02";
            RevAccelATag = "J" + Index.ToString() + ".03";
            RevDecelATag = "J" + Index.ToString() + ".04";
            FwdAccelBTag = "J" + Index.ToString() + ".09";
            FwdDecelBTag = "J" + Index.ToString() + ".10";
            RevAccelBTag = "J" + Index.ToString() + ".11";
            RevDecelBTag = "J" + Index.ToString() + ".12";
            RampSelectTag = "J" + Index.ToString() + ".17";
            RampBypassTag = "J" + Index.ToString() + ".18";
            RampThresholdTag = "J" + Index.ToString() + ".19";
            RampInputTag = "J" + Index.ToString() + ".20";
            RampOutputTag = "J" + Index.ToString() + ".21";
            RampingStatusTag = "J" + Index.ToString() + ".22";
            // Ramp 1 takes its enable from H1.18 and ramp 2 from J2.23; every other tag follows
            // the J<index>.nn pattern.
            if (Index == 1) {
                RampEnableTag = "H1.18";
            } else {
                RampEnableTag = "J2.23";
            }

            _Device.Params[FwdAccelATag].ValueUpdated += CalculateAccelDecelConstants;
            _Device.Params[FwdDecelATag].ValueUpdated += CalculateAccelDecelConstants;
            _Device.Params[RevAccelATag].ValueUpdated += CalculateAccelDecelConstants;
            _Device.Params[RevDecelATag].ValueUpdated += CalculateAccelDecelConstants;
            _Device.Params[FwdAccelBTag].ValueUpdated += CalculateAccelDecelConstants;
            _Device.Params[FwdDecelBTag].ValueUpdated += CalculateAccelDecelConstants;
            _Device.Params[RevAccelBTag].ValueUpdated += CalculateAccelDecelConstants;
            _Device.Params[RevDecelBTag].ValueUpdated += CalculateAccelDecelConstants;
            _Device.Params[RampSelectTag].ValueUpdated += CalculateAccelDecelConstants;
            _Device.Params[RampBypassTag].ValueUpdated += Emulate;
            _Device.Params[RampThresholdTag].ValueUpdated += Emulate;
            _Device.Params[RampInputTag].ValueUpdated += Emulate;
            _Device.Params[RampEnableTag].ValueUpdated += Emulate;
            // With the output subscribed, each step the timer writes can re-run Emulate and
            // refresh the ramping status.
            _Device.Params[RampOutputTag].ValueUpdated += Emulate;
            // Going online stops the ramp, and going offline again resumes it.
            _Device.OnlineStatusChanged += (NewState) => Emulate("", 0);

            MyTimer.Tick += new EventHandler(OnTimerTickEvent);
            Emulate("", 0);
            // The deltas are still 0 during the first Emulate, but a Forms timer only ticks from
            // the message loop, so no step happens before this line runs.
            CalculateAccelDecelConstants("", 0);
        }

        private void OnTimerTickEvent(Object source, EventArgs e) {

            // With a non-negative output, rising uses forward acceleration and falling uses
            // forward deceleration. With a negative output, rising moves toward zero and so uses
            // reverse deceleration, while falling uses reverse acceleration.
            if (_Device.Params[RampOutputTag].Value >= 0) {
                DeltaPlus = FwdAccelDelta;
                DeltaMinus = FwdDecelDelta;
            } else {
                DeltaPlus = RevDecelDelta;
                DeltaMinus = RevAccelDelta;
            }
            if (_Device.Params[RampInputTag].Value > _Device.Params[RampOutputTag].Value) {
                // The step is capped at the input so the output never overshoots: output 9900,
                // input 10000 and a step of 200 give 10000, not 10100.
                int TempValue = _Device.Params[RampOutputTag].Value + DeltaPlus;
                if (TempValue > _Device.Params[RampInputTag].Value) {
                    _Device.Params[RampOutputTag].Update(_Device.Params[RampInputTag].Value);
                } else {
                    _Device.Params[RampOutputTag].Update(TempValue);
                }
            } else if (_Device.Params[RampInputTag].Value < _Device.Params[RampOutputTag].Value) {
                int TempValue = _Device.Params[RampOutputTag].Value - DeltaMinus;
                if (TempValue < _Device.Params[RampInputTag].Value) {
                    _Device.Params[RampOutputTag].Update(_Device.Params[RampInputTag].Value);
                } else {
                    _Device.Params[RampOutputTag].Update(TempValue);
                }
            } else {
                // Once output equals input the timer stops itself, and Emulate restarts it when
                // the input moves away.
                MyTimer.Enabled = false;
            }
        }

        private void CalculateAccelDecelConstants(string Tag, int NewValue) {

            const int SCALING_FACTOR = 10000;
            const int RAMP_TIME_UNITS_MS = 100;

            // A select value of 0 takes the A set of ramp times; any other value takes the B set.
            if (_Device.Params[RampSelectTag].Value == 0) {
                // Step per tick is 10000 * tick ms / 100 / time in 100 ms units. Example: a time
                // of 50 (5 s) with 100 ms ticks gives 200 per tick, so full scale takes 50 ticks.
                // Integer division truncates, and a time of 0 is treated as 1.
                FwdAccelDelta = SCALING_FACTOR * MyTimer.Interval / RAMP_TIME_UNITS_MS / (_Device.Params[FwdAccelATag].Value != 0 ? _Device.Params[FwdAccelATag].Value : 1);
                FwdDecelDelta = SCALING_FACTOR * MyTimer.Interval / RAMP_TIME_UNITS_MS / (_Device.Params[FwdDecelATag].Value != 0 ? _Device.Params[FwdDecelATag].Value : 1);
                RevAccelDelta = SCALING_FACTOR * MyTimer.Interval / RAMP_TIME_UNITS_MS / (_Device.Params[RevAccelATag].Value != 0 ? _Device.Params[RevAccelATag].Value : 1);
                RevDecelDelta = SCALING_FACTOR * MyTimer.Interval / RAMP_TIME_UNITS_MS / (_Device.Params[RevDecelATag].Value != 0 ? _Device.Params[RevDecelATag].Value : 1);
            } else {
                FwdAccelDelta = SCALING_FACTOR * MyTimer.Interval / RAMP_TIME_UNITS_MS / (_Device.Params[FwdAccelBTag].Value != 0 ? _Device.Params[FwdAccelBTag].Value : 1);
                FwdDecelDelta = SCALING_FACTOR * MyTimer.Interval / RAMP_TIME_UNITS_MS / (_Device.Params[FwdDecelBTag].Value != 0 ? _Device.Params[FwdDecelBTag].Value : 1);
                RevAccelDelta = SCALING_FACTOR * MyTimer.Interval / RAMP_TIME_UNITS_MS / (_Device.Params[RevAccelBTag].Value != 0 ? _Device.Params[RevAccelBTag].Value : 1);
                RevDecelDelta = SCALING_FACTOR * MyTimer.Interval / RAMP_TIME_UNITS_MS / (_Device.Params[RevDecelBTag].Value != 0 ? _Device.Params[RevDecelBTag].Value : 1);
            }
        }

        private void Emulate(string Tag, int NewValue) {
            if (!_Device.Online && _Device.EmulationEnable) {
                // A disabled ramp forces the output to 0, bypass copies the input straight
                // through, and otherwise the timer runs only while input and output differ.
                if (_Device.Params[RampEnableTag].Value != 0) {
                    if (_Device.Params[RampBypassTag].Value != 0) {
                        _Device.Params[RampOutputTag].Update(_Device.Params[RampInputTag].Value);
                        MyTimer.Enabled = false;
                    } else if (_Device.Params[RampInputTag].Value != _Device.Params[RampOutputTag].Value) {
                        MyTimer.Enabled = true;
                    }
                } else {
                    _Device.Params[RampOutputTag].Update(0);
                    MyTimer.Enabled = false;
                }

                // The status is 1 while the gap exceeds the threshold: input 5000, output 4000 and
                // threshold 500 give 1.
                if (Math.Abs(_Device.Params[RampInputTag].Value - _Device.Params[RampOutputTag].Value) > _Device.Params[RampThresholdTag].Value)
                    _Device.Params[RampingStatusTag].Update(1);
                else
                    _Device.Params[RampingStatusTag].Update(0);
            } else {
                // Online or with emulation off, the timer stops and the output is left where it
                // is.
                MyTimer.Enabled = false;
            }
        }
    }

}
