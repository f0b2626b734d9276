/*
 * Opens the program's main window once, on its own STA thread, and gives tests ways to work with
 * it from the test thread. Each step that touches controls goes through Invoke or BeginInvoke on
 * that window, so it runs on the UI thread. Until polls a condition, Dialogs closes the windows
 * that a call opens, and Raise, Field and Click reach methods, fields and buttons by name. The
 * assembly attribute makes xUnit run tests one at a time, which the shared window and the static
 * PLC memory need.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PLC.MainForm;
using PLC.MainForm.Control;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The program's window, built by Program and run on its own UI thread for all tests.</summary>
    public static class App
    {
        /// <summary>
        /// Lazy builds the window on the first use of Window and shares it with all later tests. An
        /// exception thrown by Open is cached and thrown again on every later access.
        /// </summary>
        private static readonly Lazy<MainForm> window = new Lazy<MainForm>(Open);

        public static MainForm Window => window.Value;

        public static MainControl Main => (MainControl)Window.MainPanel.Controls[0];

        public static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        private static MainForm Open()
        {
            // Deleting these files and the Vision folder before the program is built means it
            // starts without anything an earlier run left behind.
            foreach (string file in new[] { "Products.xml", "Alarms.xml", "AlmList.xml" })
                File.Delete(Path.Combine(Folder, file));
            if (Directory.Exists(Path.Combine(Folder, "Vision")))
                Directory.Delete(Path.Combine(Folder, "Vision"), true);
            var shown = new ManualResetEventSlim();
            MainForm form = null;
            // The form is built and run on the same thread. WinForms needs that thread to be STA,
            // and IsBackground lets the test process end without closing the window.
            var thread = new Thread(() =>
            {
                form = Program.Build();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // form is read only after Shown has set the event, so it has been assigned by then;
            // the 60 s limit bounds a slow start.
            Assert.True(shown.Wait(TimeSpan.FromSeconds(60)), "the window did not open");
            return form;
        }

        public static T Ui<T>(Func<T> function) => (T)Window.Invoke(function);

        public static void Ui(Action action) => Window.Invoke(action);

        /// <summary>Waits up to 5 s for the condition, checked on the UI thread.</summary>
        public static void Until(Func<bool> condition, string what = "condition")
        {
            // The sleep sits in the loop's step, so the first check happens at once and 100 failed
            // checks take about 5 s.
            for (int i = 0; i < 100; i++, Thread.Sleep(50))
                if (Ui(condition))
                    return;
            Assert.Fail(what + " not reached");
        }

        /// <summary>Runs action on the UI thread and closes each window it opens; gives their type names.</summary>
        public static List<string> Dialogs(Action action)
        {
            var seen = new List<string>();
            // BeginInvoke lets action block, for example in a modal window, while this thread
            // keeps looking for windows to close.
            IAsyncResult run = Window.BeginInvoke(action);
            do
            {
                Thread.Sleep(300);
                // Invoke still gets through while a modal window pumps messages on the UI thread.
                Ui(() =>
                {
                    // The forms are copied to a list before any is closed, because closing changes
                    // OpenForms; the main window and hidden forms are left open.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != Window && f.Visible).ToList())
                    {
                        seen.Add(open.GetType().Name);
                        open.Close();
                    }
                });
            }
            while (!run.IsCompleted);
            // EndInvoke throws again any exception that action threw.
            Window.EndInvoke(run);
            return seen;
        }

        /// <summary>Calls a control's protected event raiser, as the operator's mouse or keyboard would.</summary>
        public static void Raise(Control control, string method, EventArgs args)
            => Ui(() => control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args }));

        /// <summary>
        /// Private fields declared on a base class of the owner are not found.
        /// </summary>
        public static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>Clicks the shown button with that text inside parent.</summary>
        public static void Click(Control parent, string text) => Ui(() => Buttons(parent).First(b => b.Text == text && b.Visible).PerformClick());

        /// <summary>
        /// A parent's own buttons come before any found inside its children, so Click takes the
        /// first match in that order.
        /// </summary>
        private static IEnumerable<Button> Buttons(Control parent)
            => parent.Controls.OfType<Button>().Concat(parent.Controls.Cast<Control>().SelectMany(Buttons));
    }
}
