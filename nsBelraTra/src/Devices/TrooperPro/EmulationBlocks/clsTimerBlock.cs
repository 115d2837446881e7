/*
 * Emulates a timer with six modes: delayed on (0), delayed off (1), pulse (2, and 3, which
 * restarts on retrigger), and an off-then-on cycle that runs once (4) or repeats (5). EmulateInput
 * reacts to the input by writing TimerStatus and OutputStatus. TimerStatus starts or stops the 100
 * ms timer through EmulateTimer, and OutputStatus sets the output through EmulateOutput. Each tick
 * adds 1 to TimerValue until it reaches the delay, then changes the statuses by mode.
 */
using System;
using System.Windows.Forms;

namespace nsBelraTra.Devices.TrooperPro.EmulationBlocks
{
    /// <summary>
    /// Implements TrooperPro emulation block 22.
    /// </summary>
    class clsTimerBlock
    {
        /// <summary>
        /// False while counting delay time 1 with the output off, true while counting delay time 2
        /// with the output on. Going online does not clear it, so a paused cycle resumes in its
        /// phase.
        /// </summary>
        private Boolean CycleState; // Used by modes 4 and 5.

        private clsTrooperPro _Device;
        private String ModeTag, InputTag, DelayTime1Tag, DelayTime2Tag, OnValueTag, OffValueTag;
        private String TimerStatusTag, TimerValueTag, OutputStatusTag, OutputTag;
        /// <summary>
        /// One increment per 100 ms tick, so TimerValue and the delay times are in tenths of a
        /// second.
        /// </summary>
        private Timer MyTimer = new Timer();    // Guarantees calls are processed asynchronously.

