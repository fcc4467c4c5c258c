/*
 * A WinForms control that shows the models in Global.Models by ModelName and edits the selected
 * one in a PropertyGrid. The list is rebuilt from Global.Models when the control loads and after
 * each add, delete, rename or import. A selected row is mapped back to its model by name through
 * CrrModel. Toolbar buttons add a model, delete one together with its data directory, open a
 * detector editor, and save, export or import the model settings file through Global.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELDEFEN.UIControls;
using LotusAPI.Controls;

namespace BrabeNia.UI
{
    public class ModelEditUI : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private ListBox lbModelList;
        private WELDEFEN.UIControls.Panel panel1;
        private WELDEFEN.UIControls.Panel panel2;
        private PropertyGrid pgrid;
        private TableLayoutPanel tableLayoutPanel2;
        private WELDEFEN.UIControls.Button btAdd;
        private WELDEFEN.UIControls.Button btDelete;
        private WELDEFEN.UIControls.Button btEdit;
        private WELDEFEN.UIControls.Button btExport;
        private WELDEFEN.UIControls.Button btImport;
        private WELDEFEN.UIControls.Button btSave;
        private ImageList imageList1;
        private System.ComponentModel.IContainer components = null;

        public ModelEditUI()
        {
            InitializeComponent();
            // The list is filled on Load rather than in the constructor, so Global.Models is read
            // when the control is first loaded.
            Load += (o, e) =>
            {
                RefreshModelListView();
            };
        }

        /// <summary>
        /// After a refill, row i shows Global.Models[i], because names are added in collection
        /// order.
        /// </summary>
        private void RefreshModelListView()
        {
            lbModelList.Items.Clear();
            foreach (var item in Global.Models)
            {
                lbModelList.Items.Add(item.ModelName);
            }
        }

        /// <summary>
        /// Returns the first model whose name equals the selected text, so with two models of the
        /// same name the second can't be reached. With no selection, SelectedItem is null and the
        /// call on it throws. The catch then shows the no-list message and null is returned.
        /// </summary>
        private ModelConfig CrrModel
        {
            get
            {
                try
                {
                    if (this.lbModelList.SelectedItem.ToString() == null) return null;
                    return Global.Models.Find(x => x.ModelName == this.lbModelList.SelectedItem.ToString());
                }
                catch (Exception)
                {
                    Global.ShowErrMsg("리스트 정보가 없습니다.");
                }
                return null;
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            try
            {
                var modelConfig = new ModelConfig();
                int idx = 0;
                while (Global.Models.Find(x => x.ModelName == $"Model{idx}") != null) idx++;
                modelConfig.ModelName = $"Model{idx}";
                Global.Models.Add(modelConfig);
                RefreshModelListView();
            }
            catch (Exception ex)
            {
                Global.ShowErrMsg(ex.Message);
            }
        }

        private void lbModelList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The list loses its selection when it is cleared or an item is removed; the grid is
                // then emptied without CrrModel's no-selection message.
                pgrid.SelectedObject = lbModelList.SelectedItem == null ? null : CrrModel;
            }
            catch (Exception)
            {
                pgrid.SelectedObject = null;
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            Global.SaveModelSettings();
        }

        private void pgrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The list shows only names, so only a ModelName change needs a rebuild. The rebuild
            // clears the selection, so the renamed model has to be picked again to reopen it in
            // the grid.
            if (e.ChangedItem.PropertyDescriptor.Name == nameof(CrrModel.ModelName))
            {
                RefreshModelListView();
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            try
            {
                var target = CrrModel;
                // With no selection, CrrModel has already shown its message, so the handler stops
                // here.
                if (target == null) return;

                if (Global.AskForPermission())
                {
                    if (Global.AskForConfirmation("이 모델을 삭제 하시겠습니까?"))
                    {
                        try
                        {
                            // The model is removed from memory before its directory is deleted.
                            // Each step swallows its own failure, so a missing directory doesn't
                            // keep the row from going.
                            Global.Models.Remove(target);
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            Directory.Delete(target.ModelDataDirectory, true);
                        }
                        catch (Exception)
                        {
                        }

                        this.lbModelList.Items.RemoveAt(this.lbModelList.SelectedIndex);
                    }
                }

                // This runs even when permission or confirmation is refused, which only redraws
                // the same names.
                RefreshModelListView();
            }
            catch (Exception)
            {
            }
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path ends the export without copying.
                var destPath = LotusAPI.Controls.FileDialog.ShowSaveJsonFileDialog();
                if (destPath == "") return;
                // The file is copied as it is on disk, so edits not yet saved with the Save button
                // are left out.
                File.Copy(Global.GetModelSettingPath(), destPath, true);
            }
            catch (Exception exx)
            {
                Global.ShowErrMsg(exx.Message);
            }
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (Global.AskForPermission())
                {
                    var srcFilePath = LotusAPI.Controls.FileDialog.ShowOpenJsonFileDialog();
                    if (srcFilePath == "") return;
                    // The file is overwritten before reloading, because LoadModelConfig reads from
                    // this same path. A file that is not JSON is refused first, with its error
                    // shown, and the current settings stay.
                    LotusAPI.Json.ReadFromFile(srcFilePath);
                    File.Copy(srcFilePath, Global.GetModelSettingPath(), true);
                    Global.LoadModelConfig();
                    RefreshModelListView();
                }
            }
            catch (Exception exx)
            {
                Global.ShowErrMsg(exx.Message);
            }
        }

        private void btRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (Global.AskForPermission())
                {
                    // Memory is cleared before the settings file is deleted, so an error while
                    // deleting still leaves the list empty after the next refresh.
                    Global.Models.Clear();
                    File.Delete(Global.GetModelSettingPath());
                    RefreshModelListView();
                }
            }
            catch (Exception exx)
            {
                Global.ShowErrMsg(exx.Message);
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // CrrModel may be null here with no selection; settings are saved only when the
                // dialog returns OK.
                if (new FormDetectorEditor(CrrModel).ShowDialog() == DialogResult.OK)
                {
                    Global.SaveModelSettings();
                }
            }
            catch (Exception ex)
            {
                Global.ShowErrMsg(ex.Message);
            }
        }

        private void lbModelList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The edit handler does not read its arguments, so null is passed for both.
            btEdit_Click(null, null);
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
        /// Toolbar row of 32 px spans both columns above a 200 px model list and a grid that fills
        /// the rest. Toolbar columns 2 and 4 hold no button and act as gaps. The fixed columns
        /// total 616 px, so in the 683 px toolbar the percent column gets 67 px.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new WELDEFEN.UIControls.Panel();
            this.lbModelList = new ListBox();
            this.panel2 = new WELDEFEN.UIControls.Panel();
            this.pgrid = new PropertyGrid();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btSave = new WELDEFEN.UIControls.Button();
            this.btAdd = new WELDEFEN.UIControls.Button();
            this.btDelete = new WELDEFEN.UIControls.Button();
            this.btExport = new WELDEFEN.UIControls.Button();
            this.btImport = new WELDEFEN.UIControls.Button();
            this.btEdit = new WELDEFEN.UIControls.Button();
            this.imageList1 = new ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(0, 44, 55);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(5);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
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
            this.panel1.Controls.Add(this.lbModelList);
            this.panel1.DebugMode = false;
            this.panel1.EnableClick = true;
            this.panel1.EnableDoubleClick = true;
            this.panel1.Font = new Font("Segoe UI", 12F);
            this.panel1.ForeColor = Color.FromArgb(85, 110, 118);
            this.panel1.ForeColor1 = Color.FromArgb(0, 44, 55);
            this.panel1.Image = null;
            this.panel1.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            this.panel1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.panel1.Location = new Point(5, 37);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(5);
            this.panel1.Size = new Size(200, 389);
            this.panel1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.panel1.TabIndex = 1;
            // 
            // lbModelList
            // 
            this.lbModelList.BackColor = Color.FromArgb(0, 33, 44);
            this.lbModelList.BorderStyle = BorderStyle.None;
            this.lbModelList.Dock = DockStyle.Fill;
            this.lbModelList.Font = new Font("Segoe UI", 12F);
            this.lbModelList.ForeColor = Color.FromArgb(239, 231, 212);
            this.lbModelList.FormattingEnabled = true;
            this.lbModelList.IntegralHeight = false;
            this.lbModelList.ItemHeight = 21;
            this.lbModelList.Location = new Point(5, 5);
            this.lbModelList.Margin = new Padding(0);
            this.lbModelList.Name = "lbModelList";
            this.lbModelList.Size = new Size(190, 379);
            this.lbModelList.TabIndex = 0;
            this.lbModelList.SelectedIndexChanged += new System.EventHandler(this.lbModelList_SelectedIndexChanged);
            this.lbModelList.MouseDoubleClick += new MouseEventHandler(this.lbModelList_MouseDoubleClick);
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BorderColor = Color.FromArgb(85, 110, 118);
            this.panel2.BorderCorners = BorderCorners.All;
            this.panel2.BorderRadius = 5;
            this.panel2.BorderWidth = 0;
            this.panel2.ContentBackColor = Color.FromArgb(0, 44, 55);
            this.panel2.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            this.panel2.Controls.Add(this.pgrid);
            this.panel2.DebugMode = false;
            this.panel2.EnableClick = true;
            this.panel2.EnableDoubleClick = true;
            this.panel2.Font = new Font("Segoe UI", 12F);
            this.panel2.ForeColor = Color.FromArgb(85, 110, 118);
            this.panel2.ForeColor1 = Color.FromArgb(0, 44, 55);
            this.panel2.Image = null;
            this.panel2.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            this.panel2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.panel2.Location = new Point(205, 37);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(5);
            this.panel2.Size = new Size(483, 389);
            this.panel2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.panel2.TabIndex = 2;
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
            this.pgrid.Size = new Size(473, 379);
            this.pgrid.TabIndex = 3;
            this.pgrid.ToolbarVisible = false;
            this.pgrid.ViewBackColor = Color.FromArgb(0, 33, 44);
            this.pgrid.ViewForeColor = Color.FromArgb(239, 231, 212);
            this.pgrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.pgrid_PropertyValueChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
            this.tableLayoutPanel2.Controls.Add(this.btSave, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btAdd, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btDelete, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btExport, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.btImport, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.btEdit, 3, 0);
            this.tableLayoutPanel2.Location = new Point(5, 5);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(683, 32);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btSave
            // 
            this.btSave.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btSave.BackColor = Color.Transparent;
            this.btSave.BorderColor = Color.FromArgb(0, 33, 44);
            this.btSave.BorderCorners = BorderCorners.All;
            this.btSave.BorderRadius = 5;
            this.btSave.BorderWidth = 0;
            this.btSave.Checked = false;
            this.btSave.ColorClick = Color.FromArgb(0, 33, 44);
            this.btSave.ColorHover = Color.FromArgb(0, 142, 212);
            this.btSave.ContentBackColor = Color.FromArgb(0, 54, 66);
            this.btSave.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            this.btSave.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Default;
            this.btSave.DebugMode = false;
            this.btSave.EnableClick = true;
            this.btSave.EnableDoubleClick = true;
            this.btSave.Font = new Font("Segoe UI", 12F);
            this.btSave.ForeColor = Color.FromArgb(239, 231, 212);
            this.btSave.ForeColor1 = Color.FromArgb(0, 33, 44);
            this.btSave.Image = global::BrabeNia.Properties.Resources.save_24;
            this.btSave.ImagePadding = new Padding(5, 0, 5, 0);
            this.btSave.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btSave.ImageSize = 24;
            this.btSave.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            this.btSave.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btSave.Location = new Point(332, 1);
            this.btSave.Margin = new Padding(1);
            this.btSave.Name = "btSave";
            this.btSave.ShowTag = false;
            this.btSave.Size = new Size(94, 30);
            this.btSave.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btSave.TabIndex = 1;
            this.btSave.TagColor = Color.FromArgb(218, 66, 129);
            this.btSave.TagOffset = 5;
            this.btSave.TagPadding = 3;
            this.btSave.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Right;
            this.btSave.TagWidth = 5;
            this.btSave.Text = "저장";
            this.btSave.TextAlignment = StringAlignment.Center;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btAdd.BackColor = Color.Transparent;
            this.btAdd.BorderColor = Color.FromArgb(0, 33, 44);
            this.btAdd.BorderCorners = BorderCorners.All;
            this.btAdd.BorderRadius = 5;
            this.btAdd.BorderWidth = 0;
            this.btAdd.Checked = false;
            this.btAdd.ColorClick = Color.FromArgb(0, 33, 44);
            this.btAdd.ColorHover = Color.FromArgb(0, 142, 212);
            this.btAdd.ContentBackColor = Color.FromArgb(0, 54, 66);
            this.btAdd.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            this.btAdd.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Default;
            this.btAdd.DebugMode = false;
            this.btAdd.EnableClick = true;
            this.btAdd.EnableDoubleClick = true;
            this.btAdd.Font = new Font("Segoe UI", 12F);
            this.btAdd.ForeColor = Color.FromArgb(145, 161, 161);
            this.btAdd.ForeColor1 = Color.FromArgb(0, 33, 44);
            this.btAdd.Image = global::BrabeNia.Properties.Resources.plus_24;
            this.btAdd.ImagePadding = new Padding(5, 0, 5, 0);
            this.btAdd.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Center;
            this.btAdd.ImageSize = 24;
            this.btAdd.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            this.btAdd.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btAdd.Location = new Point(1, 1);
            this.btAdd.Margin = new Padding(1);
            this.btAdd.Name = "btAdd";
            this.btAdd.ShowTag = false;
            this.btAdd.Size = new Size(30, 30);
            this.btAdd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btAdd.TabIndex = 1;
            this.btAdd.TagColor = Color.FromArgb(218, 66, 129);
            this.btAdd.TagOffset = 5;
            this.btAdd.TagPadding = 3;
            this.btAdd.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Right;
            this.btAdd.TagWidth = 5;
            this.btAdd.Text = "";
            this.btAdd.TextAlignment = StringAlignment.Center;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btDelete.BackColor = Color.Transparent;
            this.btDelete.BorderColor = Color.FromArgb(0, 33, 44);
            this.btDelete.BorderCorners = BorderCorners.All;
            this.btDelete.BorderRadius = 5;
            this.btDelete.BorderWidth = 0;
            this.btDelete.Checked = false;
            this.btDelete.ColorClick = Color.FromArgb(0, 33, 44);
            this.btDelete.ColorHover = Color.FromArgb(0, 142, 212);
            this.btDelete.ContentBackColor = Color.FromArgb(0, 54, 66);
            this.btDelete.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            this.btDelete.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Default;
            this.btDelete.DebugMode = false;
            this.btDelete.EnableClick = true;
            this.btDelete.EnableDoubleClick = true;
            this.btDelete.Font = new Font("Segoe UI", 12F);
            this.btDelete.ForeColor = Color.FromArgb(145, 161, 161);
            this.btDelete.ForeColor1 = Color.FromArgb(0, 33, 44);
            this.btDelete.Image = global::BrabeNia.Properties.Resources.minus_24;
            this.btDelete.ImagePadding = new Padding(5, 0, 5, 0);
            this.btDelete.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Center;
            this.btDelete.ImageSize = 24;
            this.btDelete.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            this.btDelete.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btDelete.Location = new Point(33, 1);
            this.btDelete.Margin = new Padding(1);
            this.btDelete.Name = "btDelete";
            this.btDelete.ShowTag = false;
            this.btDelete.Size = new Size(30, 30);
            this.btDelete.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btDelete.TabIndex = 1;
            this.btDelete.TagColor = Color.FromArgb(218, 66, 129);
            this.btDelete.TagOffset = 5;
            this.btDelete.TagPadding = 3;
            this.btDelete.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Right;
            this.btDelete.TagWidth = 5;
            this.btDelete.Text = "";
            this.btDelete.TextAlignment = StringAlignment.Center;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btExport
            // 
            this.btExport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btExport.BackColor = Color.Transparent;
            this.btExport.BorderColor = Color.FromArgb(0, 33, 44);
            this.btExport.BorderCorners = BorderCorners.All;
            this.btExport.BorderRadius = 5;
            this.btExport.BorderWidth = 0;
            this.btExport.Checked = false;
            this.btExport.ColorClick = Color.FromArgb(0, 33, 44);
            this.btExport.ColorHover = Color.FromArgb(0, 142, 212);
            this.btExport.ContentBackColor = Color.FromArgb(0, 54, 66);
            this.btExport.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            this.btExport.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Default;
            this.btExport.DebugMode = false;
            this.btExport.EnableClick = true;
            this.btExport.EnableDoubleClick = true;
            this.btExport.Font = new Font("Segoe UI", 12F);
            this.btExport.ForeColor = Color.FromArgb(239, 231, 212);
            this.btExport.ForeColor1 = Color.FromArgb(0, 33, 44);
            this.btExport.Image = global::BrabeNia.Properties.Resources.export_24;
            this.btExport.ImagePadding = new Padding(5, 0, 5, 0);
            this.btExport.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btExport.ImageSize = 24;
            this.btExport.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            this.btExport.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btExport.Location = new Point(428, 1);
            this.btExport.Margin = new Padding(1);
            this.btExport.Name = "btExport";
            this.btExport.ShowTag = false;
            this.btExport.Size = new Size(126, 30);
            this.btExport.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btExport.TabIndex = 1;
            this.btExport.TagColor = Color.FromArgb(218, 66, 129);
            this.btExport.TagOffset = 5;
            this.btExport.TagPadding = 3;
            this.btExport.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Right;
            this.btExport.TagWidth = 5;
            this.btExport.Text = "내보내기";
            this.btExport.TextAlignment = StringAlignment.Center;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // btImport
            // 
            this.btImport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btImport.BackColor = Color.Transparent;
            this.btImport.BorderColor = Color.FromArgb(0, 33, 44);
            this.btImport.BorderCorners = BorderCorners.All;
            this.btImport.BorderRadius = 5;
            this.btImport.BorderWidth = 0;
            this.btImport.Checked = false;
            this.btImport.ColorClick = Color.FromArgb(0, 33, 44);
            this.btImport.ColorHover = Color.FromArgb(0, 142, 212);
            this.btImport.ContentBackColor = Color.FromArgb(0, 54, 66);
            this.btImport.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            this.btImport.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Default;
            this.btImport.DebugMode = false;
            this.btImport.EnableClick = true;
            this.btImport.EnableDoubleClick = true;
            this.btImport.Font = new Font("Segoe UI", 12F);
            this.btImport.ForeColor = Color.FromArgb(239, 231, 212);
            this.btImport.ForeColor1 = Color.FromArgb(0, 33, 44);
            this.btImport.Image = global::BrabeNia.Properties.Resources.import_24;
            this.btImport.ImagePadding = new Padding(5, 0, 5, 0);
            this.btImport.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btImport.ImageSize = 24;
            this.btImport.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            this.btImport.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btImport.Location = new Point(556, 1);
            this.btImport.Margin = new Padding(1);
            this.btImport.Name = "btImport";
            this.btImport.ShowTag = false;
            this.btImport.Size = new Size(126, 30);
            this.btImport.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btImport.TabIndex = 1;
            this.btImport.TagColor = Color.FromArgb(218, 66, 129);
            this.btImport.TagOffset = 5;
            this.btImport.TagPadding = 3;
            this.btImport.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Right;
            this.btImport.TagWidth = 5;
            this.btImport.Text = "가져오기";
            this.btImport.TextAlignment = StringAlignment.Center;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btEdit.BackColor = Color.Transparent;
            this.btEdit.BorderColor = Color.FromArgb(0, 33, 44);
            this.btEdit.BorderCorners = BorderCorners.All;
            this.btEdit.BorderRadius = 5;
            this.btEdit.BorderWidth = 0;
            this.btEdit.Checked = false;
            this.btEdit.ColorClick = Color.FromArgb(0, 33, 44);
            this.btEdit.ColorHover = Color.FromArgb(0, 142, 212);
            this.btEdit.ContentBackColor = Color.FromArgb(0, 54, 66);
            this.btEdit.ContentBackColor1 = Color.FromArgb(0, 142, 212);
            this.btEdit.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Default;
            this.btEdit.DebugMode = false;
            this.btEdit.EnableClick = true;
            this.btEdit.EnableDoubleClick = true;
            this.btEdit.Font = new Font("Segoe UI", 12F);
            this.btEdit.ForeColor = Color.FromArgb(239, 231, 212);
            this.btEdit.ForeColor1 = Color.FromArgb(0, 33, 44);
            this.btEdit.Image = global::BrabeNia.Properties.Resources.edit_241;
            this.btEdit.ImagePadding = new Padding(5, 0, 5, 0);
            this.btEdit.ImagePosition = WELDEFEN.UIControls.Label.ImgPosition.Left;
            this.btEdit.ImageSize = 24;
            this.btEdit.ImageSizeMode = WELDEFEN.UIControls.UIControl.SizeMode.CenterImage;
            this.btEdit.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.btEdit.Location = new Point(169, 1);
            this.btEdit.Margin = new Padding(1);
            this.btEdit.Name = "btEdit";
            this.btEdit.ShowTag = false;
            this.btEdit.Size = new Size(94, 30);
            this.btEdit.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btEdit.TabIndex = 1;
            this.btEdit.TagColor = Color.FromArgb(218, 66, 129);
            this.btEdit.TagOffset = 5;
            this.btEdit.TagPadding = 3;
            this.btEdit.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Right;
            this.btEdit.TagWidth = 5;
            this.btEdit.Text = "편집";
            this.btEdit.TextAlignment = StringAlignment.Center;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // ModelEditUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ModelEditUI";
            this.Size = new Size(693, 431);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
