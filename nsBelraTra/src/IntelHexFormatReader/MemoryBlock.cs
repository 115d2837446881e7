/*
 * Models a flat memory image as one cell per address, plus the start registers that start records
 * set.
 */
namespace IntelHexFormatReader
{
    public class MemoryBlock
    {
        // x86 real mode specific CS and IP registers
        public ushort CS { get; set; }
        public ushort IP { get; set; }
        public uint EIP { get; set; }
        
        /// <summary>
        /// Rescans all cells on each read, giving -1 while no cell is modified.
        /// </summary>
        public int HighestModifiedOffset => Cells.LastIndexOf(cell => cell.Modified);
        public int MemorySize => Cells.Length;
        public MemoryCell[] Cells { get; set; }

        /// <summary>
        /// Every cell starts unmodified, holding fillValue (0xFF by default), with its index as its
        /// address.
        /// </summary>
        public MemoryBlock(int memorySize, byte fillValue = 0xFF)
        {
            Cells = new MemoryCell[memorySize];
            for(int i = 0 ; i < memorySize; i++)
            {
                Cells[i] = new MemoryCell(i) { Value = fillValue };
            }
        }
    }
}
