using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace RC
{
    public partial class Communal
    {
        #region 数据库
        /// <summary>
        /// The database file beside the program. One Parameter row per stored recording, plus one
        /// readings table named after the row's DataName.
        /// </summary>
        private static readonly string dbPath = Path.Combine(Application.StartupPath, "RC.sdf");

        /// <summary>
        /// Parameter columns ("name type") in the field order of the .elt header line
        /// (DataElt.TableToTxt); store writes its values in this order. The SQL types give back the
        /// .NET types the readers cast to: int → Int32, real → Single, datetime → DateTime.
        /// </summary>
        private static readonly string[] parameterColumns =
        {
            "DataName nvarchar(100)", "Model nvarchar(50)", "ProductCode nvarchar(50)", "SerialNumber nvarchar(50)",
            "TravelId nvarchar(50)", "TravelDSC nvarchar(200)", "StartMode int", "StopMode int", "StopModeActual int",
            "ContinuousWork int", "PauseAllow int", "PasswordAllow int", "ProbeModeT int", "TemType nvarchar(10)",
            "AlarmModeT int", "AlarmTypeUpT1 int", "AlarmTypeUpT2 int", "AlarmTypeUpT3 int", "AlarmTypeDownT1 int",
            "AlarmTypeDownT2 int", "UpLimitT1 real", "UpLimitT2 real", "UpLimitT3 real", "DownLimitT1 real",
            "DownLimitT2 real", "UpDelayAlarmT1 int", "UpDelayAlarmT2 int", "UpDelayAlarmT3 int",
            "DownDelayAlarmT1 int", "DownDelayAlarmT2 int", "TimeZone nvarchar(50)", "State int", "DelayTime int",
            "TimingStart datetime", "TimingStop datetime", "Interval int", "Cycle int", "TotalRecord int",
            "ActualNumber int", "RecordBeginTime datetime", "RecordEndTime datetime", "AlarmEventUp1 int",
            "AlarmEventUp2 int", "AlarmEventUp3 int", "AlarmEventDown1 int", "AlarmEventDown2 int",
            "TotalTimeUP1 nvarchar(50)", "TotalTimeUP2 nvarchar(50)", "TotalTimeUP3 nvarchar(50)",
            "TotalTimeDown1 nvarchar(50)", "TotalTimeDown2 nvarchar(50)", "ReasonableTime nvarchar(50)",
            "FirstTiggeredUp1 nvarchar(50)", "FirstTiggeredUp2 nvarchar(50)", "FirstTiggeredUp3 nvarchar(50)",
            "FirstTiggeredDown1 nvarchar(50)", "FirstTiggeredDown2 nvarchar(50)", "AlarmStatusUp1 nvarchar(50)",
            "AlarmStatusUp2 nvarchar(50)", "AlarmStatusUp3 nvarchar(50)", "AlarmStatusDown1 nvarchar(50)",
            "AlarmStatusDown2 nvarchar(50)", "MaxT real", "MinT real", "AverageT real", "MaxVTime datetime",
            "MinVTime datetime", "MTK real", "TemporaryPdf int", "ElapsedTime nvarchar(50)", "MarkString ntext"
        };

        /// <summary>
        /// Reading columns written by name, so a download table (7 columns) and an imported .elt
        /// table (with num first) are stored alike; the stored table numbers its rows in num.
        /// </summary>
        private static readonly string[] readingColumns = { "Id", "Time", "Temp", "Hum", "Mark", "Pause", "Stop" };

        public static SqlCeConnection CEConn;
        public static SqlCeDataAdapter CEAdp = new SqlCeDataAdapter();
        /// <summary>
        /// The Parameter table, newest recording first.
        /// </summary>
        public static DataTable parameterDT = new DataTable();

        /// <summary>
        /// Opens the database, creating the file and the Parameter table on the first start, and
        /// fills parameterDT. Returns 1 when the file is there but is not a usable database (the
        /// caller deletes it, so the next start builds a new one), 2 when it cannot be created,
        /// 0 otherwise.
        /// </summary>
        public static int ConnDataBase()
        {
            bool exists = File.Exists(dbPath);
            try
            {
                CEConn = new SqlCeConnection("Data Source=" + dbPath);
                CEConn.Open();
                execute("create table if not exists Parameter (num INTEGER PRIMARY KEY, " + string.Join(", ", parameterColumns) + ")");
                parameterDT.Clear();
                ReadDT_ADP("select * from Parameter order by num desc", parameterDT);
            }
            catch (Exception)
            {
                return exists ? 1 : 2;
            }
            return 0;
        }

        /// <summary>
        /// Closes the connection and deletes the database file.
        /// </summary>
        public static void DeleteDB()
        {
            CEConn.Close();
            File.Delete(dbPath);
        }

        /// <summary>
        /// Fills dt with the rows of sql.
        /// </summary>
        public static void ReadDT_ADP(string sql, DataTable dt)
        {
            CEAdp.SelectCommand = new SqlCeCommand(sql, CEConn);
            CEAdp.Fill(dt);
        }

        /// <summary>
        /// Stores the recording just uploaded, named Serial or Serial_Trip.
        /// </summary>
        public static void savedatabase()
        {
            store(RCParUpLoad.TravelNum.Trim() == "" ? RCParUpLoad.SerialNum : RCParUpLoad.SerialNum + "_" + RCParUpLoad.TravelNum, RCParUpLoad);
        }

        /// <summary>
        /// Stores the shown recording (an upload or an imported .elt) under name.
        /// </summary>
        public static void ManualSave(string name)
        {
            store(name, CurrDicInformation[0]);
        }

        /// <summary>
        /// Writes one recording in one transaction: its Parameter row and its readings table, both
        /// under name without '-' (the list deletes the table by that name). A recording stored
        /// again under the same name replaces the old one. Then parameterDT is read again.
        /// </summary>
        private static void store(string name, RC12Parameter p)
        {
            name = name.Replace("-", "");
            string table = "[" + name + "]";
            string marks = p.MarkRecord.Count == 0 ? "" : string.Join("%", p.MarkRecord) + "&" + p.MarkCount;
            execute("begin");
            try
            {
                execute("drop table if exists " + table);
                execute("delete from Parameter where DataName=@p0", name);
                execute("create table " + table + " (num INTEGER PRIMARY KEY, Id int, Time datetime, Temp real, Hum real, Mark bit, Pause bit, Stop bit)");
                foreach (DataRow row in p.RecordDT.Rows)
                {
                    insert(table, readingColumns, Array.ConvertAll(readingColumns, c => row[c]));
                }
                insert("Parameter", Array.ConvertAll(parameterColumns, c => c.Split(' ')[0]),
                    name, p.Model, p.ProduceCode, p.SerialNum, p.TravelNum, p.TravelDSC, p.StartModeValue,
                    p.StopModeSetValue, p.StopModeActualValue, p.ContinuousWorkValue, p.PauseAllowValue,
                    p.PasswordAllowValue, p.ProbeModeTValue, p.TemType, p.AlarmModeTValue,
                    p.AlarmTypeUpTValue[0], p.AlarmTypeUpTValue[1], p.AlarmTypeUpTValue[2],
                    p.AlarmTypeDownTValue[0], p.AlarmTypeDownTValue[1],
                    p.UpLimitT[0], p.UpLimitT[1], p.UpLimitT[2], p.DownLimitT[0], p.DownLimitT[1],
                    p.UpDelayAlarmT[0], p.UpDelayAlarmT[1], p.UpDelayAlarmT[2], p.DownDelayAlarmT[0], p.DownDelayAlarmT[1],
                    p.TimeZone, p.StateValue, p.DelayTime, p.TimingStart, p.TimingStop, p.Interval, p.Cycle,
                    p.TotalRecord, p.ActualNumber, p.RecordBeginTime, p.RecordEndTime,
                    p.AlarmEventUp[0], p.AlarmEventUp[1], p.AlarmEventUp[2], p.AlarmEventDown[0], p.AlarmEventDown[1],
                    p.TotalTimeUp[0], p.TotalTimeUp[1], p.TotalTimeUp[2], p.TotalTimeDown[0], p.TotalTimeDown[1],
                    p.ReasonableTime, p.FirstTiggeredUp[0], p.FirstTiggeredUp[1], p.FirstTiggeredUp[2],
                    p.FirstTiggeredDown[0], p.FirstTiggeredDown[1], p.AlarmStatusUp[0], p.AlarmStatusUp[1],
                    p.AlarmStatusUp[2], p.AlarmStatusDown[0], p.AlarmStatusDown[1], p.Record_MaxT, p.Record_MinT,
                    p.Record_averageT, p.DT_MaxVTime, p.DT_MinVTime, p.MKT, p.TemporaryPdfValue, p.ElapsedTime, marks);
                execute("commit");
            }
            catch (Exception ex)
            {
                execute("rollback");
                MessageBox.Show(ex.Message);
            }
            parameterDT.Clear();
            ReadDT_ADP("select * from Parameter order by num desc", parameterDT);
        }

        /// <summary>
        /// Inserts one row; the values go in as parameters @p0, @p1, … in column order.
        /// </summary>
        private static void insert(string table, string[] columns, params object[] values)
        {
            string[] names = new string[columns.Length];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = "@p" + i;
            }
            execute("insert into " + table + " (" + string.Join(", ", columns) + ") values (" + string.Join(", ", names) + ")", values);
        }

        /// <summary>
        /// Runs sql with values bound to @p0, @p1, ….
        /// </summary>
        private static void execute(string sql, params object[] values)
        {
            SqlCeCommand command = new SqlCeCommand(sql, CEConn);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            command.ExecuteNonQuery();
        }
        #endregion
    }
}
