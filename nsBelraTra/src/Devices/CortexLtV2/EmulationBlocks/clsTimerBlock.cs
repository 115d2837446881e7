using System;
using System.Windows.Forms;

namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
	/// <summary>
	/// Emulates one of four timer blocks while offline; tick count in TimerValue is compared
	/// against DelayTime1/DelayTime2, each tick being one 100 ms timer interval.
	/// </summary>
	internal class clsTimerBlock
	{
		/// <summary>
		/// Device supplies the parameter table; every handler reads and writes through it, and
		/// Update calls can re-enter other handlers of this block.
		/// </summary>
		private clsCortexLtV2 _Device;
		/// <summary>
		/// Cycle modes only: false while counting DelayTime1 (idle), true while counting DelayTime2
		/// (run).
		/// </summary>
		private bool CycleState = false;
		private string ModeTag;														// short 0..6 = timer mode, polling, R/O 
		private string InputTag;													// short '0' = off, 1 = on, polling, R/O
		private string DelayTime1Tag;												// short milliseconds, polling, R/W
		private string DelayTime2Tag;												// short milliseconds, polling, R/W
		private string OnValueTag;													// short Value, polling, R/W
		private string OffValueTag;													// short Value, polling, R/W
		private string TimerStatusTag;												// short '0' = stop, 1 = go, polling
		private string TimerValueTag;												// short milliseconds, polling, R/O
		private string OutputStatusTag;												// short '0' = off, 1 = on, polling, R/O
		private string OutputTag;													// short OffValue or OnValue per OutputStatus, polling, R/O
		private System.Windows.Forms.Timer MyTimer = new System.Windows.Forms.Timer();

		public clsTimerBlock(clsCortexLtV2 Device, int Index)
		{
			if ((Index < 1) || (Index > 4))
				throw new ArgumentException("Index must range from 1 to 4.");
			_Device = Device;
			// Tags are five-digit strings from per-field bases plus Index, e.g. Index 2 gives
			// OnValue "00310" and TimerStatus "00342".
			OnValueTag = (308 + Index).ToString("00000");
			OffValueTag = (312 + Index).ToString("00000");
			ModeTag = (316 + Index).ToString("00000");
			DelayTime1Tag = (320 + Index).ToString("00000");
			DelayTime2Tag = (324 + Index).ToString("00000");
			InputTag = (328 + Index).ToString("00000");
			OutputTag = (332 + Index).ToString("00000");
			TimerValueTag = (336 + Index).ToString("00000");
			TimerStatusTag = (340 + Index).ToString("00000");
			OutputStatusTag = (710 + Index).ToString("00000");
			// Each tick advances TimerValue by one, so a delay of 10 elapses after about one
			// second.
			MyTimer.Interval = 100;
			_Device.Params[InputTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateInput);
			_Device.Params[ModeTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateMode);
			_Device.Params[OnValueTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateOutput);
			_Device.Params[OffValueTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateOutput);
			_Device.Params[OutputStatusTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateOutput);
			_Device.Params[TimerStatusTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateTimer);
			// Going online stops the timer, and going offline again resumes it.
			_Device.OnlineStatusChanged += (NewState) => EmulateTimer("", 0);
			MyTimer.Tick += new EventHandler(OnTimerElapsedEvent);
			// Runs each handler once so outputs, timer state and DelayTime2 applicability match
			// the current parameters before any change arrives.
			EmulateInput("", 0);
			EmulateOutput("", 0);
			EmulateTimer("", 0);
			EmulateMode("", 0);
		}

		private void EmulateMode(string Tag, int NewValue)
		{
			// DelayTime2 only matters in the cycle modes 4 to 6.
			if (_Device[ModeTag].Value >= 4)
				_Device[DelayTime2Tag].Applicable = true;
			else
				_Device[DelayTime2Tag].Applicable = false;
		}

		private void EmulateInput(string Tag, int NewValue)
		{
			// Emulation runs only when no drive is connected and emulation is enabled; otherwise
			// the drive's own values stand.
			if (!_Device.Online && _Device.EmulationEnable)
			{
				switch (_Device[ModeTag].Value)
				{															// evaluate timer mode
					case 0:													// on delay mode
						if (_Device[InputTag].Value != 0)
							// on delay mode
							_Device[TimerStatusTag].Update(1);				// if input = 1, request timer to start
						else
						{													// if input = 0,
							_Device[TimerStatusTag].Update(0);				// request timer to stop
							// Output is switched through OutputStatus so EmulateOutput recomputes
							// Output.
							_Device[OutputStatusTag].Update(0);				// turn output off
							_Device[TimerValueTag].Update(0);				// clear timer value
						}
						break;
					case 1:													// off delay mode
						if (_Device[InputTag].Value != 0)
						{													// if input = 1
							_Device[OutputStatusTag].Update(1);				// turn output on
							// off delay mode
							_Device[TimerStatusTag].Update(0);				// and request timer to stop
							_Device[TimerValueTag].Update(0);				// clear timer value
						}
						else
							// if input = 0
							_Device[TimerStatusTag].Update(1);				// start timer
						break;
					case 2:													// pulse mode
					case 3:													// repeat mode
						// Input falling to zero is ignored here; a pulse always runs to its
						// timeout.
						if (_Device[InputTag].Value != 0)
						{													// if input = 1
							_Device[OutputStatusTag].Update(1);				// turn output on
							// pulse output
							_Device[TimerStatusTag].Update(1);				// and start timer
							if (_Device[ModeTag].Value == 3)
								// repeat mode
								_Device[TimerValueTag].Update(0);			// clear timer value
						}
						break;
					case 4:													// cycle with on delay mode, no repeat
					case 5:													// cycle with on delay mode and repeat
					case 6:													// cycle with off delay mode and repeat
						if (_Device[InputTag].Value != 0)
							// if input = 1
							_Device[TimerStatusTag].Update(1);				// start timer
						else
						{													// if input = 0
							// Resetting here makes the next input-on begin with the DelayTime1
							// phase.
							CycleState = false;								// clear cycle state
							_Device[TimerStatusTag].Update(0);				// stop timer
							_Device[OutputStatusTag].Update(0);				// turn output off
							_Device[TimerValueTag].Update(0);				// clear timer value
						}
						break;
					default:												// illegal mode--this shouldn't happen, but...
						break;												// just ignore it
				}
			}
		}

		private void EmulateOutput(string Tag, int NewValue)
		{
			if (!_Device.Online && _Device.EmulationEnable)
			{
				int NewOutputValue;											// output value

				// Output carries OnValue or OffValue, so a change to either value or to
				// OutputStatus must refresh it.
				if (_Device[OutputStatusTag].Value != 0)
					NewOutputValue = _Device[OnValueTag].Value;
				else
					NewOutputValue = _Device[OffValueTag].Value;
				_Device[OutputTag].Update(NewOutputValue);
			}
		}

		private void EmulateTimer(string Tag, int NewValue)
		{
			if (!_Device.Online && _Device.EmulationEnable)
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
		/// Not guarded by Online or EmulationEnable; EmulateTimer stops the timer when the device
		/// goes online, so ticks run only offline.
		/// </summary>
		private void OnTimerElapsedEvent(Object source, EventArgs e)
		{
			int TimerValue;

			switch (_Device[ModeTag].Value)
			{																	// evaluate timer mode
				case 0:															// on delay mode
					TimerValue = _Device[TimerValueTag].Value;
					// Timeout is reached one tick after TimerValue equals DelayTime1, so a delay
					// of 0 fires on the first tick.
					if (TimerValue < _Device[DelayTime1Tag].Value)
						_Device[TimerValueTag].Update(++TimerValue);			// update timer value
					else
					{															// time out
						_Device[OutputStatusTag].Update(1);						// turn output on
						_Device[TimerStatusTag].Update(0);						// stop timer
					}
					break;
				case 1:															// off delay mode
					TimerValue = _Device[TimerValueTag].Value;
					if (TimerValue < _Device[DelayTime1Tag].Value)
						_Device[TimerValueTag].Update(++TimerValue);			// update timer value
					else
					{															// time out
						// Stopping the timer leaves TimerValue at DelayTime1 until the next
						// input-on clears it.
						_Device[OutputStatusTag].Update(0);						// turn output off
						_Device[TimerStatusTag].Update(0);						// stop timer
					}
					break;
				case 2:															// pulse mode
				case 3:															// repeat mode
					TimerValue = _Device[TimerValueTag].Value;
					if (TimerValue < _Device[DelayTime1Tag].Value)
						_Device[TimerValueTag].Update(++TimerValue);			// update timer value
					else
					{															// time out
						_Device[OutputStatusTag].Update(0);						// turn output off
						_Device[TimerStatusTag].Update(0);						// stop timer
						_Device[TimerValueTag].Update(0);						// clear timer value
					}
					break;
				case 4:															// cycle with on delay mode, no repeat
				case 5:															// cycle with on delay mode and repeat
				case 6:															// cycle with off delay mode and repeat
					TimerValue = _Device[TimerValueTag].Value;
					if (CycleState == false)
					{															// if in idle state
						if (TimerValue < _Device[DelayTime1Tag].Value)
							_Device[TimerValueTag].Update(++TimerValue);		// update timer value
						else
						{														// if time out in idle state
							CycleState = true;									// leave idle state
							_Device[TimerValueTag].Update(0);					// clear timer value
							// Phase switch clears TimerValue so the run phase counts DelayTime2
							// from zero.
							_Device[OutputStatusTag].Update(1);					// turn output on 
						}
					}
					else
					{															// if in run state
						if (TimerValue < _Device[DelayTime2Tag].Value)
							_Device[TimerValueTag].Update(++TimerValue);		// update timer value
						else
						{														// if time out in run state
							CycleState = false;									// leave run state
							_Device[TimerValueTag].Update(0);					// clear timer value
							_Device[OutputStatusTag].Update(0);					// turn output off
							// Modes 5 and 6 keep the timer running, so the cycle repeats while
							// input stays on.
							if (_Device[ModeTag].Value == 4)
								// but if it's cycle with on delay mode, no repeat
								_Device[TimerStatusTag].Update(0);				// stop timer
						}
					}
					break;
			}
		}
	}
}
