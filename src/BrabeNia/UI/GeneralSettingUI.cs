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
            SettingPageStyle.StylePageLayout(this.tableLayoutPanel1);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(693, 431);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            SettingPageStyle.StylePanel(this.panel1);
            this.panel1.Controls.Add(this.pgrid);
            this.panel1.Location = new Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(683, 421);
            this.panel1.TabIndex = 1;
            // 
            // pgrid
            // 
            SettingPageStyle.StylePropertyGrid(this.pgrid, new Size(673, 411));
            this.pgrid.Location = new Point(5, 5);
            this.pgrid.Name = "pgrid";
            this.pgrid.TabIndex = 0;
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
