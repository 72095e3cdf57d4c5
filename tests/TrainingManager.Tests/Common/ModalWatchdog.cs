/*
 * A module initializer starts a thread-pool timer that, every five seconds after a five-second
 * delay, records when each open modal form was first seen and closes any still open after two
 * minutes, so a test with an unanswered dialog fails instead of hanging. Forms no longer open are
 * dropped from the record on each tick. Answering keeps a static list of the dialog-answering
 * timers that derived test classes create and disposes them when the test class instance is
 * disposed, so a timer whose dialog never appeared cannot answer a later test's dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TrainingManager.Tests
{
    /// <summary>Closes a modal dialog left open for two minutes, so that its test fails instead of hanging the run.</summary>
    static class ModalWatchdog
    {
        /// <summary>
        /// Maps each modal form to the time it was first seen open, or to the time the watchdog
        /// last tried to close it.
        /// </summary>
        static readonly Dictionary<Form, DateTime> Seen = new Dictionary<Form, DateTime>();
        static System.Threading.Timer timer;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            // The null-coalescing assignment under the lock creates at most one timer even if
            // Start runs again, and the static field keeps that timer referenced so it is not
            // collected.
            lock (Seen) timer ??= new System.Threading.Timer(_ =>
            {
                // An unhandled exception in a thread-pool timer callback ends the process, so any
                // failure during a tick is swallowed and the next tick tries again.
                try
                {
                    lock (Seen)
                    {
                        // Only forms with a created handle are watched, because BeginInvoke below
                        // needs one.
                        var open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.IsHandleCreated).ToList();
                        // Forms that closed are removed, so the dictionary does not keep stale
                        // forms.
                        foreach (var f in Seen.Keys.Except(open).ToList()) Seen.Remove(f);
                        foreach (var f in open)
                            if (!Seen.ContainsKey(f)) Seen[f] = DateTime.Now;
                            else if (DateTime.Now - Seen[f] > TimeSpan.FromMinutes(2))
                            {
                                Console.Error.WriteLine("ModalWatchdog: closing " + f.GetType().Name + " \"" + f.Text + "\"");
                                // Resetting the time means a form that ignores Close gets another
                                // attempt two minutes later, not on every tick.
                                Seen[f] = DateTime.Now;
                                // The callback runs off the UI thread, so Close is posted to the
                                // form's own thread.
                                f.BeginInvoke((Action)f.Close);
                            }
                    }
                }
                catch (Exception) { }
            }, null, 5000, 5000);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace TrainingManager.Tests
{
    /// <summary>A test class whose dialog answers end with its test: a timer still waiting then is stopped.</summary>
    public abstract class Answering : IDisposable
    {
        /// <summary>
        /// Static, so one list is shared by every test class deriving from Answering.
        /// </summary>
        static readonly List<Timer> Pending = new List<Timer>();

        /// <summary>
        /// Registers a timer so Dispose stops it when the test ends.
        /// </summary>
        protected static Timer Scoped(Timer t) { Pending.Add(t); return t; }
        /// <summary>
        /// Wraps the timer from PersonnelFixture.Answer so it is registered for disposal.
        /// </summary>
        protected static Timer Answer<T>(Action<T> act) where T : Form => Scoped(PersonnelTab.PersonnelFixture.Answer(act));
        /// <summary>
        /// Answers the next dialog of any form type by setting its DialogResult to r.
        /// </summary>
        protected static Timer Answer(DialogResult r) => Answer<Form>(f => f.DialogResult = r);

        /// <summary>
        /// xUnit disposes the test class instance after each test, so any answer timer created
        /// during that test is stopped here whether or not it fired.
        /// </summary>
        public void Dispose()
        {
            Pending.ForEach(t => t.Dispose());
            Pending.Clear();
        }
    }
}
