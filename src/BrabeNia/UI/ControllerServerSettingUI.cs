using System;
using System.Drawing;
using System.Windows.Forms;
using WELDEFEN.UIControls;

namespace BrabeNia.UI
{
    /// <summary>
    /// Robot settings page: Global.ControllerServer in a property grid (robot IP, ports and the
    /// command map), with buttons that save the command map and load it again from its file.
    /// </summary>
    public class ControllerServerSettingUI : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private WELDEFEN.UIControls.Panel panel1;
        private PropertyGrid pgrid;
        private WELDEFEN.UIControls.Button btSave;
        private WELDEFEN.UIControls.Button btReload;
        private System.ComponentModel.IContainer components = null;

        public ControllerServerSettingUI()
        {
            InitializeComponent();
            // The page is built before Global.Init has loaded the command map, so the grid is
            // bound only when the page is shown. A page added to the already visible settings
            // panel raises ParentChanged but not VisibleChanged, so both are handled.
            VisibleChanged += (o, e) => RefreshPage();
            ParentChanged += (o, e) => RefreshPage();
        }

        private void RefreshPage()
        {
            if (Visible && Parent != null)
                pgrid.SelectedObject = Global.ControllerServer;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // The file is written only after permission, as the Commands setter does for the same
            // file. SaveMap shows its own message when the write fails.
            if (Global.AskForPermission())
            {
                Global.ControllerServer.SaveMap();
                Global.ShowInfoMsg("신호 설정이 저장되었습니다.");
            }
        }

        private void btReload_Click(object sender, EventArgs e)
        {
            // LoadMap appends to the list, so it is emptied first. A missing or unreadable file
            // is only logged by LoadMap and leaves the list empty.
            Global.ControllerServer.Commands.Clear();
            Global.ControllerServer.LoadMap();
            pgrid.Refresh();
            Global.ShowInfoMsg("신호 설정을 다시 불러왔습니다.");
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
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.panel1 = new WELDEFEN.UIControls.Panel();
            this.pgrid = new PropertyGrid();
            this.btSave = new WELDEFEN.UIControls.Button();
            this.btReload = new WELDEFEN.UIControls.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            SettingPageStyle.StylePageLayout(this.tableLayoutPanel1);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(693, 431);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            SettingPageStyle.StyleButtonBar(this.tableLayoutPanel2);
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btSave, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btReload, 1, 0);
            this.tableLayoutPanel2.Location = new Point(5, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new Size(683, 32);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btSave
            // 
            SettingPageStyle.StyleButton(this.btSave);
            this.btSave.Image = global::BrabeNia.Properties.Resources.save_24;
            this.btSave.Location = new Point(1, 1);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(94, 30);
            this.btSave.TabIndex = 1;
            this.btSave.Text = "저장";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btReload
            // 
            SettingPageStyle.StyleButton(this.btReload);
            this.btReload.Location = new Point(97, 1);
            this.btReload.Name = "btReload";
            this.btReload.Size = new Size(126, 30);
            this.btReload.TabIndex = 2;
            this.btReload.Text = "다시 불러오기";
            this.btReload.Click += new System.EventHandler(this.btReload_Click);
            // 
            // panel1
            // 
            SettingPageStyle.StylePanel(this.panel1);
            this.panel1.Controls.Add(this.pgrid);
            this.panel1.Location = new Point(5, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(683, 389);
            this.panel1.TabIndex = 1;
            // 
            // pgrid
            // 
            SettingPageStyle.StylePropertyGrid(this.pgrid, new Size(673, 379));
            this.pgrid.Location = new Point(5, 5);
            this.pgrid.Name = "pgrid";
            this.pgrid.TabIndex = 0;
            // 
            // ControllerServerSettingUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ControllerServerSettingUI";
            this.Size = new Size(693, 431);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
