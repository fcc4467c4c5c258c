/*
 * Builds the records page in code and fills a grid from database queries. Each period button holds
 * a DbUtils query delegate in its Tag. RefreshRecords calls the checked button's query with the
 * text of the result and model drop-downs, and FillGrid copies the returned DataTable into the
 * grid cell by cell. A period click or a filter change queries again, except while InitModels has
 * m_initializing set. Double-clicking a row hands its date cell to ShowRecord, which loads that
 * one record again before showing it.
 */
using LotusAPI;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELDEFEN.UIControls;
using Button = WELDEFEN.UIControls.Button;
using ComboBox = WELDEFEN.UIControls.ComboBox;

namespace BrabeNia.UI
{
    /// <summary>
    /// Result records page. A period button picks the query and the result and model filters are
    /// passed to it; double-clicking a row opens that result's images.
    /// </summary>
    public class DatabaseUI : UserControl
    {
        #region Properties
        private TableLayoutPanel tableLayoutPanel1;
        private Button btToday;
        private Button btThisWeek;
        private Button btThisMonth;
        private Button btThisYear;
        /// <summary>
        /// Offers "All", "OK" and "NG". Its Text is passed as the first argument of the period
        /// query.
        /// </summary>
        private ComboBox cbbResult;
        /// <summary>
        /// Offers "All" plus the model names from InitModels. Its Text is passed as the second
        /// argument of the period query.
        /// </summary>
        private ComboBox cbbModel;
        private DataGridView gridRecords;

        /// <summary>
        /// The checked period button; its Tag holds the DbUtils query for that period.
        /// </summary>
        private Button m_period = null;
        /// <summary>
        /// Set while the filters are refilled in code, so their change events do not query.
        /// </summary>
        private bool m_initializing = false;
        #endregion

