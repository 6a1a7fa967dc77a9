/*
 * Exercises the terminal tab against the device end of a pseudo-terminal: opening the port with
 * the chosen line settings, showing received bytes as hex, decimal or ASCII, and sending typed
 * keys, hex bytes, text lines and a display script. Each test opens the port by ticking chkTerm,
 * and sent bytes are read back with Device.Take, which waits for them.
 */
using System;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace screamer_c.Tests
{
    public class TerminalTests : IDisposable
    {
        /// <summary>
        /// Declared before the harness so that the COM2 link exists when the form is made.
        /// </summary>
        readonly Device device = new Device();
        readonly Harness h = new Harness();

        void Open()
        {
            h.Get<CheckBox>("chkTerm").Checked = true;
        }

        public void Dispose()
        {
            h.Dispose();
            device.Dispose();
        }

        [Fact]
        public void EnableAndOpenOpenThePortAsChosenAndAChangeReopensIt()
        {
            // Indices 7, 0, 1 and 2 pick 115200 baud, 7 data bits, even parity and two stop bits,
            // as the assertion below shows.
            h.Get<ComboBox>("cboTermSpeed").SelectedIndex = 7;
            h.Get<ComboBox>("cboTermDataBits").SelectedIndex = 0;
            h.Get<ComboBox>("cboTermParity").SelectedIndex = 1;
            h.Get<ComboBox>("cboTermStopBits").SelectedIndex = 2;
            Open();
            SerialPort port = h.Get<SerialPort>("serialPort1");
            Assert.True(port.IsOpen);
            Assert.Equal(("COM2", 115200, 7, Parity.Even, StopBits.Two), (port.PortName, port.BaudRate, port.DataBits, port.Parity, port.StopBits));

            // Changing a setting while the port is open reopens it at once, here at 1200 baud from
            // index 0.
            h.Get<ComboBox>("cboTermSpeed").SelectedIndex = 0;
            Assert.True(port.IsOpen);
            Assert.Equal(1200, port.BaudRate);

            h.Get<CheckBox>("chkTerm").Checked = false;
            Assert.False(port.IsOpen);
            // A pty keeps 8 data bits and no parity; asked again for 7 or a parity on the same
            // terms it had, the port refuses, so Open (which opens twice) is tried with 8N.
            h.Get<ComboBox>("cboTermDataBits").SelectedIndex = 1;
            h.Get<ComboBox>("cboTermParity").SelectedIndex = 2;
            h.Call("cmdOpenTerminal_Click", "cmdOpenTerminal");
            Assert.True(port.IsOpen);
            Assert.Empty(h.Dialogs);
        }

        [Fact]
        public void ReceivedBytesAreShownAsTheDisplayChoiceSaysUntilCleared()
        {
            Open();
            RichTextBox term = h.Get<RichTextBox>("txtTerm");
            // For the bytes 0x41 and 0x0D, hex shows two digits and decimal three with leading
            // zeros, each after a space, while ASCII writes the characters as they are.
            foreach (var (choice, shown) in new[] { ("optHex", " 41 0D"), ("optDec", " 065 013"), ("optAsc", "A\r") })
            {
                h.Get<RadioButton>(choice).Checked = true;
                device.Send(0x41, 0x0D);
                Harness.Until(() => term.Text == shown);
                // Clearing empties the box, so each format's text is checked on its own.
                h.Call("cmdClearDebug_Click", "cmdClearDebug");
                Assert.Equal("", term.Text);
            }
        }

        [Fact]
        public void TypedKeysGoOutAndStayInTheBoxOnlyWithEcho()
        {
            Open();
            var off = new KeyPressEventArgs('k');
            // Both keys are sent; without echo the handler sets KeyChar to 0 so the box shows
            // nothing, and with echo it keeps the key.
            h.Call("txtTerm_KeyPress", "txtTerm", off);
            h.Get<CheckBox>("chkTermEcho").Checked = true;
            var on = new KeyPressEventArgs('e');
            h.Call("txtTerm_KeyPress", "txtTerm", on);
            Assert.Equal(Encoding.ASCII.GetBytes("ke"), device.Take(2));
            Assert.Equal(('\0', 'e'), (off.KeyChar, on.KeyChar));
        }

        [Fact]
        public void HexButtonSendsTheByteWrittenInHexEntry()
        {
            Open();
            // HexEntry is read as a hexadecimal byte, so A5 goes out as the single byte 0xA5.
            h.Get<TextBox>("HexEntry").Text = "A5";
            h.Call("Command1_Click", "Command1");
            Assert.Equal(new byte[] { 0xA5 }, device.Take(1));
        }

        [Fact]
        public void SendSendsTheLineWithBarsAsCarriageReturns()
        {
            Open();
            // Each bar becomes a carriage return, so four characters give four bytes.
            h.Get<TextBox>("TextEntry").Text = "hi|x";
            h.Call("button1_Click", "button1");
            Assert.Equal(Encoding.ASCII.GetBytes("hi\rx"), device.Take(4));
        }

        [Fact]
        public void PaintButtonSendsTheDisplayScript()
        {
            Open();
            h.Get<Button>("button2").PerformClick();
            string script = "clear\rtext 1 128 16 \"AMAZING\"\rpaint\r";
            Assert.Equal(Encoding.ASCII.GetBytes(script), device.Take(script.Length));
        }

        [Fact]
        public void DtrAndRtsBoxesSetTheLinesOfTheOpenPortAndRingIsShown()
        {
            Open();
            SerialPort port = h.Get<SerialPort>("serialPort1");
            h.Get<CheckBox>("DTRCheckBox").Checked = true;
            Assert.Equal((true, false), (port.DtrEnable, port.RtsEnable));
            h.Get<CheckBox>("RTSCheckBox").Checked = true;
            h.Get<CheckBox>("DTRCheckBox").Checked = false;
            Assert.Equal((false, true), (port.DtrEnable, port.RtsEnable));

            // These event args have no public constructor, so reflection builds one carrying Ring
            // for the handler to show.
            var ring = (SerialPinChangedEventArgs)Activator.CreateInstance(typeof(SerialPinChangedEventArgs),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialPinChange.Ring }, null);
            h.Call("serialPort1_PinChanged", "serialPort1", ring);
            Assert.Equal("Ring", h.Get<Label>("Pins").Text);
        }
    }
}
