using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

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
        /// its RecordDT keeps only the rows with begin ≤ Time ≤ end (a bound equal to ZeroDateTime
        /// is no bound), and its statistics are recomputed. DicInformation is left untouched.
        /// </summary>
        public static void FilterRecords(DateTime begin, DateTime end)
        {
            CurrDicInformation.Clear();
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
                par.ComputePar(par.RecordDT);
                CurrDicInformation[item.Key] = par;
            }
        }
    }
}
