/*
 * Checks that settings.txt, one comma-separated line of fourteen fields, is read into the form's
 * controls when it opens and written from them when it closes. It covers no file, a full file and
 * a file that fails to parse.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace screamer_c.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void WithoutSettingsTheDefaultsAreUsedAndWritten()
        {
            using (var h = new Harness())
            {
                Assert.Equal("2", h.Get<TextBox>("txtComPort").Text);
                h.Form.Close();
            }
            // Fields four to seven and twelve stay empty, since nothing set them.
            Assert.Equal("2,9600,8,,,,,9600,8,N,1,,False,True", File.ReadAllText(Harness.Settings));
        }

        [Fact]
        public void SavedSettingsComeBackInEveryControlAndAreWrittenBack()
        {
            // The fields in order are the COM number, baud, oscillator, a fourth value, three file
            // paths, terminal speed, data bits, parity, stop bits, display choice, echo and
            // terminal launch.
            const string saved = "5,19200,20,18F452,/a.hex,/b.hex,/c.hex,38400,7,E,2,hex,True,False";
            using (var h = new Harness(saved))
            {
                Assert.Equal("5", h.Get<TextBox>("txtComPort").Text);
                Assert.Equal(new[] { "/a.hex", "/b.hex", "/c.hex" },
                    new[] { h.Get<TextBox>("txtFile1").Text, h.Get<TextBox>("txtFile2").Text, h.Get<TextBox>("txtFile3").Text });
                Assert.Equal(new[] { "19200", "20", "38400", "7", "E", "2" },
                    new[] { "cboBaud", "cboOscillator", "cboTermSpeed", "cboTermDataBits", "cboTermParity", "cboTermStopBits" }
                        .Select(name => h.Get<ComboBox>(name).Text));
                Assert.True(h.Get<RadioButton>("optHex").Checked);
                Assert.True(h.Get<CheckBox>("chkTermEcho").Checked);
                Assert.False(h.Get<CheckBox>("chkLaunchTerm").Checked);
                Assert.Empty(h.Dialogs);
                h.Form.Close();
            }
            // It is written back character for character, so every field, the fourth included,
            // survives the round trip.
            Assert.Equal(saved, File.ReadAllText(Harness.Settings));
        }

        [Fact]
        public void SettingsThatDoNotParseShowTheirMessageAndLeaveTheFormUsable()
        {
            using (var h = new Harness("COM3,fast"))
            {
                // The one dialog is the parse error; the form stays usable and saves what its
                // controls hold when it closes.
                Assert.Single(h.Dialogs);
                h.Get<TextBox>("txtComPort").Text = "3";
                h.Get<ComboBox>("cboBaud").SelectedIndex = 1;
                h.Get<ComboBox>("cboOscillator").SelectedIndex = 5;
                h.Form.Close();
            }
            Assert.StartsWith("3,19200,20,", File.ReadAllText(Harness.Settings));
        }
    }
}
