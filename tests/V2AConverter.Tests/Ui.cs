/*
 * Ui keeps one background STA thread running a Windows Forms message loop and marshals test code
 * onto it. It also offers helpers to pump messages, act on forms as they open, dispose stray forms
 * and reach non-public members by reflection. Media builds the sample files with ffmpeg and places
 * the config files, once per process, in its static constructor. Tests run one at a time, so the
 * shared thread and files are not contended.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using RendaVik;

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
            // The thread must not touch this class's fields while this constructor waits for it.
            var ready = new ManualResetEventSlim();
            // The form goes into a local because a static field access from the thread would wait
            // for this constructor, which is itself waiting for the thread.
            Form host = null;
            var thread = new Thread(() =>
            {
                host = new Form();
                // Reading Handle creates the window on this thread, so Invoke from test threads
                // has a handle to marshal to.
                var handle = host.Handle;
                ready.Set();
                // The loop has no main form and keeps running for the whole run. The thread is a
                // background thread, so it does not hold the process open.
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            _host = host;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            // Invoke blocks until the action ends on the UI thread. The exception is caught there
            // and rethrown here with the original as its inner exception, so the test fails on its
            // own thread.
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
            // A condition that already holds returns at once. Otherwise messages are pumped on the
            // calling thread every 10 ms.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Once a form of type T opens (a modal dialog, say), runs the action on it.</summary>
        public static void WhenOpen<T>(Action<T> action, string typeName = null) where T : Form
        {
            // A Windows Forms timer ticks on the thread whose loop runs it, so call this on the UI
            // thread before opening the dialog. It polls every 50 ms and stops at the first match.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T found && found.Visible && (typeName == null || form.GetType().Name == typeName))
                    {
                        timer.Stop();
                        action(found);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Closes every open form but the host, without the closing handlers' logging.</summary>
        public static void CloseAll()
        {
            // The forms are copied into a list first because disposing a form removes it from
            // OpenForms while the loop runs.
            foreach (Form form in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (form != _host)
                {
                    form.Dispose();
                }
            }
        }

        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            // GetField misses private fields declared on base classes, so the search climbs the
            // base types. The name must exist somewhere in the chain.
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // Only non-public instance methods are found, and an overloaded name makes GetMethod
            // throw.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}

namespace V2AConverter.Tests
{
    /// <summary>
    /// Small media files made with ffmpeg, once per run, and the program's data files put where
    /// it reads them, as its installer would.
    /// </summary>
    public static class Media
    {
        public static readonly string Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "v2a-tests-" + Process.GetCurrentProcess().Id);

        static Media()
        {
            System.IO.Directory.CreateDirectory(Folder);
            // The config path is joined to the file names by plain concatenation, so it must end
            // with a separator. The copies overwrite earlier ones.
            string config = CGTAppCommon2.GetInstance().GetConfigPath().Replace('\\', '/');
            System.IO.Directory.CreateDirectory(config);
            foreach (string name in new[] { "product.ini", "version.ini" })
            {
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), config + name, true);
            }
            new RendaVik.CGTIniFile(CGTAppCommon2.GetInstance().GetAppConfigFileName()).WriteString("parse", "server_uri", "http://127.0.0.1:1337/parse/");

            // {0} is the duration in seconds and {1} the tone frequency. For two.mkv, the second
            // tone has {1} replaced by 880 first, which gives one video stream and audio streams
            // at 440 and 880 Hz.
            const string video = "-f lavfi -i testsrc=size=160x120:rate=5:duration={0} ";
            const string tone = "-f lavfi -i sine=frequency={1}:duration={0} ";
            Make("one.mp4", string.Format(video + tone + "-map 0 -map 1 -c:v mpeg4 -c:a aac", 4, 440));
            Make("two.mkv", string.Format(video + tone + tone.Replace("{1}", "880") + "-map 0 -map 1 -map 2 -c:v mpeg4 -c:a aac", 4, 440));
            Make("silent.mp4", string.Format(video + "-c:v mpeg4", 4));
            Make("long.mkv", string.Format(video + tone + "-map 0 -map 1 -c:v mpeg4 -c:a flac", 600, 440));
            // 1860 s is 31 minutes, kept small with 16x16 video at one frame per second and 8 kHz
            // audio.
            Make("31min.mkv", "-f lavfi -i color=size=16x16:rate=1:duration=1860 -f lavfi -i sine=sample_rate=8000:duration=1860 -map 0 -map 1 -c:v mpeg4 -c:a flac");
            System.IO.File.Copy(Path("one.mp4"), Path("noext"), true);
        }

        /// <summary>Makes sure the files above are in place.</summary>
        public static void Install()
        {
        }

        /// <summary>
        /// '-v error' quiets ffmpeg and '-y' overwrites older files. A nonzero exit fails the
        /// assertion inside the static constructor, so every later use of Media throws.
        /// </summary>
        static void Make(string name, string arguments)
        {
            var p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y " + arguments + " " + Path(name)) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        public static string Path(string name)
        {
            return System.IO.Path.Combine(Folder, name);
        }

        /// <summary>A new empty output folder.</summary>
        public static string NewFolder()
        {
            string folder = Path(Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
