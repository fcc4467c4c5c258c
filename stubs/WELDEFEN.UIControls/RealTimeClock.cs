// Stand-in for WELDEFEN.UIControls.RealTimeClock (outside control library, see README): a Label showing the current time.
using System;
using System.Windows.Forms;

namespace WELDEFEN.UIControls
{
    public class RealTimeClock : Label
    {
        readonly Timer timer = new Timer { Interval = 1000 };
        string format = "";

        public RealTimeClock()
        {
            timer.Tick += (o, e) => ShowTime();
            timer.Start();
        }

        /// <summary>A DateTime format; the two characters \n in it become a line break.</summary>
        public string Format { get => format; set { format = value; ShowTime(); } }

        void ShowTime()
        {
            Text = DateTime.Now.ToString(format.Replace("\\n", "\n"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
