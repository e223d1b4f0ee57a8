using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CalvaNix.Tests
{
    /// <summary>
    /// Starts the program's main window as Program.Main does and answers its modal dialogs from a
    /// queue, so tests go through the program's own menus, dialogs and licence box.
    /// </summary>
    static class Gui
    {
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static System.Windows.Forms.Timer timer;
        static bool busy;
        public static readonly string Dir = Application.StartupPath;

        static Gui()
        {
            // As Program.Main: every file name gets the program's folder in front, once.
            for (int i = 0; i < REC.GFileName.Length; i++)
                REC.GFileName[i] = Dir + REC.GFileName[i];
            // Mono's file dialogs open in the desktop folder and stop on a message box where the
            // account has none, as a fresh machine's has not.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        // One UI thread for every test: Mono's windowing keeps state per thread, and a thread that
        // ends while it still has windows' resources about can bring the whole run down.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Thread StartUi()
        {
            var t = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        }

        static readonly Thread ui = StartUi();

        /// <summary>
        /// Runs body on the UI thread (or on a new one of its own, for a test that needs what a
        /// library reads once per thread) and rethrows what it threw.
        /// </summary>
        public static void Run(Action body, bool ownThread = false)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Action job = () =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
                    // The program leaves fonts to the finalizer; libgdiplus freeing them on Mono's
                    // finalizer thread while this thread draws can corrupt the heap, so they go here.
                    GC.Collect(); GC.WaitForPendingFinalizers();
                    answers.Clear(); timer?.Dispose(); timer = null; busy = false;
                    done.Set();
                }
            };
            if (!ownThread)
                work.Add(job);
            else
            {
                var t = new Thread(() => job());
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
            }
            if (!done.Wait(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("still open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>Empties the Data folder and the INI file: a first start.</summary>
        public static void Reset()
        {
            if (Directory.Exists(Path.Combine(Dir, "Data")))
                Directory.Delete(Path.Combine(Dir, "Data"), true);
            foreach (string f in Directory.GetFiles(Dir, "*.ini").Concat(Directory.GetFiles(Dir, "*.INI")).Concat(Directory.GetFiles(Dir, "*.Ini")))
                File.Delete(f);
        }

        /// <summary>Queues the answer to the next modal dialog that opens.</summary>
        public static void Answer(Action<Form> a)
        {
            answers.Enqueue(a);
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 100 };
                // The answer runs after the tick returns: a dialog it opens runs its own loop, in
                // which this timer must tick again.
                timer.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                    if (f != null && answers.Count > 0 && !busy)
                    {
                        Action<Form> a = answers.Dequeue();
                        busy = true;
                        f.BeginInvoke((Action)(() => { busy = false; a(f); }));
                    }
                };
                timer.Start();
            }
        }

        /// <summary>Presses a message box's button.</summary>
        public static void Press(DialogResult r) { Answer(f => f.DialogResult = r); }

        /// <summary>Presses a message box's button and hands its text to seen.</summary>
        public static void Press(DialogResult r, Action<string> seen)
        {
            Answer(f =>
            {
                seen((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.DialogResult = r;
            });
        }

        /// <summary>
        /// Chooses a file or a folder in the framework's dialogs: a file dialog gets the path typed
        /// into its name box and its Open/Save button pressed (Mono's drops a FileName set from
        /// outside).
        /// </summary>
        public static void Pick(string path)
        {
            Answer(f =>
            {
                object d = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Func<string, object> part = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
                if (d is FileDialog)
                {
                    ((ComboBox)part("fileNameComboBox")).Text = path;
                    ((Button)part("openSaveButton")).PerformClick();
                    return;
                }
                ((FolderBrowserDialog)d).SelectedPath = path;
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>Starts sapMain, passing ID認証 through its own trial box.</summary>
        public static sapMain Start()
        {
            Answer(f =>
            {
                var logon = (sapDLogon)f;
                logon.checkBox1.Checked = true;
                logon.ButtonOK.PerformClick();
            });
            var main = new sapMain();
            main.Show();
            Pump();
            return main;
        }

        /// <summary>Lets queued window messages run.</summary>
        public static void Pump(int ms = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Clicks a menu item, tool or button through its own Click event.</summary>
        public static void Click(ToolStripItem item) { item.PerformClick(); Pump(100); }
    }
}
