// Stand-in for the commercial WSMBS component: a Modbus RTU master on a serial port
// (System.IO.Ports.SerialPort, CRC-16/Modbus), with only the members the program calls. No call
// throws; each returns a Result whose numbers equal clsModbusMaster.RESULT.
using System;
using System.IO.Ports;
using WSMB;

namespace WSMBS
{
   public enum Result
   {
      SUCCESS = 0,
      ILLEGAL_FUNCTION = 1,
      ILLEGAL_DATA_ADDRESS = 2,
      ILLEGAL_DATA_VALUE = 3,
      SLAVE_DEVICE_FAILURE = 4,
      ACKNOWLEDGE = 5,
      SLAVE_DEVICE_BUSY = 6,
      NEGATIVE_ACKNOWLEDGE = 7,
      MEMORY_PARITY_ERROR = 8,
      GATEWAY_PATH_UNAVAILABLE = 10,
      GATEWAY_DEVICE_FAILED = 11,
      CONNECT_ERROR = 200,
      CONNECT_TIMEOUT = 201,
      WRITE = 202,
      READ = 203,
      RESPONSE_TIMEOUT = 300,
      ISCLOSED = 301,
      CRC = 302,
      RESPONSE = 303,
      BYTECOUNT = 304,
      QUANTITY = 305,
      FUNCTION = 306,
      TRANSACTIONID = 307
   }

   /// <summary>
   /// The program writes both None and none.
   /// </summary>
   public enum Parity
   {
      None = 0,
      Odd = 1,
      Even = 2,
      none = None
   }

   public class WSMBSControl
   {
      // Milliseconds a request waits for the whole reply.
      private const int ResponseTimeout = 1000;

      private SerialPort _port;
      // Set by a successful Open and cleared by Close; a port that fails while this is set makes
      // the next call fail with WRITE.
      private bool _opened;
      private Result _lastResult = Result.SUCCESS;

      public WSMBSControl()
      {
         PortName = "COM1";
         BaudRate = 9600;
         Parity = Parity.None;
         StopBits = 1;
      }

      public string PortName { get; set; }

      public int BaudRate { get; set; }

      public Parity Parity { get; set; }

      /// <summary>1 or 2.</summary>
      public int StopBits { get; set; }

      public void LicenseKey(string key)
      {
      }

      public string GetLastErrorString()
      {
         return ModbusPdu.Text((int)_lastResult);
      }

      /// <summary>
      /// Opens PortName with BaudRate, Parity, 8 data bits and StopBits.
      /// </summary>
      public Result Open()
      {
         Close();
         Result result;
         SerialPort port = null;
         try
         {
            System.IO.Ports.Parity parity = System.IO.Ports.Parity.None;
            if (Parity == Parity.Odd)
            {
               parity = System.IO.Ports.Parity.Odd;
            }
            else if (Parity == Parity.Even)
            {
               parity = System.IO.Ports.Parity.Even;
            }
            port = new SerialPort(PortName, BaudRate, parity, 8, StopBits == 2 ? System.IO.Ports.StopBits.Two : System.IO.Ports.StopBits.One);
            port.ReadTimeout = ResponseTimeout;
            port.WriteTimeout = ResponseTimeout;
            port.Open();
            _port = port;
            _opened = true;
            result = Result.SUCCESS;
         }
         catch (Exception)
         {
            if (port != null)
            {
               port.Dispose();
            }
            result = Result.CONNECT_ERROR;
         }
         _lastResult = result;
         return result;
      }

      public void Close()
      {
         _opened = false;
         SerialPort port = _port;
         _port = null;
         if (port != null)
         {
            try
            {
               port.Close();
            }
            catch (Exception)
            {
            }
         }
      }

      public Result ReadHoldingRegisters(byte unitId, ushort address, ushort quantity, short[] registers)
      {
         return ReadUserDefinedRegisters(unitId, 3, address, quantity, registers);
      }

      /// <summary>
      /// Any function code read with the request and reply layout of function 3.
      /// </summary>
      public Result ReadUserDefinedRegisters(byte unitId, byte function, ushort address, ushort quantity, short[] registers)
      {
         Result result = (Result)ModbusPdu.CheckQuantity(quantity, registers);
         if (result == Result.SUCCESS)
         {
            byte[] reply;
            int length;
            result = Transaction(unitId, ModbusPdu.ReadRequest(function, address, quantity), out reply, out length);
            if (result == Result.SUCCESS)
            {
               result = (Result)ModbusPdu.ParseReadReply(function, quantity, reply, 1, length, registers);
            }
         }
         _lastResult = result;
         return result;
      }

