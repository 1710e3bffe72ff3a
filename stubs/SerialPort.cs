// Stand-in for System.IO.Ports.SerialPort, the sensor bus's serial port (a device). Mono's own SerialPort
// can't open a pseudo-terminal (its Open sets DTR/RTS, which a pty rejects) and never raises DataReceived.
// This one opens PortName as a device path, as Mono does ("COM1" is a file or link named COM1 in the
// working folder), buffers what arrives on a reader thread and raises DataReceived. Only the members
// that SMSSend.cs uses; the line settings are kept as given (the pty needs none).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace SMSSend
{
    public class SerialPort
    {
        private FileStream input;
        private FileStream output;
        private readonly List<byte> received = new List<byte>();

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public Parity Parity { get; set; }
        public event SerialDataReceivedEventHandler DataReceived;

        public bool IsOpen
        {
            get { return output != null; }
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public void Open()
        {
            input = new FileStream(PortName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(PortName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            output.Write(buffer, offset, count);
            output.Flush();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                count = Math.Min(count, received.Count);
                received.CopyTo(0, buffer, offset, count);
                received.RemoveRange(0, count);
                return count;
            }
        }

        private void ReadLoop()
        {
            byte[] chunk = new byte[256];
            int n;
            while ((n = ReadDevice(chunk)) > 0)
            {
                lock (received)
                {
                    for (int i = 0; i < n; i++)
                    {
                        received.Add(chunk[i]);
                    }
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null)
                {
                    handler(this, null);
                }
            }
        }

        // The device went away (the other end of the pty closed): nothing more arrives.
        private int ReadDevice(byte[] chunk)
        {
            try
            {
                return input.Read(chunk, 0, chunk.Length);
            }
            catch (IOException)
            {
                return 0;
            }
        }
    }
}
