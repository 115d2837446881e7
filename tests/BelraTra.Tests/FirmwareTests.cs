/*
 * Checks the Intel HEX reader on a small image that has an extended linear address record, a start
 * address record and a checksum error. Also checks that the PIC18 boot loader turns the used
 * blocks of an image into write, read-back and run packets.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IntelHexFormatReader;
using MicrochipPic18Bootloader;
using Xunit;

namespace BelraTra.Tests
{
    public class FirmwareTests
    {
        const string Hex =
            ":0400000001020304F2\n" +           // 01 02 03 04 at 0000h
            ":020000040001F9\n" +               // upper address 0001h
            ":03001000AABBCCBC\n" +             // AA BB CC at 10010h
            ":04000005000123458E\n" +           // EIP 00012345h
            ":00000001FF\n";

        [Fact]
        public void HexReaderPlacesDataAtExtendedLinearAddresses()
        {
            // The image has 0x10100 cells, enough for the data at 0x10010, and cells that no
            // record touches keep 0xFF and stay unmodified.
            MemoryBlock Image = new HexFileReader(new StringReader(Hex), 0x10100).Parse();

            Assert.Equal(new byte[] { 1, 2, 3, 4, 0xFF }, new[] { 0, 1, 2, 3, 4 }.Select(i => Image.Cells[i].Value).ToArray());
            Assert.False(Image.Cells[4].Modified);
            Assert.Equal(new byte[] { 0xAA, 0xBB, 0xCC }, new[] { 0x10010, 0x10011, 0x10012 }.Select(i => Image.Cells[i].Value).ToArray());
            Assert.Equal(0x10012, Image.HighestModifiedOffset);
            Assert.Equal(0x00012345u, Image.EIP);
        }

        [Fact]
        public void HexReaderRefusesABadChecksumNamingTheLine()
        {
            // The record's checksum is the two's complement of 02+00+00+04+00+01 = 07, which is
            // F9, so F8 fails on the second line.
            string Bad = Hex.Replace(":020000040001F9", ":020000040001F8");

            IOException Ex = Assert.Throws<IOException>(() => new HexFileReader(new StringReader(Bad), 0x10100).Parse());
            Assert.Contains("Line 2", Ex.Message);
        }

        [Fact]
        public void PacketsWriteAndReadBackEachUsedBlockThenRun()
        {
            MemoryBlock Image = new MemoryBlock(256);
            Image.Cells[0x41].Value = 0x12;
            Image.Cells[0x41].Modified = true;
            Image.Cells[0xC0].Value = 0x34;
            Image.Cells[0xC0].Modified = true;
            Image.EIP = 0x40;

            // Cells 0x41 and 0xC0 fall in the 64-byte blocks at 0x40 and 0xC0. Each block gets a
            // write packet (0x02, unlock 0xAA55, 10 header bytes plus 64 data bytes) and a 10-byte
            // read-back (0x01), followed by one run packet (0x08) at EIP.
            List<clsBootPacket> Packets = clsBootLoader.BuildPackets(Image);

            Assert.Equal(5, Packets.Count);
            uint[] Addresses = { 0x40, 0x40, 0xC0, 0xC0, 0x40 };
            byte[] Commands = { 0x02, 0x01, 0x02, 0x01, 0x08 };
            uint[] Quantities = { 64, 64, 64, 64, 0 };
            int[] Unlocks = { 0xAA55, 0, 0xAA55, 0, 0 };
            int[] Lengths = { 74, 10, 74, 10, 10 };
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(0x55, Packets[i].Buffer[0]);
                Assert.Equal(Commands[i], Packets[i].Command);
                Assert.Equal(Addresses[i], Packets[i].StartAddress);
                Assert.Equal(Quantities[i], Packets[i].Quantity);
                Assert.Equal(Unlocks[i], Packets[i].UnlockCode);
                Assert.Equal(Lengths[i], Packets[i].Buffer.Length);
            }
            // Data starts at buffer index 10, so index 11 is cell 0x41, and its unmodified
            // neighbours are sent as 0xFF.
            Assert.Equal(new byte[] { 0xFF, 0x12, 0xFF }, new[] { 10, 11, 12 }.Select(i => Packets[0].Buffer[i]).ToArray());
            Assert.Equal(0x34, Packets[2].Buffer[10]);
        }
    }
}
