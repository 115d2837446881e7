using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using IntelHexFormatReader;
using nsBasicTimer;

namespace MicrochipPic18Bootloader
{
    /// <summary>
    /// The only place the bootloader's command codes are named. Read and write take their numbers
    /// from Microchip's PIC18 serial bootloader (AN851: 01h read flash, 02h write flash); that list
    /// ends at 07h, so running the application takes the next free code.
    /// </summary>
    internal enum BootCommand : byte
    {
        ReadFlash = 0x01,
        WriteFlash = 0x02,
        RunApplication = 0x08
    }

    internal enum BootResult
    {
        Success,
        TimedOut,
        BadReply,
        VerifyFailed
    }

    /// <summary>
    /// Sends a firmware image to the drive's bootloader in clsBootPacket frames. Each block of the
    /// image holding data is written (header, then BlockSize bytes) and read back (header only);
    /// the last packet starts the application. The bootloader answers every packet with the echo of
    /// its ten-byte header, and a read with the block's bytes after the echo.
    /// </summary>
    internal class clsBootLoader
    {
        public const int HeaderSize = 10;
        // One PIC18 flash write row.
        public const int BlockSize = 64;
        // The program flash the image may fill (128 KB); data beyond it is not sent.
        public const int MemorySize = 0x20000;
        // Carried by write packets only: 55h then AAh, the bytes that unlock a PIC18 flash write.
        public const int UnlockCode = 0xAA55;
        public const int BaudRate = 115200;
        // Milliseconds to wait for a whole reply.
        public const double ReplyTimeout = 1000;

        private readonly SerialPort _Port;
        private readonly BasicTimer _Timer = new BasicTimer();

        public clsBootLoader(SerialPort Port)
        {
            _Port = Port;
        }

        /// <summary>
        /// Address of the packet that failed, for the status line.
        /// </summary>
        public uint FailedAddress { get; private set; }

        /// <summary>
        /// The packets for an image, in sending order: for each BlockSize-aligned block with at
        /// least one modified cell a write packet and its read-back packet, then the run packet
        /// (started at the image's EIP, 0 when the file has no start linear address record).
        /// Unmodified cells inside a sent block go out as the block's fill value (FFh, erased flash).
        /// </summary>
        internal static List<clsBootPacket> BuildPackets(MemoryBlock Image)
        {
            List<clsBootPacket> Packets = new List<clsBootPacket>();

            for (int Start = 0; Start < Image.MemorySize; Start += BlockSize)
            {
                int Count = Math.Min(BlockSize, Image.MemorySize - Start);
                bool Modified = false;
                for (int i = 0; i < Count; i++)
                    Modified |= Image.Cells[Start + i].Modified;
                if (!Modified) continue;

                clsBootPacket Write = new clsBootPacket((uint)(HeaderSize + Count));
                Write.Command = (byte)BootCommand.WriteFlash;
                Write.Quantity = (uint)Count;
                Write.UnlockCode = UnlockCode;
                Write.StartAddress = (uint)Start;
                for (int i = 0; i < Count; i++)
                    Write.Buffer[HeaderSize + i] = Image.Cells[Start + i].Value;
                Packets.Add(Write);

                clsBootPacket Read = new clsBootPacket(HeaderSize);
                Read.Command = (byte)BootCommand.ReadFlash;
                Read.Quantity = (uint)Count;
                Read.StartAddress = (uint)Start;
                Packets.Add(Read);
            }

            clsBootPacket Run = new clsBootPacket(HeaderSize);
            Run.Command = (byte)BootCommand.RunApplication;
            Run.StartAddress = Image.EIP;
            Packets.Add(Run);

            return Packets;
        }

        /// <summary>
        /// Sends the packets of BuildPackets one at a time, each after the reply to the one before.
        /// Progress gets (packets done, packets in all). Port errors are left to the caller.
        /// </summary>
        public BootResult Program(MemoryBlock Image, Action<int, int> Progress)
        {
            List<clsBootPacket> Packets = BuildPackets(Image);
            clsBootPacket LastWrite = null;

            for (int p = 0; p < Packets.Count; p++)
            {
                clsBootPacket Packet = Packets[p];
                FailedAddress = Packet.StartAddress;
                bool IsRead = Packet.Command == (byte)BootCommand.ReadFlash;
                int ReplySize = HeaderSize + (IsRead ? (int)Packet.Quantity : 0);

                byte[] Reply = Exchange(Packet, ReplySize);
                if (Reply == null)
                    return BootResult.TimedOut;
                for (int i = 0; i < HeaderSize; i++)
                {
                    if (Reply[i] != Packet.Buffer[i])
                        return BootResult.BadReply;
                }

                if (IsRead)
                {
                    for (int i = HeaderSize; i < ReplySize; i++)
                    {
                        if (Reply[i] != LastWrite.Buffer[i])
                            return BootResult.VerifyFailed;
                    }
                }
                else if (Packet.Command == (byte)BootCommand.WriteFlash)
                {
                    LastWrite = Packet;
                }
                Progress(p + 1, Packets.Count);
            }
            return BootResult.Success;
        }

        /// <summary>
        /// Writes the packet and collects ReplySize bytes; null when they do not all arrive within
        /// ReplyTimeout.
        /// </summary>
        private byte[] Exchange(clsBootPacket Packet, int ReplySize)
        {
            byte[] Reply = new byte[ReplySize];
            int Received = 0;

            _Port.DiscardInBuffer();
            _Port.Write(Packet.Buffer, 0, Packet.Buffer.Length);
            _Timer.Start(ReplyTimeout);
            while (Received < ReplySize)
            {
                if (_Port.BytesToRead > 0)
                    Received += _Port.Read(Reply, Received, ReplySize - Received);
                else if (_Timer.TimedOut)
                    return null;
                else
                    Thread.Sleep(1);
            }
            return Reply;
        }
    }
}
