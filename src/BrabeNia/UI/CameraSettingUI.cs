/*
 * Showing the page stops Global.CameraCaptureThread, binds Global.Cam1 to the property grid and
 * starts a 200 ms timer that grabs one frame per tick into the picture box. Hiding the page or
 * removing it from its parent stops the timer. Connect and save go through CameraUtils with the
 * path from Global.GetCameraSettingPath, and disconnect calls Global.Cam1 directly.
 * DisconnectCameras hands the camera back: it has to run before the capture thread restarts, so
 * that the camera is connected again by then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELDEFEN.UIControls;
using LotusAPI;
using BrabeNia.Hardware;

namespace BrabeNia.UI
{
    /// <summary>
    /// Camera settings page: Global.Cam1's settings in a property grid and its live image while the
    /// page is shown, with connect, disconnect and save buttons. The page grabs from the camera
    /// itself, so the background capture thread is stopped while it is shown.
    /// </summary>
    public class CameraSettingUI : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private WELDEFEN.UIControls.Panel panel1;
        private WELDEFEN.UIControls.Panel panel2;
        private PropertyGrid pgrid;
        private PictureBox pbLive;
        private WELDEFEN.UIControls.Button btConnect;
        private WELDEFEN.UIControls.Button btDisconnect;
        private WELDEFEN.UIControls.Button btSave;
        private Timer liveTimer;
        private System.ComponentModel.IContainer components = null;

        public CameraSettingUI()
        {
            InitializeComponent();
            // The page is built before Global.Init and before the camera is connected, so the
            // camera is taken only when the page is shown. A page added to the already visible
            // settings panel raises ParentChanged but not VisibleChanged, so both are handled.
            VisibleChanged += (o, e) => RefreshPage();
            ParentChanged += (o, e) => RefreshPage();
        }

        private void RefreshPage()
        {
            // Both checks are needed because a control with no parent can still report Visible.
            // Any other state stops the timer, so no grab runs while the page is hidden.
            if (Visible && Parent != null)
            {
                // FormSettings starts the capture thread again when it closes.
                Global.CameraCaptureThread?.Stop();
                // The grid is bound again each time the page is shown, so it picks up whatever
                // object Global.Cam1 holds at that moment.
                pgrid.SelectedObject = Global.Cam1;
                liveTimer.Start();
            }
            else liveTimer.Stop();
        }

        /// <summary>
        /// Called when the settings window closes, before the capture thread starts again. It
        /// stops the live view and, if the camera was disconnected here, connects it again: the
        /// capture thread keeps using Global.Cam1 and never connects it itself.
        /// </summary>
        public void DisconnectCameras()
        {
            try
            {
                liveTimer.Stop();
                // A camera is reconnected only if it exists and is disconnected. A connected
                // camera is left alone, and a null Cam1 skips the call.
                if (Global.Cam1 != null && !Global.Cam1.IsConnected)
                    CameraUtils.ConnectCameraFromFile(Global.GetCameraSettingPath());
            }
            catch (Exception ex)
            {
                // Errors are logged rather than shown and do not leave this method, so the caller
                // goes on after it.
                Logger.Error(ex.Message);
            }
        }

        private void liveTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The tick does nothing while no camera is connected, so the timer can keep
                // running after a disconnect without raising errors.
                if (Global.Cam1 == null || !Global.Cam1.IsConnected) return;
                // The grabbed image is disposed at the end of each tick, whether or not it was
                // shown.
                using (var img = Global.Cam1.Grab())
                {
                    // An empty image means no new frame; the last one stays on screen.
                    if (img.IsEmpty) return;
                    // The previous bitmap is disposed only after the new one is assigned, so the
                    // picture box never holds a disposed image. Without this, each 200 ms tick
                    // would leave one bitmap undisposed.
                    var old = pbLive.Image;
                    pbLive.Image = img.ToBitmap();
                    old?.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void btConnect_Click(object sender, EventArgs e)
        {
            // An already connected camera is left as it is by ConnectCameraFromFile.
            CameraUtils.ConnectCameraFromFile(Global.GetCameraSettingPath());
            // Binding the grid after the connect call shows Global.Cam1 as it is after connecting.
            pgrid.SelectedObject = Global.Cam1;
            liveTimer.Start();
        }

        private void btDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                // The timer stops before the disconnect so that no tick grabs from a camera that
                // is closing. The grid is refreshed afterwards to show its values after the
                // disconnect.
                liveTimer.Stop();
                Global.Cam1?.Disconnect();
                pgrid.Refresh();
            }
            catch (Exception ex)
            {
                // Unlike the timer and DisconnectCameras, which only log, this shows the error to
                // the user who clicked.
                Global.ShowErrMsg(ex.Message);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // SaveCameraConfig reports a disconnected camera itself and logs other failures.
            CameraUtils.SaveCameraConfig(Global.GetCameraSettingPath());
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

        /// <summary>
        /// liveTimer is created inside components with a 200 ms interval, so Dispose above frees it
        /// with the container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.panel1 = new WELDEFEN.UIControls.Panel();
            this.panel2 = new WELDEFEN.UIControls.Panel();
            this.pgrid = new PropertyGrid();
            this.pbLive = new PictureBox();
            this.btConnect = new WELDEFEN.UIControls.Button();
            this.btDisconnect = new WELDEFEN.UIControls.Button();
            this.btSave = new WELDEFEN.UIControls.Button();
            this.liveTimer = new Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLive)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            SettingPageStyle.StylePageLayout(this.tableLayoutPanel1);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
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
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btConnect, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btDisconnect, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btSave, 2, 0);
            this.tableLayoutPanel2.Location = new Point(5, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new Size(683, 32);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btConnect
            // 
            SettingPageStyle.StyleButton(this.btConnect);
            this.btConnect.Location = new Point(1, 1);
            this.btConnect.Name = "btConnect";
            this.btConnect.Size = new Size(94, 30);
            this.btConnect.TabIndex = 1;
            this.btConnect.Text = "연결";
            this.btConnect.Click += new System.EventHandler(this.btConnect_Click);
            // 
            // btDisconnect
            // 
            SettingPageStyle.StyleButton(this.btDisconnect);
            this.btDisconnect.Location = new Point(97, 1);
            this.btDisconnect.Name = "btDisconnect";
            this.btDisconnect.Size = new Size(126, 30);
            this.btDisconnect.TabIndex = 2;
            this.btDisconnect.Text = "연결 해제";
            this.btDisconnect.Click += new System.EventHandler(this.btDisconnect_Click);
            // 
            // btSave
            // 
            SettingPageStyle.StyleButton(this.btSave);
            this.btSave.Image = global::BrabeNia.Properties.Resources.save_24;
            this.btSave.Location = new Point(225, 1);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(94, 30);
            this.btSave.TabIndex = 3;
            this.btSave.Text = "저장";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // panel1
            // 
            SettingPageStyle.StylePanel(this.panel1);
            this.panel1.Controls.Add(this.pgrid);
            this.panel1.Location = new Point(5, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 389);
            this.panel1.TabIndex = 1;
            // 
            // pgrid
            // 
            SettingPageStyle.StylePropertyGrid(this.pgrid, new Size(310, 379));
            this.pgrid.Location = new Point(5, 5);
            this.pgrid.Name = "pgrid";
            this.pgrid.TabIndex = 0;
            // 
            // panel2
            // 
            SettingPageStyle.StylePanel(this.panel2);
            this.panel2.Controls.Add(this.pbLive);
            this.panel2.Location = new Point(325, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(363, 389);
            this.panel2.TabIndex = 2;
            // 
            // pbLive
            // 
            this.pbLive.BackColor = Color.FromArgb(0, 33, 44);
            this.pbLive.Dock = DockStyle.Fill;
            this.pbLive.Location = new Point(5, 5);
            this.pbLive.Margin = new Padding(0);
            this.pbLive.Name = "pbLive";
            this.pbLive.Size = new Size(353, 379);
            this.pbLive.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLive.TabIndex = 0;
            this.pbLive.TabStop = false;
            // 
            // liveTimer
            // 
            this.liveTimer.Interval = 200;
            this.liveTimer.Tick += new System.EventHandler(this.liveTimer_Tick);
            // 
            // CameraSettingUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CameraSettingUI";
            this.Size = new Size(693, 431);
            ((System.ComponentModel.ISupportInitialize)(this.pbLive)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
