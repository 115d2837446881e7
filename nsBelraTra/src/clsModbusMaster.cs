using WSMBS;
using WSMBT;
using System.Windows.Forms;

namespace nsBelraTra
{
    /// <summary>
    /// Holds a serial (WSMBS) and an Ethernet (WSMBT) master at once and forwards each call to the
    /// one selected by ConnectionMethod.
    /// </summary>
    public class clsModbusMaster
    {
       public enum CONNECTION_METHOD
       {
          SERIAL,
          ETHERNET
       }

       /// <summary>
       /// These values are cast straight from the library return codes, so the numbers must match
       /// them; SUCCESS is 0, so 1 to 8 line up with the exception codes, and 9 is skipped to keep
       /// the gateway codes at 10 and 11.
       /// </summary>
       public enum RESULT
       {
          SUCCESS,                // Result OK
          OK = SUCCESS,
          ILLEGAL_FUNCTION,       // Function code received in the query is not recognized as an allowable action for the server. Modbus exception code 01
          ILLEGAL_DATA_ADDRESS,   // Data address received in the query is not an allowable address for the server. Modbus exception code 02
          ILLEGAL_DATA_VALUE,     // A value contained in the query data field is not an allowable value for the server. Modbus exception code 03
          SLAVE_DEVICE_FAILURE,   // An unrecoverable error occurred while the server was attempting to perform the requested action. Modbus exception code 04
          ACKNOWLEDGE,            // The server has accepted the request and is processing it, but a long duration of time will be required to do so. Modbus exception code 05
          SLAVE_DEVICE_BUSY,      // The server is engaged in processing a long-duration program command. Modbus exception code 06
          NEGATIVE_ACKNOWLEDGE,   // The server cannot perform the program function received in the query. Modbus exception code 07
          MEMORY_PARITY_ERROR,    // The server attempted to read record file, but detected a parity error in the memory. Modbus exception code 08
          GATEWAY_PATH_UNAVAILABLE = 10, // The gateway is misconfigured or overloaded. Modbus exception code 0A
          GATEWAY_DEVICE_FAILED,  // No response was obtained from the target device. Usually means that the device is not present on the network. Modbus exception code 0B
          CONNECT_ERROR = 200,
          CONNECT_TIMEOUT,
          WRITE,
          READ,
          RESPONSE_TIMEOUT = 300,
          ISCLOSED,
          CRC,
          RESPONSE,
          BYTECOUNT,
          QUANTITY,
          FUNCTION,
          TRANSACTIONID,
          DEMO_TIMEOUT = 1000   // Time out: the Modbus function is supported only by the Premium version of the control
       }
       private WSMBSControl _SerialMaster = new WSMBSControl();
       private WSMBTControl _EthernetMaster = new WSMBTControl();
       private CONNECTION_METHOD _ConnectionMethod;
       private string _IpAddress;
       private int _IpPort;

       public clsComSettings ComSettings;

       public clsModbusMaster()
       {
          _SerialMaster.LicenseKey("WSMBS-LICENSE-KEY-PLACEHOLDER");
          _EthernetMaster.LicenseKey("WSMBT-LICENSE-KEY-PLACEHOLDER");
          ComSettings = new clsComSettings();
       }

       public CONNECTION_METHOD ConnectionMethod
       {
          get
          {
             return _ConnectionMethod;
          }
          set
          {
             _ConnectionMethod = value;
          }
       }

       /// <summary>
       /// PortName, BaudRate, Parity and StopBits live on the serial control only; the Ethernet
       /// path uses IpAddress and IpPort instead.
       /// </summary>
       public string PortName
       {
          get
          {
             return _SerialMaster.PortName;
          }
          set
          {
             _SerialMaster.PortName = value;
          }
       }

       public int BaudRate
       {
          get
          {
             return _SerialMaster.BaudRate;
          }
          set
          {
             _SerialMaster.BaudRate = value;
          }
       }

       public WSMBS.Parity Parity
       {
          get
          {
             return _SerialMaster.Parity;
          }
          set
          {
             _SerialMaster.Parity = value;
          }
       }

       public int StopBits
       {
          get
          {
             return _SerialMaster.StopBits;
          }
          set
          {
             _SerialMaster.StopBits = value;
          }
       }

       public string IpAddress
       {
          get
          {
             return _IpAddress;
          }
          set
          {
             _IpAddress = value;
          }
       }

       public int IpPort
       {
          get
          {
             return _IpPort;
          }
          set
          {
             _IpPort = value;
          }
       }

       /// <summary>
       /// Only the control matching the current ConnectionMethod is closed, so close before the
       /// method changes or the other control is not closed.
       /// </summary>
       public void Close()
       {
          if (_ConnectionMethod == CONNECTION_METHOD.SERIAL)
          {
             _SerialMaster.Close();
          }
          else
          {
             _EthernetMaster.Close();
          }
       }

       public RESULT WriteSingleRegister(byte unitId, ushort address, short register)
       {
          if (_ConnectionMethod == CONNECTION_METHOD.SERIAL)
          {
             return (RESULT)_SerialMaster.WriteSingleRegister(unitId, address, register);
          }
          else
          {
             return (RESULT)_EthernetMaster.WriteSingleRegister(unitId, address, register);
          }
       }

