// Stand-in for the Modbus RTU sensors on the serial bus (devices that can't be had here).
// Usage: mono ModbusSensor.exe <device> <address>=<v0>,<v1>,... [...]
// Answers read-registers requests (function 3, and 4) for the addresses it has: the i-th register
// from the requested start reads vi, any other 0. A request with a bad CRC or for another address gets no answer.
using System;
using System.Collections.Generic;
using System.IO;

namespace ModbusSensor
{
    static class Program
    {
        static void Main(string[] args)
        {
            Dictionary<int, int[]> sensors = new Dictionary<int, int[]>();
            for (int i = 1; i < args.Length; i++)
            {
                string[] parts = args[i].Split('=');
                sensors[int.Parse(parts[0])] = Array.ConvertAll(parts[1].Split(','), int.Parse);
            }
            using (FileStream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (FileStream output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                List<byte> request = new List<byte>();
                byte[] chunk = new byte[256];
                int n;
                while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        request.Add(chunk[i]);
                    }
                    if (request.Count < 8)
                    {
                        continue;
                    }
                    byte[] frame = request.GetRange(0, 8).ToArray();
                    int crc = Crc16(frame, 6);
                    if (frame[6] != (byte)crc || frame[7] != (byte)(crc >> 8))
                    {
                        request.Clear();
                        continue;
                    }
                    request.RemoveRange(0, 8);
                    int[] values;
                    if ((frame[1] != 3 && frame[1] != 4) || !sensors.TryGetValue(frame[0], out values))
                    {
                        continue;
                    }
                    byte[] reply = Answer(frame, values);
                    output.Write(reply, 0, reply.Length);
                    output.Flush();
                }
            }
        }

        static byte[] Answer(byte[] frame, int[] values)
        {
            int count = (frame[4] << 8) | frame[5];
            byte[] reply = new byte[count * 2 + 5];
            reply[0] = frame[0];
            reply[1] = frame[1];
            reply[2] = (byte)(count * 2);
            for (int i = 0; i < count; i++)
            {
                int value = i < values.Length ? values[i] : 0;
                reply[3 + i * 2] = (byte)(value >> 8);
                reply[4 + i * 2] = (byte)value;
            }
            int crc = Crc16(reply, reply.Length - 2);
            reply[reply.Length - 2] = (byte)crc;
            reply[reply.Length - 1] = (byte)(crc >> 8);
            return reply;
        }

        static int Crc16(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
