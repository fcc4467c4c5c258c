/*
 * Each test gets its own temporary folder for settings and results, a reset clock at midnight and
 * an empty Global.Models, and only then is the database opened with DbUtils.InitDatabase. Dispose
 * puts the registry paths, models and reset time back and closes the database. Tests that need
 * data call InsertSampleRows. It saves results through InspectionResult.SaveResult and mirrors
 * each one in m_rows, so expected values come from RowsFrom filtering that list while actual
 * values come from the pages reading the database. Pages are driven without a user: controls are
 * looked up by name, and their protected event methods are called by reflection.
 */
using BrabeNia.Hardware;
using BrabeNia.UI;
using LotusAPI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Label = WELDEFEN.UIControls.Label;

namespace BrabeNia.Tests
{
    /// <summary>
    /// The main window's Home, Log, Database and Dashboard pages on a database in a temporary
    /// folder, filled through InspectionResult.SaveResult as the program fills it.
    /// </summary>
    [Collection("Global")]
    public class PagesTests : IDisposable
    {
        /// <summary>
        /// The test's own record of one saved result; Shot is the screenshot size given to it,
        /// different for every row, so an image shown later identifies the row it came from.
        /// </summary>
        class Row
        {
            public string Model;
            public bool OK;
            public DateTime Time;
            public Size Shot;
        }

        /// <summary>
        /// A fresh folder per test instance; the GUID keeps it apart from other runs and from
        /// leftovers of failed ones.
        /// </summary>
        readonly string m_dir;
        /// <summary>
        /// Saved by the constructor before the registry is redirected, and written back by Dispose.
        /// </summary>
        readonly string m_oldConfigDir;
        readonly string m_oldResultDir;
        readonly string m_oldResetTime;
        /// <summary>
        /// A copy of Global.Models taken before the list is cleared, so Dispose can restore the
        /// same entries.
        /// </summary>
        readonly List<ModelConfig> m_oldModels;
        /// <summary>
        /// In insertion order, so an index such as m_rows[2] names a known row.
        /// </summary>
        readonly List<Row> m_rows = new List<Row>();
        ModelConfig m_modelA;
        ModelConfig m_modelB;

        /// <summary>
        /// Read once for the class, so every insert and every expected value in a run refers to the
        /// same day.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;
        static readonly DateTime Tomorrow = Today.AddDays(1);
        /// <summary>
        /// Monday of the current week: DayOfWeek counts Sunday as 0, and adding 6 modulo 7 turns
        /// Monday into 0 and Sunday into 6. On a Wednesday this gives (3 + 6) % 7 = 2, so two days
        /// back.
        /// </summary>
        static readonly DateTime WeekStart = Today.AddDays(-(((int)Today.DayOfWeek + 6) % 7));
        static readonly DateTime MonthStart = new DateTime(Today.Year, Today.Month, 1);
        static readonly DateTime YearStart = new DateTime(Today.Year, 1, 1);

