/*
 * ShowDashboard is the only path that loads data; a period button, or ShowTodayDashboard for
 * today, decides which DbUtils series query runs and how many days back from today the period
 * starts. That day offset goes to GetDashboardPieChart for the totals, whose OK and NG rows feed
 * PieChart.SetCounts. The series rows become (Time, OK, NG) tuples, which are sorted and passed to
 * BarChart.SetBars. Both charts only store their input and invalidate, so all drawing happens in
 * their OnPaint.
 */
using LotusAPI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Button = WELDEFEN.UIControls.Button;

namespace BrabeNia.UI
{
    /// <summary>
    /// OK/NG statistics for today, this week, this month or this year: a pie of the totals and a
    /// bar pair per hour, weekday, day or month.
    /// </summary>
    public class DashboardUI : UserControl
    {
        #region Properties
        private TableLayoutPanel tableLayoutPanel1;
        private Button btToday;
        private Button btThisWeek;
        private Button btThisMonth;
        private Button btThisYear;
        private PieChart pieChart;
        private BarChart barChart;

        /// <summary>
        /// Both nested charts share these colours, so OK and NG look the same in the pie and in the
        /// bars.
        /// </summary>
        static readonly Color OKColor = Color.FromArgb(134, 200, 0);
        static readonly Color NGColor = Color.FromArgb(229, 59, 39);
        static readonly Color TextColor = Color.FromArgb(239, 231, 212);

        /// <summary>
        /// The week runs Monday to Sunday, as the DbUtils week queries intend.
        /// </summary>
        static readonly string[] WeekDays = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };
        #endregion

        #region Life & Death
        public DashboardUI()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Selects the today button and loads its data as a click would, but without the click
        /// handler's try/catch around it.
        /// </summary>
        public void ShowTodayDashboard()
        {
            ShowDashboard(btToday);
        }

