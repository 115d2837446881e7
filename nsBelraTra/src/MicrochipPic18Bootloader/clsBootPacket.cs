using System;

namespace MicrochipPic18Bootloader
{
	/// <summary>
	/// Definition for clsBootPacket
	/// </summary>
	internal class clsBootPacket
	{
		#region Variable Declaration Section
		/// <summary>
		/// Buffer
		/// </summary>
		private byte[] _buffer;
		#endregion

		#region Constructor Section

		/// <summary>
		/// Creates a new instance of the class clsBootPacket.
		/// <param name="BufferSizeInBytes" type="uint">
		///     <para>The buffer size in bytes.</para>
		/// </param>
		/// </summary>
		public clsBootPacket(uint BufferSizeInBytes)
		{
			// Cannot have buffer less than 10 bytes because the clsBootPacket header 
			// is 10 bytes in total.
			if (BufferSizeInBytes < 10u)
				throw new System.ArgumentException("Parameter BufferSizeInBytes must be >= 10", "clsBootPacket");
					
			// Bytes after the ten-byte header stay zero until the caller fills them.
			_buffer = new byte[(int) BufferSizeInBytes];
			//
			// Construct the header.
			//
			_buffer[0] = 0x55;    // Sync byte is always 0x55
			// Header fields are little-endian: least significant byte at the lower index.
			_buffer[1] = 0;       // Command is empty space for client to fill in.
			_buffer[2] = 0;       // LSB Quantity to N number of bytes.
			_buffer[3] = 0;       // MSB Quantity
			_buffer[4] = 0;       // LSB Unlock Code to set operation to perform.
			_buffer[5] = 0;       // MSB Unlock Code
			_buffer[6] = 0;       // LSB Address
			_buffer[7] = 0;       // Address byte 2
			_buffer[8] = 0;       // Address byte 3
			_buffer[9] = 0;       // MSB Address
		}
		#endregion

		#region Properties Section

		/// <summary>
		/// Returns the buffer.
		/// </summary>
		/// <value>Buffer</value>
		/// <returns>The Buffer</returns>
		public byte[] Buffer
		{
			// Replacing the buffer bypasses the ten-byte minimum, and the header properties index
			// it directly.
			set 
			{
				_buffer = value;
			}
			get
			{
				return _buffer;
			}
		}

		/// <summary>
		///  Returns the Command.
		/// </summary>
		/// <value>Command</value>
		/// <returns>the Command.</returns>
		public byte Command
		{
			set 
			{
				_buffer[1] = value;
			}

			get
			{
				return _buffer[1];
			}
		}

		/// <summary>
		/// Returns the Quantity.
		/// </summary>
		/// <returns>Quantity</returns>
		public uint Quantity
		{
			set 
			{
				// Only 16 bits are stored; higher bits of the value are dropped, so 0x12345 reads
				// back as 0x2345.
				_buffer[2] = (byte) (value & 0x000000FF);
				_buffer[3] = (byte) (value >> 8);
			}

			get
			{
				return ((uint) _buffer[3] << 8) + _buffer[2];
			}
		}

		/// <summary>
		/// Returns the UnlockCode
		/// </summary>
		/// <returns>UnlockCode</returns>
		public int UnlockCode
		{
			set 
			{
				// Stores the low 16 bits; reading back always yields 0 to 65535, so a negative
				// value does not round-trip.
				_buffer[4] = (byte) (value & 0x00FF);
				_buffer[5] = (byte) (value >> 8);
			}

			get
			{
				return (_buffer[5] * 256) + _buffer[4];
			}
		}

		/// <summary>
		/// Returns the StartAddress
		/// </summary>
		/// <returns>StartAddress</returns>
		public uint StartAddress
		{
			set 
			{
				// Full 32-bit address over bytes 6 to 9, e.g. 0x00012345 is stored as 45 23 01 00.
				_buffer[6] = (byte) (value & 0x000000FF);
				_buffer[7] = (byte) (value >> 8);
				_buffer[8] = (byte) (value >> 16);
				_buffer[9] = (byte) (value >> 24);
			}

			get
			{
				return ((uint) _buffer[9] << 24) + ((uint) _buffer[8] << 16) + ((uint) _buffer[7] << 8) + _buffer[6];
			}
		}
		#endregion
	}
}
