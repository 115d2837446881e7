/*
 * Loads the serial, device-address and Ethernet connection settings from the application's saved
 * settings, keeps them in range through its property setters, and writes them back when Save is
 * called. The constructor routes each stored value through the same setters used later, so
 * out-of-range values from storage are corrected on load. Changes stay in memory until Save copies
 * every field back and persists them. PrintCommSettings dumps the current values to the console.
 */
using System;
using System.Windows.Forms;
    
using nsBelraTra.Properties;

using WSMBS;

namespace nsBelraTra
{    
    public class clsComSettings
    {        
        /// <summary>
        /// Each member's ordinal is the index of its rate in _Baud, so the enum order and the array
        /// order must stay the same.
        /// </summary>
        private enum BAUD_RATES : int { BAUD_2400 = 0, BAUD_4800, BAUD_9600, BAUD_19200, BAUD_38400, 
            BAUD_57600, BAUD_76800, BAUD_115200 };

        public enum CONNECTION_METHOD { USB, SERIAL, ETHERNET }

        private int     _ComPort;
        private byte    _DeviceAddress;
        private int     _BaudRate;
        private int     _StopBits;
        private Parity  _Parity;

        // Ip address and port (for Ethernet)
        private ushort _IpPort;
        private CONNECTION_METHOD _ConnectionMethod;

        private string[] _strParity = { "None", "Odd", "Even" };
        /// <summary>
        /// Only these rates are accepted by BaudRate; anything else falls back to 38400.
        /// </summary>
        private int[] _Baud = { 2400, 4800, 9600, 19200, 38400, 57600, 76800, 115200 };
        private byte[] _IpAddress = new byte[4];

        /// <summary>
        /// Assigning through the properties rather than the fields applies their range checks to
        /// whatever was stored.
        /// </summary>
        public clsComSettings()
        {
            ComPort = Settings.Default.ComPort;
            DeviceAddress = Settings.Default.DeviceAddress;
            BaudRate = Settings.Default.BaudRate;
            StopBits = Settings.Default.StopBits;
            Parity =  (Parity) Settings.Default.Parity;            
            
            // Ethernet
            ConnectionMethod = (CONNECTION_METHOD) Settings.Default.ConnectionMethod;
            // The array from the field initializer is filled in place through the getter, one
            // stored byte per octet.
            IpAddress[0] = Settings.Default.DeviceIp1;
            IpAddress[1] = Settings.Default.DeviceIp2;
            IpAddress[2] = Settings.Default.DeviceIp3;
            IpAddress[3] = Settings.Default.DeviceIp4;
            IpPort = Settings.Default.DeviceIpPort;
        }

        public int ComPort
        {
            get { return _ComPort; }
            set 
            {
                // Out-of-range values are clamped rather than rejected, e.g. 0 becomes 1 and 300
                // becomes 255.
                if (value > 255)
                    value = 255;
                else if (value < 1)
                    value = 1;
                _ComPort = value; 
            }
        }

        public byte DeviceAddress
        {
            get { return _DeviceAddress; }
            set 
            {
                // A value of 0 is raised to 1.
                if (value > 255)
                    value = 255;
                else if (value < 1)
                    value = 1;
                _DeviceAddress = value; 
            }
        }

        public int BaudRate
        {
            get { return _BaudRate; }
            set 
            {
                // Any rate not in the table, e.g. 14400, is replaced by 38400 instead of raising
                // an error.
                if (value == _Baud[(int)BAUD_RATES.BAUD_2400] || value == _Baud[(int)BAUD_RATES.BAUD_4800] ||
                    value == _Baud[(int)BAUD_RATES.BAUD_9600] || value == _Baud[(int)BAUD_RATES.BAUD_19200] ||
                    value == _Baud[(int)BAUD_RATES.BAUD_38400] || value == _Baud[(int)BAUD_RATES.BAUD_57600] ||
                    value == _Baud[(int)BAUD_RATES.BAUD_76800] || value == _Baud[(int)BAUD_RATES.BAUD_115200])
                    _BaudRate = value;
                else
                    _BaudRate = _Baud[(int) BAUD_RATES.BAUD_38400];
            }
        }

        public Parity Parity
        {
            get { return _Parity; }
            set 
            {
                // Any other Parity value, including one cast from an unexpected stored integer, is
                // reset to None.
                if (value == Parity.None || value == Parity.Odd || value == Parity.Even)
                    _Parity = value;
                else
                    _Parity = Parity.None;
            }
        }

        public int StopBits
        {
            get { return _StopBits; }
            set 
            {
                // Anything other than 1 or 2, e.g. 0, becomes 2.
                if (value == 1 || value == 2)
                    _StopBits = value;
                else
                    _StopBits = 2;
            }
        }

        public ushort IpPort
        {
            get { return _IpPort; }
            set
            {
                _IpPort = value;
            }
        }

        public byte[] IpAddress
        {
            get { return _IpAddress; }
            // The given array replaces the field without a length check; Save and
            // PrintCommSettings read indices 0 to 3, so it needs at least four elements.
            set
            {
                _IpAddress = value;
            }
        }

        public CONNECTION_METHOD ConnectionMethod
        {
            get { return _ConnectionMethod; }
            set
            {
                _ConnectionMethod = value;
            }
        }

        public void Save()
        {
            // Fields are read directly because the setters already kept them in range.
            Settings.Default.ComPort = _ComPort;
            Settings.Default.DeviceAddress = _DeviceAddress;
            Settings.Default.BaudRate = _BaudRate;
            Settings.Default.Parity = (int)_Parity;
            Settings.Default.StopBits = _StopBits;

            Settings.Default.DeviceIp1 = _IpAddress[0];
            Settings.Default.DeviceIp2 = _IpAddress[1];
            Settings.Default.DeviceIp3 = _IpAddress[2];
            Settings.Default.DeviceIp4 = _IpAddress[3];
            Settings.Default.DeviceIpPort = _IpPort;
            // The enum is stored as its integer and cast back in the constructor.
            Settings.Default.ConnectionMethod = (int)_ConnectionMethod;

            // Nothing is persisted until this call; the assignments above only change the
            // in-memory settings.
            Settings.Default.Save();
        }

        public void PrintCommSettings()
        {
            Console.WriteLine("ComPort={0}", _ComPort);
            Console.WriteLine("DeviceAddress={0}", _DeviceAddress);
            Console.WriteLine("BaudRate={0}", _BaudRate);
            Console.WriteLine("Parity={0}", _Parity);
            Console.WriteLine("StopBits={0}", _StopBits);
            Console.WriteLine("DeviceIpAddress={0}.{1}.{2}.{3}", _IpAddress[0], _IpAddress[1], _IpAddress[2], _IpAddress[3]);
            Console.WriteLine("DeviceIpPort={0}", _IpPort);
            Console.WriteLine("ConnectionMethod={0}", _ConnectionMethod);
            // Leaves a blank line after the block so consecutive dumps stay apart.
            Console.WriteLine("");
        }
    }
}