        #region Life & Death
        public DatabaseUI()
        {
            InitializeComponent();
            // Each method is cast to the same Func type that RefreshRecords reads back with "as",
            // so the Tag and the cast have to agree.
            btToday.Tag = (Func<string, string, DataTable>)DbUtils.GetTodayRecords;
            btThisWeek.Tag = (Func<string, string, DataTable>)DbUtils.GetThisWeekRecords;
            btThisMonth.Tag = (Func<string, string, DataTable>)DbUtils.GetThisMonthRecords;
            btThisYear.Tag = (Func<string, string, DataTable>)DbUtils.GetThisYearRecords;
            // This only marks today as checked and runs no query. It sets m_period before any
            // handler can call RefreshRecords, which reads m_period.
            SelectPeriod(btToday);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Refills the model filter with "All" and the model names. FormMain then shows today's
        /// unfiltered rows, so the period and result filters are put back to match them.
        /// </summary>
        public void InitModels()
        {
            // Clearing the items and setting the indexes below raise SelectedIndexChanged. The
            // flag stops each of those events from running a query.
            m_initializing = true;
            cbbModel.Items.Clear();
            cbbModel.Items.Add("All");
            foreach (var model in Global.Models)
                cbbModel.Items.Add(model.ModelName);
            // Clear leaves no selection (index -1), so index 0 picks "All" again.
            cbbModel.SelectedIndex = 0;
            cbbResult.SelectedIndex = 0;
            SelectPeriod(btToday);
            m_initializing = false;
        }

        public void SetDataSource(DataTable table)
        {
            FillGrid(gridRecords, table);
        }

        private void SelectPeriod(Button bt)
        {
            btToday.Checked = btThisWeek.Checked = btThisMonth.Checked = btThisYear.Checked = false;
            bt.Checked = true;
            m_period = bt;
        }

        /// <summary>
        /// Runs the checked period's query with the current filters. A DB error gives a null
        /// table, which empties the grid.
        /// </summary>
        private void RefreshRecords()
        {
            // Skips while InitModels refills the filters. Their events arrive one by one, and
            // querying on each would fetch rows for half-reset filters.
            if (m_initializing)
                return;

            var query = m_period.Tag as Func<string, string, DataTable>;
            // Both filters are read when the query runs, so a change to either one uses the
            // current value of the other. For example, "NG" with the "All" model queries NG rows
            // of every model for the checked period.
            SetDataSource(query(cbbResult.Text, cbbModel.Text));
        }

        /// <summary>
        /// Fills the grid with the table's columns and rows, headed by DbUtils.ColumnNameMap. The
        /// grid is filled directly rather than bound, so it is complete before it is ever shown.
        /// </summary>
        internal static void FillGrid(DataGridView grid, DataTable table)
        {
            // Both are cleared because each query may return different columns. On a null table
            // the grid is left with no columns and no rows.
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (table == null)
                return;

            var headers = DbUtils.ColumnNameMap;
            foreach (DataColumn col in table.Columns)
            {
                string header;
                // A column with no entry in the map keeps its own name as the header. The grid
                // column is always named by ColumnName, so Cells[DbUtils.COL_DATE] finds it
                // whatever the header says.
                if (!headers.TryGetValue(col.ColumnName, out header))
                    header = col.ColumnName;
                grid.Columns.Add(col.ColumnName, header);
            }
            // ItemArray holds one value per DataColumn in column order, matching the columns just
            // added.
            foreach (DataRow row in table.Rows)
                grid.Rows.Add(row.ItemArray);
        }

        /// <summary>
        /// Opens the result saved at the given date. The record is queried again by its date
        /// because ShowResult needs the ScreenShot and RessultDir columns, which a list may lack.
        /// Nothing opens when no record matches.
        /// </summary>
        internal static void ShowRecord(object date)
        {
            // A null date throws on ToString, and query errors can also throw. Both are only
            // logged, so the page stays open.
            try
            {
                // A DATETIME column comes back as DateTime; it is written out to the second in a
                // form that GetRecordByDate parses in any culture.
                var date_str = date is DateTime ? ((DateTime)date).ToString("yyyy-MM-dd HH:mm:ss") : date.ToString();
                var table = DbUtils.GetRecordByDate(date_str);
                // A null table or an empty one opens nothing.
                if (table != null && table.Rows.Count > 0)
                    Global.ShowResult(table);
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
            }
        }

        internal static DataGridView CreateGrid(string name)
        {
            var grid = new DataGridView();
            // With no new-row line, every grid row is a table row, so a RowIndex from a cell event
            // always points at a record.
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = Color.FromArgb(0, 33, 44);
            grid.BorderStyle = BorderStyle.None;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(0, 54, 66);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(145, 161, 161);
            grid.DefaultCellStyle.BackColor = Color.FromArgb(0, 33, 44);
            grid.DefaultCellStyle.ForeColor = Color.FromArgb(239, 231, 212);
            grid.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 142, 212);
            grid.DefaultCellStyle.SelectionForeColor = Color.FromArgb(239, 231, 212);
            grid.Dock = DockStyle.Fill;
            grid.EnableHeadersVisualStyles = false;
            grid.Font = new Font("Segoe UI", 11F);
            grid.GridColor = Color.FromArgb(85, 110, 118);
            grid.Margin = new Padding(0);
            grid.MultiSelect = false;
            grid.Name = name;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            return grid;
        }

        /// <summary>
        /// A flat button like the side buttons of the main window; the checked one is marked with
        /// a tag bar.
        /// </summary>
        internal static Button CreateButton(string name, string text)
        {
            var bt = new Button();
            bt.BackColor = Color.Transparent;
            bt.BorderColor = Color.Transparent;
            bt.BorderCorners = BorderCorners.None;
            bt.BorderRadius = 0;
            bt.BorderWidth = 0;
            bt.ColorClick = Color.FromArgb(0, 33, 44);
            bt.ColorHover = Color.FromArgb(0, 55, 66);
            bt.ContentBackColor = Color.Transparent;
            bt.ContentBackColor1 = Color.FromArgb(0, 33, 44);
            bt.CurrentDisplayStyle = WELDEFEN.UIControls.Label.DisplayStyle.Normal;
            bt.Dock = DockStyle.Fill;
            bt.EnableClick = true;
            bt.Font = new Font("Segoe UI", 12F);
            bt.ForeColor = Color.FromArgb(239, 231, 212);
            bt.ForeColor1 = Color.FromArgb(0, 142, 212);
            bt.Margin = new Padding(0);
            bt.Name = name;
            bt.ShowTag = true;
            bt.TagColor = Color.FromArgb(218, 66, 129);
            bt.TagOffset = 0;
            bt.TagPadding = 5;
            bt.TagPosition = WELDEFEN.UIControls.Label.ImgPosition.Bottom;
            bt.TagWidth = 2;
            bt.Text = text;
            bt.TextAlignment = StringAlignment.Center;
            return bt;
        }

