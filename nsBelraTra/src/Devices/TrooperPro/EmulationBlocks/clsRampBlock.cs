/*
 * Moves an output parameter toward an input parameter in limited steps, one step per 100 ms timer
 * tick. Changes to the ramp times or the A/B select recompute the four step sizes. Changes to the
 * other settings rerun Emulate, which handles disable and bypass, starts the timer while input and
 * output differ, and sets the ramping status from their gap. The tick stops the timer once the
 * output equals the input. Index 1 or 2 selects the J1 or J2 parameter group.
 */
using System;
using System.Windows.Forms;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 7.
    /// </summary>
    class clsRampBlock
    {
        private clsTrooperPro _Device;
        private String FwdAccelATag, FwdDecelATag;
        private String RevAccelATag, RevDecelATag;
        private String FwdAccelBTag, FwdDecelBTag;
        private String RevAccelBTag, RevDecelBTag;
        private String RampEnableTag;
        private String RampSelectTag,
                       RampBypassTag,
                       RampThresholdTag,
                       RampInputTag,
                       RampOutputTag,
                       RampingStatusTag;
        /// <summary>
        /// Interval also enters the step formula, so the time to cover 10000 counts does not depend
        /// on it: a 200 ms interval would give twice the step at half the tick rate.
        /// </summary>
        private Timer MyTimer = new Timer();    // Guarantees calls are processed asynchronously.
        /// <summary>
        /// Counts per tick, set by CalculateAccelDecelConstants; they stay 0 until it first runs,
        /// and a step of 0 leaves the output where it is.
        /// </summary>
        private int FwdAccelDelta, FwdDecelDelta;
        private int RevAccelDelta, RevDecelDelta;
        private int DeltaPlus, DeltaMinus;

        /// <summary>
        /// Constructor fot the ramp block class.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsRampBlock(clsTrooperPro Device, Int32 Index)
        {
            if (Index < 1 || Index > 2) throw new ArgumentException("Index must range from 1 to 2.");

            MyTimer.Interval = 100; // 100 msec

            _Device = Device;
            FwdAccelATag = "J" + Index.ToString() + ".01";
            FwdDecelATag = "J" + Index.ToString() + ".02";
            RevAccelATag = "J" + Index.ToString() + ".03";
            RevDecelATag = "J" + Index.ToString() + ".04";
            FwdAccelBTag = "J" + Index.ToString() + ".09";
            FwdDecelBTag = "J" + Index.ToString() + ".10";
            RevAccelBTag = "J" + Index.ToString() + ".11";
            RevDecelBTag = "J" + Index.ToString() + ".12";
            RampSelectTag   = "J" + Index.ToString() + ".17";
            RampBypassTag   = "J" + Index.ToString() + ".18";
            RampThresholdTag= "J" + Index.ToString() + ".19";
            RampInputTag    = "J" + Index.ToString() + ".20";
            RampOutputTag   = "J" + Index.ToString() + ".21";
            RampingStatusTag= "J" + Index.ToString() + ".22";
            // The enable tag is the one setting outside the J<Index> group.
            if(Index == 1)
                RampEnableTag = "H1.18";
            else
                RampEnableTag = "J2.23";

            // Register this block's event handlers.
            _Device.Params[FwdAccelATag].ValueUpdated += CalculateAccelDecelConstants;
            // Time and select changes only recompute steps and neither start nor stop the timer; a
            // ramp already running uses the new steps from its next tick.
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
            // The ticks change the output, so the ramping status follows it.
            _Device.Params[RampOutputTag].ValueUpdated += Emulate;
            // Going online stops the ramp, and going offline again resumes it.
            _Device.OnlineStatusChanged += (NewState) => Emulate("", 0);
            MyTimer.Tick += OnTimerTickEvent;

            Emulate("", 0);
            CalculateAccelDecelConstants("", 0);
        }
        /// <summary>
        /// Continuously directs the output value towards the input value.
        /// </summary>
        private void OnTimerTickEvent(Object source, EventArgs e)
        {
            // The sign of the current output picks the pair. At or above zero, rising uses forward
            // accel and falling uses forward decel. Below zero, rising toward zero uses reverse
            // decel and falling further uses reverse accel. The choice is remade each tick, so a
            // ramp that crosses zero changes rate at the crossing.
            if (_Device.Params[RampOutputTag].Value >= 0)
            {
                DeltaPlus = FwdAccelDelta;
                DeltaMinus = FwdDecelDelta;
            }
            else
            {
                DeltaPlus = RevDecelDelta;
                DeltaMinus = RevAccelDelta;
            }

            if (_Device.Params[RampInputTag].Value > _Device.Params[RampOutputTag].Value)
            {
                // Example: output 900, input 1000 and a step of 200 give 1100, so the output is
                // set to 1000 instead of overshooting.
                Int32 TempValue = _Device.Params[RampOutputTag].Value + DeltaPlus;
                if (TempValue > _Device.Params[RampInputTag].Value)
                    _Device.Params[RampOutputTag].Update(_Device.Params[RampInputTag].Value);
                else
                    _Device.Params[RampOutputTag].Update(TempValue);
            }
            else if (_Device.Params[RampInputTag].Value < _Device.Params[RampOutputTag].Value)
            {
                // Example: output -50, input -120 and RevAccelDelta 100 give -150, so the output
                // is set to -120.
                Int32 TempValue = _Device.Params[RampOutputTag].Value - DeltaMinus;
                if (TempValue < _Device.Params[RampInputTag].Value)
                    _Device.Params[RampOutputTag].Update(_Device.Params[RampInputTag].Value);
                else
                    _Device.Params[RampOutputTag].Update(TempValue);
            }
            else
                MyTimer.Enabled = false;
        }
        /// <summary>
        /// Calculates delta constants used by a discrete integration function.
        /// </summary>
        private void CalculateAccelDecelConstants(String Tag, Int32 NewValue)
        {
            // Any nonzero select value picks set B. Results truncate, so a time of 3 gives 3333
            // counts per tick.
            if (_Device.Params[RampSelectTag].Value == 0)   // Ramp A
            {
                // With a 100 ms interval this is 10000 / time. A time of 50 gives 200 counts per
                // tick, which reaches 10000 in 50 ticks (5 s). A time of 0 is treated as 1, and
                // integer division truncates, so times above 10000 give a step of 0.
                FwdAccelDelta = 10000 * MyTimer.Interval / 100 / (_Device.Params[FwdAccelATag].Value != 0 ? _Device.Params[FwdAccelATag].Value : 1);
                FwdDecelDelta = 10000 * MyTimer.Interval / 100 / (_Device.Params[FwdDecelATag].Value != 0 ? _Device.Params[FwdDecelATag].Value : 1);
                RevAccelDelta = 10000 * MyTimer.Interval / 100 / (_Device.Params[RevAccelATag].Value != 0 ? _Device.Params[RevAccelATag].Value : 1);
                RevDecelDelta = 10000 * MyTimer.Interval / 100 / (_Device.Params[RevDecelATag].Value != 0 ? _Device.Params[RevDecelATag].Value : 1);
            }
            else    // Ramp B
            {
                FwdAccelDelta = 10000 * MyTimer.Interval / 100 / (_Device.Params[FwdAccelBTag].Value != 0 ? _Device.Params[FwdAccelBTag].Value : 1);
                FwdDecelDelta = 10000 * MyTimer.Interval / 100 / (_Device.Params[FwdDecelBTag].Value != 0 ? _Device.Params[FwdDecelBTag].Value : 1);
                RevAccelDelta = 10000 * MyTimer.Interval / 100 / (_Device.Params[RevAccelBTag].Value != 0 ? _Device.Params[RevAccelBTag].Value : 1);
                RevDecelDelta = 10000 * MyTimer.Interval / 100 / (_Device.Params[RevDecelBTag].Value != 0 ? _Device.Params[RevDecelBTag].Value : 1);
            }
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void Emulate(String Tag, Int32 NewValue)
        {
            // Online or with emulation off, the timer stops, and output and status keep their last
            // values until a later call finds the device offline again.
            if (_Device.Online == false && _Device.EmulationEnable)
            {
                // Whichever branch runs, the ramping status is 1 only when the input-output gap is
                // strictly above the threshold: input 5000, output 4900 and threshold 100 give 0.
                if (_Device.Params[RampEnableTag].Value != 0)
                {
                    // Bypass copies the input to the output at once. With bypass off and input
                    // equal to output, nothing here changes the timer, and a running one stops
                    // itself on its next tick.
                    if (_Device.Params[RampBypassTag].Value != 0) // Bypass is Pass Thru.
                    {
                        _Device.Params[RampOutputTag].Update(_Device.Params[RampInputTag].Value);
                        MyTimer.Enabled = false;
                    }
                    else if (_Device.Params[RampInputTag].Value != _Device.Params[RampOutputTag].Value)
                    {
                        MyTimer.Enabled = true;
                    }
                }
                else
                {
                    // A disabled ramp forces the output to 0 whatever the input, so enabling it
                    // again ramps from 0.
                    _Device.Params[RampOutputTag].Update(0);
                    MyTimer.Enabled = false;
                }

                // Ramp status
                if (Math.Abs(_Device.Params[RampInputTag].Value - _Device.Params[RampOutputTag].Value) > _Device.Params[RampThresholdTag].Value)
                    _Device.Params[RampingStatusTag].Update(1);
                else
                    _Device.Params[RampingStatusTag].Update(0);
            }
            else
                MyTimer.Enabled = false;
        }
    }
}
