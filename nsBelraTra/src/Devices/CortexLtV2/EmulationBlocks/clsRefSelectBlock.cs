/*
 * Emulates one of two reference select blocks that copy one of four reference tags to an output,
 * chosen by a two-bit selector held in separate MSB and LSB tags. The constructor derives the tag
 * names, subscribes Emulate to the selector and reference tags, and runs it once; Emulate acts
 * only while the device is offline with emulation enabled.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    using System;

	internal class clsRefSelectBlock
	{
        #region Private Type Declarations
        #endregion

		#region Private Variable Declarations
		private nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 _Device;
		private string RefSelMsbTag;
		private string RefSelLsbTag;
		private string RefATag;
		private string RefBTag;
		private string RefCTag;
		private string RefDTag;
		private string OutputTag;
		#endregion

		#region Public Events, Enumerations, and Constants
		#endregion

		#region Private Events, Enumerations, and Constants
		#endregion

		#region clsRefSelectBlock Class Constructor (public clsRefSelectBlock())
		/// <summary>
		/// Class Constructor: Initializes an instance of the clsRefSelectBlock class.
		/// </summary>
		public clsRefSelectBlock(nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device, int Index) {
			if (Index < 1 || Index>2) {
                throw new System.ArgumentException("Index must range from 1 to 2.");
            }

			_Device = Device;

			int i;     //index

			// The two blocks are seven addresses apart: index 1 uses 00207 to 00213 and index 2
			// uses 00214 to 00220.
			if (Index == 1) {
				i = 0;
			} else {
				i = 7;
			}

			RefSelMsbTag = (207 + i).ToString("00000");
			RefSelLsbTag = (208 + i).ToString("00000");
			RefATag = (209 + i).ToString("00000");
			RefBTag = (210 + i).ToString("00000");
			RefCTag = (211 + i).ToString("00000");
			RefDTag = (212 + i).ToString("00000");
			OutputTag = (213 + i).ToString("00000");

			_Device[RefSelMsbTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RefSelLsbTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RefATag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RefBTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RefCTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RefDTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

			Emulate("", 0);
		}
		#endregion

		#region Private Methods (None)
		#endregion
		
		#region Event Handlers
        private void Emulate(string Tag, int NewValue)
        {
			if (!_Device.Online && _Device.EmulationEnable) {
				int index;

				// MSB 1 and LSB 0 give 2, selecting C; any value above 3, such as MSB 2 with LSB
				// 0, is capped to 3 and selects D, and a negative result also falls to the default
				// case and selects D.
				index = _Device[RefSelMsbTag].Value * 2 + _Device[RefSelLsbTag].Value;
				if (index > 3) {
					index = 3;
				}
            
				switch (index) {
				case 0:
					_Device[OutputTag].Update(_Device[RefATag].Value);
					break;
				case 1:
					_Device[OutputTag].Update(_Device[RefBTag].Value);
					break;
				case 2:
					_Device[OutputTag].Update(_Device[RefCTag].Value);
					break;
				default:
					_Device[OutputTag].Update(_Device[RefDTag].Value);
					break;
				}
			}
        }
        #endregion

	}
}
