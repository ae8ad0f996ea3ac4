using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GPSLog.SerialPort
{
    /// <summary>
    /// 與終端的串口連線. Commands wait in a buffer until sendCommandInBuffer sends them, one frame
    /// each, reading every answer before the next goes out. A frame, both ways: 0x40 0x40, the
    /// EnumReadWrite byte, the table (ReadTableNo), the 16-bit ID, the 16-bit data length, the data,
    /// then the XOR of all bytes before it. Multi-byte fields are little-endian.
    /// </summary>
    public class ClsGPSLogCOM
    {
        /// <summary>
        /// 參數表編號: the table every frame reads or writes.
        /// </summary>
        public static short ReadTableNo = 0;

        /// <summary>
        /// The data the tracker last reported per ID, read or acknowledged as written; null for an
        /// ID it answered with EEP2_ID_ERR, which it does not have.
        /// </summary>
        public Dictionary<ushort, byte[]> Values = new Dictionary<ushort, byte[]>();

        private class Command
        {
            public ushort ID;
            public byte[] Data;
            public EnumReadWrite ReadWrite;
            public EnumCommandType CommandType;
        }

        private List<Command> buffer = new List<Command>();
        private System.IO.Ports.SerialPort port;

        /// <param name="portName">COM1 on Windows, a device path such as /dev/ttyS0 elsewhere.</param>
        public ClsGPSLogCOM(string portName)
        {
            port = new System.IO.Ports.SerialPort(portName, 115200);
            port.ReadTimeout = 1000;
            port.WriteTimeout = 1000;
        }

        /// <summary>
        /// Queues the first length bytes of data for id.
        /// </summary>
        public void AddCommand(ushort id, byte[] data, ushort length, EnumReadWrite readWrite, EnumCommandType commandType)
        {
            buffer.Add(new Command { ID = id, Data = data.Take(length).ToArray(), ReadWrite = readWrite, CommandType = commandType });
        }

        /// <summary>
        /// Sends every queued command and empties the buffer. No answer within the read timeout, a
        /// bad checksum or a port that will not open throws an IOException whose message says so,
        /// and the commands not yet sent are dropped.
        /// </summary>
        public void sendCommandInBuffer()
        {
            List<Command> commands = buffer;
            buffer = new List<Command>();
            if (commands.Count == 0)
                return;
            try
            {
                if (!port.IsOpen)
                    port.Open();
                foreach (Command cmd in commands)
                {
                    port.DiscardInBuffer();
                    byte[] frame = MakeFrame((byte)cmd.ReadWrite, (byte)ReadTableNo, cmd.ID, cmd.Data);
                    port.Write(frame, 0, frame.Length);
                    // An answer left over from an earlier command that got none is skipped.
                    byte[] answer;
                    ushort id;
                    do
                    {
                        answer = ReadFrame();
                        id = BitConverter.ToUInt16(answer, 4);
                    } while (id != cmd.ID && id != (ushort)EnumOffset.EEP2_ID_ERR);
                    if (id == (ushort)EnumOffset.EEP2_ID_ERR)
                        Values[cmd.ID] = null;
                    else if (cmd.CommandType == EnumCommandType.WRITE_SETTINGS)
                        Values[cmd.ID] = cmd.Data;
                    else
                        Values[cmd.ID] = answer.Skip(8).Take(answer.Length - 9).ToArray();
                }
            }
            catch (TimeoutException)
            {
                throw new IOException("No answer from the tracker on " + port.PortName + ".");
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new IOException("Cannot open " + port.PortName + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Builds one frame; the tracker answers in the same layout.
        /// </summary>
        private static byte[] MakeFrame(byte readWrite, byte table, ushort id, byte[] data)
        {
            List<byte> frame = new List<byte> { 0x40, 0x40, readWrite, table };
            frame.AddRange(BitConverter.GetBytes(id));
            frame.AddRange(BitConverter.GetBytes((ushort)data.Length));
            frame.AddRange(data);
            frame.Add(Checksum(frame, frame.Count));
            return frame.ToArray();
        }

        private static byte Checksum(IList<byte> bytes, int count)
        {
            byte sum = 0;
            for (int i = 0; i < count; i++)
                sum ^= bytes[i];
            return sum;
        }

        private byte[] ReadFrame()
        {
            // Skips anything before the 0x40 0x40 start.
            byte previous = 0, current = 0;
            while (previous != 0x40 || current != 0x40)
            {
                previous = current;
                current = (byte)port.ReadByte();
            }
            byte[] head = ReadBytes(6);
            int length = BitConverter.ToUInt16(head, 4);
            List<byte> frame = new List<byte> { 0x40, 0x40 };
            frame.AddRange(head);
            frame.AddRange(ReadBytes(length + 1));
            if (Checksum(frame, frame.Count - 1) != frame[frame.Count - 1])
                throw new IOException("Bad checksum in the answer from the tracker on " + port.PortName + ".");
            return frame.ToArray();
        }

        private byte[] ReadBytes(int count)
        {
            byte[] bytes = new byte[count];
            for (int n = 0; n < count; )
                n += port.Read(bytes, n, count - n);
            return bytes;
        }
    }
}
