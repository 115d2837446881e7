/*
 * Emulates one of two ramp blocks that move an output toward an input in steps driven by a 100 ms
 * Windows Forms timer. Emulate runs on changes of the input, control and threshold tags and on
 * online status changes; it decides whether the timer runs and sets the ramping status.
 * OnTimerTickEvent takes one step per tick and stops the timer once output equals input.
 * CalculateAccelDecelConstants turns the accel and decel times into the per-tick step sizes that
 * the tick handler reads.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    using System;
    using System.Windows.Forms;

	internal class clsRampBlock
	{
        #region Private Type Declarations
        #endregion

		#region Private Variable Declarations
		private nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 _Device;
		private string RampResetTag;
		private string RampHoldTag;
		private string RampBypassTag;
		private string AccelTimeTag;
		private string DecelTimeTag;
		private string RampInputTag;
		private string RampOutputTag;
		private string RampThresholdTag;
		private string RampingStatusTag;

		/// <summary>
		/// Per-tick step sizes from the accel and decel times; each stays zero until a nonzero time
		/// is seen.
		/// </summary>
		private int AccelDelta;
		private int DecelDelta;
		/// <summary>
		/// Step sizes for rising and falling output, chosen anew on each tick from the sign of the
		/// output.
		/// </summary>
		private int DeltaPlus;
		private int DeltaMinus;

		private System.Windows.Forms.Timer MyTimer = new System.Windows.Forms.Timer();
		#endregion

		#region Public Events, Enumerations, and Constants
		#endregion

		#region Private Events, Enumerations, and Constants
		#endregion

		#region clsRampBlock Class Constructor (public clsRampBlock())
		/// <summary>
		/// Class Constructor: Initializes an instance of the clsRampBlock class.
		/// </summary>
		public clsRampBlock(nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device, int Index) {
            
            if (Index < 1 || Index > 2) {
                throw new System.ArgumentException("Index must range from 1 to 2.");
            }
            
            MyTimer.Interval = 100;
            _Device =  Device;
            // The nine roles interleave the two indices: index 1 gives input 00247, output 00249,
            // reset 00251 and so on in steps of two up to ramping status 00263; index 2 is one
            // higher in each.
            RampInputTag = (256-10+Index).ToString("00000");
            RampOutputTag = (256-8+Index).ToString("00000");
            RampResetTag = (256-6+Index).ToString("00000");
            RampHoldTag = (256-4+Index).ToString("00000");
            RampBypassTag = (256-2+Index).ToString("00000");
            AccelTimeTag = (256+Index).ToString("00000");
            DecelTimeTag = (256+2+Index).ToString("00000");
            RampThresholdTag = (256+4+Index).ToString("00000");
            RampingStatusTag = (256+6+Index).ToString("00000");

			_Device.Params[AccelTimeTag].ValueUpdated += new ValueUpdatedEventHandler(CalculateAccelDecelConstants);
			_Device.Params[DecelTimeTag].ValueUpdated += new ValueUpdatedEventHandler(CalculateAccelDecelConstants);
			_Device.Params[RampInputTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[RampResetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[RampHoldTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[RampBypassTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[RampThresholdTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device.Params[RampOutputTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			// Going online stops the ramp, and going offline again resumes it.
			_Device.OnlineStatusChanged += (NewState) => Emulate("", 0);
            MyTimer.Tick += new System.EventHandler(OnTimerTickEvent);

			Emulate("", 0);
			CalculateAccelDecelConstants("", 0);
		}
		#endregion
		
		#region Event Handlers
        private void OnTimerTickEvent(Object source, EventArgs e)
        {
			// At or above zero, rising output uses the accel step and falling output uses the
			// decel step; below zero they swap, so moving away from zero always uses the accel
			// step.
			if (_Device.Params[RampOutputTag].Value >= 0) {
				DeltaPlus = AccelDelta;
				DeltaMinus = DecelDelta;
			} else {
				DeltaPlus = DecelDelta;
				DeltaMinus = AccelDelta;
			}

			// A step past the input is clamped to the input: output 500, input 550 and step 100
			// give 600, so 550 is written; the next tick finds them equal and stops the timer.
			if (_Device.Params[RampInputTag].Value > _Device.Params[RampOutputTag].Value) {
				int NextValue = _Device.Params[RampOutputTag].Value + DeltaPlus;
				if (NextValue > _Device.Params[RampInputTag].Value) {
					_Device.Params[RampOutputTag].Update(_Device.Params[RampInputTag].Value);
				} else {
					_Device.Params[RampOutputTag].Update(NextValue);
				}
			} else if (_Device.Params[RampInputTag].Value < _Device.Params[RampOutputTag].Value) {
				int NextValue = _Device.Params[RampOutputTag].Value - DeltaMinus;
				if (NextValue < _Device.Params[RampInputTag].Value) {
					_Device.Params[RampOutputTag].Update(_Device.Params[RampInputTag].Value);
				} else {
					_Device.Params[RampOutputTag].Update(NextValue);
				}
            } else {
				MyTimer.Enabled = false;
            }

		}

        private void Emulate(string Tag, int NewValue)
        {
            if (!_Device.Online && _Device.EmulationEnable) {
				// Reset outranks hold, which outranks bypass; only with all three clear does a gap
				// between input and output start the timer.
				if (_Device[RampResetTag].Value != 0) {
					_Device.Params[RampOutputTag].Update(0);
					MyTimer.Enabled = false;
				} else if (_Device[RampHoldTag].Value != 0) {
					MyTimer.Enabled = false;
				} else if (_Device.Params[RampBypassTag].Value != 0) {
					_Device.Params[RampOutputTag].Update(_Device.Params[RampInputTag].Value);
					MyTimer.Enabled = false;
				} else if (_Device.Params[RampInputTag].Value != _Device.Params[RampOutputTag].Value) {
					MyTimer.Enabled = true;
				}

				// Ramping status is 1 while the gap exceeds the threshold: input 1000, output 900
				// and threshold 50 give 100 > 50, so 1.
				if (System.Math.Abs(_Device.Params[RampInputTag].Value - _Device.Params[RampOutputTag].Value) > _Device.Params[RampThresholdTag].Value) {
					_Device.Params[RampingStatusTag].Update(1);
				} else {
					_Device.Params[RampingStatusTag].Update(0);
				}
			} else {
				MyTimer.Enabled = false;
			}
        }

        private void CalculateAccelDecelConstants(string Tag, int NewValue)
        {
				// The step per tick is 10000 scaled by the tick interval over the ramp time; a
				// time of 100 gives 10000*100/100/100 = 100 per tick. Integer division drops the
				// remainder, and a time of zero keeps the last step.
				if (_Device.Params[AccelTimeTag].Value != 0)
					AccelDelta = 10000*MyTimer.Interval/100/_Device.Params[AccelTimeTag].Value;
				if (_Device.Params[DecelTimeTag].Value != 0)
					DecelDelta = 10000 * MyTimer.Interval / 100 / _Device.Params[DecelTimeTag].Value;

        }
		#endregion
	}
}
