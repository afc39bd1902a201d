using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Mini_RC.Tests
{
    /// <summary>
    /// 测试台：共用的窗体、临时注册表、控制器替身进程，以及自动关闭的消息框。
    /// ReceiveThread never ends, so each shown form leaves a spinning thread behind: the tests share one.
    /// </summary>
    static class Bench
    {
        static Form shared;
        static System.Windows.Forms.Timer closer;

        /// <summary>
        /// The text of every message box shown since the last Clear. MessageBox.Show waits for a
        /// click, so each box is closed by a timer that ticks inside its modal loop.
        /// </summary>
        public static readonly List<String> Messages = new List<String>();

        public static Form Shared
        {
            get
            {
                if (shared == null)
                    shared = Show();
                return shared;
            }
        }

        public static Form Show()
        {
            if (closer == null)
            {
                closer = new System.Windows.Forms.Timer();
                closer.Interval = 50;
                closer.Tick += CloseMessageBoxes;
                closer.Start();
            }
            Form form = new Form();
            form.Show();
            Until(() => form.Visible);
            return form;
        }

        static void CloseMessageBoxes(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.Form box in Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
            {
                if (box.GetType().Name != "MessageBoxForm")
                    continue;
                Messages.Add((String)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        }

        public static T Get<T>(Form form, String name)
        {
            return (T)typeof(Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Calls an event handler of the form, as its control would.</summary>
        public static void Raise(Form form, String handler)
        {
            typeof(Form).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Pumps the form's messages until done() holds or the time (5 s) passes.</summary>
        public static bool Until(Func<bool> done, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return done();
        }

        /// <summary>A new, empty registry stand-in for this process and the controllers it starts.</summary>
        public static String NewRegistry()
        {
            String root = Path.Combine(Path.GetTempPath(), "Mini_RC." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("REGISTRY_ROOT", root);
            return root;
        }

        /// <summary>Opens the port drop-down, picks the port and clicks 连接设备.</summary>
        public static void Connect(Form form, String port)
        {
            Raise(form, "comboBox_COM_DropDown");
            Get<ComboBox>(form, "comboBox_COM").SelectedItem = port;
            Get<Button>(form, "connect").PerformClick();
        }

        /// <summary>Clicks 断开连接.</summary>
        public static void Disconnect(Form form)
        {
            Get<Button>(form, "connect").PerformClick();
        }
    }

    /// <summary>stubs/controller started as a process on a new registry.</summary>
    sealed class Controller : IDisposable
    {
        readonly Process process;
        public readonly String Port;

        public Controller()
        {
            Bench.NewRegistry();
            String tests = Path.GetDirectoryName(new Uri(typeof(Controller).Assembly.CodeBase).LocalPath);
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(tests, "../../../stubs/controller"));
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            Port = process.StandardOutput.ReadLine();
        }

        /// <summary>Types a state line: seven hex bytes.</summary>
        public void Send(String line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        /// <summary>Ends standard input: the controller unplugs itself.</summary>
        public void Dispose()
        {
            process.StandardInput.Close();
            process.WaitForExit(5000);
        }
    }
}
