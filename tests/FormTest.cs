using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the serial ports, the working folder and language.ini.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WiegandSetting.Tests
{
    /// <summary>
    /// Runs each test in a new working folder with the thread's culture restored and every form
    /// closed afterwards; frmMain's private controls and handlers are reached by reflection.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        private readonly string oldFolder = Environment.CurrentDirectory;
        private readonly CultureInfo oldCulture = Thread.CurrentThread.CurrentUICulture;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected FormTest()
        {
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Thread.CurrentThread.CurrentUICulture = oldCulture;
            Environment.CurrentDirectory = oldFolder;
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// Shows a new frmMain, which runs its Load, and stops its 3 s timer so that only the
        /// test calls the poll.
        /// </summary>
        protected static frmMain Start()
        {
            frmMain form = new frmMain();
            form.Show();
            Get<System.Windows.Forms.Timer>(form, "timer1").Enabled = false;
            return form;
        }

        protected static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected static void Call(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        protected static void Click(object owner, string item)
        {
            Get<ToolStripItem>(owner, item).PerformClick();
        }

        /// <summary>
        /// Runs show, which opens a modal form of the given type name; a timer that ticks in the
        /// modal loop hands that form to handle, and closes it if handle leaves it open.
        /// </summary>
        protected static void WithModal(string typeName, Action show, Action<Form> handle)
        {
            Exception failure = null;
            bool handled = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.GetType().Name == typeName);
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                handled = true;
                try
                {
                    handle(form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                form.Close();
            };
            timer.Start();
            show();
            timer.Stop();
            if (failure != null)
            {
                throw failure;
            }
            Assert.True(handled, typeName + " did not open");
        }

        /// <summary>The text of the message box that show opens.</summary>
        protected static string Message(Action show)
        {
            string text = null;
            WithModal("MessageBoxForm", show, box =>
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            return text;
        }
    }

    /// <summary>The reader stand-in from stubs/, on /dev/ttyUSB0 until disposed.</summary>
    public sealed class Reader : IDisposable
    {
        public const string Port = "/dev/ttyUSB0";
        private readonly Process process;

        public Reader(string options = "")
        {
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReaderStub.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + stub + "\" --port " + Port + " " + options);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            Assert.Equal("ready", process.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            process.WaitForExit();
        }
    }
}
