// Stand-in for WELDEFEN.UIControls.Label (outside control library, see README): owner-drawn text with an icon and a tag bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELDEFEN.UIControls
{
    public class Label : UIControl
    {
        /// <summary>
        /// How Checked shows: None never switches colours (only the tag bar marks it), Default,
        /// Normal and Toggle use the alternate colours while Checked, Toggle also flips Checked on
        /// a click, and Highlighted always uses the alternate colours.
        /// </summary>
        public enum DisplayStyle { None, Default, Normal, Toggle, Highlighted }

        /// <summary>Where the image (ImagePosition) or the tag bar (TagPosition) goes.</summary>
        public enum ImgPosition { Left, Top, Bottom, Center, Right, Prefix }

        bool isChecked;
        DisplayStyle displayStyle = DisplayStyle.Normal;
        Padding imagePadding;
        ImgPosition imagePosition = ImgPosition.Left;
        int imageSize = 24;
        bool showTag;
        Color tagColor = SystemColors.Highlight;
        int tagOffset;
        int tagPadding;
        ImgPosition tagPosition = ImgPosition.Left;
        int tagWidth = 3;
        StringAlignment textAlignment = StringAlignment.Center;

        public Label() { }

        public Label(string text)
        {
            Text = text;
        }

        public bool Checked { get => isChecked; set { isChecked = value; Invalidate(); } }
        public DisplayStyle CurrentDisplayStyle { get => displayStyle; set { displayStyle = value; Invalidate(); } }
        /// <summary>Space around the image square.</summary>
        public Padding ImagePadding { get => imagePadding; set { imagePadding = value; Invalidate(); } }
        public ImgPosition ImagePosition { get => imagePosition; set { imagePosition = value; Invalidate(); } }
        /// <summary>Side of the square the image is drawn into, in px.</summary>
        public int ImageSize { get => imageSize; set { imageSize = value; Invalidate(); } }
        /// <summary>Shows the tag bar while Checked.</summary>
        public bool ShowTag { get => showTag; set { showTag = value; Invalidate(); } }
        public Color TagColor { get => tagColor; set { tagColor = value; Invalidate(); } }
        /// <summary>Distance of the bar from its edge (or from the content for Prefix and Center).</summary>
        public int TagOffset { get => tagOffset; set { tagOffset = value; Invalidate(); } }
        /// <summary>Inset of both ends of the bar.</summary>
        public int TagPadding { get => tagPadding; set { tagPadding = value; Invalidate(); } }
        public ImgPosition TagPosition { get => tagPosition; set { tagPosition = value; Invalidate(); } }
        /// <summary>Thickness of the bar.</summary>
        public int TagWidth { get => tagWidth; set { tagWidth = value; Invalidate(); } }
        /// <summary>Horizontal alignment of the text; it is always centred vertically.</summary>
        public StringAlignment TextAlignment { get => textAlignment; set { textAlignment = value; Invalidate(); } }

        /// <summary>Whether the alternate colours (ContentBackColor1, ForeColor1) are shown.</summary>
        protected virtual bool Alternate =>
            CurrentDisplayStyle == DisplayStyle.Highlighted || (Checked && CurrentDisplayStyle != DisplayStyle.None);

        protected override Color FillColor => Alternate ? ContentBackColor1 : ContentBackColor;
        Color TextColor => Alternate ? ForeColor1 : ForeColor;

        protected override void OnClick(EventArgs e)
        {
            if (EnableClick && CurrentDisplayStyle == DisplayStyle.Toggle) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void DrawContent(Graphics g)
        {
            Rectangle area = ContentRectangle;
            RectangleF textBox = area;
            RectangleF imageBox = RectangleF.Empty; // the image square with ImagePadding around it
            var align = TextAlignment;
            SizeF textSize = g.MeasureString(Text, Font);

            if (Image != null)
            {
                float w = ImageSize + ImagePadding.Horizontal, h = ImageSize + ImagePadding.Vertical;
                float cx = area.X + (area.Width - w) / 2, cy = area.Y + (area.Height - h) / 2;
                switch (ImagePosition)
                {
                    case ImgPosition.Left:
                        imageBox = new RectangleF(area.X, cy, w, h);
                        textBox = RectangleF.FromLTRB(area.X + w, area.Y, area.Right, area.Bottom);
                        break;
                    case ImgPosition.Right:
                        imageBox = new RectangleF(area.Right - w, cy, w, h);
                        textBox = RectangleF.FromLTRB(area.X, area.Y, area.Right - w, area.Bottom);
                        break;
                    case ImgPosition.Top:
                        imageBox = new RectangleF(cx, area.Y, w, h);
                        textBox = RectangleF.FromLTRB(area.X, area.Y + h, area.Right, area.Bottom);
                        break;
                    case ImgPosition.Bottom:
                        imageBox = new RectangleF(cx, area.Bottom - h, w, h);
                        textBox = RectangleF.FromLTRB(area.X, area.Y, area.Right, area.Bottom - h);
                        break;
                    case ImgPosition.Center:
                        imageBox = new RectangleF(cx, cy, w, h);
                        break;
                    case ImgPosition.Prefix:
                        // Image and text form one block placed by TextAlignment, the image first.
                        float block = w + textSize.Width;
                        float x = align == StringAlignment.Near ? area.X
                            : align == StringAlignment.Far ? area.Right - block
                            : area.X + (area.Width - block) / 2;
                        imageBox = new RectangleF(x, cy, w, h);
                        textBox = RectangleF.FromLTRB(x + w, area.Y, area.Right, area.Bottom);
                        align = StringAlignment.Near;
                        break;
                }
                var square = new RectangleF(imageBox.X + ImagePadding.Left, imageBox.Y + ImagePadding.Top, ImageSize, ImageSize);
                g.DrawImage(Image, ImageRectangle(Image.Size, square, ImageSizeMode));
            }

            using (var brush = new SolidBrush(TextColor))
            using (var format = new StringFormat { Alignment = align, LineAlignment = StringAlignment.Center })
                g.DrawString(Text, Font, brush, textBox, format);

            if (ShowTag && Checked)
            {
                RectangleF tag;
                switch (TagPosition)
                {
                    case ImgPosition.Left:
                        tag = new RectangleF(TagOffset, TagPadding, TagWidth, Height - 2 * TagPadding);
                        break;
                    case ImgPosition.Right:
                        tag = new RectangleF(Width - TagOffset - TagWidth, TagPadding, TagWidth, Height - 2 * TagPadding);
                        break;
                    case ImgPosition.Top:
                        tag = new RectangleF(TagPadding, TagOffset, Width - 2 * TagPadding, TagWidth);
                        break;
                    case ImgPosition.Bottom:
                        tag = new RectangleF(TagPadding, Height - TagOffset - TagWidth, Width - 2 * TagPadding, TagWidth);
                        break;
                    default:
                        // Prefix and Center: a vertical bar just before the image, or the text.
                        float left = Image != null ? imageBox.X + ImagePadding.Left
                            : align == StringAlignment.Near ? textBox.X
                            : align == StringAlignment.Far ? textBox.Right - textSize.Width
                            : textBox.X + (textBox.Width - textSize.Width) / 2;
                        tag = new RectangleF(Math.Max(0, left - TagOffset - TagWidth), TagPadding, TagWidth, Height - 2 * TagPadding);
                        break;
                }
                using (var brush = new SolidBrush(TagColor))
                    g.FillRectangle(brush, tag);
            }

            if (DebugMode)
            {
                g.DrawRectangle(Pens.Red, textBox.X, textBox.Y, textBox.Width, textBox.Height);
                if (Image != null) g.DrawRectangle(Pens.Red, imageBox.X, imageBox.Y, imageBox.Width, imageBox.Height);
            }
        }
    }
}
