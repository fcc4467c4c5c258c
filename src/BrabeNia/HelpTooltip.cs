/*
 * A ToolTip preset with a dark background, light text, an info icon and short show delays, plus
 * the designer-style disposal of its component container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrabeNia
{
    public class HelpTooltip : ToolTip
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Applies the preset colors and delays as soon as the tooltip is constructed.
        /// </summary>
        public HelpTooltip()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets ToolTip release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// AutoPopDelay of 5000 ms keeps each tip up for five seconds, long enough to read it.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoPopDelay = 5000;
            this.BackColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.InitialDelay = 500;
            this.ReshowDelay = 100;
            this.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
        }
    }
}
