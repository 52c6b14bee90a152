using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One window at a time: every test drives the program's own message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DectectorTool.Tests
{
    /// <summary>
    /// The program started as its users start it, Program.Main on an STA thread, and driven
    /// through its window's controls and menu.
    /// </summary>
    internal sealed class App : IDisposable
    {
        public readonly MainForm Form;
        private readonly Thread thread;
        private readonly Dictionary<Form, IAsyncResult> openedBy = new Dictionary<Form, IAsyncResult>();

        /// <summary>Set when the log or the 断开 button changes on a thread other than the window's.</summary>
        public bool ChangedOffThread;

        public App()
        {
            thread = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Form = Wait(() => Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible));
            EventHandler check = (sender, e) => ChangedOffThread |= Thread.CurrentThread != thread;
            Ui(() =>
            {
                Get<Control>("tbLog").TextChanged += check;
                Get<Control>("btnNetworkDisconnect").EnabledChanged += check;
            });
        }

        public SerialPort Port
        {
            get { return (SerialPort)typeof(MainForm).GetField("sp", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form); }
        }

        public string Log
        {
            get { return Text("tbLog"); }
        }

        /// <summary>Runs on the window's thread; fails, rather than hangs, when something there waits for ever (an unexpected message box).</summary>
        public T Ui<T>(Func<T> function)
        {
            if (Thread.CurrentThread == thread)
                return function();
            IAsyncResult done = Form.BeginInvoke(function);
            if (!done.AsyncWaitHandle.WaitOne(20000))
                throw new TimeoutException("the window's thread is held up, by a message box?");
            return (T)Form.EndInvoke(done);
        }

        public void Ui(Action action)
        {
            Ui(() => { action(); return true; });
        }

        public T Get<T>(string name, Form form = null) where T : Control
        {
            return (T)(form ?? Form).Controls.Find(name, true).Single();
        }

        public string Text(string name, Form form = null)
        {
            return Ui(() => Get<Control>(name, form).Text);
        }

        public bool Enabled(string name)
        {
            return Ui(() => Get<Control>(name).Enabled);
        }

        /// <summary>Types into a text box or picks a combo box's item, as a user does.</summary>
        public void Set(string name, string value, Form form = null)
        {
            Ui(() =>
            {
                Control control = Get<Control>(name, form);
                ComboBox combo = control as ComboBox;
                if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
                    combo.SelectedItem = value;
                else
                    control.Text = value;
            });
        }

        public void Click(string name, Form form = null)
        {
            Ui(() => Get<Button>(name, form).PerformClick());
        }

        public void Menu(params string[] path)
        {
            Ui(() =>
            {
                ToolStripMenuItem item = null;
                foreach (string text in path)
                {
                    ToolStripItemCollection items = item == null ? Form.MainMenuStrip.Items : item.DropDownItems;
                    item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                }
                item.PerformClick();
            });
        }

        /// <summary>Starts what opens a modal form without waiting for it, and returns that form once shown.</summary>
        public Form Open(Action open)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            IAsyncResult done = Form.BeginInvoke(open);
            Form modal = Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !before.Contains(f)));
            Assert.True(modal != null, Forms());
            openedBy[modal] = done;
            return modal;
        }

        /// <summary>Waits until what opened a modal form has finished, the form closed.</summary>
        public void Finished(Form modal)
        {
            Assert.True(openedBy[modal].AsyncWaitHandle.WaitOne(20000), Forms());
        }

        /// <summary>Does what shows a message box, on whichever thread shows it, closes the box and returns its text.</summary>
        public string Message(Action open)
        {
            Form box = Open(open);
            string text = MessageText(box);
            box.Invoke(new Action(box.Close));
            Finished(box);
            return text;
        }

        /// <summary>The forms open, with a message box's text: what held a test up.</summary>
        public static string Forms()
        {
            return string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + MessageText(f)));
        }

        /// <summary>The text of Mono's message box form; null for another form.</summary>
        private static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(form);
        }

        public void WaitLog(string text)
        {
            Wait(() => Log.Contains(text));
            Assert.True(Log.Contains(text), "no " + text + " in the log:\n" + Log + "\nforms open: " + Forms());
        }

        /// <summary>Polls for up to 15 s; returns what was found, or the default.</summary>
        public static T Wait<T>(Func<T> found)
        {
            T result = found();
            for (int i = 0; i < 300 && Equals(result, default(T)); i++)
            {
                Thread.Sleep(50);
                result = found();
            }
            return result;
        }

        /// <summary>Disconnects, as a user does, and closes the window.</summary>
        public void Dispose()
        {
            if (Enabled("btnNetworkDisconnect"))
                Click("btnNetworkDisconnect");
            Ui(() => Form.Close());
            thread.Join(20000);
        }
    }
}
