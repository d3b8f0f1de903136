using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JS.Common.Logging;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataLink.Tests
{
    /// <summary>
    /// Answers the message boxes that the code under test shows, on whatever thread, with OK or
    /// Yes, and keeps their texts; any other dialog, such as a folder chooser, is cancelled.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Guarded by its own lock, because the timer callback runs on a pool thread while the test
        /// reads Texts.
        /// </summary>
        private readonly List<string> texts = new List<string>();
        /// <summary>
        /// A box stays in OpenForms until its posted answer runs, and the timer fires every 100 ms.
        /// This set keeps each box from being recorded and answered twice.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly System.Threading.Timer timer;

        public Dialogs()
        {
            // The first tick comes after 100 ms and later ones every 100 ms. Ticks may overlap, so
            // the lock and the answered set together keep each box counted once.
            timer = new System.Threading.Timer(_ => Answer(), null, 100, 100);
        }

        public string[] Texts
        {
            get { lock (texts) return texts.ToArray(); }
        }

        public string All
        {
            get { return string.Join("\n", Texts); }
        }

        private void Answer()
        {
            // The forms list changes under this thread's feet; what is missed now is seen next time.
            try
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Any other modal dialog is cancelled on every tick until it closes. The
                    // change is posted with BeginInvoke because the form belongs to the thread
                    // that created its handle.
                    if (form.GetType().Name != "MessageBoxForm" && form.Modal && form.IsHandleCreated)
                        form.BeginInvoke((MethodInvoker)(() => form.DialogResult = DialogResult.Cancel));
                    // A box without a handle cannot take BeginInvoke yet. It is caught on a later
                    // tick.
                    if (form.GetType().Name != "MessageBoxForm" || !form.IsHandleCreated)
                        continue;
                    lock (texts)
                    {
                        if (!answered.Add(form)) continue;
                        texts.Add((string)Private(form, "msgbox_text"));
                    }
                    var buttons = (MessageBoxButtons)Private(form, "msgbox_buttons");
                    // YesNo gets Yes, and every other button set gets OK.
                    DialogResult result = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    form.BeginInvoke((MethodInvoker)(() => form.DialogResult = result));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// GetField returns null for an unknown name, so GetValue then throws. In Answer that
        /// exception is swallowed.
        /// </summary>
        private static object Private(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public void Dispose()
        {
            // Stops future ticks, though a callback already running may still finish.
            timer.Dispose();
        }
    }

    public class TestLogger : ILogger
    {
        public readonly List<string> Messages = new List<string>();

        public void Error(string message) { Messages.Add(message); }
        public void Error(string message, Exception exception) { Messages.Add(message); }
        public void Fatal(string message, Exception exception) { Messages.Add(message); }
    }

    public static class Ui
    {
        /// <summary>
        /// Pumps this thread's messages until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, string what, int milliseconds = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Waited in vain for " + what);
                // Pumping runs the work queued on this thread, including answers that Dialogs
                // posts to boxes this thread owns.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One last pump, so work queued along with the condition runs before the caller
            // asserts.
            Application.DoEvents();
        }

        public static string TempFolder(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "datalink-tests", name);
            // Any earlier content is removed so each test starts empty. Tests sharing a name share
            // the folder, which is workable only because parallel runs are disabled.
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
