/*
 * Emulates the taper tension calculator: above the taper diameter the tension demand falls
 * linearly from the tension set value as the diameter grows toward the maximum diameter, by up to
 * the taper percentage in units of 1/10000. At or below the taper diameter, or with zero taper,
 * the demand equals the set value. Emulate runs on changes of the set value, taper diameter, taper
 * percent and diameter tags and acts only while the device is offline with emulation enabled.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    using System;

	internal class clsTaperTensionCalculatorBlock
	{
        #region Private Type Declarations
        #endregion

		#region Private Variable Declarations
		private nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 _Device;

		//Memory Locations
		private const string TensionSetTag = "00203";
		private const string TaperDiaTag = "00204";
		private const string TaperPercentTag = "00205";
		private const string TensionDemandTag = "00206";
		private const string DiaTag = "00202";
		private const string MaxDiaTag = "00194";
		#endregion

		#region Public Events, Enumerations, and Constants
		#endregion

		#region Private Events, Enumerations, and Constants
		#endregion

		#region clsTaperTensionCalculatorBlock Class Constructor (public clsTaperTensionCalculatorBlock())
		/// <summary>
		/// Class Constructor: Initializes an instance of the clsTaperTensionCalculatorBlock class.
		/// </summary>
		public clsTaperTensionCalculatorBlock(nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device) {
			_Device = Device;

            _Device.Params[TensionSetTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[TaperDiaTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[TaperPercentTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device.Params[DiaTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            Emulate("", 0);
		}
		#endregion

		#region Private Methods (None)
		#endregion
		
		#region Event Handlers
		private void Emulate(string Tag, int NewValue) {
			if (!_Device.Online && _Device.EmulationEnable) {
				if (_Device[DiaTag].Value > _Device[TaperDiaTag].Value && _Device[TaperPercentTag].Value != 0) {
					float ScaledDia;

					// Set value 1000, taper diameter 200, maximum 1000, diameter 600 and percent
					// 5000 give a scaled diameter of 0.5 and a tension of 1000 * (1 - 0.5 * 0.5) =
					// 750; the int cast truncates any fraction.
					ScaledDia = ((float)_Device[DiaTag].Value - (float)_Device[TaperDiaTag].Value) 
						/ ((float)_Device[MaxDiaTag].Value - (float)_Device[TaperDiaTag].Value);

					float NewTension;
					NewTension = (float)_Device[TensionSetTag].Value 
						* (1.0f - ((float)_Device[TaperPercentTag].Value / 10000f) * ScaledDia);

					_Device[TensionDemandTag].Update((int)NewTension);
				} else {
					_Device[TensionDemandTag].Update(_Device[TensionSetTag].Value);
				}
			}
        }
        #endregion
	}
}
