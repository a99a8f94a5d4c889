using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the working directory and the open windows.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gate.Tests
{
    /// <summary>
    /// The program started as Program.Main starts it, on a thread of its own, driven through its
    /// controls by name; its boxes and dialogs are found in Application.OpenForms.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly Form1 Form;
        private readonly Thread thread;

        public App()
        {
            thread = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Form = (Form1)Window(f => f is Form1);
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public object Do(Func<object> f)
        {
            return Form.Invoke(f);
        }

        public void Do(Action a)
        {
            Form.Invoke(a);
        }

        public void Type(string textBox, string text)
        {
            Do(() => Get<TextBox>(textBox).Text = text);
        }

        /// <summary>
        /// Waits for the device job to end: its last act enables the tabs again.
        /// </summary>
        public void WaitIdle()
        {
            for (int i = 0; i < 600 && !(bool)Do(() => Get<TabControl>("tabControl1").Enabled); i++)
                Thread.Sleep(50);
        }

        /// <summary>
        /// Once the tabs are enabled, shows the button's tab and clicks, without waiting: a dialog
        /// that the click opens runs on the window's thread.
        /// </summary>
        public void Click(string button)
        {
            WaitIdle();
            Form.BeginInvoke((Action)(() =>
            {
                Control tab = Get<Button>(button);
                while (!(tab is TabPage))
                    tab = tab.Parent;
                Get<TabControl>("tabControl1").SelectedTab = (TabPage)tab;
                Get<Button>(button).PerformClick();
            }));
        }

        /// <summary>
        /// Clears the log through its menu. Under Mono, the log scrolling while a dialog runs on
        /// another thread can wait forever for an X event that the dialog's thread took, so a test
        /// that opens a read table starts with the log short.
        /// </summary>
        public void ClearLog()
        {
            Do(() => Get<TextBox>("textBox1").ContextMenuStrip.Items["toolStripMenuItemClear"].PerformClick());
        }

        public string Log
        {
            get { return (string)Do(() => Get<TextBox>("textBox1").Text); }
        }

        /// <summary>
        /// Waits until the log holds text count times, and returns the log.
        /// </summary>
        public string WaitLog(string text, int count = 1, int seconds = 20)
        {
            for (Stopwatch sw = Stopwatch.StartNew(); sw.Elapsed.TotalSeconds < seconds; Thread.Sleep(50))
            {
                string log = Log;
                if (log.Split(new[] { text }, StringSplitOptions.None).Length > count)
                    return log;
            }
            throw new Xunit.Sdk.XunitException("The log has no \"" + text + "\" (" + count + "):\n" + Log);
        }

        /// <summary>
        /// Clicks and waits until the log holds text once more.
        /// </summary>
        public string Run(string button, string text)
        {
            int count = Log.Split(new[] { text }, StringSplitOptions.None).Length;
            Click(button);
            return WaitLog(text, count);
        }

        public static Form Window(Func<Form, bool> match, int seconds = 20)
        {
            for (Stopwatch sw = Stopwatch.StartNew(); sw.Elapsed.TotalSeconds < seconds; Thread.Sleep(50))
            {
                try
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && f.Visible && match(f));
                    if (form != null)
                        return form;
                }
                catch (InvalidOperationException) { }
            }
            throw new TimeoutException("No such window is open");
        }

        /// <summary>
        /// Waits for a message box and returns its text (Mono's box keeps it in msgbox_text).
        /// </summary>
        public static string Box(out Form box)
        {
            box = Window(f => f.GetType().Name == "MessageBoxForm");
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        }

        /// <summary>
        /// Presses the button of a dialog named or labelled so.
        /// </summary>
        public static void Press(Form dialog, string button)
        {
            dialog.Invoke((Action)(() => dialog.Controls.Cast<Control>().OfType<Button>()
                .First(b => b.Name == button || b.Text == button).PerformClick()));
        }

        public static PhoneTable Table()
        {
            return (PhoneTable)Window(f => f is PhoneTable);
        }

        public static void Rows(PhoneTable table, params string[] rows)
        {
            table.Invoke((Action)(() =>
            {
                DataGridView grid = (DataGridView)table.Controls.Find("dataGridView1", true)[0];
                foreach (string row in rows)
                    grid.Rows.Add(row);
            }));
        }

        /// <summary>
        /// Waits for the device job to end (its last act enables the tabs again), then closes.
        /// </summary>
        /// <summary>
        /// Selects a row and presses Delete on the table, as the user does.
        /// </summary>
        public static void DeleteRow(PhoneTable table, int row)
        {
            table.Invoke((Action)(() =>
            {
                DataGridView grid = (DataGridView)table.Controls.Find("dataGridView1", true)[0];
                grid.CurrentCell = grid.Rows[row].Cells[0];
                grid.Rows[row].Selected = true;
                typeof(DataGridView).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            }));
        }

        public void Dispose()
        {
            WaitIdle();
            Do(() => Form.Close());
            thread.Join(10000);
        }
    }

    /// <summary>
    /// The device stand-in, stubs/gate_device.py, plugged in a scratch working directory. With no
    /// options (null), the directory alone: nothing attached.
    /// </summary>
    sealed class Device : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "gate-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public Device(string options = "--phones 100")
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            if (options == null)
                return;

            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(stubs, "stubs", "gate_device.py")))
                stubs = Path.GetDirectoryName(stubs.TrimEnd(Path.DirectorySeparatorChar));

            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(stubs, "stubs", "gate_device.py") + "\" " + options);
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            process = Process.Start(start);
            for (int i = 0; i < 100 && !File.Exists("pnp-devices.txt"); i++)
                Thread.Sleep(50);
        }

        /// <summary>
        /// Presses a remote, whose code the device's receiver then hears for about 3 s.
        /// </summary>
        public void Press(string code)
        {
            process.StandardInput.WriteLine(code);
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            if (process != null)
            {
                process.Kill();
                process.WaitForExit();
            }
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(dir, true);
        }
    }
}
