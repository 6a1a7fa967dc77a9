/*
 * Runs downloads through the real form against a scripted device on a pseudo-terminal, checking
 * the bytes sent, the labels and the dialogs. Each test queues the device's 0x05 broadcast,
 * scripts replies by the count of bytes received, then calls the download handler synchronously. A
 * watchdog presses Break if a download waits too long.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace screamer_c.Tests
{
    public class DownloadTests : IDisposable
    {
        const string Record = ":0800100083120313FF30080006";
        static readonly byte[] Location = { 0x1F, 0x00, (byte)'T' }, T = { (byte)'T' };

        /// <summary>
        /// Fields initialize in declaration order, so the device has made the COM2 link, in the
        /// current directory it sets, before the form exists.
        /// </summary>
        readonly Device device = new Device();
        readonly Harness h = new Harness();
        readonly List<string> downloads = new List<string>(), statuses = new List<string>();
        // Ends a download that waits for longer than any test needs, so that a fault fails the
        // test instead of hanging it.
        readonly Timer watchdog = new Timer { Interval = 10000 };

        public DownloadTests()
        {
            watchdog.Tick += delegate { h.Get<Button>("cmdBreak").PerformClick(); };
            watchdog.Start();
            // Every text the labels take is logged, since a message such as HEX File too long can
            // be replaced before the test looks.
            Label download = h.Get<Label>("lblDownload"), status = h.Get<Label>("lblStatus");
            download.TextChanged += delegate { downloads.Add(download.Text); };
            status.TextChanged += delegate { statuses.Add(status.Text); };
        }

        public void Dispose()
        {
            // The watchdog goes first so that no tick reaches the closing form, and the device
            // goes last so that the pty stays until the form has let go of its end.
            watchdog.Dispose();
            h.Dispose();
            device.Dispose();
        }

        /// <summary>Types the lines, as a file, into slot 2 and presses its Download.</summary>
        void Download(params string[] lines)
        {
            string file = Path.Combine(Device.Folder, "test.hex");
            File.WriteAllLines(file, lines);
            h.Get<TextBox>("txtFile2").Text = file;
            h.Call("cmdDownload_Click", "cmdDownload2");
        }

        /// <summary>A frame as the device receives it: words high byte first, then checksummed.</summary>
        static byte[] Frame(int address, params int[] words)
        {
            var frame = new List<byte> { (byte)':', (byte)(words.Length * 2), (byte)(address >> 8), (byte)address, 0 };
            foreach (int word in words)
            {
                frame.Add((byte)(word >> 8));
                frame.Add((byte)word);
            }
            // All bytes after the colon then sum to 0 mod 256. Frame(8, 0x1283, 0x1303, 0x30FF,
            // 0x0008) sums to 498, and 498 % 256 = 242, so the checksum is 14; a sum of 0 gives
            // 256, which the byte cast makes 0.
            frame[4] = (byte)(256 - frame.Skip(1).Sum(b => b) % 256);
            return frame.ToArray();
        }

        static byte[] Join(params byte[][] parts)
        {
            return parts.SelectMany(part => part).ToArray();
        }

        void AssertButtonsBack()
        {
            Assert.All(new[] { "cmdDownload1", "cmdDownload2", "cmdDownload3", "cmdOpen1", "cmdOpen2", "cmdOpen3" },
                name => Assert.True(h.Get<Button>(name).Enabled));
            Assert.False(h.Get<Button>("cmdBreak").Enabled);
        }

        [Fact]
        public void SlotTwoSendsItsCodeRecordsAndOpensTheTerminal()
        {
            h.Get<TextBox>("txtFile1").Text = "/no/such/file.hex";
            h.Get<ComboBox>("cboBaud").SelectedIndex = 1;
            h.Get<ComboBox>("cboOscillator").SelectedIndex = 5;
            byte[][] frames =
            {
                Frame(0x188, 0x2211, 0x4433, 0x6655, 0x3FFF),
                Frame(0x000, 0x1283, 0x1303, 0x3000, 0x008A, 0x2804, 0, 0, 0),
                Frame(0x008, 0x1283, 0x1303, 0x30FF, 0x0008),
            };
            device.Send(5);
            // Byte 2 is the speed byte, and each T follows a whole frame: 2 + 13 = 15, + 21 = 36,
            // + 13 = 49, and the closing colon and S make 51.
            device.Script((2, Location), (15, T), (36, T), (49, T));

            // Seven non-empty lines yield only three frames, so the blank line, the text that is
            // no record and the records not sent as code are all passed over.
            Download(":020000040000FA", "", "not a record", ":0603100011223344556682",
                ":100000008312031300308A0004280000000000005F", ":02800000FF3F40", Record, ":00000001FF");

            // 19200 baud from 20 MHz: 20000000 / (16 * 19200) - 1 = 64.1, rounded to 64.
            Assert.Equal(Join(new byte[] { 6, 64 }, frames[0], frames[1], frames[2], new[] { (byte)':', (byte)'S' }), device.Take(51));
            Assert.Equal("Download Complete!", h.Get<Label>("lblDownload").Text);
            Assert.Equal("Loaded 15 code words", statuses.Last(text => text.StartsWith("Loaded")));
            Assert.True(h.Get<CheckBox>("chkTerm").Checked);
            Assert.True(h.Get<System.IO.Ports.SerialPort>("serialPort1").IsOpen);
            Assert.Empty(h.Dialogs);
        }

        [Fact]
        public void BelFromTheDeviceResendsTheSameBlock()
        {
            byte[] frame = Frame(8, 0x1283, 0x1303, 0x30FF, 0x0008);
            device.Send(5);
            // The BEL comes after the first frame, at byte 15, and the T comes after its resent
            // copy, at byte 28.
            device.Script((2, Location), (15, new byte[] { 7 }), (28, T));

            Download(Record, ":00000001FF");

            // The default settings give 8000000 / (16 * 9600) - 1 = 51.08, so the speed byte is
            // 51, and 2 + 13 + 13 + 2 = 30 bytes.
            Assert.Equal(Join(new byte[] { 6, 51 }, frame, frame, new[] { (byte)':', (byte)'S' }), device.Take(30));
            Assert.Equal("1", h.Get<Label>("lblResend").Text);
            Assert.Equal("Download Complete!", h.Get<Label>("lblDownload").Text);
        }

        [Fact]
        public void AnyOtherReplyHaltsTheDownload()
        {
            device.Send(5);
            device.Script((2, Location), (15, new[] { (byte)'X' }));

            Download(Record, ":00000001FF");

            Assert.StartsWith("Error : Incorrect response - X from PIC.", Assert.Single(h.Dialogs));
            Assert.Equal("Idle", h.Get<Label>("lblDownload").Text);
            AssertButtonsBack();
        }

        [Fact]
        public void ARecordInTheReservedRegionStopsTheDownload()
        {
            device.Send(5);
            // With the location answered as 0x00 and 0x10 instead of the default, Record counts as
            // reserved, and nothing after the ack and speed byte is sent.
            device.Script((2, new byte[] { 0x00, 0x10, (byte)'T' }));

            Download(Record, ":00000001FF");

            Assert.Contains("HEX File too long", downloads);
            Assert.Contains("Stopping boot load!", h.Dialogs);
            Assert.Equal(2, device.Received.Length);
            AssertButtonsBack();
        }

        [Fact]
        public void StopWaitingBeforeTheBroadcastGivesUp()
        {
            // Without a broadcast the download keeps waiting, so this one-shot timer presses Break
            // after 300 ms, well before the watchdog.
            var stop = new Timer { Interval = 300 };
            stop.Tick += delegate { stop.Stop(); h.Get<Button>("cmdBreak").PerformClick(); };
            stop.Start();

            Download(Record, ":00000001FF");

            Assert.Equal(new[] { "The PIC did not enter load mode." }, h.Dialogs);
            AssertButtonsBack();
        }

        [Fact]
        public void ASlotWithNoFileSaysSo()
        {
            h.Call("cmdDownload_Click", "cmdDownload3");

            Assert.Equal(new[] { "Error, no HEX file found" }, h.Dialogs);
        }
    }
}
