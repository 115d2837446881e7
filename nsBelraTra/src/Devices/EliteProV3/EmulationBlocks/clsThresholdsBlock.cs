/*
 * Emulates three kinds of function block on the device's parameters while it is offline and
 * emulation is enabled: hysteresis thresholds on groups M1–M6, delayed limit latches on M7–M8, and
 * timers on N1–N6. Each instance builds its tag names from its index and attaches handlers to the
 * ValueUpdated events of its inputs. It writes results back into status and output parameters with
 * Update. The latch and timer blocks each own a Windows Forms timer whose Tick does the time-based
 * work, while the handlers only start and stop it.
 */
using System;

namespace nsBelraTra.Devices.EliteProV3.EmulationBlocks
{
    /// <summary>
    /// Compares one input against an on level and an off level with hysteresis, and drives a status
    /// flag and an output value.
    /// </summary>
    internal class clsThresholdBlock
    {
        private clsEliteProV3 _Device;
        private string InputTag;
        private string AbsValueTag;
        private string OnLevelTag;
        private string OffLevelTag;
        private string OnValueTag;
        private string OffValueTag;
        private string StatusTag;
        private string OutputTag;

        public clsThresholdBlock(clsEliteProV3 Device, int Index)
        {
            // The index picks the parameter group; for example, 3 gives tags M3.01 to M3.08.
            if (Index < 1 || Index > 6)
            {
                throw new ArgumentException("Index must range from 1 to 6.");
            }
            // Save parameters
            _Device = Device;
            // Assign tags
            InputTag = "M" + Index.ToString() + ".01";
            AbsValueTag = "M" + Index.ToString() + ".02";
            OnLevelTag = "M" + Index.ToString() + ".03";
            OffLevelTag = "M" + Index.ToString() + ".04";
            OnValueTag = "M" + Index.ToString() + ".05";
            OffValueTag = "M" + Index.ToString() + ".06";
            StatusTag = "M" + Index.ToString() + ".07";
            OutputTag = "M" + Index.ToString() + ".08";
            // Subscribe to updates
            _Device.Params[InputTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            // The status and output tags are only written, never watched, so writing them does not
            // re-run this block through these subscriptions.
            _Device.Params[AbsValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[OnLevelTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[OffLevelTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[OnValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[OffValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            // Initialize
            Emulate("", 0);
        }

        /// <summary>
        /// Tag and NewValue are ignored. The result is recomputed from current parameter values, so
        /// any trigger gives the same outcome.
        /// </summary>
        private void Emulate(string Tag, int NewValue)
        {
            if (!_Device.Online && _Device.EmulationEnable)
            {
                int TestValue;
                // The test is > 0, so a negative setting also means the signed input is used.
                if (_Device.Params[AbsValueTag].Value > 0)
                {
                    TestValue = Math.Abs(_Device.Params[InputTag].Value);
                }
                else
                {
                    TestValue = _Device.Params[InputTag].Value;
                }
                // Example with On = 100 and Off = 50: an input of 120 turns the block on, 40 turns
                // it off, and 70 leaves status and output as they were.
                if (_Device.Params[OnLevelTag].Value > _Device.Params[OffLevelTag].Value)
                {
                    if (TestValue >= _Device.Params[OnLevelTag].Value)
                    {
                        _Device.Params[StatusTag].Update(1);
                        _Device.Params[OutputTag].Update(_Device.Params[OnValueTag].Value);
                    }
                    else if (TestValue <= _Device.Params[OffLevelTag].Value)
                    {
                        // Inputs strictly between the two levels change nothing, which holds the
                        // previous state.
                        _Device.Params[StatusTag].Update(0);
                        _Device.Params[OutputTag].Update(_Device.Params[OffValueTag].Value);
                    }
                }
                else
                {
                    // When On <= Off the sense is inverted. For example, with On = 50 and Off =
                    // 100, an input of 120 turns the block off and 30 turns it on. When the two
                    // levels are equal, an input at that level matches this first test and turns
                    // the block off.
                    if (TestValue >= _Device.Params[OffLevelTag].Value)
                    {
                        _Device.Params[StatusTag].Update(0);
                        _Device.Params[OutputTag].Update(_Device.Params[OffValueTag].Value);
                    }
                    else if (TestValue <= _Device.Params[OnLevelTag].Value)
                    {
                        _Device.Params[StatusTag].Update(1);
                        _Device.Params[OutputTag].Update(_Device.Params[OnValueTag].Value);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Latches upper and lower limit flags once the input has stayed outside its limits for a
    /// delay. A one-shot timer does the delayed check, and the flags clear only under the reset
    /// rules in Emulate.
    /// </summary>
    internal class clsThresholdLatchBlock
    {
        private clsEliteProV3 _Device;
        private string EnableTag;
        private string InputTag;
        private string UpperLimitTag;
        private string LowerLimitTag;
        private string DelayTimeTag;
        private string ResetModeTag;
        private string ManualResetTag;
        private string UpperLimitExceededTag;
        private string LowerLimitExceededTag;
        private string LimitExceededTag;
        /// <summary>
        /// The tick handler disables this timer on its first tick, so each start gives one delayed
        /// check.
        /// </summary>
        private System.Windows.Forms.Timer MyTimer = new System.Windows.Forms.Timer();

        public clsThresholdLatchBlock(clsEliteProV3 Device, int Index)
        {
            // Only indexes 7 and 8 are accepted, which gives groups M7 and M8.
            if (Index < 7 || Index > 8)
            {
                throw new ArgumentException("Index must range from 7 to 8.");
            }
            // Save parameters
            _Device = Device;
            // Assign tags
            EnableTag = "M" + Index.ToString() + ".01";
            InputTag = "M" + Index.ToString() + ".02";
            UpperLimitTag = "M" + Index.ToString() + ".03";
            LowerLimitTag = "M" + Index.ToString() + ".04";
            DelayTimeTag = "M" + Index.ToString() + ".05";
            ResetModeTag = "M" + Index.ToString() + ".06";
            ManualResetTag = "M" + Index.ToString() + ".07";
            UpperLimitExceededTag = "M" + Index.ToString() + ".08";
            LowerLimitExceededTag = "M" + Index.ToString() + ".09";
            LimitExceededTag = "M" + Index.ToString() + ".10";
            // Configure Timer
            MyTimer.Interval = 100;
            // The 100 ms set above is replaced in Emulate before the timer is started.
            MyTimer.Tick += OnTimerElapsedEvent;
            // Subscribe to updates
            _Device.Params[EnableTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[InputTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[UpperLimitTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[LowerLimitTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[DelayTimeTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[ResetModeTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[ManualResetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            // Going online stops the delay timer, and going offline again restarts it.
            _Device.OnlineStatusChanged += (NewState) => Emulate("", 0);
            // Initialize
            Emulate("", 0);
        }

        /// <summary>
        /// Order matters: the latched flags are cleared first where the reset rules allow, then the
        /// delay timer is started or stopped, and only then is the combined flag cleared if both
        /// flags are now zero.
        /// </summary>
        private void Emulate(string Tag, int NewValue)
        {
            if (!_Device.Online && _Device.EmulationEnable)
            {
                if (_Device[EnableTag].Value != 0)
                {
                    bool ExceedingUpper = false;
                    bool ExceedingLower = false;
                    if (_Device[InputTag].Value > _Device[UpperLimitTag].Value)
                    {
                        ExceedingUpper = true;
                    }
                    else if (_Device[ResetModeTag].Value == 1 | _Device[ManualResetTag].Value != 0)
                    {
                        // A latched upper flag clears only once the input is back at or below the
                        // limit and either reset mode is 1 or a manual reset is nonzero; otherwise
                        // it stays at 1. The non-short-circuit | still gives the same truth value
                        // as ||.
                        _Device[UpperLimitExceededTag].Update(0);
                    }
                    if (_Device[InputTag].Value < _Device[LowerLimitTag].Value)
                    {
                        ExceedingLower = true;
                    }
                    else if (_Device[ResetModeTag].Value == 1 | _Device[ManualResetTag].Value != 0)
                    {
                        _Device[LowerLimitExceededTag].Update(0);
                    }
                    if (ExceedingUpper | ExceedingLower)
                    {
                        // The delay is in 100 ms steps, so 5 gives 500 ms. Zero or negative delays
                        // become 1 ms, because a Windows Forms Timer throws
                        // ArgumentOutOfRangeException for an Interval below 1.
                        int TimeValue = _Device[DelayTimeTag].Value * 100;
                        if (TimeValue <= 0)
                        {
                            TimeValue = 1;
                        }
                        MyTimer.Interval = TimeValue;
                        MyTimer.Enabled = true;
                    }
                    else
                    {
                        // If the input returns inside both limits before the delay ends, the timer
                        // is stopped and nothing is latched.
                        MyTimer.Enabled = false;
                    }
                }
                else
                {
                    // Disabling the block drops both latched flags at once.
                    MyTimer.Enabled = false;
                    _Device[UpperLimitExceededTag].Update(0);
                    _Device[LowerLimitExceededTag].Update(0);
                }

                // LimitExceeded is only ever set by the tick handler. Here it is cleared only when
                // both individual flags are zero, so it stays set while either one is latched.
                if (_Device[UpperLimitExceededTag].Value == 0 & _Device[LowerLimitExceededTag].Value == 0)
                {
                    _Device[LimitExceededTag].Update(0);
                }
            }
            else
            {
                // Going online or turning emulation off stops any pending delayed check.
                MyTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Fires once per delay: the timer is stopped first, then the limits are re-checked so a
        /// short excursion that has already ended sets nothing. Emulate stops the timer when the
        /// device goes online, so this runs only offline.
        /// </summary>
        private void OnTimerElapsedEvent(object source, EventArgs e)
        {
            MyTimer.Enabled = false;
            if (_Device[InputTag].Value > _Device[UpperLimitTag].Value)
            {
                _Device[UpperLimitExceededTag].Update(1);
                _Device[LimitExceededTag].Update(1);
            }
            if (_Device[InputTag].Value < _Device[LowerLimitTag].Value)
            {
                _Device[LowerLimitExceededTag].Update(1);
                _Device[LimitExceededTag].Update(1);
            }
        }
    }


    /// <summary>
    /// Emulates a timer function block with six modes, counting ticks of the 100 ms Forms timer in
    /// the timer-value parameter. EmulateInput reacts to the input by setting status values. A
    /// change of timer status starts or stops the Forms timer through EmulateTimer, and a change of
    /// output status re-derives the output through EmulateOutput.
    /// </summary>
    internal class clsTimerBlock
    {
        /// <summary>
        /// This is the oscillator phase shared by EmulateInput and the tick handler: false counts
        /// against delay 1 with the output off, and true counts against delay 2 with the output on.
        /// </summary>
        private bool CycleState = false;
        private clsEliteProV3 _Device;
        private string ModeTag;
        private string InputTag;
        private string DelayTime1Tag;
        private string DelayTime2Tag;
        private string OnValueTag;
        private string OffValueTag;
        private string TimerStatusTag;
        private string TimerValueTag;
        private string OutputStatusTag;
        private string OutputTag;
        /// <summary>
        /// The interval stays at 100 ms, so delays are counted in tick steps of about a tenth of a
        /// second.
        /// </summary>
        private System.Windows.Forms.Timer MyTimer = new System.Windows.Forms.Timer();

        public clsTimerBlock(clsEliteProV3 Device, int Index)
        {
            if (Index < 1 || Index > 6)
            {
                throw new ArgumentException("Index must range from 1 to 6.");
            }
            // Save parameters
            _Device = Device;
            // Assign tags
            ModeTag = "N" + Index.ToString() + ".01";
            // As with the other blocks, the index picks the group; for example, 2 gives tags N2.01
            // to N2.10.
            InputTag = "N" + Index.ToString() + ".02";
            DelayTime1Tag = "N" + Index.ToString() + ".03";
            DelayTime2Tag = "N" + Index.ToString() + ".04";
            OnValueTag = "N" + Index.ToString() + ".05";
            OffValueTag = "N" + Index.ToString() + ".06";
            TimerStatusTag = "N" + Index.ToString() + ".07";
            TimerValueTag = "N" + Index.ToString() + ".08";
            OutputStatusTag = "N" + Index.ToString() + ".09";
            OutputTag = "N" + Index.ToString() + ".10";
            // Configure timer
            MyTimer.Interval = 100;
            MyTimer.Tick += OnTimerElapsedEvent;
            // Subscribe to updates
            _Device.Params[InputTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateInput);
            _Device.Params[ModeTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateMode);
            _Device.Params[OnValueTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateOutput);
            _Device.Params[OffValueTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateOutput);
            _Device.Params[OutputStatusTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateOutput);
            _Device.Params[TimerStatusTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateTimer);
            // Going online stops the timer, and going offline again resumes it.
            _Device.OnlineStatusChanged += (NewState) => EmulateTimer("", 0);
            // Initialize
            EmulateInput("", 0);
            // These run after EmulateInput so they read the statuses it may have just written.
            // EmulateMode only sets Applicable.
            EmulateOutput("", 0);
            EmulateTimer("", 0);
            EmulateMode("", 0);
        }

        /// <summary>
        /// Delay 2 is used only by the oscillator modes 4 and 5. This runs whether or not the
        /// device is online.
        /// </summary>
        private void EmulateMode(string Tag, int NewValue)
        {
            if (_Device[ModeTag].Value == 4 | _Device[ModeTag].Value == 5)
            {
                _Device[DelayTime2Tag].Applicable = true;
            }
            else
            {
                _Device[DelayTime2Tag].Applicable = false;
            }
        }

        private void EmulateInput(string Tag, int NewValue)
        {
            if (!_Device.Online && _Device.EmulationEnable)
            {
                switch (_Device[ModeTag].Value)
                {
                    case 0:                     // On Delay
                        if (_Device[InputTag].Value != 0)
                        {
                            // A nonzero input starts counting. A zero input below cancels any
                            // count in progress and turns the output off.
                            _Device[TimerStatusTag].Update(1);
                        }
                        else
                        {
                            _Device[TimerStatusTag].Update(0);
                            _Device[OutputStatusTag].Update(0);
                            _Device[TimerValueTag].Update(0);
                        }
                        break;
                    // In off-delay mode a nonzero input turns the output on at once and stops any
                    // count; a zero input starts the count that later turns it off.
                    case 1:                     // Off Delay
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
                    case 2:                     // One Shot Non-Resettable
                    case 3:                     // One Shot Resettable
                        // In the one-shot modes only a nonzero input acts; a zero input does not
                        // end a pulse already running.
                        if (_Device[InputTag].Value != 0)
                        {
                            _Device[OutputStatusTag].Update(1);
                            _Device[TimerStatusTag].Update(1);
                            // Mode 3 restarts the count on every nonzero input, while mode 2 keeps
                            // counting from where it was.
                            if (_Device[ModeTag].Value == 3)
                            {
                                _Device[TimerValueTag].Update(0);
                            }
                        }
                        break;
                    case 4:                     // Oscillator
                    case 5:                     // Oscillator With Initial Off
                        if (_Device[InputTag].Value != 0)
                        {
                            _Device[TimerStatusTag].Update(1);
                        }
                        else
                        {
                            // Clearing the phase means the next start begins with the off phase
                            // again.
                            CycleState = false;
                            _Device[TimerStatusTag].Update(0);
                            _Device[OutputStatusTag].Update(0);
                            _Device[TimerValueTag].Update(0);
                        }
                        break;
                }
            }
        }

        private void EmulateOutput(string Tag, int NewValue)
        {
            if (!_Device.Online && _Device.EmulationEnable)
            {
                // The output follows the output status: the on value when it is nonzero, and the
                // off value otherwise.
                int OutputValue = (_Device[OutputStatusTag].Value != 0) ? _Device[OnValueTag].Value : _Device[OffValueTag].Value;
                _Device[OutputTag].Update(OutputValue);
            }
        }

        private void EmulateTimer(string Tag, int NewValue)
        {
            if (!_Device.Online && _Device.EmulationEnable)
            {
                // The timer runs exactly while the timer status is nonzero.
                if (_Device[TimerStatusTag].Value != 0)
                {
                    MyTimer.Enabled = true;
                }
                else
                {
                    MyTimer.Enabled = false;
                }
            }
            else
            {
                MyTimer.Enabled = false;
            }
        }

        private void OnTimerElapsedEvent(object source, EventArgs e)
        {
            int Value;
            switch (_Device[ModeTag].Value)
            {
                case 0:                     // On Delay
                    // Example with delay 1 = 3: ticks one to three raise the value to 3, and the
                    // fourth tick, about 400 ms after start, turns the output on and stops the
                    // timer.
                    Value = _Device[TimerValueTag].Value;
                    if (Value < _Device[DelayTime1Tag].Value)
                    {
                        _Device[TimerValueTag].Update(++Value);
                    }
                    else
                    {
                        _Device[OutputStatusTag].Update(1);
                        _Device[TimerStatusTag].Update(0);
                    }
                    break;
                case 1:                     // Off Delay
                    Value = _Device[TimerValueTag].Value;
                    if (Value < _Device[DelayTime1Tag].Value)
                    {
                        _Device[TimerValueTag].Update(++Value);
                    }
                    else
                    {
                        // When the count is reached the output goes off and the timer stops, but
                        // the value is left at the delay until the next nonzero input resets it.
                        _Device[OutputStatusTag].Update(0);
                        _Device[TimerStatusTag].Update(0);
                    }
                    break;
                case 2:                     // One Shot Non-Resettable
                case 3:                     // One Shot Resettable
                    Value = _Device[TimerValueTag].Value;
                    if (Value < _Device[DelayTime1Tag].Value)
                    {
                        _Device[TimerValueTag].Update(++Value);
                    }
                    else
                    {
                        // At the end of a pulse all three tags are reset, so the next trigger
                        // starts from zero.
                        _Device[OutputStatusTag].Update(0);
                        _Device[TimerStatusTag].Update(0);
                        _Device[TimerValueTag].Update(0);
                    }
                    break;
                case 4:                     // Oscillator
                case 5:                     // Oscillator With Initial Off
                    Value = _Device[TimerValueTag].Value;
                    // Example with delay 1 = 2 and delay 2 = 3: the output stays off for three
                    // ticks and then goes on. It stays on for four ticks and then goes off, and
                    // the value returns to 0 at each switch.
                    if (CycleState == false)
                    {
                        if (Value < _Device[DelayTime1Tag].Value)
                        {
                            _Device[TimerValueTag].Update(++Value);
                        }
                        else
                        {
                            CycleState = true;
                            _Device[TimerValueTag].Update(0);
                            _Device[OutputStatusTag].Update(1);
                        }
                    }
                    else
                    {
                        if (Value < _Device[DelayTime2Tag].Value)
                        {
                            _Device[TimerValueTag].Update(++Value);
                        }
                        else
                        {
                            CycleState = false;
                            _Device[TimerValueTag].Update(0);
                            _Device[OutputStatusTag].Update(0);
                            // Mode 4 stops after one off-then-on cycle; mode 5 keeps the timer
                            // status set and repeats.
                            if (_Device[ModeTag].Value == 4)
                            {
                                _Device[TimerStatusTag].Update(0);
                            }
                        }
                    }
                    break;
            }
        }
    }
}
