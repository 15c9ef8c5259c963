using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeviceFinder.Tests
{
    // each test gets the program's main window, shown, and closes it after
    public abstract class FormTest : IDisposable
    {
        protected readonly FormMain form = Ui.Open();

        public void Dispose()
        {
            Ui.Close(form);
        }
    }

    // drives FormMain as a user would: its private controls, fields and handlers by name
    static class Ui
    {
        /// <summary>
        /// Also reaches private and static members, which the tests drive directly.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public const string PL600 = "10.200.0.11", PL700 = "10.200.0.12", TD = "10.200.0.13";
        public static readonly string Lan = Environment.GetEnvironmentVariable("DF_LAN") ?? "/srv/devicefinder-lan";

        public static T Get<T>(object target, string name)
        {
            // An unknown name gives a null FieldInfo, so a renamed field fails here with
            // NullReferenceException.
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        public static Control C(Form form, string name)
        {
            return Get<Control>(form, name);
        }

        // raises the control's event, as a click or key press does
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            // The protected On* method is taken from the WinForms class with the control's type
            // name, so a custom control subclass isn't found; e's exact type picks the overload.
            typeof(Control).Assembly.GetType("System.Windows.Forms." + control.GetType().Name).GetMethod(onEvent, Any, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static void Click(Form form, string name)
        {
            Raise(C(form, name), "OnClick", EventArgs.Empty);
        }

        public static FormMain Open()
        {
            FormMain form = new FormMain();
            form.Show();
            return form;
        }

        public static void Close(FormMain form)
        {
            // Closed before the form is disposed, since every test opens a fresh form of its own.
            Get<UdpClient>(form, "FrameUdp").Close();
            form.Dispose();
        }

        // runs the message loop (timers included) until done() or the time is up
        public static bool Until(Func<bool> done, double seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                    return false;
                // DoEvents lets timer ticks and other queued messages run on this thread; the
                // sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static void Wait(double seconds)
        {
            // The condition never holds, so this always lasts the full time.
            Until(() => false, seconds);
        }

        public static DataGridViewRow Row(FormMain form, string ip)
        {
            // Column 1 holds the IP; null while the device isn't listed yet.
            return Get<DataGridView>(form, "dG_LocalDevice").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[1].Value == ip);
        }

        // a click on the device's row in the grid
        public static void Select(FormMain form, string ip)
        {
            Assert.True(Until(() => Row(form, ip) != null), "no device " + ip);
            Raise(Get<DataGridView>(form, "dG_LocalDevice"), "OnCellClick", new DataGridViewCellEventArgs(0, Row(form, ip).Index));
        }

        // the panel's settings are asked for when its IP_Device page was showing
        public static void SelectOnIpPage(FormMain form)
        {
            Select(form, TD);
            Get<TabControl>(form, "Tab").SelectedIndex = 1;
            Select(form, TD);
        }

        // after RESETM the Linux device answers no GETIP for a while; waits out the rest of its reboot
        public static void AssertResets(FormMain form, string ip)
        {
            Wait(0.5);
            Select(form, ip);
            // Passes only if the field stays empty for the whole 1.5 s.
            Assert.False(Until(() => C(form, "txtLinuxIpAddress").Text != "", 1.5));
            Wait(3);
        }

        // sends a datagram to the program's port, as a device would
        public static void Datagram(string text)
        {
            using (UdpClient udp = new UdpClient())
            {
                // The text is sent as UTF-16 little-endian bytes.
                byte[] bytes = Encoding.Unicode.GetBytes(text);
                udp.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Loopback, 12346));
            }
        }

        // runs action, answering each message box it shows with answer and each file dialog
        // with path (cancels it without one); returns the message boxes' texts
        public static List<string> Answer(Action action, DialogResult answer = DialogResult.OK, string path = null)
        {
            List<string> texts = new List<string>();
            // A Forms timer ticks on the UI thread, so it still runs inside a dialog's modal loop
            // while action() is blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copied first, since answering a form changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo owner = f.GetType().GetField("owner", Any);
                    // A modal form without an owner field is taken to be a message box.
                    if (owner == null)
                    {
                        texts.Add(Get<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
                    else
                    {
                        object dialog = owner.GetValue(f);
                        ((Control)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                        ((Button)typeof(FileDialog).GetField(path == null ? "cancelButton" : "openSaveButton", Any).GetValue(dialog)).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed even if action throws, so no later dialog gets answered.
                timer.Dispose();
            }
            return texts;
        }
    }
}
