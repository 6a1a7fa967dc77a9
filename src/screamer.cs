/*
 * Downloads Intel HEX files to a PIC bootloader over a serial port, and doubles as a serial
 * terminal that shares the same port. At load the form reads a one-line, comma-separated
 * settings.txt beside the executable, and on close it writes that file back with the fields in the
 * same order. A download reads and filters the HEX lines and waits at 9600 baud for the device to
 * send byte 5. It then answers with 6 and a speed divisor and reads two bootloader-location bytes,
 * and after each 'T' or BEL reply it sends one padded block. Terminal mode reopens the port with
 * the terminal settings, and timer1 polls it through GetSerial. Every wait loop pumps messages
 * with Application.DoEvents and polls the Stop_Waiting flag that cmdBreak sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace screamer_c
{
    /// <summary>
    /// One form holds both the downloader tab and the terminal tab, and both use serialPort1, so
    /// download start and TermWindow each close the port before reconfiguring it.
    /// </summary>
    public class screamer : Form
    {
        /// <summary>
        /// Lets SetText re-invoke itself on the UI thread when it is called from the serial port's
        /// event thread.
        /// </summary>
        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Last chosen path for each of the three file slots, indexed 0 to 2. txtFile1_TextChanged
        /// keeps it in step with the text boxes, and cmdOpen_Click reads it to pick the dialog's
        /// starting folder.
        /// </summary>
        string[] txtUserFile = new string[3];
        /// <summary>
        /// A 16x16 bitmap filled with a red circle, drawn once in the constructor.
        /// </summary>
        Bitmap bmpRedCircle;
        /// <summary>
        /// Port number that becomes the port name, so 2 gives "COM2". It comes from settings.txt or
        /// txtComPort, and txtComPort_TextChanged caps it at 99.
        /// </summary>
        int CommPort;
        /// <summary>
        /// Baud rate for the block transfer, which starts after the handshake. The handshake itself
        /// always runs at 9600.
        /// </summary>
        double CommSpeed;
        /// <summary>
        /// Oscillator value taken from cboOscillator. The download multiplies it by 1000000 when it
        /// computes the speed divisor byte.
        /// </summary>
        double PICSpeed;
        string PICType;
        double TermBaud;
        string TermParity;
        double TermStopBits;
        int TermDataBits;
        /// <summary>
        /// When true, a download that completes calls TermWindow(true) so the terminal opens
        /// straight away.
        /// </summary>
        bool TermAutoLaunch;
        /// <summary>
        /// True while the terminal owns the port. GetSerial reads only in this mode, and the
        /// terminal combo handlers reopen the port only in this mode.
        /// </summary>
        bool TermMode;
        string TermType;
        /// <summary>
        /// When false, txtTerm_KeyPress drops each typed character from the box, so only what the
        /// device sends back appears.
        /// </summary>
        bool TermEcho;
        /// <summary>
        /// Set by cmdBreak_Click and cleared at the start of each download. Each wait loop in
        /// cmdDownload_Click checks it after Application.DoEvents lets the click run.
        /// </summary>
        bool Stop_Waiting;

        public screamer()
        {
            InitializeComponent();
            // Make a bitmap for the status circle image.
            bmpRedCircle = new Bitmap(16, 16);
            Graphics gr = Graphics.FromImage(bmpRedCircle);
            gr.FillEllipse(Brushes.Red, new Rectangle(0, 0, 16, 16));
            // Data is received by timer1 polling GetSerial, so this handler does nothing.
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        // Display the dialog in response to the help menus.
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The using block disposes the About form once its modal dialog closes.
            using (About frm = new About())
            {
                frm.ShowDialog();
            }
        }

        private void cboBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are plain integer strings such as "9600", so the parse gives the baud
            // directly.
            CommSpeed = Double.Parse(cboBaud.SelectedItem.ToString());
        }

        private void cboOscillator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are "4" to "64". The value is stored unscaled and multiplied by 1000000 only
            // in the divisor formula.
            PICSpeed = Double.Parse(cboOscillator.SelectedItem.ToString());
        }

        /// <summary>
        /// Turns the terminal on or off. Enabling switches to the Terminal tab, closes the port,
        /// applies the Term* settings and opens it again; any error shows a message and unchecks
        /// chkTerm. Setting chkTerm.Checked to a new value raises chkTerm_CheckedChanged, which
        /// calls back into this method, so a call from cmdOpenTerminal_Click runs the open sequence
        /// once in that nested call before continuing here.
        /// </summary>
        void TermWindow(bool bolEnable)
        {
            // Update UI
            if (bolEnable)
            {
                lblStatus.Text = "Debug";
                chkTerm.Checked = true;
                txtTerm.Enabled = true;
                txtTerm.ForeColor = Color.Black;
                // A 10 ms tick makes timer1_Tick poll GetSerial about a hundred times a second
                // while the terminal is on.
                timer1.Interval = 10;
                timer1.Enabled = true;
            }
            else
            {
                lblStatus.Text = "Idle";
                chkTerm.Checked = false;
                txtTerm.Enabled = false;
                timer1.Enabled = false;
            }

            // Actually enable/disable term
            try
            {
                // The port is closed only when the terminal was on and is being turned off. A
                // download clears TermMode before calling this, so in that case the port is left
                // for the download to close.
                if (TermMode && !bolEnable && serialPort1.IsOpen == true)
                {
                    serialPort1.Close();
                }

                TermMode = bolEnable;

                if (!bolEnable)
                {
                    return;
                }

                // Else it's being asked be enabled, so...
                TermMode = true;
                // Index 1 is the Terminal tab page.
                tabControl1.SelectedIndex = 1;

                // PortName cannot be changed on an open SerialPort, so the port is closed before
                // the new settings are applied.
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.Close();
                }

                serialPort1.PortName = "COM" + CommPort.ToString();
                serialPort1.Handshake = Handshake.None;
                serialPort1.RtsEnable = false;
                // TermBaud is stored as a double, so it is cast here; 19200.0 becomes 19200.
                serialPort1.BaudRate = (int)TermBaud;

                // The stored letter is lowercased before matching, so "O" and "o" both give odd
                // parity. "N" and any other value give no parity, and a null TermParity throws
                // into the catch below.
                switch (TermParity.ToLower())
                {
                    case "o":
                        {
                            serialPort1.Parity = Parity.Odd;
                            break;
                        }
                    case "e":
                        {
                            serialPort1.Parity = Parity.Even;
                            break;
                        }
                    default:
                        {
                            serialPort1.Parity = Parity.None;
                            break;
                        }
                }

                serialPort1.DataBits = TermDataBits;

                // Stop bits are scaled by ten so the switch can use integers: 1 gives 10, 1.5
                // gives 15 and 2 gives 20. Any other value falls to StopBits.None.
                switch ((int)(TermStopBits * 10))
                {
                    case 10:
                        {
                            serialPort1.StopBits = StopBits.One;
                            break;
                        }
                    case 15:
                        {
                            serialPort1.StopBits = StopBits.OnePointFive;
                            break;
                        }
                    case 20:
                        {
                            serialPort1.StopBits = StopBits.Two;
                            break;
                        }
                    default:
                        {
                            serialPort1.StopBits = StopBits.None;
                            break;
                        }
                }

                serialPort1.Open();
                // Focus goes to the terminal box so the next keystrokes reach txtTerm_KeyPress and
                // are sent.
                txtTerm.Focus();
            }
            catch (Exception exp)
            {
                // Unchecking chkTerm raises its CheckedChanged, which calls TermWindow(false) and
                // turns the terminal UI and timer back off.
                MessageBox.Show(exp.Message);
                chkTerm.Checked = false;
                lblStatus.Text = "Error";
            }
        }

        //Convert ASCII string to hex value
        private string StringToHex(string s)
        {
            // Writes each character as a space followed by at least two uppercase hex digits, so
            // "A\n" gives " 41 0A". Values of 0x100 and above give more digits; for example, byte
            // 0x80 decoded as Windows-1252 is U+20AC and prints as " 20AC".
            int i, a;
            string t = "";

            for (i = 0; i < s.Length; i++)
            {
                a = s[i];
                t = t + " " + (a < 0x10 ? "0" + a.ToString("X") : a.ToString("X"));
            }

            return t;
        }

        private void cboChip_Click()
        {
        }

        private void cboCommPort_Click()
        {
        }

        //Receive data and write to textbox in selected format
        private void GetSerial()
        {
            // Called from timer1_Tick, so it returns at once when the port is closed rather than
            // throwing.
            if (serialPort1.IsOpen == false)
                return;

            if (TermMode && serialPort1.BytesToRead > 0)
            {
                // Input(100) takes at most what is already buffered, so the tick never blocks.
                // Windows-1252 turns each byte into one character, which the display options then
                // format.
                string stemp = Encoding.GetEncoding("Windows-1252").GetString(Input(100));

                // "asc" and any unrecognised TermType leave the text as received.
                switch (TermType)
                {
                    case "asc":
                        {
                            break;
                        }
                    case "dec":
                        {
                            stemp = StringToDec(stemp);
                            break;
                        }
                    case "hex":
                        {
                            stemp = StringToHex(stemp);
                            break;
                        }
                }

                // Once the box holds more than 15000 characters, only the last 10000 are kept. At
                // 15001 characters, for example, characters 5001 to 15000 remain.
                if (txtTerm.Text.Length > 15000)
                    txtTerm.Text = txtTerm.Text.Substring(txtTerm.Text.Length - 10000, 10000);

                txtTerm.SelectionStart = txtTerm.Text.Length;//help eliminate flickering
                // Because the selection is empty and sits at the end, assigning SelectedText
                // appends the chunk there instead of resetting the whole Text.
                txtTerm.SelectedText = stemp;
                txtTerm.SelectionStart = txtTerm.Text.Length;//help eliminate flickering
            }
        }

        //************************************************************************
        //                         Hex Conversion 
        //Converts hex string into integer
        private int Hex_Convert(string nate)
        {
            // AllowHexSpecifier takes bare hex digits with no "0x" prefix, so "1F" gives 31. Bad
            // digits throw a FormatException, which cmdDownload_Click catches.
            return int.Parse(nate, System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        //************************************************************************
        //************************************************************************
        //                      Round Near
        //Rounds a number to the nearest delta.
        //var : the number to round
        //var delta : the delta used to round, remainders above half of this will round up and below half will round down.
        //Returns the number after being rounded
        private double RoundNear(double varNumber, double varDelta)
        {
            // Works in units of varDelta. For example, 64.104 with delta 0.25 gives 256.417 units,
            // which truncates to 256 with a remainder of 0.417. That is below 0.5, so the result
            // is 256 × 0.25 = 64.
            double vartemp = varNumber / varDelta;
            int varVal = (int)(vartemp);
            double varRemainder = vartemp - varVal;
            if (varRemainder >= (0.5))
            {
                return varDelta * (varVal + 1);
            }
            else
            {
                return varDelta * varVal;
            }
        }

        /// <summary>
        /// Used when settings.txt cannot be read. Each index assignment raises that combo's
        /// SelectedIndexChanged, which fills the matching field, so 0, 1 and 3 select "9600" baud,
        /// "8" MHz and "9600" terminal speed.
        /// </summary>
        private void SetDefaults()
        {
            cboBaud.SelectedIndex = 0;
            cboOscillator.SelectedIndex = 1;
            cboTermSpeed.SelectedIndex = 3;
            cboTermDataBits.SelectedIndex = 1;
            // Index 2 is "N", so the terminal defaults to no parity. Data bits index 1 is "8", and
            // stop bits index 0 is "1".
            cboTermParity.SelectedIndex = 2;
            cboTermStopBits.SelectedIndex = 0;
            optAsc.Checked = true;
            chkLaunchTerm.Checked = true;
            // Takes whatever txtComPort holds at the time; the designer sets it to "2".
            CommPort = int.Parse(txtComPort.Text);
        }

        //Convert ASCII to Dec value
        private string StringToDec(string s)
        {
            string decnum = "";
            for (int i = 0; i < s.Length; i++)
            {
                // Each character becomes a space and a number padded to three digits, so "A" gives
                // " 065". Codes above 999 print in full.
                decnum = decnum + " " + string.Format("{0:000}", (int)(s[i]));
            }
            return decnum;
        }

        private void txtTerm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (serialPort1.IsOpen == true)
            {
                // ASCII encoding turns any non-ASCII key into '?', and only that one byte is
                // written.
                byte[] temp = Encoding.ASCII.GetBytes(e.KeyChar.ToString());
                serialPort1.Write(temp, 0, 1);
            }

            if (TermEcho == false)
            {
                // Setting KeyChar to '\0' stops the RichTextBox from inserting the typed
                // character.
                e.KeyChar = (char)0;
            }
        }

        private void cboTermDataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the value really changes. While the terminal is on, TermWindow(true)
            // reopens the port so the new data bits take effect.
            if (TermDataBits != int.Parse(cboTermDataBits.Text))
            {
                TermDataBits = int.Parse(cboTermDataBits.Text);

                if (TermMode)
                {
                    TermWindow(true);
                }
            }
        }

        private void cboTermParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only on a real change, and reopens the port with the new parity while the
            // terminal is on.
            if (TermParity != cboTermParity.Text)
            {
                TermParity = cboTermParity.Text;

                if (TermMode)
                {
                    TermWindow(true);
                }
            }
        }

        private void cboTermSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The speed items are integers, so parsing in the current culture is enough. A change
            // reopens the port only while the terminal is on.
            if (TermBaud != Double.Parse(cboTermSpeed.Text))
            {
                TermBaud = Double.Parse(cboTermSpeed.Text);

                if (TermMode)
                {
                    TermWindow(true);
                }
            }
        }

        private void cboTermStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The InvariantCulture parse reads "1.5" the same way in locales that use a decimal
            // comma, and settings.txt stores it with a point as well.
            if (TermStopBits != Double.Parse(cboTermStopBits.Text, System.Globalization.CultureInfo.InvariantCulture))
            {
                TermStopBits = Double.Parse(cboTermStopBits.Text, System.Globalization.CultureInfo.InvariantCulture);

                if (TermMode)
                {
                    TermWindow(true);
                }
            }
        }

        private void chkTerm_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTerm.Checked == true)
            {
                TermWindow(true);
            }
            else
            {
                TermWindow(false);
            }
        }

        private void chkLaunchTerm_CheckedChanged(object sender, EventArgs e)
        {
            // Read at the end of a download that completes, to decide whether to reopen the
            // terminal.
            TermAutoLaunch = chkLaunchTerm.Checked;
        }

        private void chkTermEcho_CheckedChanged(object sender, EventArgs e)
        {
            TermEcho = chkTermEcho.Checked;
        }

        private void cmdBreak_Click(object sender, EventArgs e)
        {
            // Just to be safe, let it be specified through a global instead of local
            // variable so that multiple sections of code can read and write to it
            this.Stop_Waiting = true;
        }

        private void cmdClearDebug_Click(object sender, EventArgs e)
        {
            // Clearing the text does not touch the port or TermMode. Focus goes back to the box
            // only while the terminal is active.
            txtTerm.Text = "";
            if (TermMode)
            {
                txtTerm.Focus();
            }
        }

        private void Output(int v)
        {
            // Only the low eight bits of v are sent, so 300 goes out as 44.
            serialPort1.Write(new byte[] { (byte)v }, 0, 1);
        }

        /// <summary>
        /// Returns min(max, BytesToRead) bytes without waiting, so the array is empty when nothing
        /// is buffered. Callers that index [0] check BytesToRead first.
        /// </summary>
        private byte[] Input(int max)
        {
            if (serialPort1.BytesToRead < max) max = serialPort1.BytesToRead;
            byte[] bytes = new byte[max];
            serialPort1.Read(bytes, 0, max);
            return bytes;
        }

        /// <summary>
        /// Shared Click handler for the three Download buttons; the sender selects which file box
        /// to use. It filters the HEX file, performs the handshake, then sends one block per PIC
        /// response until the end record. On abort or error it restores the buttons and closes the
        /// port.
        /// </summary>
        private void cmdDownload_Click(object sender, EventArgs e)
        {
            #region Download

            /*
             * Initialize Variables
             */
            string t = "";

            TextBox txtFile = null;
            Int64 i;
            String[] lCodeLines;
            Int32 byteCount = 0;
            Int32 addressHigh;
            Int32 addressLow;
            Int32 recordType;
            Int32 padCount;
            Int32 chk_sum;
            Int32 bloaderHigh = 0;

            // Holds one block's bytes in send order, data first and then padding. Only the first
            // byteCount + padCount entries are sent.
            Int32[] RecData = new int[51];

            cmdBreak.Enabled = true;

            try
            {
                // Each Download button has its own path box.
                if (sender == cmdDownload1)
                {
                    txtFile = txtFile1;
                }
                else if (sender == cmdDownload2)
                {
                    txtFile = txtFile2;
                }
                else if (sender == cmdDownload3)
                {
                    txtFile = txtFile3;
                }

                // Running total of code words the PIC has confirmed. It is shown in lblStatus.
                int loadedWords = 0;
                // Holds a 5-byte header followed by the block data.
                byte[] outBuffer = new byte[100];

                // TermMode is cleared before TermWindow(false), so that call only resets the
                // terminal UI and stops timer1. The port is closed further down.
                TermMode = false;
                TermWindow(false);

                // Cleared here so that a Stop click from an earlier run does not end this download
                // at once.
                this.Stop_Waiting = false;

                /*
                 * Reset Serial comm object
                 */
                //Setup and Open serial
                lblDownload.Text = "Downloading...";

                //Open and intialize Serial Port
                if (serialPort1.IsOpen)
                {
                    // Sends byte 4 on the port that was still open before closing it.
                    Output(4);
                    serialPort1.Close();
                }

                if (txtFile.Text != "")
                {
                    // A missing or locked file throws here and lands in the catch, which shows the
                    // message.
                    lCodeLines = File.ReadAllLines(txtFile.Text);

                    //Remove all lines that don't begin with ":"
                    for (i = 0; i < lCodeLines.Length; i++)
                    {
                        // Lines are marked with "\0" when they are empty, do not start with ':',
                        // or have record type 04, which sits in characters 7 and 8. For example,
                        // ":020000040000FA" is dropped. A colon line shorter than 9 characters
                        // throws into the catch.
                        if (lCodeLines[i].Length == 0) lCodeLines[i] = "\0";
                        else if (lCodeLines[i].Substring(0, 1) != ":") lCodeLines[i] = "\0";
                        else if (lCodeLines[i].Substring(7, 2) == "04") lCodeLines[i] = "\0";
                    }

                    // Keeps only the unmarked lines, so after this every entry is a data or end
                    // record.
                    var itemsL = new List<string>();
                    foreach (string s in lCodeLines)
                    {
                        if (s != null && s != "\0")
                        {
                            itemsL.Add(s);
                        }
                    }
                    lCodeLines = itemsL.ToArray();

                    // The maximum is count - 1 because the progress bar is set to the line index
                    // i.
                    prgDownload.Maximum = lCodeLines.Length - 1;
                }
                else
                {
                    MessageBox.Show("Error, no HEX file found");
                    return;
                }

                lblResend.Text = "0"; //Set resend label to 0
                lblDownload.Text = "Running...";
                //Determine Downloadspeed
                int downloadspeed = (int)RoundNear(((PICSpeed * 1000000) / (16 * CommSpeed)) - 1, 0.25);
                //Wait for response from PIC

                lblStatus.Text = "Waiting for PIC boot broadcast";
                // A fresh 9600 8N1 port is created because the handshake always starts at that
                // speed. Later terminal sessions use this new object too.
                serialPort1 = new SerialPort("COM" + CommPort.ToString(), 9600, Parity.None, 8, StopBits.One); //just in case the screamer changes the baud rate, fixes out on the first timeout bug
                // The new SerialPort has no handlers, so the pin display handler is attached
                // again.
                serialPort1.PinChanged += new SerialPinChangedEventHandler(serialPort1_PinChanged);
                serialPort1.Open();
                cmdDownload1.Enabled = false;
                cmdDownload2.Enabled = false;
                cmdDownload3.Enabled = false;
                cmdOpen1.Enabled = false;
                cmdOpen2.Enabled = false;
                cmdOpen3.Enabled = false;

                cmdBreak.Enabled = true;
                // The '&' makes the S in "Stop Waiting" the button's Alt accelerator.
                cmdBreak.Text = "&Stop Waiting";

                // Discards incoming bytes until a 5 arrives. DoEvents keeps the form responsive
                // and lets a Stop click set Stop_Waiting.
                while (true)
                {
                    if (serialPort1.BytesToRead > 0)
                    {
                        int test = Input(1)[0];
                        if (test == 5)
                        {
                            break;
                        }
                    }
                    if (this.Stop_Waiting == true)
                    {
                        MessageBox.Show("The PIC did not enter load mode.");
                        lblStatus.Text = "Idle";
                        lblDownload.Text = "Idle";
                        cmdDownload1.Enabled = true;
                        cmdDownload2.Enabled = true;
                        cmdDownload3.Enabled = true;
                        cmdBreak.Enabled = false;
                        cmdOpen1.Enabled = true;
                        cmdOpen2.Enabled = true;
                        cmdOpen3.Enabled = true;
                        serialPort1.Close();
                        return;
                    }
                    Application.DoEvents();
                }

                cmdBreak.Text = "Abort";
                lblStatus.Text = "Got PIC broadcast, sending prompt";
                // Both the 6 and the divisor byte are sent at 9600, before the port is switched to
                // CommSpeed.
                Output(6);
                lblStatus.Text = "Got PIC broadcast, sending downloadspeed";
                Output(downloadspeed);
                //Change CommSpeed to downloadspeed

                if (CommSpeed != 9600) //Only needed if programming in other then 9600
                {
                    serialPort1.Close();
                    serialPort1.BaudRate = (int)CommSpeed;
                    serialPort1.Parity = Parity.None;
                    serialPort1.DataBits = 8;
                    serialPort1.StopBits = StopBits.One;
                    serialPort1.Open();
                }
                lblStatus.Text = "Got PIC broadcast, waiting for bloader location";

                // Waits until two bytes are buffered. These form the bootloader location that the
                // overrun check compares against.
                while (serialPort1.BytesToRead < 2)
                {
                    if (this.Stop_Waiting == true)
                    {
                        MessageBox.Show("The PIC did not finish loading. You will likely experience unexpected program execution.");
                        lblStatus.Text = "Idle";
                        lblDownload.Text = "Idle";
                        cmdDownload1.Enabled = true;
                        cmdDownload2.Enabled = true;
                        cmdDownload3.Enabled = true;
                        cmdBreak.Enabled = false;
                        cmdOpen1.Enabled = true;
                        cmdOpen2.Enabled = true;
                        cmdOpen3.Enabled = true;
                        serialPort1.Close();
                        return;
                    }
                    Application.DoEvents();
                }
                byte[] bReceived = Input(2);
                // The first byte received is the high part of the location and the second is the
                // low part.
                bloaderHigh = bReceived[0];
                int bloaderLow = bReceived[1];
                i = 0;

                // Each pass reads one response byte and then sends one block. An end record breaks
                // out early.
                while (i < lCodeLines.Length)
                {
                    if (this.Stop_Waiting == true)
                    {
                        MessageBox.Show("The PIC did not finish loading. You will likely experience unexpected program execution.");
                        lblStatus.Text = "Idle";
                        lblDownload.Text = "Idle";
                        cmdDownload1.Enabled = true;
                        cmdDownload2.Enabled = true;
                        cmdDownload3.Enabled = true;
                        cmdBreak.Enabled = false;
                        cmdOpen1.Enabled = true;
                        cmdOpen2.Enabled = true;
                        cmdOpen3.Enabled = true;
                        serialPort1.Close();
                        return;
                    }

                    InfoLabel.Text = "Waiting for pic"; // tell user whats up!!

                    //Wait for response from PIC
                    while (serialPort1.BytesToRead == 0)
                    {
                        Application.DoEvents();
                        if (this.Stop_Waiting == true)
                        {
                            MessageBox.Show("The PIC did not finish loading. You will likely experience unexpected program execution.");
                            lblStatus.Text = "Idle";
                            lblDownload.Text = "Idle";
                            cmdDownload1.Enabled = true;
                            cmdDownload2.Enabled = true;
                            cmdDownload3.Enabled = true;
                            cmdBreak.Enabled = false;
                            cmdOpen1.Enabled = true;
                            cmdOpen2.Enabled = true;
                            cmdOpen3.Enabled = true;
                            serialPort1.Close();
                            return;
                        }
                    }
                    // The single byte is read as ASCII text so it can be compared with "T" and
                    // BEL.
                    t = Encoding.ASCII.GetString(Input(1));

                    InfoLabel.Text = "Got response from PIC";

                    // A 'T' means the last block was accepted. byteCount still holds that block's
                    // data byte count, so byteCount / 2 is the number of code words it added.
                    if (t == "T") //ASCII value for T
                    {
                        //Increment Loaded Byte Count
                        loadedWords += byteCount / 2;
                    }
                    else if (t == '\u0007'.ToString()) //Dec value for "BEL"
                    {
                        // After a block is sent, i is advanced once, so stepping back one makes
                        // the next pass resend that same block.
                        i--;

                        // Increment Number
                        lblResend.Text = (int.Parse(lblResend.Text) + 1).ToString(); //Add 1 to resend label
                        Application.DoEvents();
                    }
                    else
                    {
                        //Began receiving nonsense, exit and set error message
                        MessageBox.Show("Error : Incorrect response - " + t + " from PIC. Programming is incomplete and will now halt. Did you set the baud rate correctly?");
                        lblStatus.Text = "Idle";
                        lblDownload.Text = "Idle";
                        cmdDownload1.Enabled = true;
                        cmdDownload2.Enabled = true;
                        cmdDownload3.Enabled = true;
                        cmdBreak.Enabled = false;
                        cmdOpen1.Enabled = true;
                        cmdOpen2.Enabled = true;
                        cmdOpen3.Enabled = true;
                        serialPort1.Close();
                        return;
                    }

                    // Advances i past lines the PIC must not receive. It stops at the first line
                    // whose word address is below high byte 0x40 and outside the bootloader area.
                    while (true)
                    {
                        InfoLabel.Text = "Get next line from file";
                        //Get next line of code
                        lblCurrentBuffer.Text = lCodeLines[i];
                        lblStatus.Text = "Loaded " + loadedWords + " code words";
                        // Works because i never exceeds lCodeLines.Length - 1, the value set as
                        // Maximum.
                        prgDownload.Value = (int)i;
                        prgDownload.Refresh();
                        Application.DoEvents();
                        //Add a label displaying what line it is on of the hex.
                        label4.Text = "At " + i + " of " + (lCodeLines.Length - 1);

                        t = lCodeLines[i];
                        // Drops the leading ':'. The two characters that follow are the data byte
                        // count.
                        t = t.Substring(1, t.Length - 1);
                        //Convert To Ints / byteCount is number of data bytes in line
                        byteCount = Hex_Convert(t.Substring(0, 2));
                        t = t.Substring(2, t.Length - 2);
                        padCount = 0;

                        // Pads the block to a multiple of 8 bytes. Example: byteCount = 10 gives
                        // padCount = 6, so 16 bytes are sent. When byteCount is already a multiple
                        // of 8, padCount stays 0.
                        while (((byteCount + padCount) % 8) != 0) //If code isn't in the form of 8 words, add zeros at the end until it is.
                        {
                            padCount++;
                        }

                        //Take out low/high and control bytes. this also increments t to point to the actual data
                        addressHigh = Hex_Convert(t.Substring(0, 2));
                        t = t.Substring(2, t.Length - 2);
                        addressLow = Hex_Convert(t.Substring(0, 2));
                        t = t.Substring(2, t.Length - 2);

                        // Turns the byte address into a word address split into two bytes. The odd
                        // bit of the high byte moves into bit 8 of the low part before both halve.
                        // Example: 0x0310 gives addressHigh 0x03 and addressLow 0x110, which halve
                        // to 1 and 0x88, that is word 0x188.
                        if ((addressHigh % 2) != 0) //Odd addresses need 256 added to them
                        {
                            addressLow += 256;
                        }

                        addressHigh = addressHigh / 2;
                        addressLow = addressLow / 2;

                        // For example, with bloaderHigh 0x0F and bloaderLow 0x80, any word address
                        // from 0x0F78 up to 0x0FFF counts as overrun.
                        if (addressHigh == bloaderHigh && addressLow >= bloaderLow - 8) //check for overrun onto bootloader, this checks to make sure it doesnt overrun the bootloader space we should be loading next
                        {
                            // The first overrun sets this label and throws to the catch. A line is
                            // skipped by i++ only when the label already reads that text.
                            if (lblDownload.Text != "HEX File too long")
                            {
                                lblDownload.Text = "HEX File too long";
                                MessageBox.Show("This HEX File spills over into reserved Bloader space. You may experience unexpected program execution.");
                                MessageBox.Show("Stopping boot load!");
                                throw new Exception("This HEX File spills over into reserved Bloader space. You may experience unexpected program execution.\nStopping boot load!");
                            }

                            i++;
                        }
                        else if (addressHigh >= 0x40) //check for overrun onto flash - no need to write to this space as youre loading your new code here
                        {
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }

                    // The record type comes after the address. Type 01 ends the loop without
                    // sending any block for that line.
                    recordType = Hex_Convert(t.Substring(0, 2));
                    t = t.Substring(2, t.Length - 2);
                    if (recordType == 1)
                    {
                        break;
                    }

                    // The checksum covers the length including padding and both word address
                    // bytes, then each data and pad byte added below.
                    chk_sum = byteCount + padCount + addressHigh + addressLow;

                    //Send message to PIC
                    for (int x = 0; x <= ((byteCount / 2) - 1); x++) //For length of real data 
                    {
                        RecData[(x * 2) + 1] = Hex_Convert(t.Substring(0, 2));
                        t = t.Substring(2, t.Length - 2);
                        RecData[x * 2] = Hex_Convert(t.Substring(0, 2));
                        t = t.Substring(2, t.Length - 2);
                        chk_sum += RecData[x * 2]; //add the low byte to the check sum
                        chk_sum += RecData[(x * 2) + 1]; //add the high byte to the check sum
                    }

                    //Poke 3Fh-FFh into the array

                    for (int x = (byteCount / 2); x <= ((padCount / 2) + (byteCount / 2) - 1); x++) //For length of fluff data
                    {
                        RecData[x * 2] = 63;
                        RecData[x * 2 + 1] = 255;
                        chk_sum += RecData[x * 2]; //add the low byte to the check sum
                        chk_sum += RecData[x * 2 + 1]; //add the high byte to the check sum
                    }

                    // Reduces the sum modulo 256. For example, 4660 (0x1234) becomes 52 (0x34).
                    while (chk_sum >= 256)
                    {
                        chk_sum = chk_sum - 256;
                    }

                    // Turns the remainder into its two's complement, so 52 becomes 204 and 52 +
                    // 204 = 256. A remainder of 0 would give 256, which is mapped back to 0 below.
                    chk_sum = 256 - chk_sum;

                    if (chk_sum == 256)
                    {
                        chk_sum = 0;
                    }

                    //Send PIC a start character
                    InfoLabel.Text = "Sending start character";

                    int offset = 0;
                    // Frame layout: ':' (0x3A), total length including padding, word address high,
                    // word address low, checksum, then the data bytes.
                    outBuffer[offset++] = 0x3A;
                    outBuffer[offset++] = (byte)(byteCount + padCount);
                    outBuffer[offset++] = (byte)addressHigh;
                    // addressLow is at most 0x1FF / 2 = 0xFF after halving, so the byte cast keeps
                    // its full value.
                    outBuffer[offset++] = (byte)addressLow;
                    outBuffer[offset++] = (byte)chk_sum;

                    for (int x = 0; x <= byteCount + padCount - 1; x++)
                    {
                        outBuffer[offset++] = (byte)RecData[x];
                    }

                    // The header and data go out in a single Write call.
                    serialPort1.Write(outBuffer, 0, offset);

                    //Send array with check sum added
                    InfoLabel.Text = "Done sending block";
                    //Quit if recordType=01 (end of file)
                    i++; //Skips to next line

                }

                // Once the loop exits, ":S" is written before the completion UI is restored.
                serialPort1.Write(Encoding.ASCII.GetBytes(":S"), 0, 2);
                lblDownload.Text = "Download Complete!";
                cmdOpen1.Enabled = true;
                cmdOpen2.Enabled = true;
                cmdOpen3.Enabled = true;
                cmdDownload1.Enabled = true;
                cmdDownload2.Enabled = true;
                cmdDownload3.Enabled = true;
                cmdBreak.Enabled = false;

                if (serialPort1.IsOpen)
                {
                    // The port is closed before any auto-launch, because TermWindow reopens it
                    // with the terminal settings.
                    serialPort1.Close();
                }

                if (TermAutoLaunch == true)
                {
                    TermWindow(true);
                }
            #endregion
            }
            catch (Exception exp)
            {
                // Any exception in the download ends here, including HEX parse errors, file
                // errors, port errors and the bootloader overrun throw. It closes the port and
                // restores the buttons and labels.
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }

                cmdDownload1.Enabled = true;
                cmdDownload2.Enabled = true;
                cmdDownload3.Enabled = true;
                cmdOpen1.Enabled = true;
                cmdOpen2.Enabled = true;
                cmdOpen3.Enabled = true;
                cmdBreak.Enabled = false;
                lblStatus.Text = "Error";
                lblCurrentBuffer.Text = "Buffer Empty";
                lblDownload.Text = "Idle";
                MessageBox.Show(exp.Message);
            }

        }

        /// <summary>
        /// Shared by the three Open buttons; the sender selects both the path box and the
        /// txtUserFile slot.
        /// </summary>
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            int index = 0;

            TextBox txtFile = null;

            if (sender == cmdOpen1)
            {
                txtFile = txtFile1;
                index = 0;
            }

            if (sender == cmdOpen2)
            {
                txtFile = txtFile2;
                index = 1;
            }

            if (sender == cmdOpen3)
            {
                txtFile = txtFile3;
                index = 2;
            }

            try
            {
                // The first filter shows only .HEX files, and the second shows all files.
                cd1.Filter = "Hex Files (*.HEX)|*.HEX| All Files (*.*)|*.*";
                cd1.FilterIndex = 1;
                cd1.Title = "Select a file ";

                // The folder is taken from the saved path only when it has a backslash beyond the
                // first character and still exists; otherwise the current directory is kept.
                if (txtUserFile[index] != null && txtUserFile[index].LastIndexOf('\\') > 0 && Directory.Exists(Path.GetDirectoryName(txtUserFile[index])))
                {
                    Environment.CurrentDirectory = Path.GetDirectoryName(txtUserFile[index]);
                }
                else
                {
                    Environment.CurrentDirectory = Environment.CurrentDirectory;
                }

                cd1.InitialDirectory = Environment.CurrentDirectory;

                // Only a confirmed, non-empty choice is kept. Setting the box's Text also raises
                // txtFile1_TextChanged, which stores the path in the same slot.
                if (cd1.ShowDialog() == DialogResult.OK && cd1.FileName != "")
                {
                    txtFile.Text = cd1.FileName;
                    txtUserFile[index] = cd1.FileName;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void cmdOpenTerminal_Click(object sender, EventArgs e)
        {
            TermWindow(true);
        }

        /// <summary>
        /// Joins every run of digits in the text, so "COM12a3" gives "123", which parses to 123.
        /// Text with no digits throws a FormatException from int.Parse.
        /// </summary>
        private static int Strip(string value)
        {
            string val = string.Empty;
            System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(value, @"\d+");

            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                val += m.ToString();
            }

            return int.Parse(val);
        }

        /// <summary>
        /// HexEntry is parsed as base 16, and Convert.ToUInt32 accepts an optional "0x" prefix.
        /// Output sends only the low byte, so "1FF" goes out as 0xFF. Invalid text shows the
        /// exception message.
        /// </summary>
        private void Command1_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Convert string to UInt32
                UInt32 Hex = Convert.ToUInt32(HexEntry.Text, 16);
                //Send to pic
                if (serialPort1.IsOpen)
                {
                    Output((int)Hex);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// settings.txt holds 14 comma-separated fields in the order that screamer_FormClosed
        /// writes them. A missing or unreadable file falls back to SetDefaults. Fewer fields throw
        /// an IndexOutOfRangeException, whose message is shown after the earlier fields are
        /// applied.
        /// </summary>
        private void screamer_Load(object sender, System.EventArgs e)
        {
            try
            {
                lblDownload.Width = 0;
                //-------------Settings-------------
                string smyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string settingsTextfile = System.IO.File.ReadAllText(Path.Combine(smyDir, "settings.txt"));
                string[] settings = settingsTextfile.Split(",".ToCharArray());

                CommPort = int.Parse(settings[0]);
                CommSpeed = double.Parse(settings[1]);
                PICSpeed = double.Parse(settings[2]);
                PICType = settings[3];
                // Paths were saved with ',' replaced by '|', so the replacement is reversed here.
                txtFile1.Text = settings[4].Replace("|", ",");
                txtFile2.Text = settings[5].Replace("|", ",");
                txtFile3.Text = settings[6].Replace("|", ",");
                TermBaud = Double.Parse(settings[7]);
                TermDataBits = int.Parse(settings[8]);
                TermParity = settings[9];
                TermStopBits = Double.Parse(settings[10], System.Globalization.CultureInfo.InvariantCulture);
                TermType = settings[11];
                TermEcho = Boolean.Parse(settings[12]);
                TermAutoLaunch = Boolean.Parse(settings[13]);

                // Set the UI back to what it was from last time
                txtFile1.Text = txtUserFile[0];
                txtFile2.Text = txtUserFile[1];
                txtFile3.Text = txtUserFile[2];
                txtComPort.Text = CommPort.ToString();
                cboBaud.SelectedItem = ((int)CommSpeed).ToString();
                cboOscillator.SelectedItem = ((int)PICSpeed).ToString();

                // Maps the saved baud to its list index. Each assignment raises
                // cboTermSpeed_SelectedIndexChanged, which re-parses TermBaud from the item, so an
                // unlisted value such as 300 ends up as 9600.
                if (TermBaud == 1200)
                {
                    cboTermSpeed.SelectedIndex = 0;
                }
                else if (TermBaud == 2400)
                {
                    cboTermSpeed.SelectedIndex = 1;
                }
                else if (TermBaud == 4800)
                {
                    cboTermSpeed.SelectedIndex = 2;
                }
                else if (TermBaud == 19200)
                {
                    cboTermSpeed.SelectedIndex = 4;
                }
                else if (TermBaud == 38400)
                {
                    cboTermSpeed.SelectedIndex = 5;
                }
                else if (TermBaud == 57600)
                {
                    cboTermSpeed.SelectedIndex = 6;
                }
                else if (TermBaud == 115200)
                {
                    cboTermSpeed.SelectedIndex = 7;
                }
                else
                {
                    // Baud not in our list, so set to default 9600 (index 3)
                    cboTermSpeed.SelectedIndex = 3;
                }

                // Any value other than 7 selects "8", and the change handler then sets
                // TermDataBits to 8.
                if (TermDataBits == 7)
                {
                    cboTermDataBits.SelectedIndex = 0;
                }
                else
                {
                    cboTermDataBits.SelectedIndex = 1;
                }

                // Here the letters must be uppercase, matching the "O", "E" and "N" items.
                // Anything else selects "N".
                if (TermParity == "O")
                {
                    cboTermParity.SelectedIndex = 0;
                }
                else if (TermParity == "E")
                {
                    cboTermParity.SelectedIndex = 1;
                }
                else
                {
                    cboTermParity.SelectedIndex = 2;
                }

                // Any value other than 1.5 or 2 selects "1".
                if (TermStopBits == 1.5)
                {
                    cboTermStopBits.SelectedIndex = 1;
                }
                else if (TermStopBits == 2)
                {
                    cboTermStopBits.SelectedIndex = 2;
                }
                else
                {
                    cboTermStopBits.SelectedIndex = 0;
                }

                // Any other value falls to ASCII display.
                if (TermType == "hex")
                {
                    optHex.Checked = true;
                }
                else if (TermType == "dec")
                {
                    optDec.Checked = true;
                }
                else
                {
                    optAsc.Checked = true;
                }

                // Only true values are applied, because both boxes start unchecked in the
                // designer.
                if (TermEcho)
                {
                    chkTermEcho.Checked = true;
                }
                if (TermAutoLaunch)
                {
                    chkLaunchTerm.Checked = true;
                }
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException is a kind of IOException; both lead to the default
                // settings.
                SetDefaults();
            }
            catch (IOException)
            {
                SetDefaults();
            }
            catch (Exception exp)
            {
                // Other failures, such as a bad number or too few fields, only show the message.
                // Settings parsed before the failure stay in effect.
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Overwrites settings.txt beside the executable with a single line that screamer_Load can
        /// parse back. A write failure is shown but does not stop the form from closing.
        /// </summary>
        private void screamer_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                string smyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string sFile = Path.Combine(smyDir, "settings.txt");
                string Delimiter = ",";
                // Decimal commas are replaced with points because a comma is the field delimiter.
                // Commas in paths are written as '|', which a Windows path cannot hold, and turned
                // back when the settings are read.
                string[] setFields = { CommPort.ToString(),
				                     CommSpeed.ToString().Replace(",", "."),
				                     PICSpeed.ToString().Replace(",", "."),
				                     PICType,
                                     txtFile1.Text.Replace(",", "|"),
                                     txtFile2.Text.Replace(",", "|"),
                                     txtFile3.Text.Replace(",", "|"),
                                     TermBaud.ToString().Replace(",", "."),
				                     TermDataBits.ToString(),
				                     TermParity,
				                     TermStopBits.ToString().Replace(",", "."),
				                     TermType,
				                     TermEcho.ToString(),
				                     TermAutoLaunch.ToString()
				                     };
                // For example, a saved line starts "2,19200,20,…", followed by the remaining
                // fields in the same fixed order.
                string jointLine = string.Join(Delimiter, setFields);
                System.IO.File.WriteAllText(sFile, jointLine);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void optAsc_CheckedChanged(object sender, EventArgs e)
        {
            // GetSerial reads TermType on each tick, so the new format applies to the next chunk
            // received. Earlier text stays as it was.
            TermType = "asc";
            if (TermMode)
            {
                txtTerm.Focus();
            }
        }

        private void optHex_CheckedChanged(object sender, EventArgs e)
        {
            TermType = "hex";
            if (TermMode)
            {
                txtTerm.Focus();
            }
        }

        private void optDec_CheckedChanged(object sender, EventArgs e)
        {
            TermType = "dec";
            if (TermMode)
            {
                txtTerm.Focus();
            }
        }

        /// <summary>
        /// Runs every 10 ms while the terminal is on. Each tick moves at most 100 buffered bytes
        /// into txtTerm.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
            GetSerial();
            Application.DoEvents();
        }

        private void txtComPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Values above 99 are clamped. Setting Text to "99" raises this handler again,
                // which then stores 99.
                if (int.Parse(txtComPort.Text) > 99)
                {
                    txtComPort.Text = "99";
                }

                CommPort = int.Parse(txtComPort.Text);
            }
            catch
            {
                // Non-numeric text, including an empty box, resets the box to "1". That re-enters
                // this handler and sets CommPort to 1.
                MessageBox.Show("Comport number must be a number from 1 to 99.");
                txtComPort.Text = "1";
            }
        }

        /// <summary>
        /// Wired to both Click and TextChanged on all three path boxes. The sender decides which
        /// txtUserFile slot receives the text.
        /// </summary>
        private void txtFile1_TextChanged(object sender, EventArgs e)
        {
            TextBox _sender = (TextBox)sender;
            int index = 0;

            if (_sender == txtFile1)
            {
                index = 0;
            }
            else if (_sender == txtFile2)
            {
                index = 1;
            }
            else if (_sender == txtFile3)
            {
                index = 2;
            }

            txtUserFile[index] = _sender.Text;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtTerm_Enter(object sender, EventArgs e)
        {
        }

        private void cmdOpenTerminal_KeyPress(object sender, KeyPressEventArgs e)
        {
            MessageBox.Show("key!");
        }

        private void txtTerm_TextChanged(object sender, EventArgs e)
        {
        }

        private void serialPort1_DataReceived_1(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// PinChanged is raised on a SerialPort worker thread, so the label update is marshalled to
        /// the UI thread with a synchronous Invoke.
        /// </summary>
        private void SetText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.Pins.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.Pins.Text = text;
            }
        }

        /// <summary>
        /// Builds a list of the control lines currently held high. For example, DSR and CTS high
        /// give " DSR CTS", and "Ring" is added first only when this event is a ring.
        /// </summary>
        private void serialPort1_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            string tmp = "";

            if (e.EventType == SerialPinChange.Ring)
            {
                tmp = "Ring";
            }

            if (serialPort1.CDHolding)
            {
                tmp += " CD";
            }

            if (serialPort1.DsrHolding)
            {
                tmp += " DSR";
            }

            if (serialPort1.CtsHolding)
            {
                tmp += " CTS";
            }

            SetText(tmp);
        }

        private void DTRCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Applied only to an open port. The box's state is not reapplied when the port is
            // reopened.
            if (serialPort1.IsOpen)
                serialPort1.DtrEnable = DTRCheckBox.Checked;
        }

        private void RTSCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
                serialPort1.RtsEnable = RTSCheckBox.Checked;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            string text = TextEntry.Text;
            if (serialPort1.IsOpen)
            {
                // Each '|' is sent as a carriage return (0x0D). Every other character is sent as
                // the low byte of its code, so "AB|" goes out as 0x41 0x42 0x0D.
                for (int i = 0; i < text.Length; i++)
                {
                    char letter = text[i];
                    if (letter == '|') // If a newline
                    {
                        Output(0x0D); // Carriage Return
                    }
                    else
                    {
                        Output(letter);
                    }
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Writes a fixed command string whose commands are separated by carriage returns. It
            // uses the port's text encoding.
            serialPort1.Write("clear\rtext 1 128 16 \"AMAZING\"\rpaint\r");
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases components such as timer1 and the designer's serialPort1 when they were
            // created through the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(screamer));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFile3 = new System.Windows.Forms.TextBox();
            this.txtFile2 = new System.Windows.Forms.TextBox();
            this.txtFile1 = new System.Windows.Forms.TextBox();
            this.InfoLabel = new System.Windows.Forms.Label();
            this.lblDownload = new System.Windows.Forms.Label();
            this.lblResend = new System.Windows.Forms.Label();
            this.lblRetries = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStat = new System.Windows.Forms.Label();
            this.lblCurrentBuffer = new System.Windows.Forms.Label();
            this.chkLaunchTerm = new System.Windows.Forms.CheckBox();
            this.cboOscillator = new System.Windows.Forms.ComboBox();
            this.cboBaud = new System.Windows.Forms.ComboBox();
            this.txtComPort = new System.Windows.Forms.TextBox();
            this.prgDownload = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdBreak = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdDownload3 = new System.Windows.Forms.Button();
            this.cmdDownload2 = new System.Windows.Forms.Button();
            this.cmdDownload1 = new System.Windows.Forms.Button();
            this.cmdOpen3 = new System.Windows.Forms.Button();
            this.cmdOpen2 = new System.Windows.Forms.Button();
            this.cmdOpen1 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.TextEntry = new System.Windows.Forms.TextBox();
            this.RTSCheckBox = new System.Windows.Forms.CheckBox();
            this.DTRCheckBox = new System.Windows.Forms.CheckBox();
            this.Pins = new System.Windows.Forms.Label();
            this.txtTerm = new System.Windows.Forms.RichTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.optDec = new System.Windows.Forms.RadioButton();
            this.optHex = new System.Windows.Forms.RadioButton();
            this.optAsc = new System.Windows.Forms.RadioButton();
            this.HexEntry = new System.Windows.Forms.TextBox();
            this.cboTermStopBits = new System.Windows.Forms.ComboBox();
            this.cboTermParity = new System.Windows.Forms.ComboBox();
            this.cboTermDataBits = new System.Windows.Forms.ComboBox();
            this.cboTermSpeed = new System.Windows.Forms.ComboBox();
            this.chkTermEcho = new System.Windows.Forms.CheckBox();
            this.chkTerm = new System.Windows.Forms.CheckBox();
            this.cmdClearDebug = new System.Windows.Forms.Button();
            this.cmdOpenTerminal = new System.Windows.Forms.Button();
            this.Command1 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cd1 = new System.Windows.Forms.OpenFileDialog();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(728, 398);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtFile3);
            this.tabPage1.Controls.Add(this.txtFile2);
            this.tabPage1.Controls.Add(this.txtFile1);
            this.tabPage1.Controls.Add(this.InfoLabel);
            this.tabPage1.Controls.Add(this.lblDownload);
            this.tabPage1.Controls.Add(this.lblResend);
            this.tabPage1.Controls.Add(this.lblRetries);
            this.tabPage1.Controls.Add(this.lblStatus);
            this.tabPage1.Controls.Add(this.lblStat);
            this.tabPage1.Controls.Add(this.lblCurrentBuffer);
            this.tabPage1.Controls.Add(this.chkLaunchTerm);
            this.tabPage1.Controls.Add(this.cboOscillator);
            this.tabPage1.Controls.Add(this.cboBaud);
            this.tabPage1.Controls.Add(this.txtComPort);
            this.tabPage1.Controls.Add(this.prgDownload);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cmdBreak);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cmdDownload3);
            this.tabPage1.Controls.Add(this.cmdDownload2);
            this.tabPage1.Controls.Add(this.cmdDownload1);
            this.tabPage1.Controls.Add(this.cmdOpen3);
            this.tabPage1.Controls.Add(this.cmdOpen2);
            this.tabPage1.Controls.Add(this.cmdOpen1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(720, 372);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Setup";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(199, 228);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "No data loaded";
            // 
            // txtFile3
            // 
            this.txtFile3.Location = new System.Drawing.Point(202, 71);
            this.txtFile3.Name = "txtFile3";
            this.txtFile3.Size = new System.Drawing.Size(190, 20);
            this.txtFile3.TabIndex = 26;
            this.txtFile3.Click += new System.EventHandler(this.txtFile1_TextChanged);
            this.txtFile3.TextChanged += new System.EventHandler(this.txtFile1_TextChanged);
            // 
            // txtFile2
            // 
            this.txtFile2.Location = new System.Drawing.Point(202, 42);
            this.txtFile2.Name = "txtFile2";
            this.txtFile2.Size = new System.Drawing.Size(190, 20);
            this.txtFile2.TabIndex = 25;
            this.txtFile2.Click += new System.EventHandler(this.txtFile1_TextChanged);
            this.txtFile2.TextChanged += new System.EventHandler(this.txtFile1_TextChanged);
            // 
            // txtFile1
            // 
            this.txtFile1.Location = new System.Drawing.Point(202, 15);
            this.txtFile1.Name = "txtFile1";
            this.txtFile1.Size = new System.Drawing.Size(190, 20);
            this.txtFile1.TabIndex = 24;
            this.txtFile1.Click += new System.EventHandler(this.txtFile1_TextChanged);
            this.txtFile1.TextChanged += new System.EventHandler(this.txtFile1_TextChanged);
            // 
            // InfoLabel
            // 
            this.InfoLabel.Location = new System.Drawing.Point(199, 207);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Size = new System.Drawing.Size(160, 21);
            this.InfoLabel.TabIndex = 23;
            this.InfoLabel.Text = "Nothing happening yet";
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Location = new System.Drawing.Point(199, 184);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(24, 13);
            this.lblDownload.TabIndex = 22;
            this.lblDownload.Text = "Idle";
            // 
            // lblResend
            // 
            this.lblResend.AutoSize = true;
            this.lblResend.Location = new System.Drawing.Point(244, 159);
            this.lblResend.Name = "lblResend";
            this.lblResend.Size = new System.Drawing.Size(13, 13);
            this.lblResend.TabIndex = 21;
            this.lblResend.Text = "0";
            // 
            // lblRetries
            // 
            this.lblRetries.AutoSize = true;
            this.lblRetries.Location = new System.Drawing.Point(199, 159);
            this.lblRetries.Name = "lblRetries";
            this.lblRetries.Size = new System.Drawing.Size(43, 13);
            this.lblRetries.TabIndex = 20;
            this.lblRetries.Text = "Retries:";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(244, 133);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(24, 13);
            this.lblStatus.TabIndex = 19;
            this.lblStatus.Text = "Idle";
            // 
            // lblStat
            // 
            this.lblStat.AutoSize = true;
            this.lblStat.Location = new System.Drawing.Point(199, 133);
            this.lblStat.Name = "lblStat";
            this.lblStat.Size = new System.Drawing.Size(40, 13);
            this.lblStat.TabIndex = 18;
            this.lblStat.Text = "Status:";
            // 
            // lblCurrentBuffer
            // 
            this.lblCurrentBuffer.AutoSize = true;
            this.lblCurrentBuffer.Location = new System.Drawing.Point(199, 105);
            this.lblCurrentBuffer.Name = "lblCurrentBuffer";
            this.lblCurrentBuffer.Size = new System.Drawing.Size(67, 13);
            this.lblCurrentBuffer.TabIndex = 16;
            this.lblCurrentBuffer.Text = "Buffer Empty";
            // 
            // chkLaunchTerm
            // 
            this.chkLaunchTerm.Location = new System.Drawing.Point(78, 98);
            this.chkLaunchTerm.Name = "chkLaunchTerm";
            this.chkLaunchTerm.Size = new System.Drawing.Size(100, 32);
            this.chkLaunchTerm.TabIndex = 15;
            this.chkLaunchTerm.Text = "Open Terminal After Download";
            this.chkLaunchTerm.UseVisualStyleBackColor = true;
            this.chkLaunchTerm.CheckedChanged += new System.EventHandler(this.chkLaunchTerm_CheckedChanged);
            // 
            // cboOscillator
            // 
            this.cboOscillator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOscillator.FormattingEnabled = true;
            this.cboOscillator.Items.AddRange(new object[] {
            "4",
            "8",
            "10",
            "12",
            "16",
            "20",
            "32",
            "40",
            "48",
            "64"});
            this.cboOscillator.Location = new System.Drawing.Point(78, 71);
            this.cboOscillator.Name = "cboOscillator";
            this.cboOscillator.Size = new System.Drawing.Size(100, 21);
            this.cboOscillator.TabIndex = 14;
            this.cboOscillator.SelectedIndexChanged += new System.EventHandler(this.cboOscillator_SelectedIndexChanged);
            // 
            // cboBaud
            // 
            this.cboBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaud.FormattingEnabled = true;
            this.cboBaud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cboBaud.Location = new System.Drawing.Point(78, 44);
            this.cboBaud.Name = "cboBaud";
            this.cboBaud.Size = new System.Drawing.Size(100, 21);
            this.cboBaud.TabIndex = 13;
            this.cboBaud.SelectedIndexChanged += new System.EventHandler(this.cboBaud_SelectedIndexChanged);
            // 
            // txtComPort
            // 
            this.txtComPort.Location = new System.Drawing.Point(78, 19);
            this.txtComPort.Name = "txtComPort";
            this.txtComPort.Size = new System.Drawing.Size(37, 20);
            this.txtComPort.TabIndex = 12;
            this.txtComPort.Text = "2";
            this.txtComPort.TextChanged += new System.EventHandler(this.txtComPort_TextChanged);
            // 
            // prgDownload
            // 
            this.prgDownload.Location = new System.Drawing.Point(47, 298);
            this.prgDownload.Name = "prgDownload";
            this.prgDownload.Size = new System.Drawing.Size(620, 19);
            this.prgDownload.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Oscillator:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Speed:";
            // 
            // cmdBreak
            // 
            this.cmdBreak.Enabled = false;
            this.cmdBreak.Location = new System.Drawing.Point(537, 34);
            this.cmdBreak.Name = "cmdBreak";
            this.cmdBreak.Size = new System.Drawing.Size(102, 34);
            this.cmdBreak.TabIndex = 7;
            this.cmdBreak.Text = "Stop Waiting";
            this.cmdBreak.UseVisualStyleBackColor = true;
            this.cmdBreak.Click += new System.EventHandler(this.cmdBreak_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Comm:";
            // 
            // cmdDownload3
            // 
            this.cmdDownload3.Location = new System.Drawing.Point(456, 69);
            this.cmdDownload3.Name = "cmdDownload3";
            this.cmdDownload3.Size = new System.Drawing.Size(75, 23);
            this.cmdDownload3.TabIndex = 5;
            this.cmdDownload3.Text = "Download";
            this.cmdDownload3.UseVisualStyleBackColor = true;
            this.cmdDownload3.Click += new System.EventHandler(this.cmdDownload_Click);
            // 
            // cmdDownload2
            // 
            this.cmdDownload2.Location = new System.Drawing.Point(456, 40);
            this.cmdDownload2.Name = "cmdDownload2";
            this.cmdDownload2.Size = new System.Drawing.Size(75, 23);
            this.cmdDownload2.TabIndex = 4;
            this.cmdDownload2.Text = "Download";
            this.cmdDownload2.UseVisualStyleBackColor = true;
            this.cmdDownload2.Click += new System.EventHandler(this.cmdDownload_Click);
            // 
            // cmdDownload1
            // 
            this.cmdDownload1.Location = new System.Drawing.Point(456, 13);
            this.cmdDownload1.Name = "cmdDownload1";
            this.cmdDownload1.Size = new System.Drawing.Size(75, 23);
            this.cmdDownload1.TabIndex = 3;
            this.cmdDownload1.Text = "Download";
            this.cmdDownload1.UseVisualStyleBackColor = true;
            this.cmdDownload1.Click += new System.EventHandler(this.cmdDownload_Click);
            // 
            // cmdOpen3
            // 
            this.cmdOpen3.Location = new System.Drawing.Point(398, 69);
            this.cmdOpen3.Name = "cmdOpen3";
            this.cmdOpen3.Size = new System.Drawing.Size(52, 23);
            this.cmdOpen3.TabIndex = 2;
            this.cmdOpen3.Text = "Open";
            this.cmdOpen3.UseVisualStyleBackColor = true;
            this.cmdOpen3.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // cmdOpen2
            // 
            this.cmdOpen2.Location = new System.Drawing.Point(398, 40);
            this.cmdOpen2.Name = "cmdOpen2";
            this.cmdOpen2.Size = new System.Drawing.Size(52, 23);
            this.cmdOpen2.TabIndex = 1;
            this.cmdOpen2.Text = "Open";
            this.cmdOpen2.UseVisualStyleBackColor = true;
            this.cmdOpen2.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // cmdOpen1
            // 
            this.cmdOpen1.Location = new System.Drawing.Point(398, 13);
            this.cmdOpen1.Name = "cmdOpen1";
            this.cmdOpen1.Size = new System.Drawing.Size(52, 23);
            this.cmdOpen1.TabIndex = 0;
            this.cmdOpen1.Text = "Open";
            this.cmdOpen1.UseVisualStyleBackColor = true;
            this.cmdOpen1.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.TextEntry);
            this.tabPage2.Controls.Add(this.RTSCheckBox);
            this.tabPage2.Controls.Add(this.DTRCheckBox);
            this.tabPage2.Controls.Add(this.Pins);
            this.tabPage2.Controls.Add(this.txtTerm);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.optDec);
            this.tabPage2.Controls.Add(this.optHex);
            this.tabPage2.Controls.Add(this.optAsc);
            this.tabPage2.Controls.Add(this.HexEntry);
            this.tabPage2.Controls.Add(this.cboTermStopBits);
            this.tabPage2.Controls.Add(this.cboTermParity);
            this.tabPage2.Controls.Add(this.cboTermDataBits);
            this.tabPage2.Controls.Add(this.cboTermSpeed);
            this.tabPage2.Controls.Add(this.chkTermEcho);
            this.tabPage2.Controls.Add(this.chkTerm);
            this.tabPage2.Controls.Add(this.cmdClearDebug);
            this.tabPage2.Controls.Add(this.cmdOpenTerminal);
            this.tabPage2.Controls.Add(this.Command1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(720, 372);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Terminal";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(653, 149);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(43, 20);
            this.button1.TabIndex = 33;
            this.button1.Text = "Send";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(653, 201);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(43, 20);
            this.button2.TabIndex = 34;
            this.button2.Text = "Paint";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // TextEntry
            // 
            this.TextEntry.Location = new System.Drawing.Point(528, 149);
            this.TextEntry.Name = "TextEntry";
            this.TextEntry.Size = new System.Drawing.Size(119, 20);
            this.TextEntry.TabIndex = 32;
            // 
            // RTSCheckBox
            // 
            this.RTSCheckBox.AutoSize = true;
            this.RTSCheckBox.Location = new System.Drawing.Point(676, 20);
            this.RTSCheckBox.Name = "RTSCheckBox";
            this.RTSCheckBox.Size = new System.Drawing.Size(48, 17);
            this.RTSCheckBox.TabIndex = 31;
            this.RTSCheckBox.Text = "RTS";
            this.RTSCheckBox.UseVisualStyleBackColor = true;
            this.RTSCheckBox.CheckedChanged += new System.EventHandler(this.RTSCheckBox_CheckedChanged);
            // 
            // DTRCheckBox
            // 
            this.DTRCheckBox.AutoSize = true;
            this.DTRCheckBox.Location = new System.Drawing.Point(628, 20);
            this.DTRCheckBox.Name = "DTRCheckBox";
            this.DTRCheckBox.Size = new System.Drawing.Size(49, 17);
            this.DTRCheckBox.TabIndex = 30;
            this.DTRCheckBox.Text = "DTR";
            this.DTRCheckBox.UseVisualStyleBackColor = true;
            this.DTRCheckBox.CheckedChanged += new System.EventHandler(this.DTRCheckBox_CheckedChanged);
            // 
            // Pins
            // 
            this.Pins.AutoSize = true;
            this.Pins.Enabled = false;
            this.Pins.Location = new System.Drawing.Point(8, 327);
            this.Pins.Name = "Pins";
            this.Pins.Size = new System.Drawing.Size(130, 13);
            this.Pins.TabIndex = 29;
            this.Pins.Text = "                                         ";
            // 
            // txtTerm
            // 
            this.txtTerm.Enabled = false;
            this.txtTerm.ForeColor = System.Drawing.Color.LightCyan;
            this.txtTerm.Location = new System.Drawing.Point(8, 13);
            this.txtTerm.Name = "txtTerm";
            this.txtTerm.Size = new System.Drawing.Size(511, 313);
            this.txtTerm.TabIndex = 28;
            this.txtTerm.Text = "";
            this.txtTerm.TextChanged += new System.EventHandler(this.txtTerm_TextChanged);
            this.txtTerm.Enter += new System.EventHandler(this.txtTerm_Enter);
            this.txtTerm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTerm_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(525, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "Display:";
            // 
            // optDec
            // 
            this.optDec.AutoSize = true;
            this.optDec.Location = new System.Drawing.Point(630, 115);
            this.optDec.Name = "optDec";
            this.optDec.Size = new System.Drawing.Size(45, 17);
            this.optDec.TabIndex = 26;
            this.optDec.Text = "Dec";
            this.optDec.UseVisualStyleBackColor = true;
            this.optDec.CheckedChanged += new System.EventHandler(this.optDec_CheckedChanged);
            // 
            // optHex
            // 
            this.optHex.AutoSize = true;
            this.optHex.Location = new System.Drawing.Point(584, 115);
            this.optHex.Name = "optHex";
            this.optHex.Size = new System.Drawing.Size(44, 17);
            this.optHex.TabIndex = 25;
            this.optHex.Text = "Hex";
            this.optHex.UseVisualStyleBackColor = true;
            this.optHex.CheckedChanged += new System.EventHandler(this.optHex_CheckedChanged);
            // 
            // optAsc
            // 
            this.optAsc.AutoSize = true;
            this.optAsc.Checked = true;
            this.optAsc.Location = new System.Drawing.Point(530, 115);
            this.optAsc.Name = "optAsc";
            this.optAsc.Size = new System.Drawing.Size(52, 17);
            this.optAsc.TabIndex = 24;
            this.optAsc.TabStop = true;
            this.optAsc.Text = "ASCII";
            this.optAsc.UseVisualStyleBackColor = true;
            this.optAsc.CheckedChanged += new System.EventHandler(this.optAsc_CheckedChanged);
            // 
            // HexEntry
            // 
            this.HexEntry.Location = new System.Drawing.Point(528, 175);
            this.HexEntry.Name = "HexEntry";
            this.HexEntry.Size = new System.Drawing.Size(41, 20);
            this.HexEntry.TabIndex = 23;
            this.HexEntry.Text = "00";
            // 
            // cboTermStopBits
            // 
            this.cboTermStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTermStopBits.FormattingEnabled = true;
            this.cboTermStopBits.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cboTermStopBits.Location = new System.Drawing.Point(528, 70);
            this.cboTermStopBits.Name = "cboTermStopBits";
            this.cboTermStopBits.Size = new System.Drawing.Size(100, 21);
            this.cboTermStopBits.TabIndex = 21;
            this.cboTermStopBits.SelectedIndexChanged += new System.EventHandler(this.cboTermStopBits_SelectedIndexChanged);
            // 
            // cboTermParity
            // 
            this.cboTermParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTermParity.FormattingEnabled = true;
            this.cboTermParity.Items.AddRange(new object[] {
            "O",
            "E",
            "N"});
            this.cboTermParity.Location = new System.Drawing.Point(638, 70);
            this.cboTermParity.Name = "cboTermParity";
            this.cboTermParity.Size = new System.Drawing.Size(54, 21);
            this.cboTermParity.TabIndex = 20;
            this.cboTermParity.SelectedIndexChanged += new System.EventHandler(this.cboTermParity_SelectedIndexChanged);
            // 
            // cboTermDataBits
            // 
            this.cboTermDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTermDataBits.FormattingEnabled = true;
            this.cboTermDataBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cboTermDataBits.Location = new System.Drawing.Point(637, 43);
            this.cboTermDataBits.Name = "cboTermDataBits";
            this.cboTermDataBits.Size = new System.Drawing.Size(55, 21);
            this.cboTermDataBits.TabIndex = 19;
            this.cboTermDataBits.SelectedIndexChanged += new System.EventHandler(this.cboTermDataBits_SelectedIndexChanged);
            // 
            // cboTermSpeed
            // 
            this.cboTermSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTermSpeed.FormattingEnabled = true;
            this.cboTermSpeed.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cboTermSpeed.Location = new System.Drawing.Point(528, 43);
            this.cboTermSpeed.Name = "cboTermSpeed";
            this.cboTermSpeed.Size = new System.Drawing.Size(100, 21);
            this.cboTermSpeed.TabIndex = 18;
            this.cboTermSpeed.SelectedIndexChanged += new System.EventHandler(this.cboTermSpeed_SelectedIndexChanged);
            // 
            // chkTermEcho
            // 
            this.chkTermEcho.AutoSize = true;
            this.chkTermEcho.Location = new System.Drawing.Point(582, 20);
            this.chkTermEcho.Name = "chkTermEcho";
            this.chkTermEcho.Size = new System.Drawing.Size(51, 17);
            this.chkTermEcho.TabIndex = 17;
            this.chkTermEcho.Text = "Echo";
            this.chkTermEcho.UseVisualStyleBackColor = true;
            this.chkTermEcho.CheckedChanged += new System.EventHandler(this.chkTermEcho_CheckedChanged);
            // 
            // chkTerm
            // 
            this.chkTerm.AutoSize = true;
            this.chkTerm.Location = new System.Drawing.Point(528, 20);
            this.chkTerm.Name = "chkTerm";
            this.chkTerm.Size = new System.Drawing.Size(59, 17);
            this.chkTerm.TabIndex = 16;
            this.chkTerm.Text = "Enable";
            this.chkTerm.UseVisualStyleBackColor = true;
            this.chkTerm.CheckedChanged += new System.EventHandler(this.chkTerm_CheckedChanged);
            // 
            // cmdClearDebug
            // 
            this.cmdClearDebug.Location = new System.Drawing.Point(617, 290);
            this.cmdClearDebug.Name = "cmdClearDebug";
            this.cmdClearDebug.Size = new System.Drawing.Size(75, 23);
            this.cmdClearDebug.TabIndex = 11;
            this.cmdClearDebug.Text = "Clear";
            this.cmdClearDebug.UseVisualStyleBackColor = true;
            this.cmdClearDebug.Click += new System.EventHandler(this.cmdClearDebug_Click);
            // 
            // cmdOpenTerminal
            // 
            this.cmdOpenTerminal.Location = new System.Drawing.Point(530, 290);
            this.cmdOpenTerminal.Name = "cmdOpenTerminal";
            this.cmdOpenTerminal.Size = new System.Drawing.Size(75, 23);
            this.cmdOpenTerminal.TabIndex = 10;
            this.cmdOpenTerminal.Text = "Open";
            this.cmdOpenTerminal.UseVisualStyleBackColor = true;
            this.cmdOpenTerminal.Click += new System.EventHandler(this.cmdOpenTerminal_Click);
            this.cmdOpenTerminal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmdOpenTerminal_KeyPress);
            // 
            // Command1
            // 
            this.Command1.Location = new System.Drawing.Point(653, 175);
            this.Command1.Name = "Command1";
            this.Command1.Size = new System.Drawing.Size(43, 20);
            this.Command1.TabIndex = 9;
            this.Command1.Text = "Hex";
            this.Command1.UseVisualStyleBackColor = true;
            this.Command1.Click += new System.EventHandler(this.Command1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(728, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem1.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(52, 20);
            this.toolStripMenuItem2.Text = "About";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cd1
            // 
            this.cd1.FileName = "openFileDialog1";
            // 
            // serialPort1
            // 
            this.serialPort1.PinChanged += new System.IO.Ports.SerialPinChangedEventHandler(this.serialPort1_PinChanged);
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived_1);
            // 
            // screamer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 428);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "screamer";
            this.Text = "Screamer v3.00 - Bootloader";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.screamer_FormClosed);
            this.Load += new System.EventHandler(this.screamer_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Button cmdDownload3;
        private System.Windows.Forms.Button cmdDownload2;
        private System.Windows.Forms.Button cmdDownload1;
        private System.Windows.Forms.Button cmdOpen3;
        private System.Windows.Forms.Button cmdOpen2;
        private System.Windows.Forms.Button cmdOpen1;
        private System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.Label lblResend;
        private System.Windows.Forms.Label lblRetries;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblStat;
        private System.Windows.Forms.Label lblCurrentBuffer;
        private System.Windows.Forms.CheckBox chkLaunchTerm;
        private System.Windows.Forms.ComboBox cboOscillator;
        private System.Windows.Forms.ComboBox cboBaud;
        private System.Windows.Forms.TextBox txtComPort;
        private System.Windows.Forms.ProgressBar prgDownload;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdBreak;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdClearDebug;
        private System.Windows.Forms.Button cmdOpenTerminal;
        private System.Windows.Forms.Button Command1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton optDec;
        private System.Windows.Forms.RadioButton optHex;
        private System.Windows.Forms.RadioButton optAsc;
        private System.Windows.Forms.TextBox HexEntry;
        private System.Windows.Forms.ComboBox cboTermStopBits;
        private System.Windows.Forms.ComboBox cboTermParity;
        private System.Windows.Forms.ComboBox cboTermDataBits;
        private System.Windows.Forms.ComboBox cboTermSpeed;
        private System.Windows.Forms.CheckBox chkTermEcho;
        private System.Windows.Forms.CheckBox chkTerm;
        /// <summary>
        /// This is the terminal display. GetSerial appends received text to it, and
        /// txtTerm_KeyPress sends each typed key out.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtTerm;
        private System.Windows.Forms.TextBox txtFile3;
        private System.Windows.Forms.TextBox txtFile2;
        private System.Windows.Forms.TextBox txtFile1;
        /// <summary>
        /// Started and stopped only by TermWindow. It drives GetSerial.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// The open-file dialog that cmdOpen_Click configures and shows.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog cd1;
        /// <summary>
        /// cmdDownload_Click replaces this with a new SerialPort, so later terminal sessions and
        /// pin events use that new instance.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Shows the control-line states that serialPort1_PinChanged builds, set through SetText.
        /// </summary>
        private System.Windows.Forms.Label Pins;
        private System.Windows.Forms.CheckBox DTRCheckBox;
        private System.Windows.Forms.CheckBox RTSCheckBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox TextEntry;

        #endregion
    }
}
