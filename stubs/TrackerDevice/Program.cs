// Stand-in for the GPS tracker on the far end of the serial cable: there is no tracker hardware on
// these machines. It keeps settings per parameter table and ID (a table of * holds one for the whole
// device), seeded from tracker.txt beside it, answers a read with the stored data and a write, which
// it stores, with the same ID and no data; an ID it lacks is answered with ID 0xFFFF and no data.
// It prints a line per command. Frames as GPSLog sends them: 0x40 0x40, read/write, table, ID,
// length, data, XOR of the bytes before. Usage: mono TrackerDevice.exe PORT [SEEDFILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TrackerDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tracker.txt");
            Dictionary<string, byte[]> settings = new Dictionary<string, byte[]>();
            foreach (string line in File.ReadAllLines(seed))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2 && !parts[0].StartsWith("#"))
                    settings[parts[0] + ":" + parts[1].ToUpper()] = parts.Skip(2).Select(h => Convert.ToByte(h, 16)).ToArray();
            }
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("tracker on " + args[0]);
                while (true)
                {
                    List<byte> frame = new List<byte> { 0x40, 0x40 };
                    int previous = 0, current = 0;
                    while (previous != 0x40 || current != 0x40)
                    {
                        previous = current;
                        current = port.ReadByte();
                        if (current < 0)
                            return;
                    }
                    frame.AddRange(Read(port, 6));
                    frame.AddRange(Read(port, BitConverter.ToUInt16(frame.ToArray(), 6) + 1));
                    if (Xor(frame.Take(frame.Count - 1)) != frame[frame.Count - 1])
                    {
                        Console.WriteLine("bad checksum, no answer");
                        continue;
                    }
                    byte readWrite = frame[2], table = frame[3];
                    ushort id = BitConverter.ToUInt16(frame.ToArray(), 4);
                    byte[] data = frame.Skip(8).Take(frame.Count - 9).ToArray();
                    string key = (settings.ContainsKey("*:" + id.ToString("X4")) ? "*" : table.ToString()) + ":" + id.ToString("X4");
                    string done = readWrite == 1 ? "write" : "read";
                    if (!settings.ContainsKey(key))
                    {
                        done += " (no such ID)";
                        Answer(port, readWrite, table, 0xFFFF, new byte[0]);
                    }
                    else if (readWrite == 1)
                    {
                        settings[key] = data;
                        Answer(port, readWrite, table, id, new byte[0]);
                    }
                    else
                    {
                        data = settings[key];
                        Answer(port, readWrite, table, id, data);
                    }
                    Console.WriteLine("{0} table {1} ID {2:X4}: {3}", done, table, id, BitConverter.ToString(data).Replace("-", " "));
                }
            }
        }

        static byte[] Read(Stream port, int count)
        {
            byte[] bytes = new byte[count];
            for (int n = 0; n < count; )
            {
                int got = port.Read(bytes, n, count - n);
                if (got <= 0)
                    throw new EndOfStreamException();
                n += got;
            }
            return bytes;
        }

        static byte Xor(IEnumerable<byte> bytes)
        {
            return bytes.Aggregate((byte)0, (sum, b) => (byte)(sum ^ b));
        }

        static void Answer(Stream port, byte readWrite, byte table, ushort id, byte[] data)
        {
            List<byte> frame = new List<byte> { 0x40, 0x40, readWrite, table };
            frame.AddRange(BitConverter.GetBytes(id));
            frame.AddRange(BitConverter.GetBytes((ushort)data.Length));
            frame.AddRange(data);
            frame.Add(Xor(frame));
            port.Write(frame.ToArray(), 0, frame.Count);
            port.Flush();
        }
    }
}
