/*
 * Drives frmMain with no reader attached. It switches the menu language and checks that the choice
 * reaches language.ini and a fresh form. It also opens the About box and makes the firmware dialog
 * fail both before and after the port is opened. Modal dialogs are handled from inside their own
 * loops through WithModal and Message.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WiegandSetting.Tests
{
    public class MainWindowTests : FormTest
    {
        [Fact]
        public void LanguageSwitchIsShownSavedAndLoaded()
        {
            var culture = Thread.CurrentThread.CurrentUICulture;
            frmMain form = Start();

            Click(form, "MenuCN");
            Assert.Equal("应用", Get<Button>(form, "btnApply").Text);
            Assert.Equal("选择输出格式", Get<Label>(form, "label2").Text);
            // The choice persists as a culture name in language.ini in the test's working folder.
            Assert.Equal("zh-CHS", File.ReadAllText("language.ini").Trim());
            form.Close();

            // With the thread's culture reset, the second form's Chinese text can only come from
            // the language.ini the first one wrote.
            Thread.CurrentThread.CurrentUICulture = culture;
            form = Start();
            Assert.Equal("应用", Get<Button>(form, "btnApply").Text);
            Assert.Equal("点击应用", Get<Label>(form, "label3").Text);

            Click(form, "MenuEN");
            Assert.Equal("Apply", Get<Button>(form, "btnApply").Text);
            Assert.Equal("Select Output Format", Get<Label>(form, "label2").Text);
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            frmMain form = Start();
            string version = typeof(frmMain).Assembly.GetName().Version.ToString();

            Form shown = null;
            WithModal("frmAbout", () => Click(form, "MenuAbout"), about =>
            {
                shown = about;
                Assert.Equal(version, Get<Label>(about, "lblVersion").Text.Split(' ')[1]);
                Get<Button>(about, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, about.DialogResult);
            });
            // IsDisposed shows the dialog was released after it closed, not just hidden.
            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void FirmwareUpdateWithoutAFileSendsNothing()
        {
            frmMain form = Start();

            Form shown = null;
            WithModal("frmUpdateFirmware", () => Click(form, "MenuUpFW"), dialog =>
            {
                shown = dialog;
                Assert.Equal("Please choose a firmware file.", Message(() => Get<Button>(dialog, "btnUpdate").PerformClick()));
                // The message comes before any port work, so the port stays closed at frmMain's
                // 9600 baud.
                Assert.False(frmMain.comport.IsOpen);
                Assert.Equal(9600, frmMain.comport.BaudRate);
            });
            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void FirmwareUpdateFailsOnAMissingFileOrASilentPort()
        {
            File.WriteAllBytes("image.bin", new byte[10]);
            frmMain form = Start();

            WithModal("frmUpdateFirmware", () => Click(form, "MenuUpFW"), dialog =>
            {
                TextBox file = Get<TextBox>(dialog, "txtFile");
                Button update = Get<Button>(dialog, "btnUpdate");

                file.Text = "missing.bin";
                // missing.bin fails in ReadAllBytes before the port is touched.
                Assert.Equal("The firmware update failed.", Message(update.PerformClick));
                file.Text = "image.bin";
                // This file reads, but no reader answers on the port, so the transfer fails there.
                Assert.Equal("The firmware update failed.", Message(update.PerformClick));
                Assert.False(frmMain.comport.IsOpen);
            });
        }
    }
}
