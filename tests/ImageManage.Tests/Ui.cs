using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// One server stand-in and one window system per process: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Fenbevel.ImageManage.Tests
{
    /// <summary>
    /// Runs a test body on a UI thread and answers the modal dialogs it opens, as a user would.
    /// </summary>
    public static class Ui
    {
        /// <summary>Texts of the message boxes shown during the last Run.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs body on the UI thread. Each modal dialog that opens meanwhile is handed to
        /// answer (the default closes it with OK); a message box's text is recorded in Messages
        /// and it is answered with the result answer gives it (OK unless told otherwise).
        /// All bodies share one STA thread: Mono's WindowsFormsSynchronizationContext posts (the
        /// completion of every BackgroundWorker, for one) to a single control made on the first
        /// thread that used it.
        /// </summary>
        public static void Run(Action body, Func<Form, string, DialogResult> answer = null)
        {
            Exception failure = null;
            Messages.Clear();
            ManualResetEvent done = new ManualResetEvent(false);
            lock (work)
            {
                if (thread == null)
                {
                    thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                }
            }
            work.Add(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 100;
                timer.Tick += delegate { AnswerModal(answer); };
                timer.Start();
                try { body(); }
                catch (Exception e) { failure = e; }
                finally { timer.Stop(); done.Set(); }
            });
            if (!done.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException("UI body did not finish");
            if (failure != null) throw new Exception("UI body failed: " + failure.Message, failure);
        }

        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static Thread thread;

        private static bool answering = false;

        private static void AnswerModal(Func<Form, string, DialogResult> answer)
        {
            if (answering) return;
            answering = true;
            try
            {
                foreach (Form f in new List<Form>(GetOpenForms()))
                {
                    if (!f.Modal || !f.Visible) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string message = text != null ? (string)text.GetValue(f) : null;
                    if (message != null) Messages.Add(message);
                    DialogResult result = answer != null ? answer(f, message) : DialogResult.OK;
                    if (result == DialogResult.None) continue;
                    f.DialogResult = result;
                }
            }
            finally { answering = false; }
        }

        private static IEnumerable<Form> GetOpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>Processes pending window messages until cond holds or time runs out.</summary>
        public static bool Pump(Func<bool> cond, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!cond() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return cond();
        }

        /// <summary>Clicks a menu entry of the main window and returns the child form it opened.</summary>
        public static T Open<T>(FrmMain main, int menu, string text) where T : Form
        {
            ToolStripMenuItem items = (ToolStripMenuItem)main.MainMenu.Items[menu];
            items.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>A PNG file of one colour.</summary>
        public static string Picture(int width, int height, Color color)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>Reads a private or protected field of a form or control.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a private or protected method, as the control's event would.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo m in type.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try { return m.Invoke(owner, args); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    }
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }
    }
}
