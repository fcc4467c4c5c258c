using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BrabeNia.Tests
{
    /// <summary>Running form code in tests.</summary>
    static class UiThread
    {
        /// <summary>
        /// Runs the form code on a thread of its own and fails instead of hanging when the code
        /// stops at a modal message box.
        /// </summary>
        public static void Run(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "The form code did not return (a modal dialog?)");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Processes window messages until done() or ms have passed. Under Mono a Forms timer ticks
        /// on a thread other than the first WinForms thread only once that thread owns a window
        /// handle.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
