// Stand-in for WELDEFEN.UIControls.ImageView (outside control library, see README): shows an image and reports the mouse in image pixels.
using System;
using System.Drawing;
using System.Windows.Forms;
using LotusAPI.Math;

namespace WELDEFEN.UIControls
{
    /// <summary>
    /// Shows Image scaled by ImageSizeMode. MouseDown, MouseUp and MouseMove give the cursor in
    /// image pixel coordinates; MouseWheel is the standard Control event.
    /// </summary>
    public class ImageView : UIControl
    {
        public class MouseEventArgs
        {
            public MouseEventArgs(MouseButtons button, Point2f locationF)
            {
                Button = button;
                LocationF = locationF;
                Location = new Point((int)Math.Floor(locationF.X), (int)Math.Floor(locationF.Y));
            }

            public MouseButtons Button { get; }
            /// <summary>The cursor in image pixels.</summary>
            public Point2f LocationF { get; }
            /// <summary>The image pixel under the cursor.</summary>
            public Point Location { get; }
        }

        public delegate void ImageMouseEventHandler(MouseEventArgs e);

        public new event ImageMouseEventHandler MouseDown;
        public new event ImageMouseEventHandler MouseUp;
        public new event ImageMouseEventHandler MouseMove;

        /// <summary>Maps a point of the control to image pixels, undoing the scale and offset of the drawn image.</summary>
        MouseEventArgs ToImage(System.Windows.Forms.MouseEventArgs e)
        {
            if (Image == null) return new MouseEventArgs(e.Button, new Point2f(e.X, e.Y));
            var r = ImageRectangle(Image.Size, ContentRectangle, ImageSizeMode);
            return new MouseEventArgs(e.Button, new Point2f(
                (e.X - r.X) * Image.Width / r.Width,
                (e.Y - r.Y) * Image.Height / r.Height));
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Focus lets the wheel reach the view.
            Focus();
            base.OnMouseDown(e);
            MouseDown?.Invoke(ToImage(e));
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseUp?.Invoke(ToImage(e));
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MouseMove?.Invoke(ToImage(e));
        }
    }
}
