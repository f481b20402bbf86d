/*
 * Starts the reader stub for each case and checks frmMain against it. The cases cover the
 * load-time probe, applying and refusing formats, the poll going offline, switching ports from the
 * COM menu, and a full firmware upload whose bytes the stub writes to a file. Each Reader lives in
 * a using block, so the stub and its socat link end before the next test takes the same port.
 * timer1 stays stopped, so polls happen only when a test calls timer1_Tick.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WiegandSetting.Tests
{
    /// <summary>The device jobs, each against its own reader stand-in on /dev/ttyUSB0.</summary>
    public class ReaderTests : FormTest
    {
        /// <summary>
        /// toolStripStatusLabel1 holds the online state and toolStripStatusLabel2 the current
        /// format.
        /// </summary>
        private static string Status(frmMain form, string label)
        {
            return Get<ToolStripStatusLabel>(form, label).Text;
        }

        [Fact]
        public void LoadFindsTheReaderAndItsFormat()
        {
            // The stub answers the format query with 34, which frmMain's load shows in the status
            // bar and in the combo box.
            using (new Reader("--format 34"))
            {
                frmMain form = Start();

                Assert.Equal("Online", Status(form, "toolStripStatusLabel1"));
                Assert.Equal("Current: Wiegand 34", Status(form, "toolStripStatusLabel2"));
                Assert.Equal("Wiegand 34", Get<ComboBox>(form, "cbbWiegand").Text);
                // Apply stays disabled while the selection equals the format the reader reported;
                // choosing another one enables it, as the later cases show.
                Assert.False(Get<Button>(form, "btnApply").Enabled);
            }
        }

        [Fact]
        public void ApplySetsTheChosenFormat()
        {
            using (new Reader())
            {
                frmMain form = Start();
                ComboBox formats = Get<ComboBox>(form, "cbbWiegand");
                Button apply = Get<Button>(form, "btnApply");

                // Index 4 is Wiegand 40; index 0 is Wiegand 26, the stub's default format.
                formats.SelectedIndex = 4;
                Assert.True(apply.Enabled);
                Assert.Equal("The output format is now Wiegand 40.", Message(apply.PerformClick));
                Assert.False(apply.Enabled);
                // The stub keeps the new format, so a poll now reads back 40.
                Call(form, "timer1_Tick");
                Assert.Equal("Current: Wiegand 40", Status(form, "toolStripStatusLabel2"));

                formats.SelectedIndex = -1;
                Assert.Equal("Please select an output format.", Message(apply.PerformClick));
            }
        }

        [Fact]
        public void RefusedFormatIsReportedAndTheSelectionMovesBack()
        {
            using (new Reader("--refuse 56"))
            {
                frmMain form = Start();
                ComboBox formats = Get<ComboBox>(form, "cbbWiegand");

                formats.SelectedIndex = 5;
                Assert.Equal("The reader did not take this format.", Message(Get<Button>(form, "btnApply").PerformClick));
                // The stub answered with its unchanged 26, so the selection returns to index 0.
                Assert.Equal(0, formats.SelectedIndex);
            }

            // A reader that reports a code the program does not know confirms nothing.
            using (new Reader("--format 99 --refuse 40"))
            {
                frmMain form = Start();
                Button apply = Get<Button>(form, "btnApply");

                Get<ComboBox>(form, "cbbWiegand").SelectedIndex = 4;
                Assert.Equal("The reader did not take this format.", Message(apply.PerformClick));
                Assert.NotEqual("Current: Wiegand 40", Status(form, "toolStripStatusLabel2"));
                // Since nothing was confirmed, Apply stays enabled for another try.
                Assert.True(apply.Enabled);
            }
        }

        [Fact]
        public void PollingTurnsOfflineWhenTheReaderStops()
        {
            frmMain form;
            using (new Reader())
            {
                form = Start();
                Get<ComboBox>(form, "cbbWiegand").SelectedIndex = 3;
                Assert.True(Get<Button>(form, "btnApply").Enabled);
            }

            // Disposing the Reader ended the stub and its link, so this poll gets no answer and
            // turns the form offline.
            Call(form, "timer1_Tick");
            Assert.Equal("Offline", Status(form, "toolStripStatusLabel1"));
            Assert.False(Get<Button>(form, "btnApply").Enabled);
        }

        [Fact]
        public void ComPortMenuSwitchesBetweenPorts()
        {
            // A port that answers nothing: these machines have /dev/ttyS0; elsewhere a pty link
            // whose other end only this test holds.
            string silentPort = "/dev/ttyS0";
            // silentLink stays null when /dev/ttyS0 exists, so only a link this test started is
            // closed at the end.
            Process silentLink = null;
            if (!File.Exists(silentPort))
            {
                silentPort = "/dev/ttyUSB1";
                ProcessStartInfo info = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + silentPort + " STDIO");
                info.UseShellExecute = false;
                info.RedirectStandardInput = true;
                info.RedirectStandardOutput = true;
                // Nothing reads this socat's output or writes its input until the end, so frames
                // sent to /dev/ttyUSB1 get no reply.
                silentLink = Process.Start(info);
                while (!File.Exists(silentPort))
                {
                    Thread.Sleep(100);
                }
            }

            using (new Reader())
            {
                frmMain form = Start();
                ToolStripItemCollection ports = Get<ToolStripMenuItem>(form, "MenuCOM").DropDownItems;
                ToolStripItem reader = ports.Cast<ToolStripItem>().Single(p => p.Text == Reader.Port);
                ToolStripItem silent = ports.Cast<ToolStripItem>().Single(p => p.Text == silentPort);

                // The switch probes the new port at once, without waiting for a poll.
                silent.PerformClick();
                Assert.Equal("Offline", Status(form, "toolStripStatusLabel1"));
                Assert.True(((ToolStripMenuItem)silent).Checked);

                reader.PerformClick();
                Assert.Equal("Online", Status(form, "toolStripStatusLabel1"));
                // Switching back reads the stub's default format 26 again.
                Assert.Equal("Current: Wiegand 26", Status(form, "toolStripStatusLabel2"));
            }

            if (silentLink != null)
            {
                silentLink.StandardInput.Close();
                silentLink.WaitForExit();
            }
        }

        [Fact]
        public void FirmwareGoesToTheReaderInBlocks()
        {
            string received = Path.Combine(Folder, "received.bin");
            // Seed 7 fixes the 300 bytes, which go out as three frames of 128, 128 and 44 bytes.
            byte[] image = new byte[300];
            new Random(7).NextBytes(image);
            File.WriteAllBytes("image.bin", image);

            using (new Reader("--firmware " + received))
            {
                frmMain form = Start();
                WithModal("frmUpdateFirmware", () => Click(form, "MenuUpFW"), dialog =>
                {
                    Get<TextBox>(dialog, "txtFile").Text = "image.bin";
                    Assert.Equal("The firmware was updated.", Message(Get<Button>(dialog, "btnUpdate").PerformClick));
                    ProgressBar progress = Get<ProgressBar>(dialog, "progressBar1");
                    Assert.Equal(progress.Maximum, progress.Value);
                });
            }

            // The stub stores only frames whose checksum matched, so equality shows every block
            // arrived intact and in order.
            Assert.Equal(image, File.ReadAllBytes(received));
        }
    }
}
