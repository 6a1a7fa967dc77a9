// Stand-in for the PIC and its bootloader at the other end of the serial cable. It opens the
// device side of a pseudo-terminal pair and plays the device's side of the protocol that
// screamer.cmdDownload_Click speaks; after ":S" it acts as the loaded program and echoes.
//
// Usage: mono pic.exe <device side> [first location byte] [second location byte]   (hex;
// defaults 1F and 00). Enter on this console resets it into the bootloader, as does 0x04.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace screamer_c.Stubs
{
    static class Pic
    {
        enum State { WaitAck, Speed, Load, Run }

        // Mono's FileStream keeps one buffer for reading and writing, and on a terminal it
        // writes what it has read back out with what it writes, so each way has its own stream.
        static FileStream port, output;
        static State state;
        // Sent after the speed byte: the word-address high byte that the program compares with
        // each record's, the low byte where the reserved region starts, then the first 'T'.
        static readonly byte[] location = { 0x1F, 0x00, (byte)'T' };
        static readonly List<byte> frame = new List<byte>();
        static readonly SortedDictionary<int, int> words = new SortedDictionary<int, int>();

        static void Main(string[] args)
        {
            port = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            for (int i = 1; i < args.Length && i < 3; i++)
            {
                location[i - 1] = Convert.ToByte(args[i], 16);
            }

            new Thread(() => { while (Console.ReadLine() != null) Reset(); }) { IsBackground = true }.Start();
            Reset();

            int b;
            while ((b = port.ReadByte()) >= 0)
            {
                lock (port)
                {
                    Receive(b);
                }
            }
        }

        static void Send(params byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        // The one byte sent unasked: the boot broadcast, once a reset.
        static void Reset()
        {
            lock (port)
            {
                state = State.WaitAck;
                words.Clear();
                Console.WriteLine("Reset: bootloader sends 0x05");
                Send(5);
            }
        }

        static void Receive(int b)
        {
            switch (state)
            {
                case State.WaitAck:
                    if (b == 6) state = State.Speed;
                    break;
                case State.Speed:
                    Console.WriteLine("Speed byte: " + b);
                    Send(location);
                    frame.Clear();
                    state = State.Load;
                    break;
                case State.Load:
                    frame.Add((byte)b);
                    if (frame[0] != ':') frame.Clear();
                    else if (frame.Count == 2 && b == 'S') Finish();
                    else if (frame.Count > 4 && frame.Count == 5 + frame[1]) Block();
                    break;
                case State.Run:
                    if (b == 4) Reset();
                    else Send((byte)b);
                    break;
            }
        }

        // A frame is ':' length addrHigh addrLow checksum data[length]; all but the ':' sum to 0
        // mod 256. Its words, high byte first, start at word address addrHigh * 256 + addrLow.
        static void Block()
        {
            int sum = 0;
            for (int i = 1; i < frame.Count; i++) sum += frame[i];

            if (sum % 256 == 0)
            {
                int address = frame[2] * 256 + frame[3];
                for (int i = 5; i + 1 < frame.Count; i += 2)
                {
                    words[address + (i - 5) / 2] = frame[i] * 256 + frame[i + 1];
                }
                Send((byte)'T');
            }
            else
            {
                Send(7);
            }
            frame.Clear();
        }

        static void Finish()
        {
            foreach (KeyValuePair<int, int> w in words)
            {
                Console.WriteLine("{0:X4}: {1:X4}", w.Key, w.Value);
            }
            Console.WriteLine("Loaded; running: echoes every byte (0x04 or Enter resets)");
            state = State.Run;
        }
    }
}
