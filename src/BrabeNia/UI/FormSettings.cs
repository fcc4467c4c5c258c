/*
 * Provides a settings window in which five side buttons switch the page shown in the center panel.
 * Each button's Tag holds one page control, and the constructor sets these Tags. The click handler
 * clears every button's check state and checks only the clicked button. It then swaps that
 * button's page into the center panel. On closing, the window disconnects cameras and then starts
 * the global capture thread, if one is set.
 */
using WELDEFEN.UIControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Button = WELDEFEN.UIControls.Button;
using Label = WELDEFEN.UIControls.Label;
using Panel = WELDEFEN.UIControls.Panel;

namespace BrabeNia.UI
{
    public class FormSettings : Form
    {
        #region Properties
        /// <summary>
        /// Each page is created once with the form and reused on every switch, so a page keeps its
        /// state while other pages are shown.
        /// </summary>
        private CameraSettingUI m_cameraUI = new CameraSettingUI();
        private ControllerServerSettingUI m_ctlServerUI = new ControllerServerSettingUI();
        private ModelEditUI m_modelEditUI = new ModelEditUI();
        private GeneralSettingUI m_generalSettingUI = new GeneralSettingUI();
        private PlcSettingUI m_plcSettingUI = new PlcSettingUI();
        #endregion
        #region Life & Death
        public FormSettings()
        {
            InitializeComponent();
            btCamera.Tag = m_cameraUI;
            btHardware.Tag = m_ctlServerUI;
            btModels.Tag = m_modelEditUI;
            btGenerals.Tag = m_generalSettingUI;
            btPlcSetting.Tag = m_plcSettingUI;
            // Opens on the general page; the handler never reads its event arguments, so passing
            // null is harmless.
            sideButton_Click(btGenerals, null);
            FormClosing += (object o, FormClosingEventArgs e) =>
            {
                // Cameras are disconnected first, and the shared capture thread is started only
                // after that.
                ReleaseCameras();
                Global.CameraCaptureThread?.Start();
            };
        }
        #endregion
        #region Methods
        public void ReleaseCameras()
        {
            m_cameraUI.DisconnectCameras();
        }
        #endregion
        #region EventHandlers
        private void sideButton_Click(object sender, EventArgs e)
        {
            // Clears all five buttons so that only the clicked one ends up checked.
            btCamera.Checked = btModels.Checked = btHardware.Checked = btGenerals.Checked = btPlcSetting.Checked = false;

            var btn = sender as Button;
            btn.Checked = true;
            btn.ShowTag = true;
            var page = btn.Tag as Control;
            // A button whose Tag is not a Control shows Global.EmptyLabel instead, and no Dock is
            // set on it.
            if (page != null)
                page.Dock = DockStyle.Fill;
            // Controls.Clear detaches pages without disposing them, which lets the same instances
            // be added again later.
            centerPanel.Controls.Clear();
            centerPanel.Controls.Add(page ?? Global.EmptyLabel);
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            tableLayoutPanel1 = new TableLayoutPanel();
            btPlcSetting = new Button();
            btGenerals = new Button();
            btModels = new Button();
            btHardware = new Button();
            btCamera = new Button();
            centerPanel = new Panel();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(btPlcSetting, 0, 4);
            tableLayoutPanel1.Controls.Add(btGenerals, 0, 0);
            tableLayoutPanel1.Controls.Add(btModels, 0, 1);
            tableLayoutPanel1.Controls.Add(btHardware, 0, 2);
            tableLayoutPanel1.Controls.Add(btCamera, 0, 3);
            tableLayoutPanel1.Dock = DockStyle.Left;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.Size = new Size(128, 706);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // btPlcSetting
            // 
            btPlcSetting.BackColor = Color.Transparent;
            btPlcSetting.BorderColor = Color.Transparent;
            btPlcSetting.BorderCorners = BorderCorners.None;
            btPlcSetting.BorderRadius = 0;
            btPlcSetting.BorderWidth = 0;
            btPlcSetting.Checked = false;
            btPlcSetting.ColorClick = Color.FromArgb(0, 33, 44);
            btPlcSetting.ColorHover = Color.FromArgb(0, 55, 66);
            btPlcSetting.ContentBackColor = Color.Transparent;
            btPlcSetting.ContentBackColor1 = Color.FromArgb(0, 33, 44);
            btPlcSetting.CurrentDisplayStyle = Label.DisplayStyle.None;
            btPlcSetting.DebugMode = false;
            btPlcSetting.Dock = DockStyle.Fill;
            btPlcSetting.EnableClick = true;
            btPlcSetting.EnableDoubleClick = true;
            btPlcSetting.Font = new Font("Segoe UI", 12F);
            btPlcSetting.ForeColor = Color.FromArgb(239, 231, 212);
            btPlcSetting.ForeColor1 = Color.FromArgb(0, 142, 212);
            btPlcSetting.Image = (Image)resources.GetObject("btPlcSetting.Image");
            btPlcSetting.ImagePadding = new Padding(5, 3, 3, 3);
            btPlcSetting.ImagePosition = Label.ImgPosition.Prefix;
            btPlcSetting.ImageSize = 24;
            btPlcSetting.ImageSizeMode = UIControl.SizeMode.AutoFit;
            btPlcSetting.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            btPlcSetting.Location = new Point(0, 192);
            btPlcSetting.Margin = new Padding(0);
            btPlcSetting.Name = "btPlcSetting";
            btPlcSetting.ShowTag = true;
            btPlcSetting.Size = new Size(128, 48);
            btPlcSetting.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            btPlcSetting.TabIndex = 1;
            btPlcSetting.TagColor = Color.FromArgb(218, 66, 129);
            btPlcSetting.TagOffset = 0;
            btPlcSetting.TagPadding = 5;
            btPlcSetting.TagPosition = Label.ImgPosition.Prefix;
            btPlcSetting.TagWidth = 2;
            btPlcSetting.Text = "PLC";
            btPlcSetting.TextAlignment = StringAlignment.Near;
            btPlcSetting.Click += sideButton_Click;
            // 
            // btGenerals
            // 
            btGenerals.BackColor = Color.Transparent;
            btGenerals.BorderColor = Color.Transparent;
            btGenerals.BorderCorners = BorderCorners.None;
            btGenerals.BorderRadius = 0;
            btGenerals.BorderWidth = 0;
            btGenerals.Checked = false;
            btGenerals.ColorClick = Color.FromArgb(0, 33, 44);
            btGenerals.ColorHover = Color.FromArgb(0, 55, 66);
            btGenerals.ContentBackColor = Color.Transparent;
            btGenerals.ContentBackColor1 = Color.FromArgb(0, 33, 44);
            btGenerals.CurrentDisplayStyle = Label.DisplayStyle.None;
            btGenerals.DebugMode = false;
            btGenerals.Dock = DockStyle.Fill;
            btGenerals.EnableClick = true;
            btGenerals.EnableDoubleClick = true;
            btGenerals.Font = new Font("Segoe UI", 12F);
            btGenerals.ForeColor = Color.FromArgb(239, 231, 212);
            btGenerals.ForeColor1 = Color.FromArgb(0, 142, 212);
            btGenerals.Image = (Image)resources.GetObject("btGenerals.Image");
            btGenerals.ImagePadding = new Padding(5, 3, 3, 3);
            btGenerals.ImagePosition = Label.ImgPosition.Prefix;
            btGenerals.ImageSize = 24;
            btGenerals.ImageSizeMode = UIControl.SizeMode.AutoFit;
            btGenerals.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            btGenerals.Location = new Point(0, 0);
            btGenerals.Margin = new Padding(0);
            btGenerals.Name = "btGenerals";
            btGenerals.ShowTag = true;
            btGenerals.Size = new Size(128, 48);
            btGenerals.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            btGenerals.TabIndex = 0;
            btGenerals.TagColor = Color.FromArgb(218, 66, 129);
            btGenerals.TagOffset = 0;
            btGenerals.TagPadding = 5;
            btGenerals.TagPosition = Label.ImgPosition.Prefix;
            btGenerals.TagWidth = 2;
            btGenerals.Text = "일반";
            btGenerals.TextAlignment = StringAlignment.Near;
            btGenerals.Click += sideButton_Click;
            // 
            // btModels
            // 
            btModels.BackColor = Color.Transparent;
            btModels.BorderColor = Color.Transparent;
            btModels.BorderCorners = BorderCorners.None;
            btModels.BorderRadius = 0;
            btModels.BorderWidth = 0;
            btModels.Checked = false;
            btModels.ColorClick = Color.FromArgb(0, 33, 44);
            btModels.ColorHover = Color.FromArgb(0, 55, 66);
            btModels.ContentBackColor = Color.Transparent;
            btModels.ContentBackColor1 = Color.FromArgb(0, 33, 44);
            btModels.CurrentDisplayStyle = Label.DisplayStyle.None;
            btModels.DebugMode = false;
            btModels.Dock = DockStyle.Fill;
            btModels.EnableClick = true;
            btModels.EnableDoubleClick = true;
            btModels.Font = new Font("Segoe UI", 12F);
            btModels.ForeColor = Color.FromArgb(239, 231, 212);
            btModels.ForeColor1 = Color.FromArgb(0, 142, 212);
            btModels.Image = BrabeNia.Properties.Resources.model_24;
            btModels.ImagePadding = new Padding(5, 3, 3, 3);
            btModels.ImagePosition = Label.ImgPosition.Prefix;
            btModels.ImageSize = 24;
            btModels.ImageSizeMode = UIControl.SizeMode.AutoFit;
            btModels.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            btModels.Location = new Point(0, 48);
            btModels.Margin = new Padding(0);
            btModels.Name = "btModels";
            btModels.ShowTag = true;
            btModels.Size = new Size(128, 48);
            btModels.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            btModels.TabIndex = 0;
            btModels.TagColor = Color.FromArgb(218, 66, 129);
            btModels.TagOffset = 0;
            btModels.TagPadding = 5;
            btModels.TagPosition = Label.ImgPosition.Prefix;
            btModels.TagWidth = 2;
            btModels.Text = "모델";
            btModels.TextAlignment = StringAlignment.Near;
            btModels.Click += sideButton_Click;
            // 
            // btHardware
            // 
            btHardware.BackColor = Color.Transparent;
            btHardware.BorderColor = Color.Transparent;
            btHardware.BorderCorners = BorderCorners.None;
            btHardware.BorderRadius = 0;
            btHardware.BorderWidth = 0;
            btHardware.Checked = false;
            btHardware.ColorClick = Color.FromArgb(0, 33, 44);
            btHardware.ColorHover = Color.FromArgb(0, 55, 66);
            btHardware.ContentBackColor = Color.Transparent;
            btHardware.ContentBackColor1 = Color.FromArgb(0, 33, 44);
            btHardware.CurrentDisplayStyle = Label.DisplayStyle.None;
            btHardware.DebugMode = false;
            btHardware.Dock = DockStyle.Fill;
            btHardware.EnableClick = true;
            btHardware.EnableDoubleClick = true;
            btHardware.Font = new Font("Segoe UI", 12F);
            btHardware.ForeColor = Color.FromArgb(239, 231, 212);
            btHardware.ForeColor1 = Color.FromArgb(0, 142, 212);
            btHardware.Image = (Image)resources.GetObject("btHardware.Image");
            btHardware.ImagePadding = new Padding(5, 3, 3, 3);
            btHardware.ImagePosition = Label.ImgPosition.Prefix;
            btHardware.ImageSize = 24;
            btHardware.ImageSizeMode = UIControl.SizeMode.AutoFit;
            btHardware.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            btHardware.Location = new Point(0, 96);
            btHardware.Margin = new Padding(0);
            btHardware.Name = "btHardware";
            btHardware.ShowTag = true;
            btHardware.Size = new Size(128, 48);
            btHardware.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            btHardware.TabIndex = 0;
            btHardware.TagColor = Color.FromArgb(218, 66, 129);
            btHardware.TagOffset = 0;
            btHardware.TagPadding = 5;
            btHardware.TagPosition = Label.ImgPosition.Prefix;
            btHardware.TagWidth = 2;
            btHardware.Text = "로보트";
            btHardware.TextAlignment = StringAlignment.Near;
            btHardware.Click += sideButton_Click;
            // 
            // btCamera
            // 
            btCamera.BackColor = Color.Transparent;
            btCamera.BorderColor = Color.Transparent;
            btCamera.BorderCorners = BorderCorners.None;
            btCamera.BorderRadius = 0;
            btCamera.BorderWidth = 0;
            btCamera.Checked = false;
            btCamera.ColorClick = Color.FromArgb(0, 33, 44);
            btCamera.ColorHover = Color.FromArgb(0, 55, 66);
            btCamera.ContentBackColor = Color.Transparent;
            btCamera.ContentBackColor1 = Color.FromArgb(0, 33, 44);
            btCamera.CurrentDisplayStyle = Label.DisplayStyle.None;
            btCamera.DebugMode = false;
            btCamera.Dock = DockStyle.Fill;
            btCamera.EnableClick = true;
            btCamera.EnableDoubleClick = true;
            btCamera.Font = new Font("Segoe UI", 12F);
            btCamera.ForeColor = Color.FromArgb(239, 231, 212);
            btCamera.ForeColor1 = Color.FromArgb(0, 142, 212);
            btCamera.Image = BrabeNia.Properties.Resources.camera_24;
            btCamera.ImagePadding = new Padding(5, 3, 3, 3);
            btCamera.ImagePosition = Label.ImgPosition.Prefix;
            btCamera.ImageSize = 24;
            btCamera.ImageSizeMode = UIControl.SizeMode.AutoFit;
            btCamera.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            btCamera.Location = new Point(0, 144);
            btCamera.Margin = new Padding(0);
            btCamera.Name = "btCamera";
            btCamera.ShowTag = true;
            btCamera.Size = new Size(128, 48);
            btCamera.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            btCamera.TabIndex = 0;
            btCamera.TagColor = Color.FromArgb(218, 66, 129);
            btCamera.TagOffset = 0;
            btCamera.TagPadding = 5;
            btCamera.TagPosition = Label.ImgPosition.Prefix;
            btCamera.TagWidth = 2;
            btCamera.Text = "카메라";
            btCamera.TextAlignment = StringAlignment.Near;
            btCamera.Click += sideButton_Click;
            // 
            // centerPanel
            // 
            centerPanel.BackColor = Color.Transparent;
            centerPanel.BorderColor = Color.Gray;
            centerPanel.BorderCorners = BorderCorners.None;
            centerPanel.BorderRadius = 0;
            centerPanel.BorderWidth = 0;
            centerPanel.ContentBackColor = Color.FromArgb(0, 33, 44);
            centerPanel.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            centerPanel.DebugMode = false;
            centerPanel.Dock = DockStyle.Fill;
            centerPanel.EnableClick = true;
            centerPanel.EnableDoubleClick = true;
            centerPanel.Font = new Font("Segoe UI", 12F);
            centerPanel.ForeColor = Color.FromArgb(145, 161, 161);
            centerPanel.ForeColor1 = Color.FromArgb(0, 33, 44);
            centerPanel.Image = null;
            centerPanel.ImageSizeMode = UIControl.SizeMode.AutoFit;
            centerPanel.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            centerPanel.Location = new Point(128, 0);
            centerPanel.Margin = new Padding(0);
            centerPanel.Name = "centerPanel";
            centerPanel.Size = new Size(845, 706);
            centerPanel.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            centerPanel.TabIndex = 1;
            // 
            // FormSettings
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(0, 33, 44);
            ClientSize = new Size(973, 706);
            Controls.Add(centerPanel);
            Controls.Add(tableLayoutPanel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FormSettings";
            StartPosition = FormStartPosition.CenterParent;
            Text = "시스템 설정";
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private Button btCamera;
        private Button btModels;
        private Button btHardware;
        private Button btGenerals;
        private Panel centerPanel;
        private Button btPlcSetting;
    }
}
