using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace screamer_c.Tests
{
    /// <summary>
    /// The far end of the cable: a pseudo-terminal pair made by socat in the test folder, COM2
    /// for the form and DEVICE for this side. Every byte the form sends is kept in order, and
    /// handed to Reply, whose answer is sent back at once, from the reading thread.
    /// </summary>
    class Device : IDisposable
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "screamer-tests");

        public Func<byte, byte[]> Reply = b => null;
        readonly List<byte> received = new List<byte>();
        readonly Process socat;
        readonly FileStream input, output;

        public Device()
        {
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            File.Delete("COM2");
            File.Delete("DEVICE");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=COM2,raw,echo=0 pty,link=DEVICE,raw,echo=0") { UseShellExecute = false });
            Harness.Until(() => File.Exists("COM2") && File.Exists("DEVICE"));
            // Mono's FileStream writes what it has read back out with what it writes, so each
            // way has its own stream.
            input = new FileStream("DEVICE", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream("DEVICE", FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(Read) { IsBackground = true }.Start();
        }

        void Read()
        {
            try
            {
                int b;
                while ((b = input.ReadByte()) >= 0)
                {
                    lock (received) received.Add((byte)b);
                    byte[] answer = Reply((byte)b);
                    if (answer != null) Send(answer);
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>Answers the n-th byte received, counted from now, with the reply given for n.</summary>
        public void Script(params (int after, byte[] reply)[] steps)
        {
            int count = 0;
            Reply = b =>
            {
                count++;
                return steps.FirstOrDefault(step => step.after == count).reply;
            };
        }

        public void Send(params byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        public byte[] Received
        {
            get { lock (received) return received.ToArray(); }
        }

        /// <summary>Waits for count bytes, takes them and returns them.</summary>
        public byte[] Take(int count)
        {
            Harness.Until(() => Received.Length >= count);
            lock (received)
            {
                byte[] taken = received.Take(count).ToArray();
                received.RemoveRange(0, count);
                return taken;
            }
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            input.Dispose();
            output.Dispose();
        }
    }
}
