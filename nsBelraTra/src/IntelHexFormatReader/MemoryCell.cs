/*
 * Stores one byte of a memory image with its fixed address and a flag that marks it as written.
 */
namespace IntelHexFormatReader
{
    public class MemoryCell
    {
        public int Address { get; private set; }
        public bool Modified { get; set; }
        public byte Value { get; set; }


        public MemoryCell(int address)
        {
            this.Address = address;
        }

        /// <summary>
        /// For example, address 16 holding 255 gives "MemoryCell : 00000010 Value: FF (modified =
        /// False)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("MemoryCell : {0} Value: {1} (modified = {2})", Address.ToString("X8"), Value.ToString("X2"), Modified);
        }
    }
}
