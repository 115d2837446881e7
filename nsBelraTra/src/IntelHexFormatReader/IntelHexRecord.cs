/*
 * Holds one parsed Intel HEX line: its record type, data byte count, 16-bit address, data bytes
 * and checksum, as filled by HexFileLineParser.
 */
namespace IntelHexFormatReader
{
    public class IntelHexRecord
    {
        public RecordType RecordType { get; set; }
        public int ByteCount { get; set; }
        public int Address { get; set; }
        public byte[] Bytes { get; set; }
        public int CheckSum { get; set; }
    }
}