       public RESULT ReadUserDefinedRegisters(byte unitId, byte function, ushort address, ushort quantity, short[] registers)
       {
          if (_ConnectionMethod == CONNECTION_METHOD.SERIAL)
          {
             return (RESULT)_SerialMaster.ReadUserDefinedRegisters(unitId, function, address, quantity, registers);
          }
          else
          {
             return (RESULT)_EthernetMaster.ReadUserDefinedRegisters(unitId, function, address, quantity, registers);
          }
       }

       public string GetLastErrorString()
       {
          if (_ConnectionMethod == CONNECTION_METHOD.SERIAL)
          {
             return _SerialMaster.GetLastErrorString();
          }
          else
          {
             return _EthernetMaster.GetLastErrorString();
          }
       }

       /// <summary>
       /// Serial uses the library call; Ethernet reads five registers and unpacks them instead.
       /// </summary>
       public RESULT ReportSlaveID(byte unitId, out byte byteCount, byte[] deviceSpecific)
       {
          RESULT result;
          if (_ConnectionMethod == CONNECTION_METHOD.SERIAL)
          {
             result = (RESULT)_SerialMaster.ReportSlaveID(unitId, out byteCount, deviceSpecific);
          }
          else
          {
             // Function 0x66 is read as five registers; byteCount is always 10 on this path, so
             // deviceSpecific needs at least 10 bytes.
             short[] regs = new short[5];
             byteCount = 10;
             result = (RESULT)_EthernetMaster.ReadUserDefinedRegisters(unitId, 0x66, 0, (ushort)(byteCount / 2), regs);
             // Each register is split high byte first: regs[0] = 0x1234 gives deviceSpecific[0] =
             // 0x12 and [1] = 0x34.
             deviceSpecific[0] = (byte)(regs[0] >> 8);
             deviceSpecific[1] = (byte)(regs[0]);
             deviceSpecific[2] = (byte)(regs[1] >> 8);
             deviceSpecific[3] = (byte)(regs[1]);
             deviceSpecific[4] = (byte)(regs[2] >> 8);
             deviceSpecific[5] = (byte)(regs[2]);
             deviceSpecific[6] = (byte)(regs[3] >> 8);
             deviceSpecific[7] = (byte)(regs[3]);
             deviceSpecific[8] = (byte)(regs[4] >> 8);
             deviceSpecific[9] = (byte)(regs[4]);
          }
          return result;
       }

       public RESULT ReadHoldingRegisters(byte unitId, ushort address, ushort quantity, short[] registers)
       {
          RESULT result;
          if (_ConnectionMethod == CONNECTION_METHOD.SERIAL)
          {
             result = (RESULT)_SerialMaster.ReadHoldingRegisters(unitId, address, quantity, registers);
          }
          else
          {
             result = (RESULT)_EthernetMaster.ReadHoldingRegisters(unitId, address, quantity, registers);
          }
          return result;
       }
        
       /// <summary>
       /// Serial opens the port already configured; Ethernet connects to IpAddress and IpPort, so
       /// these must be set before this call.
       /// </summary>
       public RESULT Open()
        {
            RESULT result;
            if (_ConnectionMethod == CONNECTION_METHOD.SERIAL)
            {
                result = (RESULT)_SerialMaster.Open();
            }
            else
            {
                result = (RESULT)_EthernetMaster.Connect(_IpAddress, _IpPort);
            }
            return result;
        }

       /// <summary>
       /// Copies ComSettings into this master. Returns 0 on success, -1 when the port found for the
       /// USB device is not among the present serial ports, and -2 when the configured COM port is
       /// absent. Ethernet always returns 0 without any reachability check.
       /// </summary>
       public int UpdateModbusConnectionSettings(string UsbSearchString)
       {
          int result = 0;
          UsbPortHelper UsbPorts = new UsbPortHelper();
          var portNames = new System.Collections.Generic.List<string>();
          // The port list is taken once here; a port that appears later is not seen.
          foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
          {
             portNames.Add(port);
          }
          if (ComSettings.ConnectionMethod == clsComSettings.CONNECTION_METHOD.USB)
          {
             string ObribexUsbComPortName = UsbPorts.FindObribexUsbCdcPort(UsbSearchString);
             if (portNames.Contains(ObribexUsbComPortName))
             {
                PortName = ObribexUsbComPortName;
                // USB always uses 38400 baud, no parity and 2 stop bits, ignoring the serial
                // values in ComSettings.
                BaudRate = 38400;
                Parity = WSMBS.Parity.none;
                StopBits = 2;
                ConnectionMethod = CONNECTION_METHOD.SERIAL;
                result = 0;
             }
             else
             {
                result = -1;
             }
          }
          else if(ComSettings.ConnectionMethod == clsComSettings.CONNECTION_METHOD.SERIAL)
          {
             // ComSettings.ComPort is appended to "COM", so 3 gives "COM3".
             if(portNames.Contains("COM" + ComSettings.ComPort))
             {
                PortName = "COM" + ComSettings.ComPort;
                BaudRate = ComSettings.BaudRate;
                Parity = ComSettings.Parity;
                StopBits = ComSettings.StopBits;
                ConnectionMethod = CONNECTION_METHOD.SERIAL;
                result = 0;
             }
             else
             {
                result = -2;
             }
          }
          else
          {
             // Joins the four elements with dots in index order; no range check is made on them.
             IpAddress = ComSettings.IpAddress[0] + "." + ComSettings.IpAddress[1] + "." + ComSettings.IpAddress[2] + "." + ComSettings.IpAddress[3];
             IpPort = ComSettings.IpPort;
             ConnectionMethod = CONNECTION_METHOD.ETHERNET;
             result = 0;
          }
          return result;
       }
    }
}
