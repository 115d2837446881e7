/*
 * Emulates the start/stop logic block as a four-state machine of stop, run, zero speed and safety,
 * driven by the enable, logic select, run and stop command, zero-speed level and speed feedback
 * tags. Each call first applies the enable rules, then handles the current mode, which may pick
 * the next mode and writes the run status and reference enable tags, and finally passes the
 * reference to the output only while reference enable is set. The mode and the previous enable
 * state persist between calls, so the result depends on the order of events.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    using System;

	internal class clsStartStopLogicBlock
	{
        #region Private Type Declarations
        #endregion

		#region Private Variable Declarations
		private nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 _Device;
		/// <summary>
		/// Mode starts as STOP, the enum's zero value, and PrevSslEnable starts false, so the first
		/// call that finds enable set treats it as a fresh enable.
		/// </summary>
		private ssMode Mode;
		private bool PrevSslEnable;

		//Memory Locations
		private const string EnableTag = "00654";
		private const string LogicSelectTag = "00655";
		private const string RunCmdTag = "00656";
		private const string StopCmdTag = "00657";
		private const string ZeroSpeedLevelTag = "00658";
		private const string SpeedFeedbackTag = "00659";
		private const string RefTag = "00660";
		private const string RunStatusTag = "00661";
		private const string RefEnableTag = "00662";
		private const string RefOutTag = "00663";

		enum ssMode {
			STOP,
			RUN,
			ZERO_SPEED,
			SAFETY,
		};

		#endregion

		#region Public Events, Enumerations, and Constants
		#endregion

		#region Private Events, Enumerations, and Constants
		#endregion

		#region clsStartStopLogicBlock Class Constructor (public clsStartStopLogicBlock())
		/// <summary>
		/// Class Constructor: Initializes an instance of the clsStartStopLogicBlock class.
		/// </summary>
		public clsStartStopLogicBlock(nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device) {
			_Device = Device;

			_Device[EnableTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[LogicSelectTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RunCmdTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[StopCmdTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[ZeroSpeedLevelTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[SpeedFeedbackTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RefTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

			Emulate("", 0);
		}
		#endregion

		#region Private Methods (None)
		#endregion
		
		#region Event Handlers
		private void Emulate(string Tag, int NewValue) {
			if (!_Device.Online && _Device.EmulationEnable) {
				if (_Device[EnableTag].Value == 0) {
					Mode = ssMode.STOP;
				} else {
					// While enable was clear on the previous call, a run command already present
					// forces SAFETY; with logic select 0 the run condition is both run and stop
					// commands nonzero, otherwise run alone.
					if (!PrevSslEnable) {
						if (_Device[LogicSelectTag].Value == 0) {
							if ((_Device[RunCmdTag].Value != 0) && (_Device[StopCmdTag].Value != 0)) {
								Mode = ssMode.SAFETY;
							}
						} else {
							if (_Device[RunCmdTag].Value != 0) {
								Mode = ssMode.SAFETY;
							}
						}
					}
				}

				// Each case writes the outputs of the mode it was entered with, so a mode change
				// made here shows in the outputs only on the next call: a RUN call that moves to
				// ZERO_SPEED still writes run status 1 and reference enable 1.
				switch (Mode) {
				case ssMode.SAFETY:
					if (_Device[LogicSelectTag].Value == 0) {
						if ((_Device[RunCmdTag].Value == 0) || (_Device[StopCmdTag].Value == 0)) {
							Mode = ssMode.STOP;
						}
					} else {
						if (_Device[RunCmdTag].Value == 0) {
							Mode = ssMode.STOP;
						}
					}
					_Device[RunStatusTag].Update(0);
					_Device[RefEnableTag].Update(0);
					break;
				case ssMode.RUN:
					if (_Device[LogicSelectTag].Value == 0) {
						if (_Device[StopCmdTag].Value == 0) {
							Mode = ssMode.ZERO_SPEED;
						}
					} else {
						if (_Device[RunCmdTag].Value == 0) {
							Mode = ssMode.ZERO_SPEED;
						}
					}
					_Device[RunStatusTag].Update(1);
					_Device[RefEnableTag].Update(1);
					break;
				case ssMode.ZERO_SPEED:
					if (_Device[SpeedFeedbackTag].Value <= _Device[ZeroSpeedLevelTag].Value) {
						Mode = ssMode.STOP;
					} else {
						if (_Device[LogicSelectTag].Value == 0) {
							if ((_Device[RunCmdTag].Value != 0) && (_Device[StopCmdTag].Value != 0)) {
								Mode = ssMode.RUN;
							}
						} else {
							if (_Device[RunCmdTag].Value != 0) {
								Mode = ssMode.RUN;
							}
						}
					}
					_Device[RunStatusTag].Update(1);
					_Device[RefEnableTag].Update(0);
					break;
				default:
					if (_Device[EnableTag].Value != 0 ) {
						if (_Device[LogicSelectTag].Value == 0) {
							if ((_Device[RunCmdTag].Value != 0) && (_Device[StopCmdTag].Value != 0)) {
								Mode = ssMode.RUN;
							}
						} else {
							if (_Device[RunCmdTag].Value != 0) {
								Mode = ssMode.RUN;
							}
						}
					}
					_Device[RunStatusTag].Update(0);
					_Device[RefEnableTag].Update(0);
					break;
				} //end switch
			
				if (_Device[RefEnableTag].Value != 0) {
						_Device[RefOutTag].Update(_Device[RefTag].Value);
				} else {
					_Device[RefOutTag].Update(0);
				}
				PrevSslEnable = (_Device[EnableTag].Value != 0);
			}

			// Runs outside the emulation guard: the stop command is applicable only when logic
			// select is zero or below.
			_Device[StopCmdTag].Applicable = (_Device[LogicSelectTag].Value <= 0);
		}
		#endregion
	}
}
