// Stand-in for the commercial WSMBT component: a Modbus TCP master (MBAP framing over
// System.Net.Sockets.TcpClient), with only the members the program calls. No call throws; each
// returns a Result whose numbers equal clsModbusMaster.RESULT.
using System;
using System.ComponentModel;
using System.Net.Sockets;
using WSMB;

namespace WSMBT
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

   public enum Mode
   {
      TCP_IP
   }

   public class WSMBTControl : Component
   {
      private TcpClient _client;
      // Set by a successful Connect and cleared by Close; a link that dies while this is set
      // makes the next call fail with WRITE.
      private bool _connected;
      private ushort _transactionId;
      private Result _lastResult = Result.SUCCESS;

      public WSMBTControl()
      {
         ConnectTimeout = 1000;
         ResponseTimeout = 1000;
         Mode = Mode.TCP_IP;
      }

      public WSMBTControl(IContainer container) : this()
      {
         if (container != null)
         {
            container.Add(this);
         }
      }

      public Mode Mode { get; set; }

      /// <summary>Milliseconds Connect waits for the connection.</summary>
      public int ConnectTimeout { get; set; }

      /// <summary>Milliseconds a request waits for the reply.</summary>
      public int ResponseTimeout { get; set; }

      public void LicenseKey(string key)
      {
      }

      public string GetLastErrorString()
      {
         return ModbusPdu.Text((int)_lastResult);
      }

      public Result Connect(string ipAddress, int port)
      {
         Close();
         Result result;
         TcpClient client = null;
         try
         {
            client = new TcpClient();
            IAsyncResult connecting = client.BeginConnect(ipAddress, port, null, null);
            if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeout))
            {
               client.Close();
               result = Result.CONNECT_TIMEOUT;
            }
            else
            {
               client.EndConnect(connecting);
               client.NoDelay = true;
               _client = client;
               _connected = true;
               result = Result.SUCCESS;
            }
         }
         catch (Exception)
         {
            if (client != null)
            {
               client.Close();
            }
            result = Result.CONNECT_ERROR;
         }
         _lastResult = result;
         return result;
      }

      public void Close()
      {
         _connected = false;
         TcpClient client = _client;
         _client = null;
         if (client != null)
         {
            try
            {
               client.Close();
            }
            catch (Exception)
            {
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            Close();
         }
         base.Dispose(disposing);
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
               result = (Result)ModbusPdu.ParseReadReply(function, quantity, reply, 0, length, registers);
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
            result = (Result)ModbusPdu.ParseEchoReply(request, reply, 0, length);
         }
         _lastResult = result;
         return result;
      }

      /// <summary>
      /// Sends one request and returns the PDU of its reply (reply[0..length-1]).
      /// </summary>
      private Result Transaction(byte unitId, byte[] pdu, out byte[] reply, out int length)
      {
         reply = null;
         length = 0;
         TcpClient client = _client;
         if (!_connected || client == null)
         {
            return Result.ISCLOSED;
         }

         Socket socket;
         ushort transactionId = ++_transactionId;
         byte[] frame = new byte[7 + pdu.Length];
         frame[0] = (byte)(transactionId >> 8);
         frame[1] = (byte)transactionId;
         frame[2] = 0;
         frame[3] = 0;
         frame[4] = (byte)((pdu.Length + 1) >> 8);
         frame[5] = (byte)(pdu.Length + 1);
         frame[6] = unitId;
         Array.Copy(pdu, 0, frame, 7, pdu.Length);
         try
         {
            socket = client.Client;
            // A late reply to an earlier request that timed out is thrown away.
            byte[] stale = new byte[256];
            while (socket.Available > 0)
            {
               socket.Receive(stale);
            }
            // Readable with nothing to read means the other end has closed the connection.
            if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
            {
               return Result.WRITE;
            }
            socket.SendTimeout = ResponseTimeout;
            SocketError error;
            int sent = socket.Send(frame, 0, frame.Length, SocketFlags.None, out error);
            if (error != SocketError.Success || sent != frame.Length)
            {
               return Result.WRITE;
            }
         }
         catch (Exception)
         {
            return Result.WRITE;
         }

         try
         {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(ResponseTimeout);
            byte[] header = new byte[7];
            Result result = Receive(socket, header, 7, deadline);
            if (result != Result.SUCCESS)
            {
               return result;
            }
            int frameLength = (header[4] << 8) | header[5];
            if (header[2] != 0 || header[3] != 0 || frameLength < 2 || frameLength > 254)
            {
               return Result.RESPONSE;
            }
            reply = new byte[frameLength - 1];
            result = Receive(socket, reply, reply.Length, deadline);
            if (result != Result.SUCCESS)
            {
               return result;
            }
            if (((header[0] << 8) | header[1]) != transactionId)
            {
               return Result.TRANSACTIONID;
            }
            if (header[6] != unitId)
            {
               return Result.RESPONSE;
            }
            length = reply.Length;
            return Result.SUCCESS;
         }
         catch (Exception)
         {
            return Result.READ;
         }
      }

      private static Result Receive(Socket socket, byte[] buffer, int count, DateTime deadline)
      {
         int received = 0;
         while (received < count)
         {
            int remaining = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
            if (remaining <= 0 || !socket.Poll(remaining * 1000, SelectMode.SelectRead))
            {
               return Result.RESPONSE_TIMEOUT;
            }
            SocketError error;
            int n = socket.Receive(buffer, received, count - received, SocketFlags.None, out error);
            if (error != SocketError.Success || n == 0)
            {
               // Closed or reset by the other end; the next send finds the link dead.
               return Result.READ;
            }
            received += n;
         }
         return Result.SUCCESS;
      }
   }
}
