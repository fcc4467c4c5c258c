/*
 * Shows one inspection cycle on screen: the robot and PLC threads call the public setters, and
 * each one hands its work to RunOnUI, which posts it to the UI thread or runs it at once before a
 * handle exists. Images go through ReplaceImage, so the view owns each bitmap it shows and
 * disposes it when the next one arrives. The signal list is rebuilt from
 * Global.ControllerServer.Commands on every update, and the history grid is filled and read
 * through DatabaseUI. InitializeComponent builds the layout with the Create helpers; the graph
 * series are added in the order the GraphView property documents.
 */
using BrabeNia.Hardware;
using LotusAPI.Controls.Graph;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELDEFEN.UIControls;
using ImageView = WELDEFEN.UIControls.ImageView;
using Label = WELDEFEN.UIControls.Label;
using Panel = WELDEFEN.UIControls.Panel;

namespace BrabeNia.UI
{
    /// <summary>
    /// Main page: camera view, model drawing, progress, width graph, OK/NG counts, recent results,
    /// the robot signal map and the shared log panel.
    /// Many members are called from the robot (UDP) and PLC threads, so every public member moves
    /// its work to the UI thread itself.
    /// </summary>
    public class HomeUI : UserControl
    {
        #region Properties
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private ImageView imgCamera;
        private ImageView imgModel;
        private Label lblModel;
        private Label lblProgress;
        private Label lblOKTitle;
        private Label lblNGTitle;
        private Label lblOKCount;
        private Label lblNGCount;
        private GraphView graphView;
        private DataGridView gridHistory;
        private ListBox lbSignalMap;
        private Panel panelLog;

        /// <summary>
        /// Three series in this order: measured width, lower threshold, upper threshold. FormMain
        /// plots into them by index and skips plotting unless there are exactly three.
        /// </summary>
        public GraphView GraphView => graphView;

        /// <summary>
        /// FormMain moves the one LogView in here whenever the home page is shown.
        /// </summary>
        public Control LogPanel => panelLog;

        public int OKCount
        {
            // Write-only; the int is captured by the lambda, so the label shows the value passed
            // even if the caller sets a newer one before the UI thread runs it.
            set => RunOnUI(() => lblOKCount.Text = value.ToString());
        }

        public int NGCount
        {
            set => RunOnUI(() => lblNGCount.Text = value.ToString());
        }
        #endregion

