/*
 * Emulates one of four logic switch blocks while the device is offline with emulation enabled: the
 * output tag takes the on value when the coil tag is nonzero and the off value otherwise. The
 * constructor derives the four tag names from the index, subscribes Emulate to the coil, on value
 * and off value tags, and runs Emulate once so the output starts consistent.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    using System;

	internal class clsLogicSwitchBlock
	{
        #region Private Type Declarations
        #endregion

		#region Private Variable Declarations
		private nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 _Device;
		private string CoilTag;
		private string OnValueTag;
		private string OffValueTag;
		private string OutputTag;
		#endregion

		#region Public Events, Enumerations, and Constants
		#endregion

		#region Private Events, Enumerations, and Constants
		#endregion

		#region clsLogicSwitchBlock Class Constructor (public clsLogicSwitchBlock())
		/// <summary>
		/// Class Constructor: Initializes an instance of the clsLogicSwitchBlock class.
		/// </summary>
		public clsLogicSwitchBlock(nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device, int Index) {
			if (Index < 1 || Index>4) {
                throw new System.ArgumentException("Index must range from 1 to 4.");
            }

			_Device = Device;
            // Each role sits in its own group of four consecutive addresses; index 1 gives coil
            // 00265, on value 00269, off value 00273 and output 00277.
            CoilTag = (264 + Index).ToString("00000");
            OnValueTag = (264 + 4 + Index).ToString("00000");
            OffValueTag = (264 + 8 + Index).ToString("00000");
            OutputTag = (264 + 12 + Index).ToString("00000");
            _Device[CoilTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[OnValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[OffValueTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
		    Emulate("",0);
		}
		#endregion

		#region Private Methods (None)
		#endregion
		
		#region Event Handlers
        private void Emulate(string Tag, int NewValue)
        {
			if (!_Device.Online && _Device.EmulationEnable) {
				if (_Device[CoilTag].Value != 0) {
					_Device[OutputTag].Update(_Device[OnValueTag].Value);
				} else {
	                _Device[OutputTag].Update(_Device[OffValueTag].Value);
				}
			}
        }
        #endregion

	}
}
