// Stand-in for WELDEFEN.UIControls.Button (outside control library, see README): a Label that fills with a colour while hovered or pressed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELDEFEN.UIControls
{
    public class Button : Label
    {
        bool hovered, pressed;

        /// <summary>Fill while the left button is held down on it.</summary>
        public Color ColorClick { get; set; } = SystemColors.ControlDark;
        /// <summary>Fill while the mouse is over it.</summary>
        public Color ColorHover { get; set; } = SystemColors.ControlLight;

        protected override Color FillColor => pressed ? ColorClick : hovered ? ColorHover : base.FillColor;

        protected override void OnMouseEnter(EventArgs e)
        {
            hovered = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hovered = pressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }
    }
}
