/*
 * Stores inspection results in a local SQLite table named Results and answers the counting,
 * listing and dashboard queries run against it. InitDatabase must run first: it opens the
 * connection and creates the shared command and data adapter, and every other method reuses that
 * one command by rewriting its text, so queries run one at a time. Time windows are formatted text
 * bounds built either from calendar midnights (GetDayTimeStr) or from the configured daily reset
 * time (GetResetDayTimeStr). Failures are logged and turned into 0 or null instead of being
 * thrown.
 */
using LotusAPI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting.Messaging;

namespace BrabeNia
{
    public class DbUtils
    {
        /// <summary>
        /// Table and column names are spliced into query text; COL_RESULT_DIR keeps the spelling
        /// RessultDir used by the CREATE TABLE statement in InitDatabase, so the two must change
        /// together.
        /// </summary>
        public const string DbTableName = "Results";
        public const string COL_ID = "ID";
        public const string COL_MODEL_NAME = "ModelName";
        public const string COL_CAR_TYPE = "CarType";
        public const string COL_RESULT = "Result";
        public const string COL_COVERAGE = "Coverage";
        public const string COL_CONT_NG = "ContinuousNG";
        public const string COL_DATE = "Date";
        public const string COL_INSPECT_CNT = "InspectCount";
        public const string COL_RESULT_DIR = "RessultDir";
        public const string COL_SCREENSHOT = "ScreenShot";

        /// <summary>
        /// Maps each stored column name to the Korean heading shown for it; every read builds a new
        /// dictionary, so a caller may change the one it gets without affecting other callers.
        /// </summary>
        public static Dictionary<string, string> ColumnNameMap 
        {
            get => new Dictionary<string, string> {
                { COL_ID , "번호"},
                { COL_MODEL_NAME, "모델명" },
                { COL_CAR_TYPE, "차종" },
                { COL_RESULT, "결과" },
                { COL_COVERAGE, "OK 퍼센트"  },
                { COL_CONT_NG, "연속 NG" },
                { COL_DATE, "날짜" },
                { COL_INSPECT_CNT , "검사 개수" },
                { COL_RESULT_DIR, "결과 폴더" },
                { COL_SCREENSHOT , "결과 파일" }};
        }

        /// <summary>
        /// The column subset returned by GetTodayLastRecords; each name must match the table
        /// definition.
        /// </summary>
        public static string RecentResultColumns { get => "ID, ModelName,CarType, Result, Coverage, ContinuousNG, Date"; }
        /// <summary>
        /// Every column; used by the record-listing and day-range methods.
        /// </summary>
        public static string DbDisplayColumns { get => "*"; }

        public enum DatabaseType
        {
            Sqlite,
            SqlServer,
        }

        /// <summary>
        /// Shared by all queries: InitDatabase binds DbCmd to DbCon and wraps it in DbDataAdapter,
        /// so Fill runs whatever CommandText was set last. They stay null until InitDatabase gets
        /// that far, and then the query methods return null and ExecuteNonQuery does nothing.
        /// </summary>
        public static DbCommand DbCmd = null;
        public static DbConnection DbCon = null;
        public static DbDataAdapter DbDataAdapter = null;
        public static string DbName = System.Windows.Forms.Application.ProductName;

