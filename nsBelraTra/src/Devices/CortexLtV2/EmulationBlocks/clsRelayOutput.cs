/*
 * Emulates one of two relay outputs that watch a tag chosen at run time and set a status tag with
 * hysteresis between on and off levels. The source tag holds a number that CalculateTag turns into
 * the watched tag name; when the source changes, Emulate moves its subscription from the old
 * target to the new one and marks the abs, on and off settings applicable only for a nonzero
 * source. Each event then re-evaluates the status while the device is offline with emulation
 * enabled.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    using System;

	internal class clsRelayOutput
	{
        #region Private Type Declarations
        #endregion

		#region Private Variable Declarations
		private nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 _Device;

		private string SrcTag;
		private string AbsValueTag;
		private string OnValueTag;
		private string OffValueTag;
		private string StatusTag;
		private string TargetTag;
		#endregion

		#region Public Events, Enumerations, and Constants
		#endregion

		#region Private Events, Enumerations, and Constants
		#endregion

		#region clsRelayOutput Class Constructor (public clsRelayOutput())
		/// <summary>
		/// Class Constructor: Initializes an instance of the clsRelayOutput class.
		/// </summary>
		public clsRelayOutput(nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device, int Index) {
			if (Index < 1 || Index>2) {
                throw new System.ArgumentException("Index must range from 1 to 2.");
            }

			_Device = Device;

			if (Index == 1) {
				SrcTag = "00090";
				AbsValueTag = "00092";
				OnValueTag = "00094";
				OffValueTag = "00096";
				StatusTag = "00098";
			} else {
				SrcTag = "00091";
				AbsValueTag = "00093";
				OnValueTag = "00095";
				OffValueTag = "00097";
				StatusTag = "00099";
			}

            // The constructor subscribes to the initial target here, and the final Emulate call,
            // passed SrcTag, unsubscribes and resubscribes it, so one subscription remains.
            TargetTag = _Device.CalculateTag(_Device[SrcTag].Value);
			_Device[SrcTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[AbsValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[OnValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[OffValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

			if(_Device.IsValidTag(TargetTag)) {
				_Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			}

			Emulate(SrcTag, _Device[SrcTag].Value);
		}
		#endregion

		#region Private Methods (None)
		#endregion
		
		#region Event Handlers
		private void Emulate(string Tag, int NewValue) {
			// This branch runs whatever the online and emulation state, so the subscription
			// follows the source at all times.
			if (Tag == SrcTag) {

				if (_Device.IsValidTag(TargetTag)) {
					_Device[TargetTag].ValueUpdated -= new ValueUpdatedEventHandler(Emulate);
				}

				// A source of zero means no target: nothing is subscribed and the status goes off.
				if (NewValue != 0) {
					TargetTag = _Device.CalculateTag(NewValue);
					if (_Device.IsValidTag(TargetTag)) {
						_Device[TargetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
					}
                } else TargetTag = "None";
                
                bool HasTarget = NewValue != 0;

				_Device[AbsValueTag].Applicable = HasTarget;
				_Device[OnValueTag].Applicable = HasTarget;
				_Device[OffValueTag].Applicable = HasTarget;
			}
            
            if (!_Device.Online && _Device.EmulationEnable)
            {
                if (_Device.IsValidTag(TargetTag))
                {
					int CheckValue = _Device[TargetTag].Value;

					if (_Device[AbsValueTag].Value != 0) {
						CheckValue = System.Math.Abs(CheckValue);
					}
					// Between the levels the status keeps its value: with on 100 and off 50, a
					// value of 70 changes nothing. When on is not above off the sense inverts, so
					// the status turns on at or below the on level and off at or above the off
					// level.
					if (_Device[OnValueTag].Value > _Device[OffValueTag].Value) {
						if (CheckValue >= _Device[OnValueTag].Value) {
							_Device[StatusTag].Update(1);
						} else if (CheckValue <= _Device[OffValueTag].Value) {
							_Device[StatusTag].Update(0);
						}
					} else {
						if (CheckValue >= _Device[OffValueTag].Value) {
							_Device[StatusTag].Update(0);
						} else if (CheckValue <= _Device[OnValueTag].Value) {
							_Device[StatusTag].Update(1);
						}
					}
				} else {
                    _Device[StatusTag].Update(0);
				}
			}
        }
        #endregion

	}
}
