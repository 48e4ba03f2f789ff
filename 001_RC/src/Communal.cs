using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Drawing.Imaging;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace RC
{
    public partial class Communal
    {
        #region 数据
        /// <summary>
        /// The full loaded set (upload, database query or .elt import), keyed 0..n-1.
        /// </summary>
        public static Dictionary<int, RC12Parameter> DicInformation = new Dictionary<int, RC12Parameter>();
        /// <summary>
        /// The displayed set: clones of DicInformation, clipped to the filter range by FilterRecords.
        /// </summary>
        public static Dictionary<int, RC12Parameter> CurrDicInformation = new Dictionary<int, RC12Parameter>();
        /// <summary>
        /// Parameters of the logger being read or uploaded; null until the first read.
        /// </summary>
        public static RC12Parameter RCParUpLoad;
        /// <summary>
        /// 0 or 1 per curve slot 0..9.
        /// </summary>
        public static int[] curveState = new int[10];
        /// <summary>
        /// Mode tag: LNG_UploadData, LNG_HistoricalRecord, LNG_Insert, LNG_Modify or "filter".
        /// </summary>
        public static string nowWork = "";
        /// <summary>
        /// True while an export runs; Curve then draws every curve.
        /// </summary>
        public static bool export = false;
        /// <summary>
        /// Key of the logger shown in the table, and its record count.
        /// </summary>
        public static int frmDataSelectdDgv = 0;
        public static int int_recordnumber = 0;
        /// <summary>
        /// Combined highest, lowest and average value over the shown loggers, with the time and
        /// serial of each extreme (copied from Curve after drawing).
        /// </summary>
        public static float statistical_Y_MaxVT;
        public static float statistical_Y_MinVT;
        public static float statisticalAverageVT;
        public static DateTime statisticalMaxTimeT;
        public static DateTime statisticalMinTimeT;
        public static string statisticalMaxSerialT = "";
        public static string statisticalMinSerialT = "";
        /// <summary>
        /// "No bound" for FilterRecords. The two filter bounds start at this value (their default).
        /// </summary>
        public static readonly DateTime ZeroDateTime = DateTime.MinValue;
        public static DateTime FilterBeginTime;
        public static DateTime FilterEndTime;
        /// <summary>
        /// Names of the records chosen in FrmQuery, and of all records listed there.
        /// </summary>
        public static ArrayList DataTableSelect = new ArrayList();
        public static List<string> allDataTableName = new List<string>();
        /// <summary>
        /// Parameter blocks of a read; cleared before each read.
        /// </summary>
        public static Dictionary<int, byte[]> Dic_GetPar = new Dictionary<int, byte[]>();
        /// <summary>
        /// Set to force one device re-read on the next timer tick.
        /// </summary>
        public static bool Up_Timer_Enable = false;
        public static bool communicationError = false;
        public static bool dataBaseError = false;
        /// <summary>
        /// True when the filter dialog was cancelled.
        /// </summary>
        public static bool filterCancel = false;
        /// <summary>
        /// Path of the last saved export file.
        /// </summary>
        public static string savePath = "";
        /// <summary>
        /// Logger capacity in readings (the simulated logger's capacity).
        /// </summary>
        public const int RecorderCapacity = 16000;
        /// <summary>
        /// Probe mode of the current data (set only).
        /// </summary>
        public static string probeM;

        /// <summary>
        /// Widest alarm-limit range of the current unit (external probe): 85 °C / 185 °F down to
        /// -40 (the same in both units).
        /// </summary>
        public static float MaxT
        {
            get { return TemUnit == "°F" ? 185f : 85f; }
        }
        public static float MinT
        {
            get { return -40f; }
        }

        /// <summary>
        /// Model of the uploaded logger; null when no parameters were read or decoded.
        /// </summary>
        public static string Model
        {
            get { return RCParUpLoad == null ? null : RCParUpLoad.Model; }
        }
        #endregion

        #region 格式与颜色
        public static string datetype = "yyyy-MM-dd";
        public static string timetype = "HH:mm:ss";
        /// <summary>
        /// Decimal separator put in place of ".".
        /// </summary>
        public static string temptype = ".";
        /// <summary>
        /// Unit of the current data, "°C" or "°F".
        /// </summary>
        public static string TemUnit = "°C";

        /// <summary>
        /// Curve.cs's palette, except curve 1, which must be light enough under black text.
        /// </summary>
        public static Color Curve1_color = Color.Orange;
        public static Color Curve2_color = Color.Green;
        public static Color Curve3_color = Color.SteelBlue;
        public static Color Curve4_color = Color.YellowGreen;
        public static Color Curve5_color = Color.Purple;
        public static Color Curve6_color = Color.Brown;
        public static Color Curve7_color = Color.LightSalmon;
        public static Color Curve8_color = Color.BlueViolet;
        public static Color Curve9_color = Color.Olive;
        public static Color Curve10_color = Color.Khaki;
        public static Color SpecialEvent_color = Color.LimeGreen;
        public static Color pause_color = Color.DarkGray;
        public static Color AlarmTUp_color = Color.Red;
        public static Color AlarmTDown_color = Color.DodgerBlue;
        #endregion

        /// <summary>
        /// Values handed to FrmRegulate: unit, NumericUpDown bounds and step, the offset, and the
        /// time-zone index (0..12 = UTC+n, 13..23 = UTC-(24-n)).
        /// </summary>
        public struct RegulatPar
        {
            public string Unit;
            public decimal Max;
            public decimal Min;
            public decimal inc;
            public decimal Value;
            public int timeZone;
        }

        /// <summary>
        /// Code of a one-character string.
        /// </summary>
        public static int ChrToAscII(string ch)
        {
            return ch[0];
        }

        /// <summary>
        /// Duration in seconds as "1h 2m 5s", or "1h 2m" without seconds.
        /// </summary>
        public static string timeStr(int seconds, bool withSeconds)
        {
            string text = seconds / 3600 + "h " + (seconds % 3600) / 60 + "m";
            return withSeconds ? text + " " + seconds % 60 + "s" : text;
        }

        /// <summary>
        /// Text put in brackets after an alarm delay in the PDF: the alarm type as given.
        /// </summary>
        public static string alarmTypeString(string typeText)
        {
            return typeText;
        }

        /// <summary>
        /// Time cell of the PDF reading table, one line wide: the date for the first reading and
        /// whenever the day changes from the previous reading, otherwise the time of day. Text that
        /// is not a time is returned as it is.
        /// </summary>
        public static string cellTimeStr(string time, int index, string prevTime)
        {
            DateTime t, prev;
            if (!DateTime.TryParse(time, out t))
                return time;
            if (index == 0 || !DateTime.TryParse(prevTime, out prev) || prev.Date != t.Date)
                return t.ToString(datetype);
            return t.ToString(timetype);
        }

        /// <summary>
        /// Writes a status flag to State.txt beside the program.
        /// </summary>
        public static void writeTxt(string text)
        {
            File.WriteAllText(Path.Combine(Application.StartupPath, "State.txt"), text);
        }

        /// <summary>
        /// Rebuilds CurrDicInformation from DicInformation: each entry is cloned under the same key,
        /// its RecordDT keeps only the rows with begin ≤ Time ≤ end at whole seconds, the precision
        /// the filter's pickers show (a bound equal to ZeroDateTime is no bound), and its statistics
        /// are recomputed. A recording with no reading in the range is left out; when that leaves
        /// nothing, the shown set stays as it was and filterCancel is set, as by a cancel.
        /// DicInformation is left untouched.
        /// </summary>
        public static void FilterRecords(DateTime begin, DateTime end)
        {
            begin = begin.AddTicks(-(begin.Ticks % TimeSpan.TicksPerSecond));
            end = end.AddTicks(-(end.Ticks % TimeSpan.TicksPerSecond));
            Dictionary<int, RC12Parameter> shown = new Dictionary<int, RC12Parameter>();
            foreach (KeyValuePair<int, RC12Parameter> item in DicInformation)
            {
                RC12Parameter par = (RC12Parameter)item.Value.Clone();
                DataRowCollection rows = par.RecordDT.Rows;
                for (int i = rows.Count - 1; i >= 0; i--)
                {
                    DateTime time = (DateTime)rows[i]["Time"];
                    if ((begin != ZeroDateTime && time < begin) || (end != ZeroDateTime && time > end))
                        rows.RemoveAt(i);
                }
                if (rows.Count == 0 && item.Value.RecordDT.Rows.Count > 0)
                    continue;
                par.ComputePar(par.RecordDT);
                // A clipped recording is shown as one of its own: its readings numbered from 1 (the
                // table pages by Id), its count, begin and statistics those of the kept readings.
                if (rows.Count < item.Value.RecordDT.Rows.Count)
                {
                    for (int i = 0; i < rows.Count; i++)
                        rows[i]["Id"] = i + 1;
                    par.ActualNumber = rows.Count;
                    par.RecordBeginTime = par.Dt_FirstTime;
                    par.Record_MaxT = par.DT_MaxT;
                    par.Record_MinT = par.DT_MinT;
                    par.Record_averageT = par.DT_AverageT;
                }
                shown[item.Key] = par;
            }
            if (shown.Count == 0 && DicInformation.Count > 0)
            {
                filterCancel = true;
                return;
            }
            CurrDicInformation.Clear();
            foreach (KeyValuePair<int, RC12Parameter> item in shown)
                CurrDicInformation[item.Key] = item.Value;
        }

        /// <summary>
        /// The ten read commands, in the order of the ten blocks RC12Parameter decodes: configuration
        /// (fn 3) at 0x00, 0x30, 0x60, 0x98, 0xCC, then status (fn 5) at 0x00, 0x70, 0x80, 0xD0,
        /// 0x110. Block 3 asks for 52 bytes (the description part 1), the others for 48.
        /// </summary>
        public static List<byte[]> ReadParameterCommand()
        {
            int[,] parts = { { 3, 0x00, 0x30 }, { 3, 0x30, 0x30 }, { 3, 0x60, 0x30 }, { 3, 0x98, 0x34 }, { 3, 0xCC, 0x30 },
                             { 5, 0x00, 0x30 }, { 5, 0x70, 0x30 }, { 5, 0x80, 0x30 }, { 5, 0xD0, 0x30 }, { 5, 0x110, 0x30 } };
            List<byte[]> list = new List<byte[]>();
            for (int i = 0; i < 10; i++)
                list.Add(frameCommand(parts[i, 0], 0, parts[i, 1], parts[i, 2]));
            return list;
        }

        /// <summary>
        /// Requests upload packet packetNo (bytes 5-6, high byte first) of packetLen readings; the
        /// reply echoes the packet number at byte 6 and carries the readings from byte 11.
        /// </summary>
        public static byte[] UpLoadCommand(int packetNo, int packetLen)
        {
            return frameCommand(0x06, packetNo, 0, packetLen);
        }

        //12字节命令: 33 CC 00 0C 功能码 包号H 包号L 地址H 地址L 00 长度 校验
        private static byte[] frameCommand(int fn, int packetNo, int address, int len)
        {
            byte[] command = new byte[64];
            command[0] = 0x33;
            command[1] = 0xCC;
            command[3] = 12;
            command[4] = (byte)fn;
            command[5] = (byte)(packetNo >> 8);
            command[6] = (byte)packetNo;
            command[7] = (byte)(address >> 8);
            command[8] = (byte)address;
            command[10] = (byte)len;
            for (int i = 0; i < 11; i++)
                command[11] += command[i];
            return command;
        }

        /// <summary>
        /// Decodes count 8-byte readings that start at byte 11 of an upload reply, with the bit
        /// layout of RC12Parameter.fun_FirstAllowRecord. A record whose first byte is 0xFF is empty
        /// and gives no entry. Keys: Time (DateTime), Temp and Hum (float), Mark, Pause, Stop (0/1).
        /// </summary>
        public static List<Dictionary<string, object>> analysisRecord(byte[] buffer, int count)
        {
            List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                int k = 11 + 8 * i;
                if (buffer[k] == 0xff)
                    continue;
                Dictionary<string, object> record = new Dictionary<string, object>();
                record.Add("Mark", buffer[k] & 0x01);
                record.Add("Pause", (buffer[k] >> 1) & 0x01);
                record.Add("Stop", (buffer[k] >> 2) & 0x01);
                record.Add("Time", new DateTime(2000 + (buffer[k + 2] & 0x7f), ((buffer[k + 3] & 0x07) << 1) + ((buffer[k + 2] >> 7) & 0x01),
                                                (buffer[k + 3] >> 3) & 0x1f, buffer[k + 4] & 0x1f, buffer[k + 6] & 0x3f, (buffer[k + 1] >> 2) & 0x3f));
                //温度: 11位十分之一度, 字节0的位3为符号
                int t = (buffer[k + 5] << 3) + (buffer[k + 4] >> 5);
                record.Add("Temp", (float)((double)(((buffer[k] >> 3) & 0x01) == 0 ? t : -t) / 10));
                //湿度
                int h = (buffer[k + 7] << 3) + buffer[k + 6] >> 5;
                record.Add("Hum", (float)(h < 2048 ? (double)h / 10 : -((double)h - 2048) / 10));
                records.Add(record);
            }
            return records;
        }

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
        /// Stores the recording just uploaded, named by its serial as the save picture names it.
        /// </summary>
        public static void savedatabase()
        {
            store(RCParUpLoad.SerialNum, RCParUpLoad);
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

        #region 保存 Excel 文件
        /// <summary>
        /// Writes the one-logger content of savePdf to an .xls file (NPOI HSSF), on one sheet named
        /// after the serial: device, trip, configuration, alarm settings and log summary with the
        /// same labels and texts, the chart picture (re-encoded as PNG, since HSSF has no BMP type
        /// and picPath may hold BMP or JPEG data), and then every reading with its time. Sets
        /// savePath to fileName. Exceptions go to the caller, which shows them.
        /// </summary>
        public static void DataGridViewToExcel(RC12Parameter parameters, string fileName, string time, string picturePath)
        {
            RC12Parameter p = parameters;
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(WorkbookUtil.CreateSafeSheetName(p.SerialNum));
            ICellStyle bold = book.CreateCellStyle();
            IFont boldFont = book.CreateFont();
            boldFont.IsBold = true;
            bold.SetFont(boldFont);
            int r = 0;

            // One row of text cells; header rows are bold.
            void Line(bool head, params string[] texts)
            {
                IRow row = sheet.CreateRow(r++);
                for (int i = 0; i < texts.Length; i++)
                {
                    ICell cell = row.CreateCell(i);
                    cell.SetCellValue(texts[i]);
                    if (head)
                    {
                        cell.CellStyle = bold;
                    }
                }
            }

            // One alarm level as savePdf prints it: an unset level (limit 300 up, -300 down) shows
            // only its name, unless it is one that is always printed.
            void Alarm(bool up, int i, string level, bool always)
            {
                float limit = up ? p.UpLimitT[i] : p.DownLimitT[i];
                if (!always && limit == (up ? 300f : -300f))
                {
                    Line(false, level);
                    return;
                }
                int delay = up ? p.UpDelayAlarmT[i] : p.DownDelayAlarmT[i];
                Line(false, level + (up ? Language.LNG_HOver : Language.LNG_LBelow) + "  " + limit + p.TemType,
                    timeStr(delay, true) + "(" + alarmTypeString(up ? p.AlarmTypeUpTText[i] : p.AlarmTypeDownTText[i]) + ")",
                    up ? p.TotalTimeUp[i] : p.TotalTimeDown[i], (up ? p.AlarmEventUp[i] : p.AlarmEventDown[i]).ToString(), up ? p.AlarmStatusUp[i] : p.AlarmStatusDown[i]);
            }

            Line(true, Language.LNG_PDFTitle2, Language.LNG_PDFTitle1 + time);
            r++;
            Line(true, Language.LNG_DeviceInfo);
            Line(false, Language.LNG_Model + ":", p.Model, Language.LNG_ProbeMode + ":", Language.LNG_TemperatureInternal);
            Line(false, Language.LNG_Number + ":", p.SerialNum);
            r++;
            Line(true, Language.LNG_TravelInformation);
            Line(false, Language.LNG_TravelID + ":", p.TravelNum);
            Line(false, Language.LNG_TravelDSC + ":", p.TravelDSC);
            r++;
            Line(true, Language.LNG_Configuration);
            Line(false, Language.LNG_StartMode + ":", p.StartModeText, Language.LNG_Interval + ":", timeStr(p.Interval, true));
            Line(false, Language.LNG_DelayStart + ":", timeStr(p.DelayTime, false), Language.LNG_MultipleSS + ":", p.ContinuousWorkText);
            Line(false, Language.LNG_TimeZone + ":", p.TimeZone.Trim(), Language.LNG_StopModeSet + ":", p.StopModeSetText);
            r++;
            Line(true, Language.LNG_AlarmSetting, Language.LNG_AlarmDelay, Language.LNG_TotalTime, Language.LNG_AlarmEvents, Language.LNG_AlarmStatus);
            if (p.AlarmModeTText.Trim() == Language.LNG_MultipleAlarm)
            {
                Alarm(true, 2, Language.LNG_Up3, false);
                Alarm(true, 1, Language.LNG_Up2, false);
                Alarm(true, 0, Language.LNG_Up1, true);
                Line(false, Language.LNG_SZ + ":", Language.LNG_Unlimited, p.ReasonableTime);
                Alarm(false, 0, Language.LNG_Below1, true);
                Alarm(false, 1, Language.LNG_Below2, false);
            }
            else if (p.AlarmModeTText.Trim() == Language.LNG_SingleAlarm)
            {
                Alarm(true, 0, Language.LNG_Up1, false);
                Alarm(false, 0, Language.LNG_Below1, false);
            }
            else
            {
                Line(false, Language.LNG_NoAlarm);
            }
            r++;
            Line(true, Language.LNG_LogSummary);
            Line(false, Language.LNG_HighestTem + ":", p.Record_MaxT == -300f ? "--" : p.Record_MaxT.ToString("0.0") + TemUnit,
                Language.LNG_BeginTime + ": ", p.RecordBeginTime.ToString(datetype + " " + timetype));
            Line(false, Language.LNG_LowTemp + ":", p.Record_MinT == 300f ? "--" : p.Record_MinT.ToString("0.0") + TemUnit,
                Language.LNG_EndTime + ":", p.RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1) ? String.Empty : p.RecordEndTime.ToString(datetype + " " + timetype) + "(" + p.StopModeActualText + ")");
            Line(false, Language.LNG_Average + ":", p.Record_averageT == 300f ? "--" : p.Record_averageT.ToString("0.0") + TemUnit,
                Language.LNG_ElapsedTime + ":", p.ElapsedTime);
            Line(false, Language.LNG_MKT + ":", p.MKT == 300f ? "--" : p.MKT + TemUnit, Language.LNG_DataSum + ": ", p.ActualNumber.ToString());
            Line(false, Language.LNG_FirstTiggered + ":", p.FirstTiggeredUp[0]);
            r++;

            // The chart spans columns A-E over 24 rows, about the 465 x 300 shape of the PDF.
            using (Image image = Image.FromFile(picturePath))
            using (MemoryStream png = new MemoryStream())
            {
                image.Save(png, ImageFormat.Png);
                int pic = book.AddPicture(png.ToArray(), PictureType.PNG);
                sheet.CreateDrawingPatriarch().CreatePicture(new HSSFClientAnchor(0, 0, 0, 0, 0, r, 5, r + 24), pic);
            }
            r += 25;

            // Readings: the full time, and the value as a number, or the pause, USB or error text
            // in the order savePdf checks them.
            Line(true, Language.LNG_Time, p.TemType);
            foreach (DataRow dr in p.RecordDT.Rows)
            {
                IRow row = sheet.CreateRow(r++);
                row.CreateCell(0).SetCellValue(Convert.ToDateTime(dr["Time"]).ToString(datetype + " " + timetype));
                float t = (float)dr["Temp"];
                if ((bool)dr["Pause"])
                {
                    row.CreateCell(1).SetCellValue(Language.LNG_Pause);
                }
                else if (t == TORBENIA.Properties.Settings.Default.USBTemp)
                {
                    row.CreateCell(1).SetCellValue(Language.LNG_USB);
                }
                else if (t == TORBENIA.Properties.Settings.Default.ErrorTemp)
                {
                    row.CreateCell(1).SetCellValue(Language.LNG_NC);
                }
                else
                {
                    // Through decimal the float keeps its shown digits (23.3, not 23.2999992).
                    row.CreateCell(1).SetCellValue((double)(decimal)t);
                }
            }
            for (int i = 0; i < 5; i++)
            {
                sheet.SetColumnWidth(i, 24 * 256);
            }

            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                book.Write(fs);
            }
            savePath = fileName;
        }
        #endregion 保存 Excel 文件
    }
}
