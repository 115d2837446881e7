// Stand-in for a motor drive (Trooper Pro, Elite Pro V3 or Cortex LT V2) seen over Modbus TCP, so
// that the program's online code can run end to end without the device. It is a Modbus TCP slave
// on 127.0.0.1 that answers what the program asks while online: the identity read (FC 0x66), the
// model and firmware reads (FC 03), the parameter reads (FC 100) and writes (FC 06), and it acts
// as a drive does on save to drive and fault reset.
//
//   DriveStandIn --family TP|EP|LT --model-code N --firmware RAW --port P [--fault HEX]
//                [--definition FILE]
//
// --definition loads the drive's parameter values from the presets of a definition file the
// program ships (e.g. nsBelraTra/TrooperPro/V1.00/TPR902-000.xml), so the drive holds values
// within their ranges; without it every register reads 0.
// RAW is the firmware register value ("1.00" -> 100, "3.30" -> 330, "2.0.4" -> 204). --fault
// presets the fault word K2.03 (TP and EP only). One line is printed per request but the
// polling reads (FC 100); Ctrl+C ends it.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace DriveStandIn
{
   internal static class Program
   {
      private const string Usage = "usage: DriveStandIn --family TP|EP|LT --model-code N --firmware RAW --port P [--fault HEX] [--definition FILE]";

      // Milliseconds the drive takes to finish a save.
      private const int SaveMilliseconds = 300;

      private static string _family = "TP";
      // Register store, one word per 0-based PDU address; addresses never written read 0.
      private static readonly ushort[] _registers = new ushort[65536];
      private static readonly object _lock = new object();
      private static int _connections;

      private static int Main(string[] args)
      {
         ushort modelCode = 0;
         ushort firmware = 100;
         int port = 502;
         ushort? fault = null;
         string definition = null;
         try
         {
            for (int i = 0; i < args.Length; i++)
            {
               if (i + 1 >= args.Length)
               {
                  throw new FormatException("missing value after " + args[i]);
               }
               string value = args[i + 1];
               switch (args[i])
               {
                  case "--family":
                     _family = value.ToUpperInvariant();
                     if (_family != "TP" && _family != "EP" && _family != "LT")
                     {
                        throw new FormatException("unknown family " + value);
                     }
                     break;
                  case "--model-code":
                     modelCode = ushort.Parse(value, CultureInfo.InvariantCulture);
                     break;
                  case "--firmware":
                     firmware = ushort.Parse(value, CultureInfo.InvariantCulture);
                     break;
                  case "--port":
                     port = int.Parse(value, CultureInfo.InvariantCulture);
                     if (port < 1 || port > 65535)
                     {
                        throw new FormatException("port out of range");
                     }
                     break;
                  case "--fault":
                     if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                     {
                        value = value.Substring(2);
                     }
                     fault = ushort.Parse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                     break;
                  case "--definition":
                     definition = value;
                     break;
                  default:
                     throw new FormatException("unknown argument " + args[i]);
               }
               i++;
            }
            if (fault.HasValue && _family == "LT")
            {
               throw new FormatException("--fault is for TP and EP only");
            }
         }
         catch (Exception ex)
         {
            Console.Error.WriteLine(ex.Message);
            Console.Error.WriteLine(Usage);
            return 1;
         }

         if (definition != null)
         {
            try
            {
               LoadPresets(definition);
            }
            catch (Exception ex)
            {
               Console.Error.WriteLine("cannot read " + definition + ": " + ex.Message);
               return 1;
            }
         }

         if (_family == "LT")
         {
            _registers[LtPdu(3)] = modelCode;
            _registers[LtPdu(2)] = firmware;
         }
         else
         {
            _registers[TagPdu('T', 1, 1)] = modelCode;
            _registers[TagPdu('T', 1, 4)] = firmware;
            if (fault.HasValue)
            {
               _registers[TagPdu('K', 2, 3)] = fault.Value;
            }
         }

         TcpListener listener = new TcpListener(IPAddress.Loopback, port);
         try
         {
            listener.Start();
         }
         catch (SocketException ex)
         {
            Console.Error.WriteLine("cannot listen on 127.0.0.1:" + port + ": " + ex.Message);
            return 1;
         }
         Console.WriteLine("Stand-in drive {0} ({1}), model code {2}, firmware {3}{4}, listening on 127.0.0.1:{5}. Ctrl+C ends it.",
            _family, FamilyName(), modelCode, firmware, fault.HasValue ? ", K2.03 = 0x" + fault.Value.ToString("X4") : "", port);

         // Each connection gets its own thread, so a new connection is served even while an old
         // one has not been closed yet.
         while (true)
         {
            TcpClient client = listener.AcceptTcpClient();
            int id = Interlocked.Increment(ref _connections);
            Thread thread = new Thread(() => Serve(client, id));
            thread.IsBackground = true;
            thread.Start();
         }
      }

      private static string FamilyName()
      {
         switch (_family)
         {
            case "EP": return "Elite Pro V3";
            case "LT": return "Cortex LT V2";
            default: return "Trooper Pro";
         }
      }

      /// <summary>
      /// Product id byte of the identity reply: 0x21 Trooper Pro, 0x01 Elite Pro, 0x11 Cortex LT.
      /// </summary>
      private static byte ProductId()
      {
         switch (_family)
         {
            case "EP": return 0x01;
            case "LT": return 0x11;
            default: return 0x21;
         }
      }

      /// <summary>
      /// Trooper Pro and Elite Pro tag "G9.99": register (group - '@') &lt;&lt; 11 | block &lt;&lt; 7 |
      /// index; the PDU address is one less.
      /// </summary>
      private static ushort TagPdu(char group, int block, int index)
      {
         return (ushort)((((group - '@') << 11) | (block << 7) | index) - 1);
      }

      /// <summary>
      /// Cortex LT tags are parameter numbers; the PDU address is one less.
      /// </summary>
      private static ushort LtPdu(int parameter)
      {
         return (ushort)(parameter - 1);
      }

      /// <summary>
      /// Tag of a PDU address for the traffic lines, or empty when it has none.
      /// </summary>
      private static string Tag(int pdu)
      {
         int register = pdu + 1;
         if (_family == "LT")
         {
            return register.ToString("00000");
         }
         int group = register >> 11;
         int block = (register >> 7) & 0x0F;
         int index = register & 0x7F;
         if (group < 1 || group > 26 || block == 0 || index == 0)
         {
            return "";
         }
         return string.Format("{0}{1}.{2:00}", (char)('@' + group), block, index);
      }

      /// <summary>
      /// Stores each parameter's preset from a definition file (its Tag and Preset elements).
      /// </summary>
      private static void LoadPresets(string file)
      {
         System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
         doc.Load(file);
         System.Xml.XmlNodeList tags = doc.GetElementsByTagName("Tag");
         System.Xml.XmlNodeList presets = doc.GetElementsByTagName("Preset");
         for (int i = 0; i < tags.Count; i++)
         {
            string tag = tags[i].InnerText;
            ushort pdu = _family == "LT"
               ? LtPdu(int.Parse(tag, CultureInfo.InvariantCulture))
               : TagPdu(tag[0], int.Parse(tag.Substring(1, 1), CultureInfo.InvariantCulture), int.Parse(tag.Substring(3, 2), CultureInfo.InvariantCulture));
            _registers[pdu] = (ushort)int.Parse(presets[i].InnerText, CultureInfo.InvariantCulture);
         }
      }

      private static void Log(int id, string text)
      {
         Console.WriteLine("[{0:HH:mm:ss.fff}] #{1} {2}", DateTime.Now, id, text);
      }

      private static void Serve(TcpClient client, int id)
      {
         Log(id, "connected " + client.Client.RemoteEndPoint);
         try
         {
            NetworkStream stream = client.GetStream();
            byte[] header = new byte[7];
            while (ReadAll(stream, header, 7))
            {
               int length = (header[4] << 8) | header[5];
               if (header[2] != 0 || header[3] != 0 || length < 2 || length > 254)
               {
                  Log(id, "bad MBAP header, closing");
                  break;
               }
               byte[] request = new byte[length - 1];
               if (!ReadAll(stream, request, request.Length))
               {
                  break;
               }
               byte[] reply = Answer(id, header[6], request);
               byte[] frame = new byte[7 + reply.Length];
               Array.Copy(header, frame, 7);
               frame[4] = (byte)((reply.Length + 1) >> 8);
               frame[5] = (byte)(reply.Length + 1);
               Array.Copy(reply, 0, frame, 7, reply.Length);
               stream.Write(frame, 0, frame.Length);
            }
         }
         catch (Exception ex)
         {
            Log(id, ex.GetType().Name + ": " + ex.Message);
         }
         client.Close();
         Log(id, "closed");
      }

      private static bool ReadAll(NetworkStream stream, byte[] buffer, int count)
      {
         int received = 0;
         while (received < count)
         {
            int n = stream.Read(buffer, received, count - received);
            if (n <= 0)
            {
               return false;
            }
            received += n;
         }
         return true;
      }

      /// <summary>
      /// Returns the reply PDU to a request PDU.
      /// </summary>
      private static byte[] Answer(int id, byte unit, byte[] request)
      {
         byte function = request[0];
         string prefix = string.Format("unit {0} FC{1:X2} ", unit, function);
         if (function != 0x03 && function != 0x64 && function != 0x06 && function != 0x66)
         {
            Log(id, prefix + "not supported -> exception 01");
            return ExceptionReply(function, 1);
         }
         if (request.Length != 5)
         {
            Log(id, prefix + "bad length " + request.Length + " -> exception 03");
            return ExceptionReply(function, 3);
         }
         int address = (request[1] << 8) | request[2];
         int word = (request[3] << 8) | request[4];

         if (function == 0x66)
         {
            Log(id, prefix + "identity");
            byte[] identity = { ProductId(), 0, (byte)'O', (byte)'B', (byte)'R', (byte)'I', (byte)'B', (byte)'E', (byte)'X', 0 };
            byte[] reply = new byte[2 + identity.Length];
            reply[0] = function;
            reply[1] = (byte)identity.Length;
            Array.Copy(identity, 0, reply, 2, identity.Length);
            return reply;
         }

         if (function == 0x06)
         {
            Log(id, string.Format("{0}write {1} {2} = {3}", prefix, address, Tag(address), (short)word));
            Write(id, address, (ushort)word);
            return request;
         }

         // FC 03 and FC 100 read with the same layout.
         if (word < 1 || word > 125)
         {
            Log(id, prefix + "quantity " + word + " -> exception 03");
            return ExceptionReply(function, 3);
         }
         if (address + word > 65536)
         {
            Log(id, prefix + "address " + address + " + " + word + " -> exception 02");
            return ExceptionReply(function, 2);
         }
         byte[] data = new byte[2 + 2 * word];
         data[0] = function;
         data[1] = (byte)(2 * word);
         lock (_lock)
         {
            for (int i = 0; i < word; i++)
            {
               data[2 + 2 * i] = (byte)(_registers[address + i] >> 8);
               data[3 + 2 * i] = (byte)_registers[address + i];
            }
         }
         // The program polls with FC 100 without pause, so only the other reads are printed.
         if (function != 100)
         {
            string values = word == 1 ? " -> " + (short)((data[2] << 8) | data[3]) : "";
            Log(id, string.Format("{0}read {1} {2} qty {3}{4}", prefix, address, Tag(address), word, values));
         }
         return data;
      }

      private static byte[] ExceptionReply(byte function, byte code)
      {
         return new byte[] { (byte)(function | 0x80), code };
      }

      /// <summary>
      /// Stores a written word and does what the drive does on the command registers.
      /// </summary>
      private static void Write(int id, int address, ushort value)
      {
         lock (_lock)
         {
            _registers[address] = value;
         }
         if (_family == "LT")
         {
            // 00703 = 1 starts a save; when done, 00704 reads 2 and 00703 is back to 0.
            if (address == LtPdu(703) && value == 1)
            {
               Task.Delay(SaveMilliseconds).ContinueWith(t =>
               {
                  lock (_lock)
                  {
                     _registers[LtPdu(704)] = 2;
                     _registers[LtPdu(703)] = 0;
                  }
                  Log(id, "save done: 00704 = 2, 00703 = 0");
               });
            }
         }
         else
         {
            // T2.01 = 1 saves to drive memory; the drive sets it back to 0 when done.
            if (address == TagPdu('T', 2, 1) && value == 1)
            {
               Task.Delay(SaveMilliseconds).ContinueWith(t =>
               {
                  lock (_lock)
                  {
                     _registers[TagPdu('T', 2, 1)] = 0;
                  }
                  Log(id, "save done: T2.01 = 0");
               });
            }
            // K1.16 = 1 resets the faults.
            if (address == TagPdu('K', 1, 16) && value == 1)
            {
               lock (_lock)
               {
                  _registers[TagPdu('K', 2, 3)] = 0;
                  _registers[TagPdu('K', 2, 4)] = 0;
               }
               Log(id, "fault reset: K2.03 = 0, K2.04 = 0");
            }
         }
      }
   }
}