      public Result WriteSingleRegister(byte unitId, ushort address, short value)
      {
         byte[] request = ModbusPdu.WriteSingleRequest(address, value);
         byte[] reply;
         int length;
         Result result = Transaction(unitId, request, out reply, out length);
         if (result == Result.SUCCESS)
         {
            result = (Result)ModbusPdu.ParseEchoReply(request, reply, 1, length);
         }
         _lastResult = result;
         return result;
      }

      /// <summary>
      /// Function 0x11. Reply [unit][0x11][byteCount][data...][crc]: byteCount is returned and the
      /// data is copied into deviceSpecific (as much as fits).
      /// </summary>
      public Result ReportSlaveID(byte unitId, out byte byteCount, byte[] deviceSpecific)
      {
         byteCount = 0;
         byte[] reply;
         int length;
         Result result = Transaction(unitId, new byte[] { 0x11 }, out reply, out length);
         if (result == Result.SUCCESS)
         {
            result = (Result)ModbusPdu.CheckFunction(0x11, reply, 1, length);
         }
         if (result == Result.SUCCESS)
         {
            if (length < 2 || length != 2 + reply[2])
            {
               result = Result.BYTECOUNT;
            }
            else
            {
               byteCount = reply[2];
               if (deviceSpecific != null)
               {
                  Array.Copy(reply, 3, deviceSpecific, 0, Math.Min(byteCount, deviceSpecific.Length));
               }
            }
         }
         _lastResult = result;
         return result;
      }

      /// <summary>
      /// Sends [unit][pdu][crc] and returns the reply frame without its CRC: reply[0] is the unit
      /// and reply[1..length] the PDU. The reply length follows from the function: exception
      /// replies are 5 bytes, function 6 replies 8, the others carry a byte count in their third
      /// byte.
      /// </summary>
      private Result Transaction(byte unitId, byte[] pdu, out byte[] reply, out int length)
      {
         reply = null;
         length = 0;
         SerialPort port = _port;
         if (!_opened || port == null)
         {
            return Result.ISCLOSED;
         }

         byte[] frame = new byte[pdu.Length + 3];
         frame[0] = unitId;
         Array.Copy(pdu, 0, frame, 1, pdu.Length);
         ushort crc = Crc16(frame, frame.Length - 2);
         frame[frame.Length - 2] = (byte)crc;
         frame[frame.Length - 1] = (byte)(crc >> 8);
         try
         {
            // Bytes left over from an earlier reply that timed out are thrown away.
            port.DiscardInBuffer();
            port.Write(frame, 0, frame.Length);
         }
         catch (Exception)
         {
            return Result.WRITE;
         }

         try
         {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(ResponseTimeout);
            byte[] buffer = new byte[256];
            Result result = Receive(port, buffer, 0, 3, deadline);
            if (result != Result.SUCCESS)
            {
               return result;
            }
            int total;
            if ((buffer[1] & 0x80) != 0)
            {
               total = 5;
            }
            else if (buffer[1] == 6)
            {
               total = 8;
            }
            else
            {
               total = 5 + buffer[2];
            }
            result = Receive(port, buffer, 3, total - 3, deadline);
            if (result != Result.SUCCESS)
            {
               return result;
            }
            ushort crc2 = Crc16(buffer, total - 2);
            if (buffer[total - 2] != (byte)crc2 || buffer[total - 1] != (byte)(crc2 >> 8))
            {
               return Result.CRC;
            }
            if (buffer[0] != unitId)
            {
               return Result.RESPONSE;
            }
            reply = buffer;
            length = total - 3;
            return Result.SUCCESS;
         }
         catch (Exception)
         {
            return Result.READ;
         }
      }

      private static Result Receive(SerialPort port, byte[] buffer, int offset, int count, DateTime deadline)
      {
         int received = 0;
         while (received < count)
         {
            int remaining = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
            if (remaining <= 0)
            {
               return Result.RESPONSE_TIMEOUT;
            }
            port.ReadTimeout = remaining;
            try
            {
               received += port.Read(buffer, offset + received, count - received);
            }
            catch (TimeoutException)
            {
               return Result.RESPONSE_TIMEOUT;
            }
         }
         return Result.SUCCESS;
      }

      /// <summary>
      /// CRC-16/Modbus: polynomial 0xA001 (reflected 0x8005), initial value 0xFFFF.
      /// </summary>
      private static ushort Crc16(byte[] data, int count)
      {
         ushort crc = 0xFFFF;
         for (int i = 0; i < count; i++)
         {
            crc ^= data[i];
            for (int bit = 0; bit < 8; bit++)
            {
               if ((crc & 1) != 0)
               {
                  crc = (ushort)((crc >> 1) ^ 0xA001);
               }
               else
               {
                  crc >>= 1;
               }
            }
         }
         return crc;
      }
   }
}