        #region Life & Death
        public HomeUI()
        {
            InitializeComponent();
            // The signal map is loaded by Global.Init, which runs after this page is built, so the
            // list is filled when the page is first shown.
            Load += (o, e) => RefreshSignalMap(null);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs the action on the UI thread. Before the handle exists there is no UI thread to wait
        /// for, and the action only sets fields, so it runs at once.
        /// </summary>
        private void RunOnUI(Action action)
        {
            // BeginInvoke returns without waiting and queues actions in call order, so two calls
            // from one thread, such as ClearGraph then SetImage, reach the controls in that order.
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        /// <summary>
        /// Shows a new image and disposes the one it replaces.
        /// </summary>
        private static void ReplaceImage(ImageView view, Bitmap bmp)
        {
            // Read before assigning, because after the assignment the old image can no longer be
            // reached for disposal.
            var old = view.Image;
            view.Image = bmp;
            // Skipping the same bitmap keeps a repeated call with the image already shown from
            // disposing it while it is on screen; old is null the first time.
            if (old != null && old != bmp)
                old.Dispose();
        }

        public void SetImage(Bitmap bmp)
        {
            // The view takes ownership: this bitmap is disposed when the next SetImage replaces
            // it.
            RunOnUI(() => ReplaceImage(imgCamera, bmp));
        }

        public void SetVizImage(Bitmap bmp)
        {
            RunOnUI(() => ReplaceImage(imgModel, bmp));
        }

        public void SetProgressText(string text)
        {
            RunOnUI(() => lblProgress.Text = text);
        }

        public void SetProgressColor(Color c)
        {
            RunOnUI(() => lblProgress.ContentBackColor = c);
        }

        /// <summary>
        /// Empties the three series but keeps them, so the next cycle plots into the same objects.
        /// </summary>
        public void ClearGraph()
        {
            RunOnUI(() =>
            {
                // Loops over whatever series exist rather than a fixed three, and Invalidate makes
                // the emptied graph repaint.
                for (int i = 0; i < graphView.Series.Count; i++)
                    graphView.Series[i].Clear();
                graphView.Invalidate();
            });
        }

        /// <summary>
        /// Shows the model's name, car type and drawing. Null means no model matched.
        /// </summary>
        public void SetCurrentModel(ModelConfig model)
        {
            RunOnUI(() =>
            {
                if (model == null)
                {
                    lblModel.Text = "모델 없음";
                    // Passing null empties the drawing view and disposes the drawing of the last
                    // model.
                    ReplaceImage(imgModel, null);
                    return;
                }

                lblModel.Text = $"{model.ModelName} / {model.CarType}";
                // A model without a drawing yields null here, which clears the view the same way
                // as the no-model case.
                ReplaceImage(imgModel, model.ModelImage?.ToBitmap());
            });
        }

        /// <summary>
        /// Recent results, newest first. A null table (DB error) empties the list.
        /// </summary>
        public void SetHistory(DataTable recent)
        {
            RunOnUI(() => DatabaseUI.FillGrid(gridHistory, recent));
        }

        /// <summary>
        /// Selects the received command in the signal map. The map is refilled first, because the
        /// command list can change on the settings page.
        /// </summary>
        public void UpdateSignalMapView(CommandInfo cmd)
        {
            RunOnUI(() => RefreshSignalMap(cmd));
        }

        /// <summary>
        /// PLC signals arrive as new CommandInfo objects, so the entry is found by name, ignoring
        /// case as FormMain does.
        /// </summary>
        private void RefreshSignalMap(CommandInfo cmd)
        {
            var commands = Global.ControllerServer.Commands;
            // BeginUpdate holds repainting until EndUpdate, so the list is not redrawn once per
            // added command.
            lbSignalMap.BeginUpdate();
            lbSignalMap.Items.Clear();
            // Items are added in the same order as commands, so an index from commands.FindIndex
            // selects the matching row.
            foreach (var c in commands)
                lbSignalMap.Items.Add(c);
            // FindIndex gives -1 when no name matches, which clears the selection; for example
            // cmd.Name "start" selects an entry named "START".
            lbSignalMap.SelectedIndex = cmd == null ? -1 :
                commands.FindIndex(x => string.Equals(x.Name, cmd.Name, StringComparison.OrdinalIgnoreCase));
            lbSignalMap.EndUpdate();
        }

        /// <summary>
        /// Gives every label on the page the same rounded dark style; only name, text, font size
        /// and colour differ.
        /// </summary>
        private static Label CreateLabel(string name, string text, float size, Color fore)
        {
            var lbl = new Label();
            lbl.BackColor = Color.Transparent;
            lbl.BorderCorners = BorderCorners.All;
            lbl.BorderRadius = 5;
            lbl.BorderWidth = 0;
            lbl.ContentBackColor = Color.FromArgb(0, 33, 44);
            lbl.CurrentDisplayStyle = Label.DisplayStyle.Normal;
            lbl.Dock = DockStyle.Fill;
            lbl.EnableClick = false;
            lbl.Font = new Font("Segoe UI", size, FontStyle.Bold);
            lbl.ForeColor = fore;
            lbl.Margin = new Padding(2);
            lbl.Name = name;
            lbl.ShowTag = false;
            lbl.Text = text;
            lbl.TextAlignment = StringAlignment.Center;
            return lbl;
        }

        private static ImageView CreateImageView(string name)
        {
            var view = new ImageView();
            view.BackColor = Color.Transparent;
            view.BorderColor = Color.FromArgb(85, 110, 118);
            view.BorderCorners = BorderCorners.All;
            view.BorderRadius = 5;
            view.BorderWidth = 0;
            view.ContentBackColor = Color.FromArgb(0, 33, 44);
            view.Dock = DockStyle.Fill;
            view.ImageSizeMode = UIControl.SizeMode.Fit;
            view.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            view.Margin = new Padding(2);
            view.Name = name;
            return view;
        }

        /// <summary>
        /// A solid line is used for the measured width and dashed lines for the two thresholds,
        /// with no point symbols.
        /// </summary>
        private static Series CreateSeries(string name, Color color, System.Drawing.Drawing2D.DashStyle line)
        {
            var series = new Series();
            series.Color = color;
            series.LineType = line;
            series.LineWidth = 2F;
            series.Name = name;
            series.ShowLine = true;
            series.Symbol = Symbol.None;
            return series;
        }
        #endregion

        #region EventHandlers
        private void gridHistory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1 and have no record to show.
            if (e.RowIndex < 0)
                return;

            // The recent list has no ScreenShot/RessultDir columns; ShowRecord re-queries by date.
            DatabaseUI.ShowRecord(gridHistory.Rows[e.RowIndex].Cells[DbUtils.COL_DATE].Value);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Column 0 and 1 hold camera and graph (each spanning both) above the signal list and log
        /// panel, and column 2 holds the result panel across all three rows; the series are added
        /// width, lower, upper to match their indexes.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.imgCamera = CreateImageView("imgCamera");
            this.imgModel = CreateImageView("imgModel");
            this.lblModel = CreateLabel("lblModel", "", 14F, Color.FromArgb(239, 231, 212));
            this.lblProgress = CreateLabel("lblProgress", "", 16F, Color.FromArgb(239, 231, 212));
            this.lblOKTitle = CreateLabel("lblOKTitle", "OK", 12F, Color.FromArgb(134, 200, 0));
            this.lblNGTitle = CreateLabel("lblNGTitle", "NG", 12F, Color.FromArgb(229, 59, 39));
            this.lblOKCount = CreateLabel("lblOKCount", "0", 24F, Color.FromArgb(134, 200, 0));
            this.lblNGCount = CreateLabel("lblNGCount", "0", 24F, Color.FromArgb(229, 59, 39));
            this.graphView = new GraphView();
            this.gridHistory = DatabaseUI.CreateGrid("gridHistory");
            this.lbSignalMap = new ListBox();
            this.panelLog = new Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1: camera and graph on the left, result panel on the right
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(0, 44, 55);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.imgCamera, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.imgCamera, 2);
            this.tableLayoutPanel1.Controls.Add(this.graphView, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.graphView, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbSignalMap, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelLog, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            // 
            // tableLayoutPanel2: model, drawing, progress, counts, recent results
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblModel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.imgModel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblProgress, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.gridHistory, 0, 4);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            // 
            // tableLayoutPanel3: OK and NG counts
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.lblOKTitle, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblNGTitle, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblOKCount, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblNGCount, 1, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // graphView
            // 
            this.graphView.BackColor = Color.FromArgb(0, 44, 55);
            this.graphView.Color = Color.FromArgb(145, 161, 161);
            this.graphView.Dock = DockStyle.Fill;
            this.graphView.Font = new Font("Segoe UI", 10F);
            this.graphView.ForeColor = Color.FromArgb(145, 161, 161);
            this.graphView.Margin = new Padding(2);
            this.graphView.Name = "graphView";
            this.graphView.Series.Add(CreateSeries("폭", Color.FromArgb(134, 150, 0), System.Drawing.Drawing2D.DashStyle.Solid));
            this.graphView.Series.Add(CreateSeries("하한값", Color.FromArgb(0, 142, 212), System.Drawing.Drawing2D.DashStyle.Dash));
            this.graphView.Series.Add(CreateSeries("상한값", Color.FromArgb(229, 59, 39), System.Drawing.Drawing2D.DashStyle.Dash));
            this.graphView.ShowLegend = false;
            this.graphView.Text = "";
            this.graphView.Xaxis.Color = Color.FromArgb(145, 161, 161);
            this.graphView.Xaxis.GridColor = Color.FromArgb(85, 110, 118);
            this.graphView.Yaxis.Color = Color.FromArgb(145, 161, 161);
            this.graphView.Yaxis.GridColor = Color.FromArgb(85, 110, 118);
            // 
            // gridHistory
            // 
            this.gridHistory.Margin = new Padding(2);
            this.gridHistory.CellClick += new DataGridViewCellEventHandler(this.gridHistory_CellClick);
            // 
            // lbSignalMap
            // 
            this.lbSignalMap.BackColor = Color.FromArgb(0, 33, 44);
            this.lbSignalMap.BorderStyle = BorderStyle.None;
            this.lbSignalMap.Dock = DockStyle.Fill;
            this.lbSignalMap.Font = new Font("Segoe UI", 10F);
            this.lbSignalMap.ForeColor = Color.FromArgb(239, 231, 212);
            this.lbSignalMap.IntegralHeight = false;
            this.lbSignalMap.Margin = new Padding(2);
            this.lbSignalMap.Name = "lbSignalMap";
            // 
            // panelLog
            // 
            this.panelLog.BackColor = Color.Transparent;
            this.panelLog.BorderCorners = BorderCorners.All;
            this.panelLog.BorderRadius = 5;
            this.panelLog.BorderWidth = 0;
            this.panelLog.ContentBackColor = Color.FromArgb(0, 33, 44);
            this.panelLog.Dock = DockStyle.Fill;
            this.panelLog.Margin = new Padding(2);
            this.panelLog.Name = "panelLog";
            this.panelLog.Padding = new Padding(3);
            // 
            // HomeUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HomeUI";
            this.Size = new Size(1280, 708);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