        public PagesTests()
        {
            // Created before the registry is pointed under it, so Settings and Results have an
            // existing parent.
            m_dir = Path.Combine(Path.GetTempPath(), "PagesTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            m_oldConfigDir = Registry.GetStringValue("ConfigDirectory", "./Settings");
            m_oldResultDir = Registry.GetStringValue("ResultDir", "D:/RESULTS");
            Registry.SetValue("ConfigDirectory", m_dir + "/Settings");
            Registry.SetValue("ResultDir", m_dir + "/Results");
            Registry.SetValue("Setting", "RemoteIP", "127.0.0.1");
            // Counts since the reset then cover today from midnight.
            m_oldResetTime = Global.ResetClock.SetTime;
            Global.ResetClock.SetTime = "00:00";
            m_oldModels = Global.Models.ToList();
            Global.Models.Clear();

            // Runs last, after every registry value and global it may read has been set for the
            // test.
            DbUtils.InitDatabase();
        }

        public void Dispose()
        {
            // Hides any image viewer opened by the double-click test, so it does not stay on
            // screen after the test.
            foreach (var form in Application.OpenForms.OfType<FormImageView>().ToList())
                form.Hide();
            // The DbUtils members are static and shared by every test in the collection, so they
            // are closed and cleared rather than left pointing at a folder about to be deleted.
            DbUtils.DbCon?.Close();
            DbUtils.DbCmd = null;
            DbUtils.DbCon = null;
            DbUtils.DbDataAdapter = null;
            Global.Models.Clear();
            Global.Models.AddRange(m_oldModels);
            // An empty saved value is not written back, so in that case the clock keeps "00:00".
            if (!string.IsNullOrEmpty(m_oldResetTime))
                Global.ResetClock.SetTime = m_oldResetTime;
            Registry.SetValue("ConfigDirectory", m_oldConfigDir);
            Registry.SetValue("ResultDir", m_oldResultDir);
            // Best effort: a file still held open must not make Dispose throw, so any exception
            // here is ignored.
            try { Directory.Delete(m_dir, true); } catch (Exception) { }
        }

        #region Helpers
        /// <summary>
        /// Registers a model with a 32×24 PNG as its model image. The Database page's model list
        /// then shows the models in the order they were added.
        /// </summary>
        ModelConfig AddModel(string name, string car_type)
        {
            var model = new ModelConfig();
            model.ModelName = name;
            model.CarType = car_type;
            // One ROI, so the result's TotalLength is 1 and AccumOKLength 1 or 0 grades it.
            var config = new DetectorConfig();
            config.ROIs.Add(new DetectorConfig.DetectionRegion());
            model.DetectorConfigs = new[] { config };
            // Created first so that the directory exists when the image file is saved.
            Directory.CreateDirectory(model.ModelDataDirectory);
            using (var bmp = new Bitmap(32, 24))
                bmp.Save(model.ModelImageFile, ImageFormat.Png);
            model.ReloadModelImageFile();
            Global.Models.Add(model);
            return model;
        }

        /// <summary>
        /// Saves one result the way the program does, then records what the pages should show for
        /// it. The row's index sets the screenshot width (20 + index), so the third row gets a
        /// 22×10 image.
        /// </summary>
        void Insert(ModelConfig model, bool ok, DateTime time)
        {
            var shot = new Size(20 + m_rows.Count, 10);
            // The sequence number comes from the database count before this row is saved.
            var result = new InspectionResult(DbUtils.GetSequenceNumberSinceReset(), model);
            // With the model's single ROI, 1 grades the result OK and 0 grades it NG.
            result.AccumOKLength = ok ? 1 : 0;
            result.ScreenShot = new Bitmap(shot.Width, shot.Height);
            result.Time = time;
            result.SaveResult();
            m_rows.Add(new Row { Model = model.ModelName, OK = ok, Time = time, Shot = shot });
        }

        /// <summary>
        /// Three rows today, and for each period one row at its first second and one just before.
        /// </summary>
        void InsertSampleRows()
        {
            // Period starts coincide with Today on a Monday or on the 1st, and YearStart minus a
            // second falls in the previous year. Every expectation comes from RowsFrom, so the
            // tests still hold on those days.
            m_modelA = AddModel("A", "CarA");
            m_modelB = AddModel("B", "CarB");
            // The today rows are one second apart, so each timestamp is unique and a grid row can
            // be found by its time.
            Insert(m_modelA, true, Today.AddHours(9).AddSeconds(1));
            Insert(m_modelA, false, Today.AddHours(9).AddSeconds(2));
            Insert(m_modelB, true, Today.AddHours(10).AddSeconds(3));
            Insert(m_modelB, false, WeekStart);
            Insert(m_modelA, true, WeekStart.AddSeconds(-1));
            Insert(m_modelB, true, MonthStart);
            Insert(m_modelA, false, MonthStart.AddSeconds(-1));
            Insert(m_modelA, true, YearStart);
            Insert(m_modelB, false, YearStart.AddSeconds(-1));
        }

        /// <summary>
        /// The rows a page should show for a period: from start up to, but not including, midnight
        /// tonight. "All" skips a filter. For example, RowsFrom(MonthStart, "NG", "A") keeps model
        /// A's NG rows saved since the 1st.
        /// </summary>
        List<Row> RowsFrom(DateTime start, string result = "All", string model = "All")
        {
            return m_rows.Where(r => r.Time >= start && r.Time < Tomorrow
                                  && (result == "All" || (r.OK ? "OK" : "NG") == result)
                                  && (model == "All" || r.Model == model)).ToList();
        }

        /// <summary>
        /// Searches the whole control tree. Single throws on zero or several matches, so a renamed
        /// or duplicated control fails the test here.
        /// </summary>
        static T Find<T>(Control page, string name) where T : Control
        {
            return (T)page.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls the protected OnClick, which raises Click without needing a visible window or a
        /// mouse.
        /// </summary>
        static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Reads the date column of every grid row in display order; IndexOf and the Home test's
        /// ordering rely on this order.
        /// </summary>
        static List<DateTime> GridDates(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(r => Convert.ToDateTime(r.Cells[DbUtils.COL_DATE].Value)).ToList();
        }

        #endregion

        /// <summary>
        /// Because the reset clock is at midnight, the counts since reset equal today's counts.
        /// </summary>
        [Fact]
        public void Home_ShowsCountsRecentResultsAndReceivedSignal()
        {
            InsertSampleRows();
            // ControllerServer is global, so its commands are saved here and restored in finally.
            var old_commands = Global.ControllerServer.Commands.ToList();
            try
            {
                Global.ControllerServer.Commands.Clear();
                Global.ControllerServer.Commands.Add(new CommandInfo { Name = "SECTION_START", Command = "SS", Text = "section start" });
                Global.ControllerServer.Commands.Add(new CommandInfo { Name = "SECTION_END", Command = "SE", Text = "section end" });
                // Built after the two commands are in place; SECTION_END is the second, so its
                // signal map index is 1.
                var home = new HomeUI();

                // As FormMain.UpdateDataStuffs does.
                home.OKCount = DbUtils.GetOKCountSinceReset();
                home.NGCount = DbUtils.GetNGCountSinceReset();
                // The two most recent of today's records, which the grid shows newest first.
                home.SetHistory(DbUtils.GetTodayLastRecords(2));
                // The PLC path builds a new CommandInfo for each signal.
                home.UpdateSignalMapView(new CommandInfo { Name = "SECTION_END", Command = "SE", Text = "SECTION_END" });

                var today = RowsFrom(Today);
                Assert.Equal(today.Count(r => r.OK).ToString(), Find<Label>(home, "lblOKCount").Text);
                Assert.Equal(today.Count(r => !r.OK).ToString(), Find<Label>(home, "lblNGCount").Text);
                var grid = Find<DataGridView>(home, "gridHistory");
                Assert.Equal(today.Select(r => r.Time).OrderByDescending(t => t).Take(2), GridDates(grid));
                Assert.Equal(DbUtils.ColumnNameMap[DbUtils.COL_MODEL_NAME], grid.Columns[DbUtils.COL_MODEL_NAME].HeaderText);
                // The signal arrived as a new CommandInfo with a different Text, and SECTION_END's
                // entry is still selected.
                Assert.Equal(1, Find<ListBox>(home, "lbSignalMap").SelectedIndex);
            }
            finally
            {
                Global.ControllerServer.Commands.Clear();
                Global.ControllerServer.Commands.AddRange(old_commands);
            }
        }

        [Fact]
        public void Home_CallsFromOtherThreadsRunOnTheUIThread()
        {
            using (var form = new Form())
            {
                // Shown and pumped once, so the controls have window handles before another thread
                // calls into them.
                var home = new HomeUI { Dock = DockStyle.Fill };
                form.Controls.Add(home);
                form.Show();
                Application.DoEvents();
                var progress = Find<Label>(home, "lblProgress");
                var ok_count = Find<Label>(home, "lblOKCount");

                // A thread of its own: a waited Task may run inline on this thread.
                var worker = new Thread(() =>
                {
                    home.SetProgressText("OK\nstat");
                    home.OKCount = 7;
                });
                worker.Start();
                // After Join both calls have returned. The labels are still unchanged, so the
                // calls did not run on the worker thread.
                worker.Join();

                // Posted to the UI thread, not run on the caller's.
                Assert.Equal("", progress.Text);
                // Processes window messages until the posted updates have run.
                UiThread.PumpUntil(() => ok_count.Text == "7");
                Assert.Equal("OK\nstat", progress.Text);
                Assert.Equal("7", ok_count.Text);
            }
        }

        [Fact]
        public void Log_ShowsTheProgramLog()
        {
            // Removed from the Logger in finally, so later log lines are not sent to this page's
            // view.
            var page = new LogUI();
            try
            {
                Logger.Info("pages-test-line");
                // The log line reaches the view through the message loop, so it is pumped until it
                // appears.
                UiThread.PumpUntil(() => page.LogView.Text.Contains("pages-test-line"));
                Assert.Contains("pages-test-line", page.LogView.Text);
            }
            finally
            {
                Logger.Remove(page.LogView);
            }
        }

        [Fact]
        public void Database_ListsTodayAndFiltersByPeriodResultAndModel()
        {
            InsertSampleRows();
            var page = new DatabaseUI();
            var grid = Find<DataGridView>(page, "gridRecords");

            // As FormMain.UpdateDatabaseView does.
            page.InitModels();
            // Shows today's rows, as the assertion that follows checks.
            page.SetDataSource(DbUtils.GetDayRecords(0, "All", "All"));
            Assert.Equal(RowsFrom(Today).Select(r => r.Time).OrderBy(t => t), GridDates(grid).OrderBy(t => t));
            // "All" first, then the model names in the order AddModel registered them.
            Assert.Equal(new[] { "All", "A", "B" }, Find<ComboBox>(page, "cbbModel").Items.Cast<object>().Select(x => x.ToString()));

            var periods = new[] {
                ("btThisWeek", WeekStart), ("btThisMonth", MonthStart), ("btThisYear", YearStart), ("btToday", Today) };
            // That is 4 periods × 3 results × 3 models = 36 checks. Times are compared sorted, so
            // grid order does not matter. btToday comes last and leaves the page on today.
            foreach (var (button, start) in periods)
            {
                Click(Find<Control>(page, button));
                foreach (var result in new[] { "All", "OK", "NG" })
                {
                    // Changing a combo box alone must refresh the grid, since the grid is checked
                    // right after with no other call.
                    Find<ComboBox>(page, "cbbResult").SelectedItem = result;
                    foreach (var model in new[] { "All", "A", "B" })
                    {
                        Find<ComboBox>(page, "cbbModel").SelectedItem = model;
                        Assert.Equal(RowsFrom(start, result, model).Select(r => r.Time).OrderBy(t => t),
                                     GridDates(grid).OrderBy(t => t));
                    }
                }
            }
        }

        [Fact]
        public void Database_DoubleClickOpensThatRowsResult()
        {
            InsertSampleRows();
            var page = new DatabaseUI();
            page.InitModels();
            page.SetDataSource(DbUtils.GetDayRecords(0, "All", "All"));
            var grid = Find<DataGridView>(page, "gridRecords");
            // Model B's OK row at 10:00:03 today; its unique time gives its grid index.
            var target = m_rows[2];
            var index = GridDates(grid).IndexOf(target.Time);

            // Raises the grid's double-click as a user would, on column 0 of that row.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, index) });

            // Exactly one viewer must be open; Dispose hides it afterwards.
            var view = Application.OpenForms.OfType<FormImageView>().Single();
            Assert.True(view.Visible);
            // The screenshot shown first is the one saved with that row.
            var image_view = (WELDEFEN.UIControls.ImageView)typeof(FormImageView)
                .GetField("imageView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            // The sample row's screenshot is 22×10, a size no other row has.
            Assert.Equal(target.Shot, image_view.Image.Size);
        }

        [Fact]
        public void Dashboard_ShowsTotalsAndSeriesPerPeriod()
        {
            InsertSampleRows();
            var page = new DashboardUI();
            var pie = Find<DashboardUI.PieChart>(page, "pieChart");
            var bars = Find<DashboardUI.BarChart>(page, "barChart");
            var week_days = new[] { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };

            // Each period is matched with how its bar labels look: hour "09h", weekday name from
            // Monday, day "dd", month "MM".
            var periods = new (string Button, DateTime Start, Func<DateTime, string> Label)[] {
                ("btToday", Today, t => t.ToString("HH") + "h"),
                ("btThisWeek", WeekStart, t => week_days[((int)t.DayOfWeek + 6) % 7]),
                ("btThisMonth", MonthStart, t => t.ToString("dd")),
                ("btThisYear", YearStart, t => t.ToString("MM")) };
            foreach (var period in periods)
            {
                // Today is shown through ShowTodayDashboard and the other periods through their
                // buttons.
                if (period.Button == "btToday")
                    page.ShowTodayDashboard();
                else
                    Click(Find<Control>(page, period.Button));

                // The pie counts every row in the period, split into OK and NG.
                var rows = RowsFrom(period.Start);
                Assert.Equal(rows.Count(r => r.OK), pie.OKCount);
                Assert.Equal(rows.Count(r => !r.OK), pie.NGCount);
                // Bars in time order: weekdays from Monday, otherwise by the zero-padded label.
                var expected = rows.OrderBy(r => r.Time).GroupBy(r => period.Label(r.Time))
                    .Select(g => (g.Key, g.Count(r => r.OK), g.Count(r => !r.OK)));
                Assert.Equal(expected, bars.Bars);
            }
        }
    }
}