        /// <summary>
        /// The pie counts from the first day of the period up to tomorrow's midnight, the same range
        /// as the period's bar query.
        /// </summary>
        private void ShowDashboard(Button bt)
        {
            // Only the chosen button stays checked, so the four buttons act as a radio group.
            btToday.Checked = btThisWeek.Checked = btThisMonth.Checked = btThisYear.Checked = false;
            bt.Checked = true;

            var now = DateTime.Now;
            // For today the offset stays 0, so the pie counts from today's midnight.
            int start_day_offset = 0;
            DataTable series = null;
            if (bt == btToday)
            {
                series = DbUtils.GetDashboardToday();
            }
            else if (bt == btThisWeek)
            {
                // Days since Monday; Sunday (0) is the week's last day.
                start_day_offset = -(((int)now.DayOfWeek + 6) % 7);
                // With the offset above, a Wednesday (DayOfWeek 3) gives -((3+6)%7) = -2, back to
                // Monday, and a Sunday (0) gives -6.
                series = DbUtils.GetDashboardThisWeek();
            }
            else if (bt == btThisMonth)
            {
                // On the 1st this is 0, and on the 15th it is -14, which steps back to the 1st.
                start_day_offset = 1 - now.Day;
                series = DbUtils.GetDashboardThisMonth();
            }
            else
            {
                // DayOfYear starts at 1, so on 1 February (day 32) the offset is -31, back to 1
                // January.
                start_day_offset = 1 - now.DayOfYear;
                series = DbUtils.GetDashboardThisYear();
            }

            // A null table or one with no rows leaves both counts at 0, which the pie draws as an
            // empty ring. Results other than OK and NG are ignored, and a repeated Result keeps
            // its last count.
            int ok = 0, ng = 0;
            var totals = DbUtils.GetDashboardPieChart(start_day_offset);
            if (totals != null)
            {
                foreach (DataRow row in totals.Rows)
                {
                    if (row["Result"].ToString() == "OK")
                        ok = Convert.ToInt32(row["Count"]);
                    else if (row["Result"].ToString() == "NG")
                        ng = Convert.ToInt32(row["Count"]);
                }
            }
            pieChart.SetCounts(ok, ng);

            var bars = new List<(string Time, int OK, int NG)>();
            if (series != null)
            {
                foreach (DataRow row in series.Rows)
                    bars.Add((row["Time"].ToString(), Convert.ToInt32(row["OK"]), Convert.ToInt32(row["NG"])));
            }
            // The week rows are grouped by day name, so they are put in weekday order; the other
            // labels are zero-padded numbers and sort as text.
            if (bt == btThisWeek)
                bars = bars.OrderBy(b => Array.IndexOf(WeekDays, b.Time)).ToList();
            else
                bars = bars.OrderBy(b => b.Time, StringComparer.Ordinal).ToList();
            barChart.SetBars(bars);
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// All four buttons share this handler. The sender is the clicked button, and ShowDashboard
        /// compares it by reference to choose the period. A failure is only logged, so the charts
        /// keep whatever was set before it.
        /// </summary>
        private void btPeriod_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDashboard(sender as Button);
            }
            catch (Exception err)
            {
                Logger.Error(err.Message);
            }
        }
        #endregion

        #region Charts
        /// <summary>
        /// Owner-drawn pie of the OK and NG totals, with the counts written beside it.
        /// </summary>
        public class PieChart : Control
        {
            public int OKCount { get; private set; }
            public int NGCount { get; private set; }

            public PieChart()
            {
                // Double buffering avoids flicker, and ResizeRedraw repaints the whole control on
                // resize, because the layout is computed from its size.
                DoubleBuffered = true;
                ResizeRedraw = true;
            }

            public void SetCounts(int ok, int ng)
            {
                OKCount = ok;
                NGCount = ng;
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var g = e.Graphics;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                int total = OKCount + NGCount;
                // The diameter fits the width less 20 and the height less 100 kept for the text,
                // with a floor of 10. For example, a 300x250 control gives min(280, 150) = 150.
                int d = Math.Max(10, Math.Min(Width - 20, Height - 100));
                var rect = new Rectangle((Width - d) / 2, 10, d, d);
                if (total == 0)
                {
                    using (var pen = new Pen(Color.FromArgb(85, 110, 118), 2))
                        g.DrawEllipse(pen, rect);
                }
                else
                {
                    // Slices run clockwise from -90, the top. With 30 OK out of 40 the green slice
                    // is 270 degrees, and NG fills the rest starting at 180.
                    float ok_angle = 360F * OKCount / total;
                    using (var brush = new SolidBrush(OKColor))
                        g.FillPie(brush, rect, -90, ok_angle);
                    using (var brush = new SolidBrush(NGColor))
                        g.FillPie(brush, rect, -90 + ok_angle, 360F - ok_angle);
                }

                // The zero check shows 0.0% for an empty period instead of dividing by zero.
                var ok_rate = total == 0 ? 0 : 100.0 * OKCount / total;
                var text = $"OK: {OKCount}   NG: {NGCount}\n합계: {total}   OK: {ok_rate:0.0}%";
                using (var brush = new SolidBrush(TextColor))
                using (var format = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(text, Font, brush, new RectangleF(0, rect.Bottom + 10, Width, Height - rect.Bottom - 10), format);
            }
        }

        /// <summary>
        /// Owner-drawn OK/NG bar pairs, one per label, scaled to the largest count.
        /// </summary>
        public class BarChart : Control
        {
            public IReadOnlyList<(string Time, int OK, int NG)> Bars { get; private set; } = new List<(string, int, int)>();

            public BarChart()
            {
                DoubleBuffered = true;
                ResizeRedraw = true;
            }

            public void SetBars(List<(string Time, int OK, int NG)> bars)
            {
                // Bars holds the caller's list itself, so any later change to that list appears at
                // the next repaint.
                Bars = bars;
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var g = e.Graphics;
                const int label_height = 24;
                // A 24 px row is kept above the area for the count labels and one below it for the
                // time labels, inside a 10 px margin on each side.
                var area = new Rectangle(10, 10 + label_height, Width - 20, Height - 20 - 2 * label_height);
                using (var pen = new Pen(Color.FromArgb(85, 110, 118)))
                    g.DrawLine(pen, area.Left, area.Bottom, area.Right, area.Bottom);
                // The baseline is drawn before this check, so an empty or too small chart still
                // shows the axis.
                if (Bars.Count == 0 || area.Width <= 0 || area.Height <= 0)
                    return;

                // Bars are scaled to the largest OK or NG count. The floor of 1 keeps an all-zero
                // series from dividing by zero, and its bars are drawn with zero height.
                int max = Math.Max(1, Bars.Max(b => Math.Max(b.OK, b.NG)));
                // Each label gets an equal slot: a 15% left gap, then two bars of 35% each,
                // leaving 15% on the right. With 600 px and 24 labels a slot is 25 px and each bar
                // 8.75 px.
                float slot = (float)area.Width / Bars.Count;
                float bar = slot * 0.35F;
                using (var ok_brush = new SolidBrush(OKColor))
                using (var ng_brush = new SolidBrush(NGColor))
                using (var text_brush = new SolidBrush(TextColor))
                using (var format = new StringFormat { Alignment = StringAlignment.Center })
                {
                    for (int i = 0; i < Bars.Count; i++)
                    {
                        float x = area.Left + i * slot + slot * 0.15F;
                        // Heights are proportional to the count; with a 300 px area and a max of
                        // 50, a count of 20 gives a 120 px bar.
                        float ok_h = (float)area.Height * Bars[i].OK / max;
                        float ng_h = (float)area.Height * Bars[i].NG / max;
                        g.FillRectangle(ok_brush, x, area.Bottom - ok_h, bar, ok_h);
                        g.FillRectangle(ng_brush, x + bar, area.Bottom - ng_h, bar, ng_h);
                        // Each count is centred over its own bar in a box three bars wide and sits
                        // just above the bar's top: the OK box starts one bar to the left, the NG
                        // box at the OK bar's left edge.
                        g.DrawString(Bars[i].OK.ToString(), Font, text_brush, new RectangleF(x - bar, area.Bottom - ok_h - label_height, bar * 3, label_height), format);
                        g.DrawString(Bars[i].NG.ToString(), Font, text_brush, new RectangleF(x, area.Bottom - ng_h - label_height, bar * 3, label_height), format);
                        // The time label spans the whole slot just below the baseline.
                        g.DrawString(Bars[i].Time, Font, text_brush, new RectangleF(area.Left + i * slot, area.Bottom + 2, slot, label_height), format);
                    }
                }
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// The pie spans the four button columns, and the bar chart takes the remaining width of
        /// the second row.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btToday = DatabaseUI.CreateButton("btToday", "오늘");
            this.btThisWeek = DatabaseUI.CreateButton("btThisWeek", "이번 주");
            this.btThisMonth = DatabaseUI.CreateButton("btThisMonth", "이번 달");
            this.btThisYear = DatabaseUI.CreateButton("btThisYear", "올해");
            this.pieChart = new PieChart();
            this.barChart = new BarChart();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(0, 44, 55);
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btToday, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btThisWeek, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btThisMonth, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btThisYear, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pieChart, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.pieChart, 4);
            this.tableLayoutPanel1.Controls.Add(this.barChart, 4, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(5);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // pieChart
            // 
            this.pieChart.BackColor = Color.FromArgb(0, 33, 44);
            this.pieChart.Dock = DockStyle.Fill;
            this.pieChart.Font = new Font("Segoe UI", 14F);
            this.pieChart.Margin = new Padding(2);
            this.pieChart.Name = "pieChart";
            // 
            // barChart
            // 
            this.barChart.BackColor = Color.FromArgb(0, 33, 44);
            this.barChart.Dock = DockStyle.Fill;
            this.barChart.Font = new Font("Segoe UI", 10F);
            this.barChart.Margin = new Padding(2);
            this.barChart.Name = "barChart";
            // 
            // events
            // 
            this.btToday.Click += new EventHandler(this.btPeriod_Click);
            this.btThisWeek.Click += new EventHandler(this.btPeriod_Click);
            this.btThisMonth.Click += new EventHandler(this.btPeriod_Click);
            this.btThisYear.Click += new EventHandler(this.btPeriod_Click);
            // 
            // DashboardUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DashboardUI";
            this.Size = new Size(1280, 708);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
