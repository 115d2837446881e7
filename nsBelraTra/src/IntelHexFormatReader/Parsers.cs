using System;
using System.IO;

namespace IntelHexFormatReader
{
    /// <summary>
    /// Reads an Intel HEX file into a MemoryBlock of the given size. Data records are placed at
    /// their address plus the last extended segment or linear address; the start records fill
    /// CS/IP or EIP. Reading stops at the end of file record, and a file without one is refused.
    /// Data addressed at or beyond the block's size (e.g. a PIC18's configuration words at 300000h
    /// or its EEPROM data at F00000h, which a flash bootloader does not write) is left out.
    /// </summary>
    public class HexFileReader
    {
        private readonly string fileName;
        private readonly TextReader textReader;
        private readonly int memorySize;

        public HexFileReader(string fileName, int memorySize)
        {
            this.fileName = fileName;
            this.memorySize = memorySize;
        }

        public HexFileReader(TextReader textReader, int memorySize)
        {
            this.textReader = textReader;
            this.memorySize = memorySize;
        }

        /// <summary>
        /// Throws IOException for a missing or unreadable file and for a line that is malformed
        /// or fails its checksum; the message names the line.
        /// </summary>
        public MemoryBlock Parse()
        {
            if (textReader != null)
                return Parse(textReader);

            using (var reader = File.OpenText(fileName))
            {
                return Parse(reader);
            }
        }

        private MemoryBlock Parse(TextReader reader)
        {
            var memoryBlock = new MemoryBlock(memorySize);
            var baseAddress = 0;
            var lineNumber = 0;
            string line;

            while ((line = reader.ReadLine()) != null)
            {
                lineNumber++;
                var record = HexFileLineParser.ParseLine(line, lineNumber);

                switch (record.RecordType)
                {
                    case RecordType.Data:
                        for (var i = 0; i < record.ByteCount; i++)
                        {
                            var address = baseAddress + record.Address + i;
                            if (address < 0 || address >= memorySize) continue;
                            memoryBlock.Cells[address].Value = record.Bytes[i];
                            memoryBlock.Cells[address].Modified = true;
                        }
                        break;
                    case RecordType.EndOfFile:
                        return memoryBlock;
                    case RecordType.ExtendedSegmentAddress:
                        baseAddress = ((record.Bytes[0] << 8) | record.Bytes[1]) << 4;
                        break;
                    case RecordType.StartSegmentAddress:
                        memoryBlock.CS = (ushort)((record.Bytes[0] << 8) | record.Bytes[1]);
                        memoryBlock.IP = (ushort)((record.Bytes[2] << 8) | record.Bytes[3]);
                        break;
                    case RecordType.ExtendedLinearAddress:
                        baseAddress = ((record.Bytes[0] << 8) | record.Bytes[1]) << 16;
                        break;
                    case RecordType.StartLinearAddress:
                        memoryBlock.EIP = ((uint)record.Bytes[0] << 24) | ((uint)record.Bytes[1] << 16) | ((uint)record.Bytes[2] << 8) | record.Bytes[3];
                        break;
                }
            }
            throw new IOException(string.Format("Line {0}: the file ends without an end of file record!", lineNumber));
        }
    }

    /// <summary>
    /// Turns one line ":LLAAAATT<data>CC" into an IntelHexRecord, checking its length, its hex
    /// digits, its record type, the byte count its type needs and its checksum.
    /// </summary>
    public static class HexFileLineParser
    {
        public static IntelHexRecord ParseLine(string line, int lineNumber)
        {
            var where = string.Format("Line {0} \"{1}\"", lineNumber, line);

            // Start code, then count (2), address (4), type (2) and checksum (2) hex digits.
            if (line == null || line.Length < 11 || line[0] != ':' || (line.Length - 1) % 2 != 0)
                throw new IOException(where + ": not an Intel HEX record!");

            var bytes = new byte[(line.Length - 1) / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                var high = HexDigit(line[1 + 2 * i]);
                var low = HexDigit(line[2 + 2 * i]);
                if (high < 0 || low < 0)
                    throw new IOException(where + ": not an Intel HEX record!");
                bytes[i] = (byte)((high << 4) | low);
            }

            var byteCount = bytes[0];
            if (bytes.Length != byteCount + 5)
                throw new IOException(string.Format("{0}: byte count {1} does not match the line length!", where, byteCount));
            if (!Enum.IsDefined(typeof(RecordType), (int)bytes[3]))
                throw new IOException(string.Format("{0}: unknown record type {1:X2}!", where, bytes[3]));

            var record = new IntelHexRecord
            {
                ByteCount = byteCount,
                Address = (bytes[1] << 8) | bytes[2],
                RecordType = (RecordType)bytes[3],
                Bytes = new byte[byteCount],
                CheckSum = bytes[bytes.Length - 1]
            };
            Array.Copy(bytes, 4, record.Bytes, 0, byteCount);

            // All bytes of the line, checksum included, add up to zero modulo 256.
            var sum = 0;
            foreach (var b in bytes) sum += b;
            record.Assert(r => (sum & 0xFF) == 0, where + ": checksum is incorrect");

            switch (record.RecordType)
            {
                case RecordType.EndOfFile:
                    record.Assert(r => r.ByteCount == 0, where + ": end of file record must hold no data");
                    break;
                case RecordType.ExtendedSegmentAddress:
                case RecordType.ExtendedLinearAddress:
                    record.Assert(r => r.ByteCount == 2, where + ": extended address record must hold 2 bytes");
                    break;
                case RecordType.StartSegmentAddress:
                case RecordType.StartLinearAddress:
                    record.Assert(r => r.ByteCount == 4, where + ": start address record must hold 4 bytes");
                    break;
            }
            return record;
        }

        private static int HexDigit(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            return -1;
        }
    }
}