        private static ComboBox CreateComboBox(string name, params object[] items)
        {
            var cbb = new ComboBox();
            cbb.BackColor = Color.FromArgb(0, 44, 55);
            cbb.BorderColor = Color.FromArgb(0, 54, 66);
            cbb.ButtonBackColor = Color.FromArgb(0, 55, 66);
            cbb.ButtonForeColor = Color.FromArgb(239, 231, 212);
            cbb.Dock = DockStyle.Fill;
            // DropDownList restricts Text to one of the items, so the query receives only "All",
            // "OK", "NG" or a model name.
            cbb.DropDownStyle = ComboBoxStyle.DropDownList;
            cbb.FlatStyle = FlatStyle.Flat;
            cbb.Font = new Font("Segoe UI", 12F);
            cbb.ForeColor = Color.FromArgb(239, 231, 212);
            cbb.Items.AddRange(items);
            cbb.Margin = new Padding(5, 8, 5, 5);
            cbb.Name = name;
            return cbb;
        }
        #endregion

        #region EventHandlers
        private void btPeriod_Click(object sender, EventArgs e)
        {
            // All four period buttons share this handler. Clicking the button that is already
            // checked runs its query again.
            SelectPeriod(sender as Button);
            RefreshRecords();
        }

        private void cbbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by both filter boxes.
            RefreshRecords();
        }

        private void gridRecords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the column header row, which has no record.
            if (e.RowIndex < 0)
                return;

            ShowRecord(gridRecords.Rows[e.RowIndex].Cells[DbUtils.COL_DATE].Value);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Column 4 is the only percent column, so it takes the spare width between the period
        /// buttons and the filters. The grid fills row 1 across all seven columns. SelectedIndex is
        /// set before SelectedIndexChanged is attached, and m_period is still null at this point,
        /// so no query runs during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btToday = CreateButton("btToday", "오늘");
            this.btThisWeek = CreateButton("btThisWeek", "이번 주");
            this.btThisMonth = CreateButton("btThisMonth", "이번 달");
            this.btThisYear = CreateButton("btThisYear", "올해");
            this.cbbResult = CreateComboBox("cbbResult", "All", "OK", "NG");
            this.cbbModel = CreateComboBox("cbbModel", "All");
            this.gridRecords = CreateGrid("gridRecords");
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(0, 44, 55);
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.btToday, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btThisWeek, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btThisMonth, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btThisYear, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbbResult, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbbModel, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridRecords, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.gridRecords, 7);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(5);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // events
            // 
            this.btToday.Click += new EventHandler(this.btPeriod_Click);
            this.btThisWeek.Click += new EventHandler(this.btPeriod_Click);
            this.btThisMonth.Click += new EventHandler(this.btPeriod_Click);
            this.btThisYear.Click += new EventHandler(this.btPeriod_Click);
            this.cbbResult.SelectedIndex = 0;
            this.cbbModel.SelectedIndex = 0;
            this.cbbResult.SelectedIndexChanged += new EventHandler(this.cbbFilter_SelectedIndexChanged);
            this.cbbModel.SelectedIndexChanged += new EventHandler(this.cbbFilter_SelectedIndexChanged);
            this.gridRecords.CellDoubleClick += new DataGridViewCellEventHandler(this.gridRecords_CellDoubleClick);
            // 
            // DatabaseUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DatabaseUI";
            this.Size = new Size(1280, 708);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