        /// <summary>
        /// Constructor for the timer block class.
        /// </summary>
        /// <param name="Device">Pass "this" from calling class.</param>
        public clsTimerBlock(clsTrooperPro Device, Int32 Index)
        {
            if (Index < 1 || Index > 6) throw new ArgumentException("Index must range from 1 to 6.");

            _Device = Device;
            ModeTag         = "N" + Index.ToString() + ".01";
            InputTag        = "N" + Index.ToString() + ".02";
            DelayTime1Tag   = "N" + Index.ToString() + ".03";
            DelayTime2Tag   = "N" + Index.ToString() + ".04";
            OnValueTag      = "N" + Index.ToString() + ".05";
            OffValueTag     = "N" + Index.ToString() + ".06";
            TimerStatusTag  = "N" + Index.ToString() + ".07";
            TimerValueTag   = "N" + Index.ToString() + ".08";
            OutputStatusTag = "N" + Index.ToString() + ".09";
            OutputTag       = "N" + Index.ToString() + ".10";

            MyTimer.Interval = 100; // 100 msec

            // Register this block's event handlers.
            _Device.Params[InputTag].ValueUpdated += EmulateInput;
            // Mode changes only switch the applicability of delay time 2; TimerValue, CycleState
            // and a running timer are left as they are.
            _Device.Params[ModeTag].ValueUpdated += EmulateMode;
            _Device.Params[OnValueTag].ValueUpdated += EmulateOutput;
            _Device.Params[OffValueTag].ValueUpdated += EmulateOutput;
            _Device.Params[OutputStatusTag].ValueUpdated += EmulateOutput;
            // Offline, the timer runs exactly while TimerStatus is nonzero, so the timer is started
            // and stopped by writing that parameter; going online stops it, and going offline
            // again resumes it.
            _Device.Params[TimerStatusTag].ValueUpdated += EmulateTimer;
            _Device.OnlineStatusChanged += (NewState) => EmulateTimer("", 0);
            MyTimer.Tick += OnTimerElapsedEvent;

            // EmulateInput may write nothing (modes 2 and 3 with input 0, or a mode outside 0 to
            // 5), so EmulateTimer is still called to match the timer to TimerStatus as found.
            EmulateInput("", 0);
            EmulateOutput("", 0);
            EmulateTimer("", 0);
            EmulateMode("", 0);
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void EmulateMode(String Tag, Int32 NewValue)
        {
            if (_Device[ModeTag].Value == 4 || _Device[ModeTag].Value == 5)
                _Device[DelayTime2Tag].Applicable = true;
            else
                _Device[DelayTime2Tag].Applicable = false;
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void EmulateInput(String Tag, Int32 NewValue)
        {
            if (_Device.Online == false && _Device.EmulationEnable)
            {
                switch (_Device[ModeTag].Value)
                {
                    // Mode 0: the input starts the count, and the output turns on only after the
                    // delay. Dropping the input clears everything, including an output already on.
                    case 0:
                        if (_Device[InputTag].Value != 0)
                        {
                            _Device[TimerStatusTag].Update(1);
                        }
                        else
                        {
                            _Device[TimerStatusTag].Update(0);
                            _Device[OutputStatusTag].Update(0);
                            _Device[TimerValueTag].Update(0);
                        }
                        break;
                    // Mode 1: the input turns the output on at once and clears the count; dropping
                    // the input starts the count that turns the output off.
                    case 1:
                        if (_Device[InputTag].Value != 0)
                        {
                            _Device[OutputStatusTag].Update(1);
                            _Device[TimerStatusTag].Update(0);
                            _Device[TimerValueTag].Update(0);
                        }
                        else
                        {
                            _Device[TimerStatusTag].Update(1);
                        }
                        break;
                    // Each nonzero input update turns the output on and starts the timer, and a 0
                    // input does nothing, so the pulse runs to its end. Mode 3 also resets the
                    // count, so an update during the pulse extends it.
                    case 2:
                    case 3:
                        if (_Device[InputTag].Value != 0)
                        {
                            _Device[OutputStatusTag].Update(1);
                            _Device[TimerStatusTag].Update(1);
                            if (_Device[ModeTag].Value == 3)
                                _Device[TimerValueTag].Update(0);
                        }
                        break;
                    // Modes 4 and 5: the input only starts the timer, and dropping it ends the
                    // cycle and returns to the off phase.
                    case 4:
                    case 5:
                        if (_Device[InputTag].Value != 0)
                        {
                            _Device[TimerStatusTag].Update(1);
                        }
                        else
                        {
                            CycleState = false;
                            _Device[TimerStatusTag].Update(0);
                            _Device[OutputStatusTag].Update(0);
                            _Device[TimerValueTag].Update(0);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void EmulateOutput(String Tag, Int32 NewValue)
        {
            if (_Device.Online == false && _Device.EmulationEnable)
            {
                // Written also when the on or off value changes, so the output follows new values
                // without waiting for a status change.
                Int32 OutputValue = _Device[OutputStatusTag].Value != 0 ? _Device[OnValueTag].Value : _Device[OffValueTag].Value;
                _Device[OutputTag].Update(OutputValue);
            }
        }
        /// <summary>
        /// Emulation routine.
        /// </summary>
        private void EmulateTimer(String Tag, Int32 NewValue)
        {
            if (_Device.Online == false && _Device.EmulationEnable)
            {
                if (_Device[TimerStatusTag].Value != 0)
                    MyTimer.Enabled = true;
                else
                    MyTimer.Enabled = false;
            }
            else
                MyTimer.Enabled = false;
        }
        /// <summary>
        /// Timer event handler.
        /// </summary>
        private void OnTimerElapsedEvent(Object source, EventArgs e)
        {
            // EmulateTimer stops the timer when the device goes online, so ticks run only offline.
            Int32 TimerValue;
            switch (_Device[ModeTag].Value)
            {
                // With delay 30 and a count from 0, ticks 1 to 30 count up to 30 and tick 31 sets
                // the output, about 3.1 s after the start; the count stays at 30 until the input
                // drops.
                case 0:
                    TimerValue = _Device[TimerValueTag].Value;
                    if (TimerValue < _Device[DelayTime1Tag].Value)
                        _Device[TimerValueTag].Update(++TimerValue);
                    else
                    {
                        _Device[OutputStatusTag].Update(1);
                        _Device[TimerStatusTag].Update(0);
                    }
                    break;
                case 1:
                    TimerValue = _Device[TimerValueTag].Value;
                    if (TimerValue < _Device[DelayTime1Tag].Value)
                        _Device[TimerValueTag].Update(++TimerValue);
                    else
                    {
                        _Device[OutputStatusTag].Update(0);
                        _Device[TimerStatusTag].Update(0);
                    }
                    break;
                // At the end of a pulse the count is reset, so the next trigger starts again from
                // 0.
                case 2:
                case 3:
                    TimerValue = _Device[TimerValueTag].Value;
                    if (TimerValue < _Device[DelayTime1Tag].Value)
                        _Device[TimerValueTag].Update(++TimerValue);
                    else
                    {
                        _Device[OutputStatusTag].Update(0);
                        _Device[TimerStatusTag].Update(0);
                        _Device[TimerValueTag].Update(0);
                    }
                    break;
                case 4:
                case 5:
                    TimerValue = _Device[TimerValueTag].Value;
                    // Example with delay 1 of 10 and delay 2 of 5: the output turns on at tick 11
                    // and off at tick 17.
                    if (CycleState == false)
                    {
                        if (TimerValue < _Device[DelayTime1Tag].Value)
                            _Device[TimerValueTag].Update(++TimerValue);
                        else
                        {
                            CycleState = true;
                            _Device[TimerValueTag].Update(0);
                            _Device[OutputStatusTag].Update(1);
                        }
                    }
                    else
                    {
                        if (TimerValue < _Device[DelayTime2Tag].Value)
                            _Device[TimerValueTag].Update(++TimerValue);
                        else
                        {
                            CycleState = false;
                            _Device[TimerValueTag].Update(0);
                            _Device[OutputStatusTag].Update(0);
                            // In mode 5 the timer keeps running, so off and on phases repeat until
                            // the input drops or the device goes online.
                            if (_Device[ModeTag].Value == 4)
                                _Device[TimerStatusTag].Update(0);
                        }
                    }
                    break;
            }
        }
    }
}
