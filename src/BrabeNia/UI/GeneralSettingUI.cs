using System.Drawing;
using System.Windows.Forms;
using WELDEFEN.UIControls;

namespace BrabeNia.UI
{
    /// <summary>
    /// General settings page: Global.Settings in a property grid. Most of its properties read and
    /// write the registry directly, so a change is kept as soon as the grid accepts it.
    /// </summary>
    public class GeneralSettingUI : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private WELDEFEN.UIControls.Panel panel1;
        private PropertyGrid pgrid;
        private System.ComponentModel.IContainer components = null;

        public GeneralSettingUI()
        {
            InitializeComponent();
            // The page is built before Global.Init, so the grid is bound only when the page is
            // shown. A page added to the already visible settings panel raises ParentChanged but
            // not VisibleChanged, so both are handled.
            VisibleChanged += (o, e) => RefreshPage();
            ParentChanged += (o, e) => RefreshPage();
        }

        private void RefreshPage()
        {
            // Binding again on every visit re-reads the registry values behind the grid.
            if (Visible && Parent != null)
                pgrid.SelectedObject = Global.Settings;
        }

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new WELDEFEN.UIControls.Panel();
            this.pgrid = new PropertyGrid();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(0, 44, 55);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(5);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(693, 431);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BorderColor = Color.FromArgb(85, 110, 118);
            this.panel1.BorderCorners = BorderCorners.All;
            this.panel1.BorderRadius = 5;
            this.panel1.BorderWidth = 0;
            this.panel1.ContentBackColor = Color.FromArgb(0, 44, 55);
            this.panel1.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            this.panel1.Controls.Add(this.pgrid);
            this.panel1.DebugMode = false;
            this.panel1.EnableClick = true;
            this.panel1.EnableDoubleClick = true;
            this.panel1.Font = new Font("Segoe UI", 12F);
            this.panel1.ForeColor = Color.FromArgb(85, 110, 118);
            this.panel1.ForeColor1 = Color.FromArgb(0, 44, 55);
            this.panel1.Image = null;
            this.panel1.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            this.panel1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.panel1.Location = new Point(5, 5);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(5);
            this.panel1.Size = new Size(683, 421);
            this.panel1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.panel1.TabIndex = 1;
            // 
            // pgrid
            // 
            this.pgrid.BackColor = Color.FromArgb(0, 44, 55);
            this.pgrid.CategoryForeColor = Color.FromArgb(0, 142, 212);
            this.pgrid.CommandsActiveLinkColor = Color.FromArgb(0, 142, 212);
            this.pgrid.CommandsBackColor = Color.FromArgb(0, 33, 44);
            this.pgrid.CommandsDisabledLinkColor = Color.FromArgb(0, 54, 66);
            this.pgrid.CommandsForeColor = Color.FromArgb(0, 44, 55);
            this.pgrid.CommandsLinkColor = Color.FromArgb(0, 142, 212);
            this.pgrid.Dock = DockStyle.Fill;
            this.pgrid.Font = new Font("Segoe UI", 12F);
            this.pgrid.HelpBackColor = Color.FromArgb(0, 33, 44);
            this.pgrid.HelpForeColor = Color.FromArgb(85, 110, 118);
            this.pgrid.HelpVisible = false;
            this.pgrid.LineColor = Color.FromArgb(0, 54, 66);
            this.pgrid.Location = new Point(5, 5);
            this.pgrid.Margin = new Padding(5);
            this.pgrid.Name = "pgrid";
            this.pgrid.PropertySort = PropertySort.Categorized;
            this.pgrid.Size = new Size(673, 411);
            this.pgrid.TabIndex = 0;
            this.pgrid.ToolbarVisible = false;
            this.pgrid.ViewBackColor = Color.FromArgb(0, 33, 44);
            this.pgrid.ViewForeColor = Color.FromArgb(239, 231, 212);
            // 
            // GeneralSettingUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GeneralSettingUI";
            this.Size = new Size(693, 431);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
