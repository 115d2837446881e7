/*
 * Declares the user-scoped settings as typed properties over ApplicationSettingsBase. Each
 * property reads and writes its value by key, and falls back to the default text in its attribute
 * until a saved value exists.
 */
using System.Configuration;

namespace nsBelraTra.Properties
{
    /// <summary>
    /// User settings: the communication settings clsComSettings loads and saves, and the main
    /// window's last position. The defaults point the connection at this machine over Ethernet.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance, so reads and writes from several threads all go
        /// through one synchronized object.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped values are stored per user once saved. The default text is converted to the
        /// property's type and the getter casts the stored object back, so each key and type must
        /// match its property.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int ComPort
        {
            get { return (int)this["ComPort"]; }
            set { this["ComPort"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public byte DeviceAddress
        {
            get { return (byte)this["DeviceAddress"]; }
            set { this["DeviceAddress"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("38400")]
        public int BaudRate
        {
            get { return (int)this["BaudRate"]; }
            set { this["BaudRate"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("2")]
        public int StopBits
        {
            get { return (int)this["StopBits"]; }
            set { this["StopBits"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Parity
        {
            get { return (int)this["Parity"]; }
            set { this["Parity"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("2")]
        public int ConnectionMethod
        {
            get { return (int)this["ConnectionMethod"]; }
            set { this["ConnectionMethod"] = value; }
        }

        /// <summary>
        /// The four address parts are separate bytes, so each is limited to 0–255 and the caller
        /// puts the address together.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("127")]
        public byte DeviceIp1
        {
            get { return (byte)this["DeviceIp1"]; }
            set { this["DeviceIp1"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public byte DeviceIp2
        {
            get { return (byte)this["DeviceIp2"]; }
            set { this["DeviceIp2"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public byte DeviceIp3
        {
            get { return (byte)this["DeviceIp3"]; }
            set { this["DeviceIp3"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public byte DeviceIp4
        {
            get { return (byte)this["DeviceIp4"]; }
            set { this["DeviceIp4"] = value; }
        }

        /// <summary>
        /// A ushort, so the type itself limits the port to 0–65535.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("502")]
        public ushort DeviceIpPort
        {
            get { return (ushort)this["DeviceIpPort"]; }
            set { this["DeviceIpPort"] = value; }
        }

        /// <summary>
        /// Empty until a window position has been stored.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string InitialPosition
        {
            get { return (string)this["InitialPosition"]; }
            set { this["InitialPosition"] = value; }
        }
    }
}