        public static void InitDatabase()
        {
            try
            {
                Logger.Debug("Initializing data base...");

                string dbString = Global.GetDatabasePath();
                string connectionString = "Data Source=" + dbString;

                Logger.Debug("DBFile=" + dbString);
                // A missing file is created empty so the connection opens an existing database;
                // the table itself is added below.
                if (!System.IO.File.Exists(dbString))
                {
                    SQLiteConnection.CreateFile(dbString);
                }

                DbCon = new SQLiteConnection(connectionString);
                DbCon.Open();

                DbCmd = new SQLiteCommand(DbCon as SQLiteConnection);
                DbDataAdapter = new SQLiteDataAdapter(DbCmd as SQLiteCommand);

                // IF NOT EXISTS lets this run on every start without touching an existing table or
                // its rows.
                DbCmd.CommandText = @"
CREATE TABLE IF NOT EXISTS [Results](
    ID            INT,
    Date          DATETIME,
    ModelName    CHAR(10),
    CarType    CHAR(10),
    Result        CHAR(2),
    Coverage      FLOAT(4),
    InspectCount   CHAR(10),
    ContinuousNG       INT,
    ScreenShot    TEXT,
    RessultDir    TEXT
)";
                DbCmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                // Only the message is logged, and the fields assigned before the failure keep
                // their values, so a failure in CREATE TABLE still leaves DbCmd set.
                Logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Runs a statement that returns no rows on the shared command; errors are logged with the
        /// query text and swallowed, so callers cannot tell success from failure.
        /// </summary>
        public static void ExecuteNonQuery(string query)
        {
            try
            {
                if (DbCmd == null) return;

                DbCmd.CommandText = query;
                DbCmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.Error("Failed to execute non-query: '" + query + "'" + "\n" + e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Fills a new DataTable through the adapter, which executes DbCmd with the text just set.
        /// Parameters left on the command are sent unchanged, because only the parameterized
        /// overload clears them. Returns null on failure or before InitDatabase.
        /// </summary>
        public static DataTable ExecuteQuery(string query)
        {
            try
            {
                if (DbCmd == null) return null;

                DbCmd.CommandText = query;
                DataTable dt = new DataTable();
                DbDataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error("Failed to execute query: '" + query + "'" + "\n" + e.Message + "\n" + e.StackTrace);
            }
            return null;

        }

        static DataTable ExecuteQuery(string query, string result, string model)
        {
            try
            {
                if (DbCmd == null) return null;

                DbCmd.CommandText = query;
                DbCmd.Parameters.Clear();
                AddParameter("@result", result);
                AddParameter("@model", model);
                DataTable dt = new DataTable();
                DbDataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error("Failed to execute query: '" + query + "'" + "\n" + e.Message + "\n" + e.StackTrace);
            }
            finally
            {
                DbCmd?.Parameters.Clear();
            }
            return null;
        }

        static void AddParameter(string name, string value)
        {
            DbParameter parameter = DbCmd.CreateParameter();
            parameter.ParameterName = name;
            // A null value is bound as an empty string rather than left null.
            parameter.Value = value ?? "";
            DbCmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// Returns midnight of today plus day_offset as text. For example, offset -1 gives
        /// yesterday's date followed by 00:00. Callers pair offset n with n+1 to cover one whole
        /// day.
        /// </summary>
        static string GetDayTimeStr(int day_offset)
        {
            DateTime date_time = DateTime.Now;
            date_time = date_time.AddDays(day_offset);
            return date_time.ToString("yyyy-MM-dd 00:00");
        }

        /// <summary>
        /// Returns the start of a reset day: today's date joined with Settings.ResetTime, which
        /// must therefore parse as a time of day. Before that time the current reset day began
        /// yesterday, so one day is subtracted. With ResetTime 08:00, at 07:00 offset 0 gives
        /// yesterday 08:00 and offset 1 gives today 08:00; at 09:00 they give today 08:00 and
        /// tomorrow 08:00.
        /// </summary>
        static string GetResetDayTimeStr(int day_offset)
        {
            DateTime date_time = DateTime.Now;
            DateTime reset_date_time = DateTime.Parse(date_time.ToString("yyyy-MM-dd ") + Global.Settings.ResetTime);
            int compare = date_time.CompareTo(reset_date_time);
            int tmp_offset = compare >= 0 ? 0 : -1;
            return reset_date_time.AddDays((day_offset + tmp_offset)).ToString("yyyy-MM-dd HH:mm");
        }

        public static int GetOKCountSinceReset()
        {
            try
            {
                // Counts OK rows from the last reset to the next one. A null table from
                // ExecuteQuery makes the indexing throw, and the catch turns that into 0.
                DataTable dt = ExecuteQuery(
                 $@"SELECT COUNT(*) from Results 
WHERE Date >='{GetResetDayTimeStr(0)}' 
AND Date <='{GetResetDayTimeStr(1)}'
AND Result ='OK'");
                return Int32.Parse(dt.Rows[0][0].ToString());
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return 0;

        }

        public static int GetNGCountSinceReset()
        {
            try
            {
                // Same reset window as GetOKCountSinceReset, counting NG rows instead.
                DataTable dt = ExecuteQuery(
                 $@"SELECT COUNT(*) from Results 
WHERE Date >='{GetResetDayTimeStr(0)}' 
AND Date <='{GetResetDayTimeStr(1)}'
AND Result ='NG'");
                return Int32.Parse(dt.Rows[0][0].ToString());
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return 0;

        }

        public static int GetOKCount(int start_day_offset, int end_day_offset)
        {
            try {
                    // Both bounds are midnights, so offsets 0 and 1 cover today. The upper bound
                    // is inclusive, so a row stamped exactly at that midnight is counted as well.
                    DataTable dt = ExecuteQuery(
                  $@"SELECT COUNT(*) from Results 
WHERE Date >='{GetDayTimeStr(start_day_offset)}' 
AND Date <='{GetDayTimeStr(end_day_offset)}'
AND Result ='OK'");
                return Int32.Parse(dt.Rows[0][0].ToString());
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return 0;

        }

        public static int GetNGCount(int start_day_offset, int end_day_offset)
        {
            try
            {
                // Same window rules as GetOKCount, counting NG rows.
                DataTable dt = ExecuteQuery(
                $@"SELECT COUNT(*) from Results 
WHERE Date >='{GetDayTimeStr(start_day_offset)}' 
AND Date <='{GetDayTimeStr(end_day_offset)}'
AND Result ='NG'");
                return Int32.Parse(dt.Rows[0][0].ToString());
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return 0;

        }

        public static int GetSequenceNumberSinceReset()
        {
            try
            {
                DataTable dt = ExecuteQuery(
                 $@"SELECT COUNT(*) from Results 
WHERE Date >='{GetResetDayTimeStr(0)}' 
AND Date <='{GetResetDayTimeStr(1)}'");
                // The next number in the current reset day: rows already stored since the reset
                // plus one, so the first result after a reset gets 1. A return of 0 means the
                // count failed.
                return Int32.Parse(dt.Rows[0][0].ToString())+1;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return 0;

        }

        public static DataTable GetRecordByDate( string date_str)
        {
            try
            {
                Logger.Debug("Time: " + date_str);
                // The input is reparsed and written out with seconds so it matches Date exactly; a
                // string that does not parse throws and yields null.
                DateTime date_time = DateTime.Parse(date_str);
                string query = $@"
SELECT * from Results 
WHERE Date ='{date_time.ToString("yyyy-MM-dd HH:mm:ss")}'
";
                DataTable dt = ExecuteQuery(query);
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetTodayLastRecords(int count)
        {
            try
            {
// Today's rows, newest first, at most count of them, limited to RecentResultColumns.
string query = $@"SELECT {RecentResultColumns} from {DbTableName} 
WHERE {COL_DATE} >='{GetDayTimeStr(0)}' 
AND {COL_DATE} <='{GetDayTimeStr(1)}'
ORDER BY {COL_DATE} DESC LIMIT {count}";
                DataTable dt = ExecuteQuery(query);
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetLastRecords(int count, string result = "All", string model = "All")
        {
            try
            {
                // The value All on a filter drops it. With result OK and model All the text
                // becomes WHERE Result = @result; with both set it becomes WHERE Result = @result
                // AND ModelName = @model; with only a model the AND is left out.
                string query =
                $@"SELECT {DbDisplayColumns} from {DbTableName}
{((result != "All" || model != "All") ? "WHERE" : "")}
{(result != "All" ? "Result = @result " : "")}
{(model != "All" ? $"{(result != "All" ? "AND" : "")} ModelName = @model" : "")}
ORDER BY {COL_DATE} DESC LIMIT {count} ";

                DataTable dt = ExecuteQuery(query, result, model);
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetRecords(int start_idx, int count
            , string result = "All", string model = "All")
        {
            try
            {
                // Pages with SQLite's LIMIT offset, count form, skipping start_idx rows. There is
                // no ORDER BY, so the pages follow the order in which SQLite returns the rows.
                string query  = $@"SELECT {DbDisplayColumns} from {DbTableName} 
{((result != "All" || model != "All") ? "WHERE" : "")}
{(result != "All" ? "Result = @result " : "")}
{(model != "All" ? $"{(result!="All"? "AND" : "")} ModelName = @model" : "")}
LIMIT {start_idx}, {count}";
                DataTable dt = ExecuteQuery(query, result, model);
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetDayRecords(int day_offset
            , string result = "All", string model = "All")
        {
            try
            {
                // One calendar day, from midnight of day_offset to the next midnight; each filter
                // other than All adds an AND clause bound to a parameter.
                DataTable dt = ExecuteQuery(
                 $@"SELECT {DbDisplayColumns} from Results 
WHERE Date >='{GetDayTimeStr(day_offset)}' 
AND Date <='{GetDayTimeStr(day_offset+1)}'
{(result == "All" ? "" : "AND Result =@result")}
{(model == "All" ? "" : "AND ModelName = @model")}
", result, model);
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetRecordsBetweenDays(int start_day_offset, int end_day_offset
            , string result = "All", string model = "All")
        {
            try
            {
                // end_day_offset is moved on by one so the whole end day is included. For example,
                // start -6 with end 0 covers the last seven days including today.
                DataTable dt = ExecuteQuery(
                 $@"SELECT {DbDisplayColumns} from Results 
WHERE Date >='{GetDayTimeStr(start_day_offset)}' 
AND Date <='{GetDayTimeStr(end_day_offset + 1)}'
{(result == "All" ? "" : "AND Result =@result")}
{(model == "All" ? "" : "AND ModelName = @model")}
", result, model);
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetRecordsFromDay(int start_day_offset
            , string result = "All", string model = "All")
        {
            try
            {
                // Runs from midnight of start_day_offset through the end of today, whatever start
                // is given.
                DataTable dt = ExecuteQuery(
                 $@"SELECT {DbDisplayColumns} from Results 
WHERE Date >='{GetDayTimeStr(start_day_offset)}' 
AND Date <='{GetDayTimeStr(1)}'
{ (result == "All" ? "" : "AND Result =@result")}
{ (model == "All" ? "" : "AND ModelName = @model")}
", result, model);
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetTodayRecords(string result = "All", string model = "All")
        {
            return GetRecordsFromDay(0, result, model);
        }

        public static DataTable GetThisWeekRecords(string result = "All", string model = "All")
        {
            // Days counted from Monday as 1 (DayOfWeek counts Sunday as 0), so on a Wednesday (3)
            // the offset is -2 and on a Sunday (7) it is -6, which is Monday.
            int day_of_week = ((int)DateTime.Now.DayOfWeek + 6) % 7 + 1;
            return GetRecordsFromDay(1 - day_of_week, result, model);
        }

        public static DataTable GetThisMonthRecords(string result = "All", string model = "All")
        {
            // Offset 1 - Day reaches the first of the month; on the 15th it is -14.
            return GetRecordsFromDay(1 - DateTime.Now.Day, result, model);
        }

        public static DataTable GetThisYearRecords(string result = "All", string model = "All")
        {

            // Offset 1 - DayOfYear reaches the first day of the year; on day 40 it is -39.
            return GetRecordsFromDay(1 - DateTime.Now.DayOfYear, result, model);
        }
        /*Dashboard*/
        public static DataTable GetDashboardPieChart(int start_day_offset)
        {
            try
            {
                // One row per distinct Result value with its row count, from midnight of
                // start_day_offset through today.
                DataTable dt = ExecuteQuery(
                $@"
SELECT Result, count(*) as Count from Results 
WHERE Date >='{GetDayTimeStr(start_day_offset)}' 
AND Date <='{GetDayTimeStr(1)}'
GROUP BY Result 
");
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }
        public static DataTable GetDashboardThisWeek()
        {
            try
            {
                // Buckets this week's rows by weekday name taken from SQLite's strftime %w, where
                // 0 is Sunday, with OK and NG sums per bucket. The start offset -((DayOfWeek + 6)
                // % 7) is 0 on a Monday and -6 on a Sunday, so the week starts on Monday. Only
                // days that have rows get a row.
                DataTable dt = ExecuteQuery(
               $@"
select case cast(strftime('%w',Date) as integer)
 when 0 then 'Sun'
 when 1 then 'Mon'
 when 2 then 'Tue'
 when 3 then 'Wed'
 when 4 then 'Thu'
 when 5 then 'Fri'
 else 'Sat' end as Time,
 sum(CASE WHEN Result='OK' THEN 1 ELSE 0 END) as OK,
 sum(CASE WHEN Result='NG' THEN 1 ELSE 0 END) as NG
 FROM Results

WHERE Date >='{GetDayTimeStr(-(((int)DateTime.Now.DayOfWeek + 6) % 7))}' 
AND Date <='{GetDayTimeStr(1)}'
 group by Time 
");
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetDashboardThisMonth()
        {
            try
            {
                // The same OK and NG sums, grouped per two-digit day of the month, from the first
                // of the month through today.
                DataTable dt = ExecuteQuery(
               $@"
SELECT
strftime('%d',Date) as Time,
 sum(CASE WHEN Result='OK' THEN 1 ELSE 0 END) as OK,
 sum(CASE WHEN Result='NG' THEN 1 ELSE 0 END) as NG
 FROM Results
WHERE Date >='{GetDayTimeStr(1 - DateTime.Now.Day)}' 
AND Date <='{GetDayTimeStr(1)}'
 group by Time 
");
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetDashboardThisYear()
        {
            try
            {
                // The same sums per two-digit month number, from the first day of the year through
                // today.
                DataTable dt = ExecuteQuery(
               $@"
SELECT
strftime('%m',Date) as Time,
 sum(CASE WHEN Result='OK' THEN 1 ELSE 0 END) as OK,
 sum(CASE WHEN Result='NG' THEN 1 ELSE 0 END) as NG
 FROM Results
WHERE Date >='{GetDayTimeStr(1 - DateTime.Now.DayOfYear)}' 
AND Date <='{GetDayTimeStr(1)}'
 group by Time 
");
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }

        public static DataTable GetDashboardToday()
        {
            try
            {
                // The same sums per hour of today, labelled with the hour and an h suffix, for
                // example 09h.
                DataTable dt = ExecuteQuery(
                $@"
SELECT
strftime('%Hh',Date) as Time,
 sum(CASE WHEN Result='OK' THEN 1 ELSE 0 END) as OK,
 sum(CASE WHEN Result='NG' THEN 1 ELSE 0 END) as NG
 FROM Results
WHERE Date >='{GetDayTimeStr(0)}' 
AND Date <='{GetDayTimeStr(1)}'
 group by Time 
");
                return dt;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }
            return null;
        }
    }
}
