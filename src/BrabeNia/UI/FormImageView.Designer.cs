using System;
using System.Windows.Forms;

namespace BrabeNia.UI
{
    public partial class FormImageView
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageView));
            this.panel1 = new WELDEFEN.UIControls.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.imageView1 = new WELDEFEN.UIControls.ImageView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbbResults = new WELDEFEN.UIControls.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btInspectionImages = new WELDEFEN.UIControls.Button();
            this.btResultImage = new WELDEFEN.UIControls.Button();
            this.btScreenshot = new WELDEFEN.UIControls.Button();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.panel1.BorderCorners = WELDEFEN.UIControls.BorderCorners.LeftBottom;
            this.panel1.BorderRadius = 0;
            this.panel1.BorderWidth = 2;
            this.panel1.ContentBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.panel1.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.DebugMode = false;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.EnableClick = true;
            this.panel1.EnableDoubleClick = true;
            this.panel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.panel1.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel1.Image = null;
            this.panel1.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.panel1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(1264, 985);
            this.panel1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.imageView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1260, 981);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // imageView1
            // 
            this.imageView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.imageView1.BackColor = System.Drawing.Color.Transparent;
            this.imageView1.BorderColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.imageView1.BorderCorners = WELDEFEN.UIControls.BorderCorners.All;
            this.imageView1.BorderRadius = 10;
            this.imageView1.BorderWidth = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.imageView1, 2);
            this.imageView1.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.imageView1.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.imageView1.DebugMode = false;
            this.imageView1.EnableClick = true;
            this.imageView1.EnableDoubleClick = true;
            this.imageView1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.imageView1.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.imageView1.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.imageView1.Image = null;
            this.imageView1.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Fit;
            this.imageView1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.imageView1.Location = new System.Drawing.Point(4, 34);
            this.imageView1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.imageView1.Name = "imageView1";
            this.imageView1.Size = new System.Drawing.Size(1252, 943);
            this.imageView1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.imageView1.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbbResults);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btInspectionImages);
            this.panel2.Controls.Add(this.btResultImage);
            this.panel2.Controls.Add(this.btScreenshot);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(1241, 32);
            this.panel2.TabIndex = 9;
            // 
            // cbbResults
            // 
            this.cbbResults.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.cbbResults.BorderColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbbResults.ButtonBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbbResults.ButtonForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbbResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbResults.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cbbResults.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbbResults.FormattingEnabled = true;
            this.cbbResults.Location = new System.Drawing.Point(360, 0);
            this.cbbResults.Margin = new System.Windows.Forms.Padding(0);
            this.cbbResults.Name = "cbbResults";
            this.cbbResults.Size = new System.Drawing.Size(881, 29);
            this.cbbResults.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(345, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(15, 32);
            this.panel4.TabIndex = 6;
            // 
            // btInspectionImages
            // 
            this.btInspectionImages.BackColor = System.Drawing.Color.Transparent;
            this.btInspectionImages.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btInspectionImages.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft;
            this.btInspectionImages.BorderRadius = 10;
            this.btInspectionImages.BorderWidth = 0;
            this.btInspectionImages.Checked = false;
            this.btInspectionImages.ColorClick = System.Drawing.Color.FromArgb(0, 55, 66);
            this.btInspectionImages.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btInspectionImages.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btInspectionImages.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btInspectionImages.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.btInspectionImages.DebugMode = false;
            this.btInspectionImages.Dock = System.Windows.Forms.DockStyle.Left;
            this.btInspectionImages.EnableClick = true;
            this.btInspectionImages.EnableDoubleClick = true;
            this.btInspectionImages.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btInspectionImages.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btInspectionImages.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btInspectionImages.Image = null;
            this.btInspectionImages.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btInspectionImages.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btInspectionImages.ImageSize = 24;
            this.btInspectionImages.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.btInspectionImages.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btInspectionImages.Location = new System.Drawing.Point(214, 0);
            this.btInspectionImages.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btInspectionImages.Name = "btInspectionImages";
            this.btInspectionImages.ShowTag = false;
            this.btInspectionImages.Size = new System.Drawing.Size(131, 32);
            this.btInspectionImages.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btInspectionImages.TabIndex = 2;
            this.btInspectionImages.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btInspectionImages.TagOffset = 5;
            this.btInspectionImages.TagPadding = 3;
            this.btInspectionImages.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btInspectionImages.TagWidth = 5;
            this.btInspectionImages.Text = "검사 이미지";
            this.btInspectionImages.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btInspectionImages.Click += new System.EventHandler(this.btInspectionImages_Click);
            // 
            // btResultImage
            // 
            this.btResultImage.BackColor = System.Drawing.Color.Transparent;
            this.btResultImage.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btResultImage.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft;
            this.btResultImage.BorderRadius = 10;
            this.btResultImage.BorderWidth = 0;
            this.btResultImage.Checked = false;
            this.btResultImage.ColorClick = System.Drawing.Color.FromArgb(0, 55, 66);
            this.btResultImage.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btResultImage.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btResultImage.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btResultImage.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.btResultImage.DebugMode = false;
            this.btResultImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btResultImage.EnableClick = true;
            this.btResultImage.EnableDoubleClick = true;
            this.btResultImage.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btResultImage.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btResultImage.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btResultImage.Image = null;
            this.btResultImage.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btResultImage.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btResultImage.ImageSize = 24;
            this.btResultImage.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.btResultImage.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btResultImage.Location = new System.Drawing.Point(115, 0);
            this.btResultImage.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btResultImage.Name = "btResultImage";
            this.btResultImage.ShowTag = false;
            this.btResultImage.Size = new System.Drawing.Size(99, 32);
            this.btResultImage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btResultImage.TabIndex = 1;
            this.btResultImage.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btResultImage.TagOffset = 5;
            this.btResultImage.TagPadding = 3;
            this.btResultImage.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btResultImage.TagWidth = 5;
            this.btResultImage.Text = "결과";
            this.btResultImage.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btResultImage.Click += new System.EventHandler(this.btResultImage_Click);
            // 
            // btScreenshot
            // 
            this.btScreenshot.BackColor = System.Drawing.Color.Transparent;
            this.btScreenshot.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btScreenshot.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft;
            this.btScreenshot.BorderRadius = 10;
            this.btScreenshot.BorderWidth = 0;
            this.btScreenshot.Checked = false;
            this.btScreenshot.ColorClick = System.Drawing.Color.FromArgb(0, 55, 66);
            this.btScreenshot.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btScreenshot.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btScreenshot.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btScreenshot.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.btScreenshot.DebugMode = false;
            this.btScreenshot.Dock = System.Windows.Forms.DockStyle.Left;
            this.btScreenshot.EnableClick = true;
            this.btScreenshot.EnableDoubleClick = true;
            this.btScreenshot.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btScreenshot.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btScreenshot.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btScreenshot.Image = null;
            this.btScreenshot.ImagePadding = new System.Windows.Forms.Padding(3);
            this.btScreenshot.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btScreenshot.ImageSize = 24;
            this.btScreenshot.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.btScreenshot.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btScreenshot.Location = new System.Drawing.Point(16, 0);
            this.btScreenshot.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btScreenshot.Name = "btScreenshot";
            this.btScreenshot.ShowTag = false;
            this.btScreenshot.Size = new System.Drawing.Size(99, 32);
            this.btScreenshot.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btScreenshot.TabIndex = 0;
            this.btScreenshot.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btScreenshot.TagOffset = 5;
            this.btScreenshot.TagPadding = 3;
            this.btScreenshot.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btScreenshot.TagWidth = 5;
            this.btScreenshot.Text = "스크린 샷";
            this.btScreenshot.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btScreenshot.Click += new System.EventHandler(this.btScreenshot_Click);
            // 
            // FormImageView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1264, 985);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormImageView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "이미지보기";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormImageView_FormClosing);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private WELDEFEN.UIControls.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WELDEFEN.UIControls.ImageView imageView1;
        private System.Windows.Forms.Panel panel2;
        private WELDEFEN.UIControls.Button btScreenshot;
        private WELDEFEN.UIControls.Button btInspectionImages;
        private WELDEFEN.UIControls.Button btResultImage;
        private WELDEFEN.UIControls.ComboBox cbbResults;
        private System.Windows.Forms.Panel panel4;
    }
}
