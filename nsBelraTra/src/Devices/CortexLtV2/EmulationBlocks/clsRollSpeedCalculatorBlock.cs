/*
 * Emulates the roll speed calculator: the line speed plus the line speed sum tag is clamped to the
 * signed 16-bit range, scaled by the core diameter ratio in units of 1/10000, offset by the roll
 * speed sum tag, clamped again and written to the roll speed tag. Emulate runs on changes of its
 * four input tags and once at construction, and acts only while the device is offline with
 * emulation enabled.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
    using System;

	internal class clsRollSpeedCalculatorBlock
	{
        #region Private Type Declarations
        #endregion

		#region Private Variable Declarations
        private nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 _Device;

		//Memory Locations
		private const string LineSpeedTag = "00190";
		private const string LineSpeedSumTag = "00191";
		private const string RollSpeedTag = "00199";
		private const string RollSpeedSumTag = "00200";
		private const string CoreDiaRatioTag = "00201";
		#endregion

		#region Public Events, Enumerations, and Constants
		#endregion

		#region Private Events, Enumerations, and Constants
		#endregion

		#region clsRollSpeedCalculatorBlock Class Constructor (public clsRollSpeedCalculatorBlock())
		/// <summary>
		/// Class Constructor: Initializes an instance of the clsRollSpeedCalculatorBlock class.
		/// </summary>
		public clsRollSpeedCalculatorBlock(nsBelraTra.Devices.CortexLtV2.clsCortexLtV2 Device) {
			_Device = Device;

            _Device[LineSpeedTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[LineSpeedSumTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[RollSpeedSumTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);
            _Device[CoreDiaRatioTag].ValueUpdated += new ValueUpdatedEventHandler(Emulate);

            Emulate("", 0);
		}
		#endregion

		#region Private Methods (None)
		#endregion
		
		#region Event Handlers
        private void Emulate(string Tag, int NewValue)
        {
			if (!_Device.Online && _Device.EmulationEnable) {
                int LineSpeedSum = _Device[LineSpeedTag].Value + _Device[LineSpeedSumTag].Value;
                // Clamping here bounds the sum before it is multiplied by the ratio.
                if (LineSpeedSum > 32767) {
                    LineSpeedSum = 32767;
                } else if (LineSpeedSum < -32768) {
                    LineSpeedSum = -32768;
                }
                
                // Integer division truncates toward zero: a sum of 1200 with ratio 5000 gives 600,
                // and a roll speed sum of 50 then makes 650.
                int RollSpeed = (LineSpeedSum * _Device[CoreDiaRatioTag].Value) / 10000;

                RollSpeed = RollSpeed + _Device[RollSpeedSumTag].Value;
                if (RollSpeed > 32767) {
                    RollSpeed = 32767;
                } else if (RollSpeed < -32768) {
                    RollSpeed = -32768;
                }

                _Device[RollSpeedTag].Update(RollSpeed);
			}
        }
        #endregion
	}
}
