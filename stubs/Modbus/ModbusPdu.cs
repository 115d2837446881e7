// Shared part of the stand-ins for the commercial WSMBS serial and WSMBT TCP Modbus master
// components: builds and checks the PDUs (function code and data) that both send, and holds the
// result texts. The numbers are those of WSMBS.Result / WSMBT.Result.
namespace WSMB
{
   internal static class ModbusPdu
   {
      internal const int Success = 0;
      internal const int Response = 303;
      internal const int ByteCount = 304;
      internal const int Quantity = 305;
      internal const int Function = 306;

      internal const int MaxReadQuantity = 125;

      /// <summary>
      /// Request of function 3 and of the user-defined reads: [fc][addr hi][addr lo][qty hi][qty lo].
      /// </summary>
      internal static byte[] ReadRequest(byte function, ushort address, ushort quantity)
      {
         return new byte[] { function, (byte)(address >> 8), (byte)address, (byte)(quantity >> 8), (byte)quantity };
      }

      /// <summary>
      /// Request of function 6: [06][addr hi][addr lo][value hi][value lo].
      /// </summary>
      internal static byte[] WriteSingleRequest(ushort address, short value)
      {
         return new byte[] { 6, (byte)(address >> 8), (byte)address, (byte)(value >> 8), (byte)value };
      }

      /// <summary>
      /// Quantity must be 1 to 125 and fit in the caller's array.
      /// </summary>
      internal static int CheckQuantity(ushort quantity, short[] registers)
      {
         if (quantity < 1 || quantity > MaxReadQuantity || registers == null || registers.Length < quantity)
         {
            return Quantity;
         }
         return Success;
      }

      /// <summary>
      /// Returns the Modbus exception code of a reply [fc|0x80][code], FUNCTION for a reply to
      /// another function, or SUCCESS when the reply is a normal reply to this function.
      /// </summary>
      internal static int CheckFunction(byte function, byte[] reply, int offset, int length)
      {
         if (length < 1)
         {
            return Response;
         }
         if (reply[offset] == (byte)(function | 0x80))
         {
            // Code 0 and codes from 200 up would read as SUCCESS or as one of this library's own
            // results, so they count as a bad reply.
            if (length != 2 || reply[offset + 1] == 0 || reply[offset + 1] >= 200)
            {
               return Response;
            }
            return reply[offset + 1];
         }
         if (reply[offset] != function)
         {
            return Function;
         }
         return Success;
      }

      /// <summary>
      /// Checks a read reply [fc][byteCount][data...] and copies the big-endian registers into
      /// registers[0..quantity-1].
      /// </summary>
      internal static int ParseReadReply(byte function, ushort quantity, byte[] reply, int offset, int length, short[] registers)
      {
         int result = CheckFunction(function, reply, offset, length);
         if (result != Success)
         {
            return result;
         }
         if (length < 2 || reply[offset + 1] != quantity * 2 || length != 2 + quantity * 2)
         {
            return ByteCount;
         }
         for (int i = 0; i < quantity; i++)
         {
            registers[i] = (short)((reply[offset + 2 + 2 * i] << 8) | reply[offset + 3 + 2 * i]);
         }
         return Success;
      }

      /// <summary>
      /// Function 6 replies with an echo of the request.
      /// </summary>
      internal static int ParseEchoReply(byte[] request, byte[] reply, int offset, int length)
      {
         int result = CheckFunction(request[0], reply, offset, length);
         if (result != Success)
         {
            return result;
         }
         if (length != request.Length)
         {
            return Response;
         }
         for (int i = 0; i < length; i++)
         {
            if (reply[offset + i] != request[i])
            {
               return Response;
            }
         }
         return Success;
      }

      internal static string Text(int result)
      {
         switch (result)
         {
            case 0: return "Success";
            case 1: return "Illegal function (exception 01)";
            case 2: return "Illegal data address (exception 02)";
            case 3: return "Illegal data value (exception 03)";
            case 4: return "Slave device failure (exception 04)";
            case 5: return "Acknowledge (exception 05)";
            case 6: return "Slave device busy (exception 06)";
            case 7: return "Negative acknowledge (exception 07)";
            case 8: return "Memory parity error (exception 08)";
            case 10: return "Gateway path unavailable (exception 0A)";
            case 11: return "Gateway target device failed to respond (exception 0B)";
            case 200: return "Connect error";
            case 201: return "Connect timeout";
            case 202: return "Write error";
            case 203: return "Read error";
            case 300: return "Response timeout";
            case 301: return "Connection is closed";
            case 302: return "CRC error";
            case 303: return "Invalid response";
            case 304: return "Invalid byte count";
            case 305: return "Invalid quantity";
            case 306: return "Invalid function code in response";
            case 307: return "Invalid transaction id in response";
            default: return "Modbus exception " + result.ToString("X2");
         }
      }
   }
}
