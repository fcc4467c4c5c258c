// Stand-in for WELDEFEN.UIControls.BlinkingLabel (outside control library, see README): a Label that can flash between its two colour sets.
using System.Windows.Forms;

namespace WELDEFEN.UIControls
{
    public class BlinkingLabel : Label
    {
        readonly Timer timer = new Timer { Interval = 500 };
        bool phase;

        public BlinkingLabel()
        {
            timer.Tick += (o, e) => { phase = !phase; Invalidate(); };
        }

        /// <summary>Time between colour switches, in ms.</summary>
        public int BlinkInterval { get => timer.Interval; set => timer.Interval = value; }

        /// <summary>While true, the label switches between its normal and alternate colours.</summary>
        public bool EnableBlinking
        {
            get => timer.Enabled;
            set
            {
                timer.Enabled = value;
                phase = false;
                Invalidate();
            }
        }

        protected override bool Alternate => EnableBlinking ? phase : base.Alternate;

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
