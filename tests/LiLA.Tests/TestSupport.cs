using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The database is one instance per process and the windows share it: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LiLA.Tests
{
    /// <summary>
    /// Base of the test classes: the data folder is emptied once, before the database is first
    /// touched. Each test uses ids of its own, since the tables live on across tests.
    /// </summary>
    public abstract class LiLATest
    {
        static LiLATest()
        {
            var data = Directory.CreateDirectory(AlterVerwalterDatabase.DataPath);
            foreach (var dir in data.GetDirectories())
                dir.Delete(true);
            foreach (var file in data.GetFiles())
                file.Delete();
        }

        internal static AlterVerwalterDatabase AVDB => AlterVerwalterDatabase.Instance;
    }

    /// <summary>
    /// Drives windows the way a user would: modal dialogs and message boxes are answered by a
    /// timer that runs inside their message loop.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs answer on the first open window of type T (by type name, for the framework's own
        /// message box form) once it is visible; returns the timer, stopped after the answer.
        /// </summary>
        internal static Timer WhenShown<T>(Action<T> answer, string typeName = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (typeName == null ? f is T : f.GetType().Name == typeName));
                if (form == null)
                    return;
                timer.Stop();
                answer((T)form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Answers the next message box with the given result and hands its message and title to
        /// seen.
        /// </summary>
        internal static Timer AnswerMessageBox(DialogResult result, Action<string> seen = null)
        {
            return WhenShown<Form>(box =>
            {
                // Mono's box draws its message itself, from a private field.
                var message = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(box);
                seen?.Invoke(message + "\n" + box.Text);
                box.DialogResult = result;
            }, "MessageBoxForm");
        }

        /// <summary>
        /// Pumps messages until the condition holds; fails once the given seconds have passed.
        /// </summary>
        internal static void WaitFor(Func<bool> condition, int seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                System.Threading.Thread.Sleep(20);
                Pump();
            }
        }

        internal static void Pump()
        {
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }
    }
}
