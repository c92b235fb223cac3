using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace V2AConverter.Tests
{
    /// <summary>
    /// Runs test code on one Windows Forms thread for the whole run, as the program has one.
    /// </summary>
    public static class Ui
    {
        static Form _host;

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                _host = new Form();
                _host.CreateControl();
                var handle = _host.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            _host.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>Pumps messages until the condition holds; false when the time runs out.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Once a form of type T opens (a modal dialog, say), runs the action on it.</summary>
        public static void WhenOpen<T>(Action<T> action) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T found && found.Visible)
                    {
                        timer.Stop();
                        action(found);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
