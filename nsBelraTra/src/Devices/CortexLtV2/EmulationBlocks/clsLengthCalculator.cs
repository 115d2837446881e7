/*
 * Emulates the device's length readings while it is offline and emulation is enabled. Length is
 * revolutions times length per revolution, stored as a high and a low 16-bit word. A change to
 * either length word or either word of the maximum recomputes the ratio of length to maximum,
 * where 10000 means the two are equal. The constructor subscribes both calculations to parameter
 * updates, then runs each once to seed the values.
 */
namespace nsBelraTra.Devices.CortexLtV2.EmulationBlocks
{
	internal class clsLengthCalculator
	{
		private clsCortexLtV2 _Device;
		private const string MaxLengthLswTag = "00345";
		private const string MaxLengthMswTag = "00346";
		private const string LengthPerRevTag = "00347";
		private const string RevolutionsTag = "00348";
		private const string LengthLswTag = "00349";
		private const string LengthMswTag = "00350";
		private const string LengthRatioTag = "00351";

		public clsLengthCalculator(clsCortexLtV2 Device)
		{
			_Device = Device;
			_Device.Params[LengthPerRevTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateLength);
			_Device.Params[RevolutionsTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateLength);
			_Device.Params[MaxLengthLswTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateRatio);
			_Device.Params[MaxLengthMswTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateRatio);
			_Device.Params[LengthLswTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateRatio);
			_Device.Params[LengthMswTag].ValueUpdated += new ValueUpdatedEventHandler(EmulateRatio);
			EmulateLength("", 0);
			EmulateRatio("", 0);
		}

		private void EmulateLength(string Tag, int NewValue)						// compute length
		{
			// Nothing is written while the device is online or emulation is off.
			if (!_Device.Online && _Device.EmulationEnable)
			{
				uint NewLength;												// new length value

				// For example, 300 revolutions at 250 per revolution gives 75000, stored as high
				// word 1 and low word 9464.
				NewLength = (uint) (_Device[RevolutionsTag].Value * _Device[LengthPerRevTag].Value);
				_Device[LengthMswTag].Update((ushort) (NewLength >> 16));
				_Device[LengthLswTag].Update((ushort) NewLength);
			}
		}

		private void EmulateRatio(string Tag, int NewValue)							// compute length ratio
		{
			if (!_Device.Online && _Device.EmulationEnable)
			{
				float NewRatio;													// new length ratio
				uint NewLength;													// new length
				uint MaxLength;													// maximum length

				NewLength = (uint) ((_Device[LengthMswTag].Value * 0x10000) + _Device[LengthLswTag].Value);
				MaxLength = (uint) ((_Device[MaxLengthMswTag].Value * 0x10000) + _Device[MaxLengthLswTag].Value);
				// A zero maximum yields a ratio of 0 instead of dividing by zero.
				if (MaxLength == 0)
					NewRatio = 0;
				else
					NewRatio = ((float)NewLength / MaxLength) * 10000;
				_Device[LengthRatioTag].Update((int) NewRatio);
			}
		}
	}
}
