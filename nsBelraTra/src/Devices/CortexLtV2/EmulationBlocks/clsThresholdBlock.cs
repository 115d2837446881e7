/*
 * Emulates one of four threshold blocks: an input, optionally taken as its absolute value, is
 * compared with on and off levels with hysteresis, and the block sets a status tag to 1 or 0 and
 * the output tag to the matching on or off value. The constructor derives the tag names from the
 * index, subscribes Emulate to the six settings and input tags, and runs it once; Emulate acts
 * only while the device is offline with emulation enabled.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    using System;

	internal class clsThresholdBlock
    {
        #region Private Variable Declarations
        private nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 _Device;

		private string InputTag;
		private string AbsValueTag;
		private string OnLevelTag;
		private string OffLevelTag;
		private string OnValueTag;
		private string OffValueTag;
		private string StatusTag;
		private string OutputTag;
		#endregion

		#region Public Events, Enumerations, and Constants
		#endregion

		#region Private Events, Enumerations, and Constants
		#endregion

		#region clsThresholdBlock Class Constructor (public clsThresholdBlock())
		/// <summary>
		/// Class Constructor: Initializes an instance of the clsThresholdBlock class.
		/// </summary>
		public clsThresholdBlock(nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device, int Index) {
			if (Index < 1 || Index>4) {
                throw new System.ArgumentException("Index must range from 1 to 4.");
            }

			_Device = Device;
            // Each role has a group of four addresses, so index 1 gives on value 00281, off value
            // 00285, on level 00289, off level 00293, abs 00297, input 00301 and output 00305; the
            // status tag lies apart at 00736.
            OnValueTag = (280 + Index).ToString("00000");
            OffValueTag = (284 + Index).ToString("00000");
            OnLevelTag = (288 + Index).ToString("00000");
            OffLevelTag = (292 + Index).ToString("00000");
            AbsValueTag = (296 + Index).ToString("00000");
            InputTag = (300 + Index).ToString("00000");
            OutputTag = (304 + Index).ToString("00000");
			StatusTag = (735 + Index).ToString("00000");

			_Device.Params[OnValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device.Params[OffValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device.Params[OnLevelTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device.Params[OffLevelTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device.Params[AbsValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device.Params[InputTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

			Emulate("", 0);
		}
		#endregion

		#region Private Methods (None)
		#endregion
		
		#region Event Handlers
		private void Emulate(string Tag, int NewValue) {
			if (!_Device.Online && _Device.EmulationEnable) {
				int CheckVal;

				// Only a positive abs setting takes the absolute value: input -120 with abs 1 is
				// checked as 120.
				CheckVal = _Device.Params[AbsValueTag].Value > 0 ? System.Math.Abs(_Device.Params[InputTag].Value) : _Device.Params[InputTag].Value;

				// Between the two levels neither status nor output is written, so both hold their
				// last values.
				if (_Device.Params[OnLevelTag].Value > _Device.Params[OffLevelTag].Value) {
					if (CheckVal >= _Device.Params[OnLevelTag].Value) {
						_Device.Params[StatusTag].Update(1);
						_Device.Params[OutputTag].Update(_Device.Params[OnValueTag].Value);
					} else if (CheckVal <= _Device.Params[OffLevelTag].Value) {
						_Device.Params[StatusTag].Update(0);
						_Device.Params[OutputTag].Update(_Device.Params[OffValueTag].Value);
					}
				} else {
					if (CheckVal >= _Device.Params[OffLevelTag].Value) {
						_Device.Params[StatusTag].Update(0);
						_Device.Params[OutputTag].Update(_Device.Params[OffValueTag].Value);
					} else if (CheckVal <= _Device.Params[OnLevelTag].Value) {
						_Device.Params[StatusTag].Update(1);
						_Device.Params[OutputTag].Update(_Device.Params[OnValueTag].Value);
					}
				}
			}
		}
        #endregion

	}
}
