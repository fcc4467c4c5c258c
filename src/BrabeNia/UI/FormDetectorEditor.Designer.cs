namespace BrabeNia.UI
{
    partial class FormDetectorEditor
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
            this.components = new System.ComponentModel.Container();
            LotusAPI.Controls.Graph.Series series1 = new LotusAPI.Controls.Graph.Series();
            LotusAPI.Controls.Graph.Series series2 = new LotusAPI.Controls.Graph.Series();
            LotusAPI.Controls.Graph.Series series3 = new LotusAPI.Controls.Graph.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDetectorEditor));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.imgview = new WELDEFEN.UIControls.ImageView();
            this.lblCamera1 = new WELDEFEN.UIControls.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.imgviewModel = new WELDEFEN.UIControls.ImageView();
            this.label3 = new WELDEFEN.UIControls.Label();
            this.panel1 = new WELDEFEN.UIControls.Panel();
            this.cbbImages = new WELDEFEN.UIControls.ComboBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new WELDEFEN.UIControls.Panel();
            this.pgridDetector = new System.Windows.Forms.PropertyGrid();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btPasteSetting = new WELDEFEN.UIControls.Button();
            this.lblCrrClipboard = new WELDEFEN.UIControls.Label();
            this.btCopySetting = new WELDEFEN.UIControls.Button();
            this.panel7 = new WELDEFEN.UIControls.Panel();
            this.pgridROIConfig = new System.Windows.Forms.PropertyGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button5 = new WELDEFEN.UIControls.Button();
            this.btOK = new WELDEFEN.UIControls.Button();
            this.btCancel = new WELDEFEN.UIControls.Button();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new WELDEFEN.UIControls.Panel();
            this.profileGraph = new LotusAPI.Controls.Graph.GraphView();
            this.logView1 = new LotusAPI.Controls.LogView();
            this.panel5 = new WELDEFEN.UIControls.Panel();
            this.lblStat = new LotusAPI.Controls.LogView();
            this.panel8 = new System.Windows.Forms.Panel();
            this.button2 = new WELDEFEN.UIControls.Button();
            this.button1 = new WELDEFEN.UIControls.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.button4 = new WELDEFEN.UIControls.Button();
            this.button3 = new WELDEFEN.UIControls.Button();
            this.btReplace = new WELDEFEN.UIControls.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel8, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel9, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tableLayoutPanel1.ForeColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 985);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.imgview, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblCamera1, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 345);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(627, 603);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // imgview
            // 
            this.imgview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgview.BackColor = System.Drawing.Color.Transparent;
            this.imgview.BorderColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.imgview.BorderCorners = WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.imgview.BorderRadius = 10;
            this.imgview.BorderWidth = 3;
            this.imgview.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.imgview.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.imgview.DebugMode = false;
            this.imgview.EnableClick = true;
            this.imgview.EnableDoubleClick = true;
            this.imgview.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.imgview.ForeColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.imgview.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.imgview.Image = null;
            this.imgview.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Zoom;
            this.imgview.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.imgview.Location = new System.Drawing.Point(0, 32);
            this.imgview.Margin = new System.Windows.Forms.Padding(0, 0, 1, 3);
            this.imgview.Name = "imgview";
            this.imgview.Size = new System.Drawing.Size(626, 568);
            this.imgview.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.imgview.TabIndex = 0;
            // 
            // lblCamera1
            // 
            this.lblCamera1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCamera1.BackColor = System.Drawing.Color.Transparent;
            this.lblCamera1.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.lblCamera1.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight;
            this.lblCamera1.BorderRadius = 10;
            this.lblCamera1.BorderWidth = 0;
            this.lblCamera1.Checked = true;
            this.lblCamera1.ContentBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.lblCamera1.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.lblCamera1.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Toggle;
            this.lblCamera1.DebugMode = false;
            this.lblCamera1.EnableClick = true;
            this.lblCamera1.EnableDoubleClick = true;
            this.lblCamera1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCamera1.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.lblCamera1.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.lblCamera1.Image = null;
            this.lblCamera1.ImagePadding = new System.Windows.Forms.Padding(3);
            this.lblCamera1.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.lblCamera1.ImageSize = 24;
            this.lblCamera1.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.lblCamera1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.lblCamera1.Location = new System.Drawing.Point(0, 0);
            this.lblCamera1.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.lblCamera1.Name = "lblCamera1";
            this.lblCamera1.ShowTag = false;
            this.lblCamera1.Size = new System.Drawing.Size(626, 32);
            this.lblCamera1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.lblCamera1.TabIndex = 1;
            this.lblCamera1.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.lblCamera1.TagOffset = 5;
            this.lblCamera1.TagPadding = 3;
            this.lblCamera1.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.lblCamera1.TagWidth = 5;
            this.lblCamera1.Text = "카메라";
            this.lblCamera1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblCamera1.Click += new System.EventHandler(this.lblCamera1_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.imgviewModel, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(632, 345);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(627, 603);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // imgviewModel
            // 
            this.imgviewModel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgviewModel.BackColor = System.Drawing.Color.Transparent;
            this.imgviewModel.BorderColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.imgviewModel.BorderCorners = WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.imgviewModel.BorderRadius = 10;
            this.imgviewModel.BorderWidth = 3;
            this.imgviewModel.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.imgviewModel.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.imgviewModel.DebugMode = false;
            this.imgviewModel.EnableClick = true;
            this.imgviewModel.EnableDoubleClick = true;
            this.imgviewModel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.imgviewModel.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.imgviewModel.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.imgviewModel.Image = null;
            this.imgviewModel.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Zoom;
            this.imgviewModel.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.imgviewModel.Location = new System.Drawing.Point(1, 32);
            this.imgviewModel.Margin = new System.Windows.Forms.Padding(1, 0, 0, 3);
            this.imgviewModel.Name = "imgviewModel";
            this.imgviewModel.Size = new System.Drawing.Size(626, 568);
            this.imgviewModel.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.imgviewModel.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.label3.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight;
            this.label3.BorderRadius = 10;
            this.label3.BorderWidth = 0;
            this.label3.Checked = false;
            this.label3.ContentBackColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.label3.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.label3.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.label3.DebugMode = false;
            this.label3.EnableClick = true;
            this.label3.EnableDoubleClick = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.label3.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.label3.Image = null;
            this.label3.ImagePadding = new System.Windows.Forms.Padding(3);
            this.label3.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.label3.ImageSize = 24;
            this.label3.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.label3.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.label3.Location = new System.Drawing.Point(1, 1);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.label3.Name = "label3";
            this.label3.ShowTag = false;
            this.label3.Size = new System.Drawing.Size(626, 31);
            this.label3.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.label3.TabIndex = 1;
            this.label3.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.label3.TagOffset = 5;
            this.label3.TagPadding = 3;
            this.label3.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.label3.TagWidth = 5;
            this.label3.Text = "시각화";
            this.label3.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.panel1.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.panel1.BorderRadius = 5;
            this.panel1.BorderWidth = 0;
            this.panel1.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel1.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.panel1.Controls.Add(this.cbbImages);
            this.panel1.DebugMode = false;
            this.panel1.EnableClick = true;
            this.panel1.EnableDoubleClick = true;
            this.panel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.panel1.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel1.Image = null;
            this.panel1.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.panel1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(624, 40);
            this.panel1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.panel1.TabIndex = 1;
            // 
            // cbbImages
            // 
            this.cbbImages.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.cbbImages.BorderColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.cbbImages.ButtonBackColor = System.Drawing.Color.FromArgb(0, 55, 66);
            this.cbbImages.ButtonForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.cbbImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbImages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbImages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbImages.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cbbImages.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.cbbImages.FormattingEnabled = true;
            this.cbbImages.Items.AddRange(new object[] {
            "asdf",
            "asdf",
            "asd",
            "fasd",
            "f"});
            this.cbbImages.Location = new System.Drawing.Point(5, 5);
            this.cbbImages.Name = "cbbImages";
            this.cbbImages.Size = new System.Drawing.Size(614, 29);
            this.cbbImages.TabIndex = 0;
            this.cbbImages.SelectedIndexChanged += new System.EventHandler(this.cbbImages_SelectedIndexChanged);
            this.cbbImages.TextChanged += new System.EventHandler(this.cbbImages_TextChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel7, 1, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(5, 45);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(627, 300);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.panel2.BorderCorners = WELDEFEN.UIControls.BorderCorners.BottomLeft;
            this.panel2.BorderRadius = 5;
            this.panel2.BorderWidth = 0;
            this.panel2.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel2.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.panel2.Controls.Add(this.pgridDetector);
            this.panel2.DebugMode = false;
            this.panel2.EnableClick = true;
            this.panel2.EnableDoubleClick = true;
            this.panel2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.panel2.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel2.Image = null;
            this.panel2.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.panel2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.panel2.Location = new System.Drawing.Point(0, 32);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel4.SetRowSpan(this.panel2, 2);
            this.panel2.Size = new System.Drawing.Size(313, 265);
            this.panel2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.panel2.TabIndex = 4;
            // 
            // pgridDetector
            // 
            this.pgridDetector.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pgridDetector.CategoryForeColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.pgridDetector.CommandsActiveLinkColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.pgridDetector.CommandsBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgridDetector.CommandsDisabledLinkColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.pgridDetector.CommandsForeColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pgridDetector.CommandsLinkColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.pgridDetector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgridDetector.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.pgridDetector.HelpBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgridDetector.HelpForeColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.pgridDetector.HelpVisible = false;
            this.pgridDetector.LineColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.pgridDetector.Location = new System.Drawing.Point(5, 5);
            this.pgridDetector.Margin = new System.Windows.Forms.Padding(5);
            this.pgridDetector.Name = "pgridDetector";
            this.pgridDetector.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.pgridDetector.Size = new System.Drawing.Size(303, 255);
            this.pgridDetector.TabIndex = 3;
            this.pgridDetector.ToolbarVisible = false;
            this.pgridDetector.ViewBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgridDetector.ViewForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.pgridDetector.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgridDetector_PropertyValueChanged);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel4.SetColumnSpan(this.tableLayoutPanel5, 2);
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Controls.Add(this.btPasteSetting, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblCrrClipboard, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.btCopySetting, 0, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(627, 32);
            this.tableLayoutPanel5.TabIndex = 3;
            // 
            // btPasteSetting
            // 
            this.btPasteSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btPasteSetting.BackColor = System.Drawing.Color.Transparent;
            this.btPasteSetting.BorderColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btPasteSetting.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.btPasteSetting.BorderRadius = 5;
            this.btPasteSetting.BorderWidth = 0;
            this.btPasteSetting.Checked = false;
            this.btPasteSetting.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.btPasteSetting.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btPasteSetting.ContentBackColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.btPasteSetting.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btPasteSetting.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.btPasteSetting.DebugMode = false;
            this.btPasteSetting.EnableClick = true;
            this.btPasteSetting.EnableDoubleClick = true;
            this.btPasteSetting.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btPasteSetting.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btPasteSetting.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btPasteSetting.Image = global::BrabeNia.Properties.Resources.paste_24;
            this.btPasteSetting.ImagePadding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btPasteSetting.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btPasteSetting.ImageSize = 24;
            this.btPasteSetting.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.btPasteSetting.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btPasteSetting.Location = new System.Drawing.Point(497, 1);
            this.btPasteSetting.Margin = new System.Windows.Forms.Padding(1);
            this.btPasteSetting.Name = "btPasteSetting";
            this.btPasteSetting.ShowTag = false;
            this.btPasteSetting.Size = new System.Drawing.Size(126, 30);
            this.btPasteSetting.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btPasteSetting.TabIndex = 2;
            this.btPasteSetting.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btPasteSetting.TagOffset = 5;
            this.btPasteSetting.TagPadding = 3;
            this.btPasteSetting.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Bottom;
            this.btPasteSetting.TagWidth = 5;
            this.btPasteSetting.Text = "설정 로드";
            this.btPasteSetting.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btPasteSetting.Click += new System.EventHandler(this.btPasteSetting_Click);
            // 
            // lblCrrClipboard
            // 
            this.lblCrrClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCrrClipboard.BackColor = System.Drawing.Color.Transparent;
            this.lblCrrClipboard.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.lblCrrClipboard.BorderCorners = WELDEFEN.UIControls.BorderCorners.None;
            this.lblCrrClipboard.BorderRadius = 0;
            this.lblCrrClipboard.BorderWidth = 0;
            this.lblCrrClipboard.Checked = false;
            this.lblCrrClipboard.ContentBackColor = System.Drawing.Color.Transparent;
            this.lblCrrClipboard.ContentBackColor1 = System.Drawing.Color.Transparent;
            this.lblCrrClipboard.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.lblCrrClipboard.DebugMode = false;
            this.lblCrrClipboard.EnableClick = true;
            this.lblCrrClipboard.EnableDoubleClick = true;
            this.lblCrrClipboard.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblCrrClipboard.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.lblCrrClipboard.ForeColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.lblCrrClipboard.Image = null;
            this.lblCrrClipboard.ImagePadding = new System.Windows.Forms.Padding(3);
            this.lblCrrClipboard.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.lblCrrClipboard.ImageSize = 24;
            this.lblCrrClipboard.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.lblCrrClipboard.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.lblCrrClipboard.Location = new System.Drawing.Point(128, 0);
            this.lblCrrClipboard.Margin = new System.Windows.Forms.Padding(0);
            this.lblCrrClipboard.Name = "lblCrrClipboard";
            this.lblCrrClipboard.ShowTag = false;
            this.lblCrrClipboard.Size = new System.Drawing.Size(368, 32);
            this.lblCrrClipboard.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.lblCrrClipboard.TabIndex = 3;
            this.lblCrrClipboard.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.lblCrrClipboard.TagOffset = 5;
            this.lblCrrClipboard.TagPadding = 3;
            this.lblCrrClipboard.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.lblCrrClipboard.TagWidth = 5;
            this.lblCrrClipboard.Text = "...";
            this.lblCrrClipboard.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btCopySetting
            // 
            this.btCopySetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btCopySetting.BackColor = System.Drawing.Color.Transparent;
            this.btCopySetting.BorderColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btCopySetting.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.btCopySetting.BorderRadius = 5;
            this.btCopySetting.BorderWidth = 0;
            this.btCopySetting.Checked = false;
            this.btCopySetting.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.btCopySetting.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btCopySetting.ContentBackColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.btCopySetting.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btCopySetting.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.btCopySetting.DebugMode = false;
            this.btCopySetting.EnableClick = true;
            this.btCopySetting.EnableDoubleClick = true;
            this.btCopySetting.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btCopySetting.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btCopySetting.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btCopySetting.Image = global::BrabeNia.Properties.Resources.copy_24;
            this.btCopySetting.ImagePadding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btCopySetting.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btCopySetting.ImageSize = 24;
            this.btCopySetting.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.btCopySetting.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btCopySetting.Location = new System.Drawing.Point(1, 1);
            this.btCopySetting.Margin = new System.Windows.Forms.Padding(1);
            this.btCopySetting.Name = "btCopySetting";
            this.btCopySetting.ShowTag = false;
            this.btCopySetting.Size = new System.Drawing.Size(126, 30);
            this.btCopySetting.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btCopySetting.TabIndex = 2;
            this.btCopySetting.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btCopySetting.TagOffset = 5;
            this.btCopySetting.TagPadding = 3;
            this.btCopySetting.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Bottom;
            this.btCopySetting.TagWidth = 5;
            this.btCopySetting.Text = "설정 복사";
            this.btCopySetting.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btCopySetting.Click += new System.EventHandler(this.btCopySetting_Click);
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel7.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.panel7.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.panel7.BorderRadius = 5;
            this.panel7.BorderWidth = 0;
            this.panel7.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel7.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.panel7.Controls.Add(this.pgridROIConfig);
            this.panel7.DebugMode = false;
            this.panel7.EnableClick = true;
            this.panel7.EnableDoubleClick = true;
            this.panel7.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.panel7.ForeColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.panel7.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel7.Image = null;
            this.panel7.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.panel7.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.panel7.Location = new System.Drawing.Point(313, 32);
            this.panel7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(5, 5, 8, 5);
            this.tableLayoutPanel4.SetRowSpan(this.panel7, 2);
            this.panel7.Size = new System.Drawing.Size(311, 265);
            this.panel7.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.panel7.TabIndex = 5;
            // 
            // pgridROIConfig
            // 
            this.pgridROIConfig.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pgridROIConfig.CategoryForeColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.pgridROIConfig.CommandsActiveLinkColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.pgridROIConfig.CommandsBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgridROIConfig.CommandsDisabledLinkColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.pgridROIConfig.CommandsForeColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pgridROIConfig.CommandsLinkColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.pgridROIConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgridROIConfig.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.pgridROIConfig.HelpBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgridROIConfig.HelpForeColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.pgridROIConfig.HelpVisible = false;
            this.pgridROIConfig.LineColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.pgridROIConfig.Location = new System.Drawing.Point(5, 5);
            this.pgridROIConfig.Margin = new System.Windows.Forms.Padding(5);
            this.pgridROIConfig.Name = "pgridROIConfig";
            this.pgridROIConfig.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.pgridROIConfig.Size = new System.Drawing.Size(298, 255);
            this.pgridROIConfig.TabIndex = 3;
            this.pgridROIConfig.ToolbarVisible = false;
            this.pgridROIConfig.ViewBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgridROIConfig.ViewForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.pgridROIConfig.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgridDetector_PropertyValueChanged);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.button5);
            this.panel4.Controls.Add(this.btOK);
            this.panel4.Controls.Add(this.btCancel);
            this.panel4.Location = new System.Drawing.Point(632, 950);
            this.panel4.Margin = new System.Windows.Forms.Padding(0, 2, 5, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(622, 28);
            this.panel4.TabIndex = 3;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.BorderColor = System.Drawing.Color.Gray;
            this.button5.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.button5.BorderRadius = 5;
            this.button5.BorderWidth = 0;
            this.button5.Checked = false;
            this.button5.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.button5.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button5.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.button5.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button5.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.button5.DebugMode = false;
            this.button5.Dock = System.Windows.Forms.DockStyle.Left;
            this.button5.EnableClick = true;
            this.button5.EnableDoubleClick = true;
            this.button5.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.button5.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.button5.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.button5.Image = global::BrabeNia.Properties.Resources.folder_24;
            this.button5.ImagePadding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.button5.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.button5.ImageSize = 24;
            this.button5.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.button5.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.button5.Location = new System.Drawing.Point(0, 0);
            this.button5.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.button5.Name = "button5";
            this.button5.ShowTag = false;
            this.button5.Size = new System.Drawing.Size(195, 28);
            this.button5.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.button5.TabIndex = 8;
            this.button5.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.button5.TagOffset = 5;
            this.button5.TagPadding = 3;
            this.button5.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.button5.TagWidth = 5;
            this.button5.Text = "테스트 이미지 열기";
            this.button5.TextAlignment = System.Drawing.StringAlignment.Center;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Transparent;
            this.btOK.BorderColor = System.Drawing.Color.Gray;
            this.btOK.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.btOK.BorderRadius = 5;
            this.btOK.BorderWidth = 0;
            this.btOK.Checked = false;
            this.btOK.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.btOK.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btOK.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btOK.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btOK.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.btOK.DebugMode = false;
            this.btOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btOK.EnableClick = true;
            this.btOK.EnableDoubleClick = true;
            this.btOK.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btOK.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btOK.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btOK.Image = global::BrabeNia.Properties.Resources.ok_24;
            this.btOK.ImagePadding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.btOK.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btOK.ImageSize = 24;
            this.btOK.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.btOK.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btOK.Location = new System.Drawing.Point(383, 0);
            this.btOK.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btOK.Name = "btOK";
            this.btOK.ShowTag = false;
            this.btOK.Size = new System.Drawing.Size(119, 28);
            this.btOK.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btOK.TabIndex = 4;
            this.btOK.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btOK.TagOffset = 5;
            this.btOK.TagPadding = 3;
            this.btOK.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btOK.TagWidth = 5;
            this.btOK.Text = "확인";
            this.btOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Transparent;
            this.btCancel.BorderColor = System.Drawing.Color.Gray;
            this.btCancel.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.btCancel.BorderRadius = 5;
            this.btCancel.BorderWidth = 0;
            this.btCancel.Checked = false;
            this.btCancel.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.btCancel.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btCancel.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btCancel.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btCancel.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.btCancel.DebugMode = false;
            this.btCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btCancel.EnableClick = true;
            this.btCancel.EnableDoubleClick = true;
            this.btCancel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btCancel.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btCancel.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btCancel.Image = global::BrabeNia.Properties.Resources.cancel_24;
            this.btCancel.ImagePadding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.btCancel.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btCancel.ImageSize = 24;
            this.btCancel.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.btCancel.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btCancel.Location = new System.Drawing.Point(502, 0);
            this.btCancel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowTag = false;
            this.btCancel.Size = new System.Drawing.Size(120, 28);
            this.btCancel.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btCancel.TabIndex = 4;
            this.btCancel.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btCancel.TagOffset = 5;
            this.btCancel.TagPadding = 3;
            this.btCancel.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btCancel.TagWidth = 5;
            this.btCancel.Text = "취소";
            this.btCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.77778F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.22222F));
            this.tableLayoutPanel6.Controls.Add(this.panel6, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(632, 45);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(627, 300);
            this.tableLayoutPanel6.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.panel6.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.panel6.BorderRadius = 5;
            this.panel6.BorderWidth = 0;
            this.panel6.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel6.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.panel6.Controls.Add(this.profileGraph);
            this.panel6.Controls.Add(this.logView1);
            this.panel6.DebugMode = false;
            this.panel6.EnableClick = true;
            this.panel6.EnableDoubleClick = true;
            this.panel6.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.panel6.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.panel6.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel6.Image = null;
            this.panel6.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.panel6.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.panel6.Location = new System.Drawing.Point(174, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(5);
            this.panel6.Size = new System.Drawing.Size(453, 300);
            this.panel6.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.panel6.TabIndex = 1;
            // 
            // profileGraph
            // 
            this.profileGraph.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.profileGraph.BorderWidth = 0F;
            this.profileGraph.Color = System.Drawing.Color.FromArgb(145, 161, 161);
            this.profileGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileGraph.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.profileGraph.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.profileGraph.LegendFont = new System.Drawing.Font("Segoe UI", 9F);
            this.profileGraph.LegendLineLength = 50;
            this.profileGraph.LegendSpacingX = 20;
            this.profileGraph.LegendSpacingY = 6;
            this.profileGraph.Location = new System.Drawing.Point(5, 5);
            this.profileGraph.Margin = new System.Windows.Forms.Padding(4082836, 60539412, 4082836, 60539412);
            this.profileGraph.Name = "profileGraph";
            series1.Color = System.Drawing.Color.FromArgb(134, 150, 0);
            series1.FillSymbol = false;
            series1.LegendBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            series1.LineType = System.Drawing.Drawing2D.DashStyle.Solid;
            series1.LineWidth = 2F;
            series1.Name = "프로필";
            series1.ShowLine = true;
            series1.Symbol = LotusAPI.Controls.Graph.Symbol.None;
            series1.SymbolSize = 5F;
            series2.Color = System.Drawing.Color.FromArgb(0, 142, 212);
            series2.FillSymbol = false;
            series2.LegendBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            series2.LineType = System.Drawing.Drawing2D.DashStyle.Dash;
            series2.LineWidth = 2F;
            series2.Name = "하한값";
            series2.ShowLine = true;
            series2.Symbol = LotusAPI.Controls.Graph.Symbol.None;
            series2.SymbolSize = 5F;
            series3.Color = System.Drawing.Color.FromArgb(229, 59, 39);
            series3.FillSymbol = false;
            series3.LegendBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            series3.LineType = System.Drawing.Drawing2D.DashStyle.Dash;
            series3.LineWidth = 2F;
            series3.Name = "상한값";
            series3.ShowLine = true;
            series3.Symbol = LotusAPI.Controls.Graph.Symbol.None;
            series3.SymbolSize = 5F;
            this.profileGraph.Series.Add(series1);
            this.profileGraph.Series.Add(series2);
            this.profileGraph.Series.Add(series3);
            this.profileGraph.ShowLegend = false;
            this.profileGraph.Size = new System.Drawing.Size(443, 290);
            this.profileGraph.TabIndex = 1;
            this.profileGraph.TitleFont = new System.Drawing.Font("Segoe UI", 12F);
            this.profileGraph.Xaxis.Color = System.Drawing.Color.FromArgb(145, 161, 161);
            this.profileGraph.Xaxis.EnableGrid = true;
            this.profileGraph.Xaxis.FlipTextSide = false;
            this.profileGraph.Xaxis.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.profileGraph.Xaxis.GridColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.profileGraph.Xaxis.GridDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.profileGraph.Xaxis.GridLineWidth = 1F;
            this.profileGraph.Xaxis.LineWidth = 1F;
            this.profileGraph.Xaxis.Max = 1F;
            this.profileGraph.Xaxis.Min = -1F;
            this.profileGraph.Xaxis.MinorTickCount = 10;
            this.profileGraph.Xaxis.NumberFont = new System.Drawing.Font("Arial", 12F);
            this.profileGraph.Xaxis.RotateText = false;
            this.profileGraph.Xaxis.Text = "X-Axis";
            this.profileGraph.Yaxis.Color = System.Drawing.Color.FromArgb(145, 161, 161);
            this.profileGraph.Yaxis.EnableGrid = true;
            this.profileGraph.Yaxis.FlipTextSide = true;
            this.profileGraph.Yaxis.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.profileGraph.Yaxis.GridColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.profileGraph.Yaxis.GridDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.profileGraph.Yaxis.GridLineWidth = 1F;
            this.profileGraph.Yaxis.LineWidth = 1F;
            this.profileGraph.Yaxis.Max = 1F;
            this.profileGraph.Yaxis.Min = -1F;
            this.profileGraph.Yaxis.MinorTickCount = 10;
            this.profileGraph.Yaxis.NumberFont = new System.Drawing.Font("Arial", 12F);
            this.profileGraph.Yaxis.RotateText = true;
            this.profileGraph.Yaxis.Text = "Y-Axis";
            // 
            // logView1
            // 
            this.logView1.BackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.logView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logView1.ColorDateTime = System.Drawing.Color.FromArgb(85, 110, 118);
            this.logView1.ColorDebug = System.Drawing.Color.FromArgb(145, 161, 161);
            this.logView1.ColorError = System.Drawing.Color.FromArgb(229, 59, 39);
            this.logView1.ColorFatal = System.Drawing.Color.FromArgb(218, 66, 129);
            this.logView1.ColorInfo = System.Drawing.Color.FromArgb(0, 142, 212);
            this.logView1.ColorNormal = System.Drawing.Color.FromArgb(145, 161, 161);
            this.logView1.ColorTrace = System.Drawing.Color.FromArgb(145, 161, 161);
            this.logView1.ColorWarning = System.Drawing.Color.FromArgb(186, 135, 0);
            this.logView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logView1.Font = new System.Drawing.Font("Consolas", 9F);
            this.logView1.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.logView1.Location = new System.Drawing.Point(5, 5);
            this.logView1.Name = "logView1";
            this.logView1.ReadOnly = true;
            this.logView1.ShowDateTime = false;
            this.logView1.Size = new System.Drawing.Size(443, 290);
            this.logView1.TabIndex = 0;
            this.logView1.Text = "";
            this.logView1.UpdateInterval = 100;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.panel5.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.BottomLeft;
            this.panel5.BorderRadius = 5;
            this.panel5.BorderWidth = 0;
            this.panel5.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel5.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.panel5.Controls.Add(this.lblStat);
            this.panel5.DebugMode = false;
            this.panel5.EnableClick = true;
            this.panel5.EnableDoubleClick = true;
            this.panel5.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.panel5.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.panel5.ForeColor1 = System.Drawing.Color.FromArgb(0, 44, 55);
            this.panel5.Image = null;
            this.panel5.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.panel5.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5);
            this.panel5.Size = new System.Drawing.Size(174, 300);
            this.panel5.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.panel5.TabIndex = 0;
            // 
            // lblStat
            // 
            this.lblStat.BackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.lblStat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblStat.ColorDateTime = System.Drawing.Color.FromArgb(85, 110, 118);
            this.lblStat.ColorDebug = System.Drawing.Color.FromArgb(145, 161, 161);
            this.lblStat.ColorError = System.Drawing.Color.FromArgb(229, 59, 39);
            this.lblStat.ColorFatal = System.Drawing.Color.FromArgb(218, 66, 129);
            this.lblStat.ColorInfo = System.Drawing.Color.FromArgb(0, 142, 212);
            this.lblStat.ColorNormal = System.Drawing.Color.FromArgb(134, 150, 0);
            this.lblStat.ColorTrace = System.Drawing.Color.FromArgb(145, 161, 161);
            this.lblStat.ColorWarning = System.Drawing.Color.FromArgb(186, 135, 0);
            this.lblStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStat.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblStat.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.lblStat.Location = new System.Drawing.Point(5, 5);
            this.lblStat.Name = "lblStat";
            this.lblStat.ReadOnly = true;
            this.lblStat.ShowDateTime = false;
            this.lblStat.Size = new System.Drawing.Size(164, 290);
            this.lblStat.TabIndex = 0;
            this.lblStat.Text = "";
            this.lblStat.UpdateInterval = 100;
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.Controls.Add(this.button2);
            this.panel8.Controls.Add(this.button1);
            this.panel8.Location = new System.Drawing.Point(635, 8);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(621, 34);
            this.panel8.TabIndex = 5;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BorderColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.button2.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.button2.BorderRadius = 5;
            this.button2.BorderWidth = 0;
            this.button2.Checked = false;
            this.button2.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.button2.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button2.ContentBackColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.button2.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button2.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.button2.DebugMode = false;
            this.button2.Dock = System.Windows.Forms.DockStyle.Right;
            this.button2.EnableClick = true;
            this.button2.EnableDoubleClick = true;
            this.button2.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.button2.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.button2.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.button2.Image = global::BrabeNia.Properties.Resources.help_24;
            this.button2.ImagePadding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.button2.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.button2.ImageSize = 24;
            this.button2.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.button2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.button2.Location = new System.Drawing.Point(528, 0);
            this.button2.Margin = new System.Windows.Forms.Padding(1);
            this.button2.Name = "button2";
            this.button2.ShowTag = false;
            this.button2.Size = new System.Drawing.Size(93, 34);
            this.button2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.button2.TabIndex = 3;
            this.button2.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.button2.TagOffset = 5;
            this.button2.TagPadding = 3;
            this.button2.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Bottom;
            this.button2.TagWidth = 5;
            this.button2.Text = "도움말";
            this.button2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BorderColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.button1.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.button1.BorderRadius = 5;
            this.button1.BorderWidth = 0;
            this.button1.Checked = false;
            this.button1.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.button1.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button1.ContentBackColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.button1.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button1.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.button1.DebugMode = false;
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.EnableClick = true;
            this.button1.EnableDoubleClick = true;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.button1.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.button1.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.button1.Image = global::BrabeNia.Properties.Resources.reset_24;
            this.button1.ImagePadding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.button1.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.button1.ImageSize = 24;
            this.button1.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.button1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(1);
            this.button1.Name = "button1";
            this.button1.ShowTag = false;
            this.button1.Size = new System.Drawing.Size(135, 34);
            this.button1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.button1.TabIndex = 2;
            this.button1.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.button1.TagOffset = 5;
            this.button1.TagPadding = 3;
            this.button1.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Bottom;
            this.button1.TagWidth = 5;
            this.button1.Text = "전체 초기화";
            this.button1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.button1.Click += new System.EventHandler(this.btResetAll_Click);
            // 
            // panel9
            // 
            this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel9.Controls.Add(this.button4);
            this.panel9.Controls.Add(this.button3);
            this.panel9.Controls.Add(this.btReplace);
            this.panel9.Location = new System.Drawing.Point(5, 950);
            this.panel9.Margin = new System.Windows.Forms.Padding(0, 2, 5, 2);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(622, 28);
            this.panel9.TabIndex = 3;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.BorderColor = System.Drawing.Color.Gray;
            this.button4.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.button4.BorderRadius = 5;
            this.button4.BorderWidth = 0;
            this.button4.Checked = false;
            this.button4.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.button4.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button4.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.button4.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button4.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.button4.DebugMode = false;
            this.button4.Dock = System.Windows.Forms.DockStyle.Left;
            this.button4.EnableClick = true;
            this.button4.EnableDoubleClick = true;
            this.button4.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.button4.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.button4.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.button4.Image = global::BrabeNia.Properties.Resources.clear_24;
            this.button4.ImagePadding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.button4.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.button4.ImageSize = 24;
            this.button4.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.button4.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.button4.Location = new System.Drawing.Point(315, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.button4.Name = "button4";
            this.button4.ShowTag = false;
            this.button4.Size = new System.Drawing.Size(185, 28);
            this.button4.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.button4.TabIndex = 6;
            this.button4.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.button4.TagOffset = 5;
            this.button4.TagPadding = 3;
            this.button4.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.button4.TagWidth = 5;
            this.button4.Text = "검사 영역 초기화";
            this.button4.TextAlignment = System.Drawing.StringAlignment.Center;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BorderColor = System.Drawing.Color.Gray;
            this.button3.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.button3.BorderRadius = 5;
            this.button3.BorderWidth = 0;
            this.button3.Checked = false;
            this.button3.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.button3.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button3.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.button3.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.button3.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.button3.DebugMode = false;
            this.button3.Dock = System.Windows.Forms.DockStyle.Left;
            this.button3.EnableClick = true;
            this.button3.EnableDoubleClick = true;
            this.button3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.button3.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.button3.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.button3.Image = global::BrabeNia.Properties.Resources.plus_24;
            this.button3.ImagePadding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.button3.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.button3.ImageSize = 24;
            this.button3.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.button3.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.button3.Location = new System.Drawing.Point(150, 0);
            this.button3.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.button3.Name = "button3";
            this.button3.ShowTag = false;
            this.button3.Size = new System.Drawing.Size(165, 28);
            this.button3.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.button3.TabIndex = 5;
            this.button3.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.button3.TagOffset = 5;
            this.button3.TagPadding = 3;
            this.button3.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.button3.TagWidth = 5;
            this.button3.Text = "검사 영역 추가";
            this.button3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btReplace
            // 
            this.btReplace.BackColor = System.Drawing.Color.Transparent;
            this.btReplace.BorderColor = System.Drawing.Color.Gray;
            this.btReplace.BorderCorners = WELDEFEN.UIControls.BorderCorners.TopLeft | WELDEFEN.UIControls.BorderCorners.TopRight | WELDEFEN.UIControls.BorderCorners.BottomLeft | WELDEFEN.UIControls.BorderCorners.BottomRight;
            this.btReplace.BorderRadius = 5;
            this.btReplace.BorderWidth = 0;
            this.btReplace.Checked = false;
            this.btReplace.ColorClick = System.Drawing.Color.FromArgb(102, 117, 197);
            this.btReplace.ColorHover = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btReplace.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btReplace.ContentBackColor1 = System.Drawing.Color.FromArgb(0, 142, 212);
            this.btReplace.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            this.btReplace.DebugMode = false;
            this.btReplace.Dock = System.Windows.Forms.DockStyle.Left;
            this.btReplace.EnableClick = true;
            this.btReplace.EnableDoubleClick = true;
            this.btReplace.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btReplace.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btReplace.ForeColor1 = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btReplace.Image = global::BrabeNia.Properties.Resources.replace_24;
            this.btReplace.ImagePadding = new System.Windows.Forms.Padding(8, 3, 0, 3);
            this.btReplace.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btReplace.ImageSize = 24;
            this.btReplace.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.Stretch;
            this.btReplace.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btReplace.Location = new System.Drawing.Point(0, 0);
            this.btReplace.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btReplace.Name = "btReplace";
            this.btReplace.ShowTag = false;
            this.btReplace.Size = new System.Drawing.Size(150, 28);
            this.btReplace.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btReplace.TabIndex = 4;
            this.btReplace.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btReplace.TagOffset = 5;
            this.btReplace.TagPadding = 3;
            this.btReplace.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btReplace.TagWidth = 5;
            this.btReplace.Text = "이미지 교체";
            this.btReplace.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btReplace.Click += new System.EventHandler(this.btReplace_Click);
            // 
            // FormDetectorEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.ClientSize = new System.Drawing.Size(1264, 985);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ForeColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormDetectorEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "검출기 설정";
            this.Load += new System.EventHandler(this.FormDetectorEditor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDetectorEditor_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private WELDEFEN.UIControls.ImageView imgview;
        private WELDEFEN.UIControls.Label lblCamera1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private WELDEFEN.UIControls.ImageView imgviewModel;
        private WELDEFEN.UIControls.Label label3;
        private WELDEFEN.UIControls.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private WELDEFEN.UIControls.Button btCopySetting;
        private WELDEFEN.UIControls.Button btPasteSetting;
        private WELDEFEN.UIControls.Label lblCrrClipboard;
        private WELDEFEN.UIControls.Panel panel2;
        private System.Windows.Forms.PropertyGrid pgridDetector;
        private System.Windows.Forms.Panel panel4;
        private WELDEFEN.UIControls.Button btOK;
        private WELDEFEN.UIControls.Button btCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private WELDEFEN.UIControls.Panel panel5;
        private LotusAPI.Controls.LogView lblStat;
        private WELDEFEN.UIControls.Panel panel6;
        private LotusAPI.Controls.LogView logView1;
        private LotusAPI.Controls.Graph.GraphView profileGraph;
        private WELDEFEN.UIControls.Panel panel7;
        private System.Windows.Forms.PropertyGrid pgridROIConfig;
        private System.Windows.Forms.Panel panel8;
        private WELDEFEN.UIControls.Button button1;
        private System.Windows.Forms.Panel panel9;
        private WELDEFEN.UIControls.Button btReplace;
        private WELDEFEN.UIControls.Button button2;
        private WELDEFEN.UIControls.Button button4;
        private WELDEFEN.UIControls.Button button3;
        private WELDEFEN.UIControls.ComboBox cbbImages;
        private WELDEFEN.UIControls.Button button5;
    }
}
