using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Form_Main keeps its device and rows in static fields, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeviceConnect.Tests
{
    /// <summary>
    /// Drives the windows as a user would: each job runs on its own UI thread, like Program.Main,
    /// and controls are reached by the names the designer gives them.
    /// </summary>
    static class Ui
    {
        public static void Run(Action _job)
        {
            Exception error = null;
            Thread t = new Thread(() => { try { _job(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            Assert.True(t.Join(30000), "the window did not answer within 30 s");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static bool Until(Func<bool> _done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!_done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        // Runs _act and closes each window it opens over _form, as a user closes a warning;
        // true where one opened.
        public static bool Warns(Form _form, Action _act)
        {
            bool warned = false;
            System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer { Interval = 200 };
            dismiss.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != _form).ToList())
                {
                    warned = true;
                    open.Close();
                }
            };
            dismiss.Start();
            _act();
            dismiss.Stop();
            return warned;
        }

        public static T Get<T>(object _form, string _name)
        {
            return (T)_form.GetType().GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        // Runs the button's click handler, as a click on the button does.
        public static void Click(object _form, string _button)
        {
            _form.GetType().GetMethod(_button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_form, new object[] { Get<Button>(_form, _button), EventArgs.Empty });
        }

        public static void Type(object _form, string _ip, int _port)
        {
            string[] parts = _ip.Split('.');
            for (int i = 0; i < 4; i++)
            {
                Get<TextBox>(_form, "TBox_IP_0" + i).Text = parts[i];
            }
            Get<TextBox>(_form, "TBox_Port").Text = _port.ToString();
        }
    }
}
