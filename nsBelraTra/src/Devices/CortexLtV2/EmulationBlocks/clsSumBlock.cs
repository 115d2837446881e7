/*
 * Emulates one of two sum blocks that scale four inputs by their ratios, optionally negate each,
 * add them and write the total, clamped to the sum tag's Min and Max, to the sum tag. The
 * constructor derives thirteen tag names from the index, subscribes Emulate to the twelve ratio,
 * input and invert tags, and runs it once; Emulate acts only while the device is offline with
 * emulation enabled.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    using System;

	internal class clsSumBlock
	{
        #region Private Type Declarations
        #endregion

		#region Private Variable Declarations
		private nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 _Device;
		private string RatioATag;
		private string InputATag;
		private string InvertATag;
		private string RatioBTag;
		private string InputBTag;
		private string InvertBTag;
		private string RatioCTag;
		private string InputCTag;
		private string InvertCTag;
		private string RatioDTag;
		private string InputDTag;
		private string InvertDTag;
		private string SumTag;
		#endregion

		#region Public Events, Enumerations, and Constants
		#endregion

		#region Private Events, Enumerations, and Constants
		#endregion

		#region clsSumBlock Class Constructor (public clsSumBlock())
		/// <summary>
		/// Class Constructor: Initializes an instance of the clsSumBlock class.
		/// </summary>
		public clsSumBlock(nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device, int Index) {
			if (Index < 1 || Index>2) {
                throw new System.ArgumentException("Index must range from 1 to 2.");
            }

			_Device = Device;

			// Index 1 uses addresses 00221 to 00233 and index 2 the next thirteen, 00234 to 00246,
			// each as ratio, input and invert for A to D and then the sum.
			RatioATag = (221 + 13 * (Index - 1)).ToString("00000");
			InputATag = (222 + 13 * (Index - 1)).ToString("00000");
			InvertATag = (223 + 13 * (Index - 1)).ToString("00000");
			RatioBTag = (224 + 13 * (Index - 1)).ToString("00000");
			InputBTag = (225 + 13 * (Index - 1)).ToString("00000");
			InvertBTag = (226 + 13 * (Index - 1)).ToString("00000");
			RatioCTag = (227 + 13 * (Index - 1)).ToString("00000");
			InputCTag = (228 + 13 * (Index - 1)).ToString("00000");
			InvertCTag = (229 + 13 * (Index - 1)).ToString("00000");
			RatioDTag = (230 + 13 * (Index - 1)).ToString("00000");
			InputDTag = (231 + 13 * (Index  - 1)).ToString("00000");
			InvertDTag = (232 + 13 * (Index  - 1)).ToString("00000");
			SumTag = (233 + 13 * (Index - 1)).ToString("00000");

			_Device[RatioATag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[InputATag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[InvertATag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RatioBTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[InputBTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[InvertBTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RatioCTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[InputCTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[InvertCTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[RatioDTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[InputDTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
			_Device[InvertDTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

			Emulate("", 0);
		}
		#endregion

		#region Private Methods (None)
		#endregion
		
		#region Event Handlers
        private void Emulate(string Tag, int NewValue)
        {
			if (!_Device.Online && _Device.EmulationEnable) {
				// The ratio times input product is divided by 10000 and the cast truncates toward
				// zero: ratio 5000 and input 333 give 1665000 / 10000 = 166.5, so 166.
				int OutputA = (int)(_Device[RatioATag].Value * _Device[InputATag].Value / 10000d);
				int OutputB = (int)(_Device[RatioBTag].Value * _Device[InputBTag].Value / 10000d);
				int OutputC = (int)(_Device[RatioCTag].Value * _Device[InputCTag].Value / 10000d);
				int OutputD = (int)(_Device[RatioDTag].Value * _Device[InputDTag].Value / 10000d);

				// Inversion is applied after truncation, so an inverted channel gives exactly the
				// negated value.
				if (_Device[InvertATag].Value != 0) {
					OutputA = -OutputA;
				}
				if (_Device[InvertBTag].Value != 0) {
					OutputB = -OutputB;
				}
				if (_Device[InvertCTag].Value != 0) {
					OutputC = -OutputC;
				}
				if (_Device[InvertDTag].Value != 0) {
					OutputD = -OutputD;
				}

				// The clamp uses the sum tag's own limits: with Max 1000, channels of 600 and 700
				// give 1300, and 1000 is written.
				int Sum = OutputA + OutputB + OutputC + OutputD;
				if (Sum > _Device[SumTag].Max) {
					Sum = _Device[SumTag].Max;
				} else if (Sum < _Device[SumTag].Min) {
					Sum = _Device[SumTag].Min;
				}
            
				_Device.Params[SumTag].Update(Sum);
			}
        }
        #endregion

	}
}
