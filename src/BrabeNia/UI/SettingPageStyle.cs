using System.Drawing;
using System.Windows.Forms;
using WELDEFEN.UIControls;

namespace BrabeNia.UI
{
    /// <summary>
    /// The look shared by the settings pages (general, robot, camera and PLC). Each method sets what
    /// is the same on every page: colours, fonts, borders, docking and margins. The page itself
    /// still sets each control's name, place, size (passed in for the grid), tab index, cell, text,
    /// image and handlers.
    /// </summary>
    static class SettingPageStyle
    {
        /// <summary>
        /// The page's outer table, filling the page on the dark background.
        /// </summary>
        public static void StylePageLayout(TableLayoutPanel table)
        {
            table.BackColor = Color.FromArgb(0, 44, 55);
            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(5);
        }

        /// <summary>
        /// The row of buttons at the top of a page: one row filling its cell, no margin.
        /// </summary>
        public static void StyleButtonBar(TableLayoutPanel bar)
        {
            bar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bar.Margin = new Padding(0);
            bar.RowCount = 1;
            bar.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        }

        /// <summary>
        /// A button of the button row, filling its cell with a one-pixel gap.
        /// </summary>
        public static void StyleButton(WELDEFEN.UIControls.Button bt)
        {
            bt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bt.BackColor = Color.Transparent;
            bt.BorderColor = Color.FromArgb(0, 33, 44);
            bt.BorderCorners = BorderCorners.All;
            bt.BorderRadius = 5;
            bt.BorderWidth = 0;
            bt.Checked = false;
            bt.ColorClick = Color.FromArgb(0, 33, 44);
            bt.ColorHover = Color.FromArgb(0, 142, 212);
            bt.ContentBackColor = Color.FromArgb(0, 54, 66);
            bt.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            bt.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Default;
            bt.DebugMode = false;
            bt.EnableClick = true;
            bt.EnableDoubleClick = true;
            bt.Font = new Font("Segoe UI", 12F);
            bt.ForeColor = Color.FromArgb(239, 231, 212);
            bt.ForeColor1 = Color.FromArgb(0, 33, 44);
            bt.ImagePadding = new Padding(5, 0, 5, 0);
            bt.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            bt.ImageSize = 24;
            bt.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            bt.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            bt.Margin = new Padding(1);
            bt.ShowTag = false;
            bt.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            bt.TagColor = Color.FromArgb(218, 66, 129);
            bt.TagOffset = 5;
            bt.TagPadding = 3;
            bt.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Right;
            bt.TagWidth = 5;
            bt.TextAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// The rounded panel that frames a page's grid or picture, filling its cell.
        /// </summary>
        public static void StylePanel(WELDEFEN.UIControls.Panel panel)
        {
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel.BackColor = Color.Transparent;
            panel.BorderColor = Color.FromArgb(85, 110, 118);
            panel.BorderCorners = BorderCorners.All;
            panel.BorderRadius = 5;
            panel.BorderWidth = 0;
            panel.ContentBackColor = Color.FromArgb(0, 44, 55);
            panel.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            panel.DebugMode = false;
            panel.EnableClick = true;
            panel.EnableDoubleClick = true;
            panel.Font = new Font("Segoe UI", 12F);
            panel.ForeColor = Color.FromArgb(85, 110, 118);
            panel.ForeColor1 = Color.FromArgb(0, 44, 55);
            panel.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            panel.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            panel.Margin = new Padding(0);
            panel.Padding = new Padding(5);
            panel.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        }

        /// <summary>
        /// The settings grid: dark colours, sorted by category, without toolbar and help box,
        /// filling its panel. The size is set after the help box is hidden and before the toolbar
        /// is, as each hidden part keeps the width the grid had when it was hidden.
        /// </summary>
        public static void StylePropertyGrid(PropertyGrid pgrid, Size size)
        {
            pgrid.BackColor = Color.FromArgb(0, 44, 55);
            pgrid.CategoryForeColor = Color.FromArgb(0, 142, 212);
            pgrid.CommandsActiveLinkColor = Color.FromArgb(0, 142, 212);
            pgrid.CommandsBackColor = Color.FromArgb(0, 33, 44);
            pgrid.CommandsDisabledLinkColor = Color.FromArgb(0, 54, 66);
            pgrid.CommandsForeColor = Color.FromArgb(0, 44, 55);
            pgrid.CommandsLinkColor = Color.FromArgb(0, 142, 212);
            pgrid.Dock = DockStyle.Fill;
            pgrid.Font = new Font("Segoe UI", 12F);
            pgrid.HelpBackColor = Color.FromArgb(0, 33, 44);
            pgrid.HelpForeColor = Color.FromArgb(85, 110, 118);
            pgrid.HelpVisible = false;
            pgrid.LineColor = Color.FromArgb(0, 54, 66);
            pgrid.Margin = new Padding(5);
            pgrid.PropertySort = PropertySort.Categorized;
            pgrid.Size = size;
            pgrid.ToolbarVisible = false;
            pgrid.ViewBackColor = Color.FromArgb(0, 33, 44);
            pgrid.ViewForeColor = Color.FromArgb(239, 231, 212);
        }
    }
}
