/*
 * Shows the PLC settings object in a property grid next to a label for the PLC connection state.
 * Both are refreshed each time the page is visible and has a parent. Grid edits change the
 * settings object in place, and nothing is written until the save button is pressed. Save writes
 * the settings, reloads them into the PLC, updates the label and reports success or the error
 * message through Global's message helpers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELDEFEN.UIControls;

namespace BrabeNia.UI
{
    /// <summary>
    /// PLC settings page: Global.Plc.Setting in a property grid, saved to its file and applied to
    /// the PLC with the save button, and the PLC connection state.
    /// </summary>
    public class PlcSettingUI : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private WELDEFEN.UIControls.Panel panel1;
        private PropertyGrid pgrid;
        private WELDEFEN.UIControls.Button btSave;
        private System.Windows.Forms.Label lblConnection;
        private System.ComponentModel.IContainer components = null;

        public PlcSettingUI()
        {
            InitializeComponent();
            // The page is built before Global.Init has set the PLC settings file, so the grid is
            // bound only when the page is shown. A page added to the already visible settings
            // panel raises ParentChanged but not VisibleChanged, so both are handled.
            VisibleChanged += (o, e) => RefreshPage();
            ParentChanged += (o, e) => RefreshPage();
        }

        private void RefreshPage()
        {
            // The label is read only here and after a save, so it shows the state at that moment
            // and is not updated live.
            if (Visible && Parent != null)
            {
                pgrid.SelectedObject = Global.Plc.Setting;
                UpdateConnectionState();
            }
        }

        private void UpdateConnectionState()
        {
            lblConnection.Text = Global.Plc.IsConnected ? "연결됨" : "연결 안됨";
            // The colour is looked up by key, one key for each state.
            lblConnection.BackColor = Global.GetColor(Global.Plc.IsConnected ? "Color_Connected" : "Color_Disconnected");
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings go to the file named by their serializer (plc_setting.json in the
                // config directory), and Invalidate loads them back into the PLC.
                Global.Plc.Setting.Save();
                // If Save throws, Invalidate is skipped and the PLC keeps the settings it had
                // before.
                Global.Plc.Invalidate();
                UpdateConnectionState();
                Global.ShowInfoMsg("PLC 설정이 저장되었습니다.");
            }
            catch (Exception ex)
            {
                // On any failure above, the connection label keeps its previous text.
                Global.ShowErrMsg(ex.Message);
            }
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
            this.lblConnection = new System.Windows.Forms.Label();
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
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
            this.tableLayoutPanel2.Controls.Add(this.btSave, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblConnection, 2, 0);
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
            // lblConnection
            // 
            this.lblConnection.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblConnection.BackColor = Color.FromArgb(0, 54, 66);
            this.lblConnection.Font = new Font("Segoe UI", 12F);
            this.lblConnection.ForeColor = Color.FromArgb(239, 231, 212);
            this.lblConnection.Location = new Point(556, 1);
            this.lblConnection.Margin = new Padding(1);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new Size(126, 30);
            this.lblConnection.TabIndex = 2;
            this.lblConnection.Text = "";
            this.lblConnection.TextAlign = ContentAlignment.MiddleCenter;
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
            // PlcSettingUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PlcSettingUI";
            this.Size = new Size(693, 431);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
