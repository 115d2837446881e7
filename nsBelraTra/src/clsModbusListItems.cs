namespace nsBelraTra
{
    /// <summary>
    /// A write queued for the polling loop. RegisterAddress is 1-based.
    /// </summary>
    public class clsModbusWriteListItem
    {
        public clsModbusWriteListItem(int RegisterAddress, int Value)
        {
            this.RegisterAddress = RegisterAddress;
            this.Value = Value;
        }

        public int RegisterAddress { get; private set; }
        public int Value { get; private set; }
    }

    /// <summary>
    /// A run of consecutive registers the polling loop reads in one request. RegisterAddress is
    /// 1-based.
    /// </summary>
    public class clsModbusReadListItem
    {
        public clsModbusReadListItem(int RegisterAddress, int NumberOfRegisters)
        {
            this.RegisterAddress = RegisterAddress;
            this.NumberOfRegisters = NumberOfRegisters;
        }

        public int RegisterAddress { get; private set; }
        public int NumberOfRegisters { get; private set; }
    }
}
