using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Mark;
using Microsoft.VisualBasic.CompilerServices;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        /// <summary>
        /// Fills column Index of the comparison grid from DicInformation[Index], so the column
        /// order must match the dictionary keys. Rows 0, 9, 12 and 22 are greyed section headers
        /// and receive no value. Every alarm row from 23 to 47 is written in each branch, so a
        /// column reused for another recording keeps no stale alarm text.
        /// </summary>
        private void DgvColumAssign(int Index)
        {
            this.dgv_ComplexPar.Columns[Index].HeaderText = Communal.DicInformation[Index].SerialNum + "_" + Communal.DicInformation[Index].TravelNum;
            this.dgv_ComplexPar.Rows[0].Cells[Index].Style.BackColor = Color.DimGray;
            this.dgv_ComplexPar.Rows[1].Cells[Index].Value = Communal.DicInformation[Index].SerialNum;
            this.dgv_ComplexPar.Rows[2].Cells[Index].Value = Communal.DicInformation[Index].ContinuousWorkText;
            this.dgv_ComplexPar.Rows[3].Cells[Index].Value = Communal.timeStr(Communal.DicInformation[Index].Interval, true);
            this.dgv_ComplexPar.Rows[4].Cells[Index].Value = Communal.DicInformation[Index].StartModeText;
            this.dgv_ComplexPar.Rows[5].Cells[Index].Value = Communal.timeStr(Communal.DicInformation[Index].DelayTime, false);
            this.dgv_ComplexPar.Rows[6].Cells[Index].Value = Communal.DicInformation[Index].StopModeSetText;
            this.dgv_ComplexPar.Rows[7].Cells[Index].Value = Communal.DicInformation[Index].TimeZone;
            this.dgv_ComplexPar.Rows[8].Cells[Index].Value = Communal.DicInformation[Index].TemType;
            this.dgv_ComplexPar.Rows[9].Cells[Index].Style.BackColor = Color.DimGray;
            this.dgv_ComplexPar.Rows[10].Cells[Index].Value = Communal.DicInformation[Index].TravelNum;
            this.dgv_ComplexPar.Rows[11].Cells[Index].Value = Communal.DicInformation[Index].TravelDSC;
            this.dgv_ComplexPar.Rows[12].Cells[Index].Style.BackColor = Color.DimGray;
            // The sentinels are asymmetric: a maximum of -300 means no reading was taken, while
            // the minimum, average and MKT use +300. Each row shows "--" instead of the sentinel.
            if (Communal.DicInformation[Index].Record_MaxT == -300f)
            {
                this.dgv_ComplexPar.Rows[13].Cells[Index].Value = "--";
            }
            else
            {
                this.dgv_ComplexPar.Rows[13].Cells[Index].Value = Communal.DicInformation[Index].Record_MaxT + Communal.DicInformation[Index].TemType;
            }
            if (Communal.DicInformation[Index].Record_MinT == 300f)
            {
                this.dgv_ComplexPar.Rows[14].Cells[Index].Value = "--";
            }
            else
            {
                this.dgv_ComplexPar.Rows[14].Cells[Index].Value = Communal.DicInformation[Index].Record_MinT + Communal.DicInformation[Index].TemType;
            }
            if (Communal.DicInformation[Index].Record_averageT == 300f)
            {
                this.dgv_ComplexPar.Rows[15].Cells[Index].Value = "--";
            }
            else
            {
                this.dgv_ComplexPar.Rows[15].Cells[Index].Value = Communal.DicInformation[Index].Record_averageT + Communal.DicInformation[Index].TemType;
            }
            if (Communal.DicInformation[Index].MKT == 300f)
            {
                this.dgv_ComplexPar.Rows[16].Cells[Index].Value = "--";
            }
            else
            {
                this.dgv_ComplexPar.Rows[16].Cells[Index].Value = Communal.DicInformation[Index].MKT + Communal.DicInformation[Index].TemType;
            }
            this.dgv_ComplexPar.Rows[17].Cells[Index].Value = Communal.DicInformation[Index].RecordBeginTime.ToString(Communal.datetype + " " + Communal.timetype);
            // A RecordEndTime of exactly 2001-01-01 01:01:01 is treated as "no end time" and
            // leaves the cell blank. Any other value is formatted with the user's date and time
            // patterns.
            if (Communal.DicInformation[Index].RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1))
            {
                this.dgv_ComplexPar.Rows[18].Cells[Index].Value = string.Empty;
            }
            else
            {
                this.dgv_ComplexPar.Rows[18].Cells[Index].Value = Communal.DicInformation[Index].RecordEndTime.ToString(Communal.datetype + " " + Communal.timetype);
            }
            this.dgv_ComplexPar.Rows[19].Cells[Index].Value = Communal.DicInformation[Index].DT_DataCount;
            this.dgv_ComplexPar.Rows[20].Cells[Index].Value = Communal.DicInformation[Index].ElapsedTime;
            this.dgv_ComplexPar.Rows[21].Cells[Index].Value = Communal.DicInformation[Index].FirstTiggeredUp[0];
            this.dgv_ComplexPar.Rows[22].Cells[Index].Style.BackColor = Color.DimGray;
            // Alarm rows are assigned by slot. Rows 23-27 hold upper limit 3, rows 28-32 upper
            // limit 2, rows 33-37 upper limit 1, rows 38-42 lower limit 1 and rows 43-47 lower
            // limit 2. The mode is chosen by comparing localized text, so it depends on the same
            // Language strings that produced AlarmModeTText.
            if (Communal.DicInformation[Index].AlarmModeTText == Language.LNG_NoAlarm)
            {
                this.dgv_ComplexPar.Rows[23].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[24].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[25].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[26].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[27].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[28].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[29].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[30].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[31].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[32].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[33].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[34].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[35].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[36].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[37].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[38].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[39].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[40].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[41].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[42].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[43].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[44].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[45].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[46].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[47].Cells[Index].Value = "";
            }
            else if (Communal.DicInformation[Index].AlarmModeTText == Language.LNG_SingleAlarm)
            {
                this.dgv_ComplexPar.Rows[23].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[24].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[25].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[26].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[27].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[28].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[29].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[30].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[31].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[32].Cells[Index].Value = "";
                if (Communal.DicInformation[Index].UpLimitT[0] == 300f)
                {
                    this.dgv_ComplexPar.Rows[33].Cells[Index].Value = "";
                }
                else
                {
                    this.dgv_ComplexPar.Rows[33].Cells[Index].Value = Communal.DicInformation[Index].UpLimitT[0].ToString("0.0") + Conversions.ToString(' ') + Communal.DicInformation[Index].TemType;
                }
                // The delay is stored in seconds and split into hours, minutes and seconds; for
                // example 3725 becomes "1H 2M 5S". The checked context makes an overflow throw
                // rather than wrap.
                this.dgv_ComplexPar.Rows[34].Cells[Index].Value = checked(Communal.DicInformation[Index].UpDelayAlarmT[0] / 3600) + "H " + checked(Communal.DicInformation[Index].UpDelayAlarmT[0] % 3600 / 60) + "M " + checked(Communal.DicInformation[Index].UpDelayAlarmT[0] % 3600 % 60) + "S(" + this.alarmDelayString(Communal.DicInformation[Index].AlarmTypeUpTText[0]) + ")";
                this.dgv_ComplexPar.Rows[35].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeUp[0];
                this.dgv_ComplexPar.Rows[36].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventUp[0].ToString();
                this.dgv_ComplexPar.Rows[37].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusUp[0];
                if (Communal.DicInformation[Index].DownLimitT[0] == -300f)
                {
                    this.dgv_ComplexPar.Rows[38].Cells[Index].Value = "";
                }
                else
                {
                    this.dgv_ComplexPar.Rows[38].Cells[Index].Value = Communal.DicInformation[Index].DownLimitT[0].ToString("0.0") + Conversions.ToString(' ') + Communal.DicInformation[Index].TemType;
                }
                this.dgv_ComplexPar.Rows[39].Cells[Index].Value = checked(Communal.DicInformation[Index].DownDelayAlarmT[0] / 3600) + "H " + checked(Communal.DicInformation[Index].DownDelayAlarmT[0] % 3600 / 60) + "M " + checked(Communal.DicInformation[Index].DownDelayAlarmT[0] % 3600 % 60) + "S(" + this.alarmDelayString(Communal.DicInformation[Index].AlarmTypeDownTText[0]) + ")";
                this.dgv_ComplexPar.Rows[40].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeDown[0];
                this.dgv_ComplexPar.Rows[41].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventDown[0].ToString();
                this.dgv_ComplexPar.Rows[42].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusDown[0];
                this.dgv_ComplexPar.Rows[43].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[44].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[45].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[46].Cells[Index].Value = "";
                this.dgv_ComplexPar.Rows[47].Cells[Index].Value = "";
            }
            else
            {
                // In multi-alarm mode, the extra upper limits 3 and 2 and the extra lower limit 2
                // are blanked as whole five-row blocks when they hold the sentinel. Upper limit 1
                // and lower limit 1 are always written, even when they hold the sentinel.
                if (Communal.DicInformation[Index].UpLimitT[2] == 300f)
                {
                    this.dgv_ComplexPar.Rows[23].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[24].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[25].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[26].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[27].Cells[Index].Value = string.Empty;
                }
                else
                {
                    this.dgv_ComplexPar.Rows[23].Cells[Index].Value = Communal.DicInformation[Index].UpLimitT[2].ToString("0.0") + Conversions.ToString(' ') + Communal.DicInformation[Index].TemType;
                    this.dgv_ComplexPar.Rows[24].Cells[Index].Value = checked(Communal.DicInformation[Index].UpDelayAlarmT[2] / 3600) + "H " + checked(Communal.DicInformation[Index].UpDelayAlarmT[2] % 3600 / 60) + "M " + checked(Communal.DicInformation[Index].UpDelayAlarmT[2] % 3600 % 60) + "S(" + this.alarmDelayString(Communal.DicInformation[Index].AlarmTypeUpTText[2]) + ")";
                    this.dgv_ComplexPar.Rows[25].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeUp[2];
                    this.dgv_ComplexPar.Rows[26].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventUp[2].ToString();
                    this.dgv_ComplexPar.Rows[27].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusUp[2];
                }
                if (Communal.DicInformation[Index].UpLimitT[1] == 300f)
                {
                    this.dgv_ComplexPar.Rows[28].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[29].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[30].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[31].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[32].Cells[Index].Value = string.Empty;
                }
                else
                {
                    this.dgv_ComplexPar.Rows[28].Cells[Index].Value = Communal.DicInformation[Index].UpLimitT[1].ToString("0.0") + Conversions.ToString(' ') + Communal.DicInformation[Index].TemType;
                    this.dgv_ComplexPar.Rows[29].Cells[Index].Value = checked(Communal.DicInformation[Index].UpDelayAlarmT[1] / 3600) + "H " + checked(Communal.DicInformation[Index].UpDelayAlarmT[1] % 3600 / 60) + "M " + checked(Communal.DicInformation[Index].UpDelayAlarmT[1] % 3600 % 60) + "S(" + this.alarmDelayString(Communal.DicInformation[Index].AlarmTypeUpTText[1]) + ")";
                    this.dgv_ComplexPar.Rows[30].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeUp[1];
                    this.dgv_ComplexPar.Rows[31].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventUp[1].ToString();
                    this.dgv_ComplexPar.Rows[32].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusUp[1];
                }
                this.dgv_ComplexPar.Rows[33].Cells[Index].Value = Communal.DicInformation[Index].UpLimitT[0].ToString("0.0") + Conversions.ToString(' ') + Communal.DicInformation[Index].TemType;
                this.dgv_ComplexPar.Rows[34].Cells[Index].Value = checked(Communal.DicInformation[Index].UpDelayAlarmT[0] / 3600) + "H " + checked(Communal.DicInformation[Index].UpDelayAlarmT[0] % 3600 / 60) + "M " + checked(Communal.DicInformation[Index].UpDelayAlarmT[0] % 3600 % 60) + "S(" + this.alarmDelayString(Communal.DicInformation[Index].AlarmTypeUpTText[0]) + ")";
                this.dgv_ComplexPar.Rows[35].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeUp[0];
                this.dgv_ComplexPar.Rows[36].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventUp[0].ToString();
                this.dgv_ComplexPar.Rows[37].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusUp[0];
                this.dgv_ComplexPar.Rows[38].Cells[Index].Value = Communal.DicInformation[Index].DownLimitT[0].ToString("0.0") + Conversions.ToString(' ') + Communal.DicInformation[Index].TemType;
                this.dgv_ComplexPar.Rows[39].Cells[Index].Value = checked(Communal.DicInformation[Index].DownDelayAlarmT[0] / 3600) + "H " + checked(Communal.DicInformation[Index].DownDelayAlarmT[0] % 3600 / 60) + "M " + checked(Communal.DicInformation[Index].DownDelayAlarmT[0] % 3600 % 60) + "S(" + this.alarmDelayString(Communal.DicInformation[Index].AlarmTypeDownTText[0]) + ")";
                this.dgv_ComplexPar.Rows[40].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeDown[0];
                this.dgv_ComplexPar.Rows[41].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventDown[0].ToString();
                this.dgv_ComplexPar.Rows[42].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusDown[0];
                if (Communal.DicInformation[Index].DownLimitT[1] == -300f)
                {
                    this.dgv_ComplexPar.Rows[43].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[44].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[45].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[46].Cells[Index].Value = string.Empty;
                    this.dgv_ComplexPar.Rows[47].Cells[Index].Value = string.Empty;
                }
                else
                {
                    this.dgv_ComplexPar.Rows[43].Cells[Index].Value = Communal.DicInformation[Index].DownLimitT[1].ToString("0.0") + Conversions.ToString(' ') + Communal.DicInformation[Index].TemType;
                    this.dgv_ComplexPar.Rows[44].Cells[Index].Value = checked(Communal.DicInformation[Index].DownDelayAlarmT[1] / 3600) + "H " + checked(Communal.DicInformation[Index].DownDelayAlarmT[1] % 3600 / 60) + "M " + checked(Communal.DicInformation[Index].DownDelayAlarmT[1] % 3600 % 60) + "S(" + this.alarmDelayString(Communal.DicInformation[Index].AlarmTypeDownTText[1]) + ")";
                    this.dgv_ComplexPar.Rows[45].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeDown[1];
                    this.dgv_ComplexPar.Rows[46].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventDown[1].ToString();
                    this.dgv_ComplexPar.Rows[47].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusDown[1];
                }
            }
        }

        /// <summary>
        /// Shortens an alarm type label to at most its first three characters so it fits inside the
        /// parentheses after the delay. Throws if Str is null.
        /// </summary>
        private string alarmDelayString(string Str)
        {
            string result;
            if (Str.Length > 3)
            {
                result = Str.Substring(0, 3);
            }
            else
            {
                result = Str;
            }
            return result;
        }

        /// <summary>
        /// With a single recording, the curve is rendered and saved to tmp.bmp under the startup
        /// folder. The file is deleted first so Save writes a fresh file. With several recordings,
        /// the statistics from the same drawing pass are copied to Communal before the multiplex
        /// curves are drawn, because that drawing may read them.
        /// </summary>
        private void refreshData()
        {
            if (Communal.DicInformation.Count == 1)
            {
                // File.Delete does not throw when the file is absent, but it does throw if another
                // process holds tmp.bmp open.
                File.Delete(Application.StartupPath + "\\tmp.bmp");
                this.bmp_Frame = this.DrawCurve.getGraph(this.allowDrawCurve, this.drawSpecialEvent);
                this.bmp_Frame.Save(Application.StartupPath + "\\tmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                Communal.export = false;
            }
            else
            {
                this.bmp_Frame = this.DrawCurve.getGraph(this.allowDrawCurve, this.drawSpecialEvent);
                Communal.statistical_Y_MaxVT = this.DrawCurve.StatisticalMaxT;
                Communal.statistical_Y_MinVT = this.DrawCurve.StatisticalMinT;
                Communal.statisticalAverageVT = this.DrawCurve.StatisticalAverageV;
                Communal.statisticalMaxTimeT = this.DrawCurve.StatisticalMaxTimeT;
                Communal.statisticalMinTimeT = this.DrawCurve.StatisticalMinTimeT;
                Communal.statisticalMaxSerialT = this.DrawCurve.StatisticalMaxSerialT;
                Communal.statisticalMinSerialT = this.DrawCurve.StatisticalMinSerialT;
                this.drawMultiplexCurves();
            }
        }

        /// <summary>
        /// Rebuilds DicInformation from the parameter table, one entry per name in list, keyed by
        /// its position. The loop stops at the first name with no parameter row, so later names are
        /// skipped and the dictionary holds only the entries before the gap. Any exception is shown
        /// in a message box, which can leave the dictionary partly filled.
        /// </summary>
        private void inquireTable(ArrayList list)
        {
            try
            {
                Communal.DicInformation.Clear();
                for (int num = 0; num < list.Count; num++)
                {
                    // Single quotes are doubled so the name can sit inside the DataTable filter's
                    // string literal.
                    DataRow[] array = Communal.parameterDT.Select("DataName='" + Convert.ToString(list[num]).Replace("'", "''") + "'");
                    if (array.Length == 0)
                    {
                        break;
                    }
                    RC12Parameter rC12Parameter = new RC12Parameter();
                    // Communal.TemUnit and Communal.probeM are overwritten on each pass, so after
                    // the loop they hold the last recording's values.
                    Communal.TemUnit = array[0]["TemType"].ToString().Trim();
                    rC12Parameter.TemType = array[0]["TemType"].ToString().Trim();
                    rC12Parameter.Model = array[0]["Model"].ToString().Trim();
                    rC12Parameter.ProduceCode = array[0]["ProductCode"].ToString().Trim();
                    rC12Parameter.SerialNum = array[0]["SerialNumber"].ToString().Trim();
                    rC12Parameter.TravelNum = array[0]["TravelId"].ToString().Trim();
                    rC12Parameter.TravelDSC = array[0]["TravelDSC"].ToString().Trim();
                    // The direct casts require these columns to be stored as int, float and
                    // DateTime. A DBNull or a different numeric type throws InvalidCastException.
                    // The Convert.ToInt32 reads accept any convertible numeric type.
                    rC12Parameter.StartModeValue = (int)array[0]["StartMode"];
                    rC12Parameter.StopModeSetValue = (int)array[0]["StopMode"];
                    rC12Parameter.StopModeActualValue = (int)array[0]["StopModeActual"];
                    rC12Parameter.ContinuousWorkValue = (int)array[0]["ContinuousWork"];
                    rC12Parameter.PasswordAllowValue = (int)array[0]["PasswordAllow"];
                    rC12Parameter.PauseAllowValue = (int)array[0]["PauseAllow"];
                    rC12Parameter.ProbeModeTValue = (int)array[0]["ProbeModeT"];
                    Communal.probeM = array[0]["ProbeModeT"].ToString().Trim();
                    rC12Parameter.AlarmModeTValue = (int)array[0]["AlarmModeT"];
                    rC12Parameter.AlarmTypeUpTValue[0] = (int)array[0]["AlarmTypeUpT1"];
                    rC12Parameter.AlarmTypeUpTValue[1] = (int)array[0]["AlarmTypeUpT2"];
                    rC12Parameter.AlarmTypeUpTValue[2] = (int)array[0]["AlarmTypeUpT3"];
                    rC12Parameter.AlarmTypeDownTValue[0] = (int)array[0]["AlarmTypeDownT1"];
                    rC12Parameter.AlarmTypeDownTValue[1] = (int)array[0]["AlarmTypeDownT2"];
                    rC12Parameter.UpLimitT[0] = (float)array[0]["UpLimitT1"];
                    rC12Parameter.UpLimitT[1] = (float)array[0]["UpLimitT2"];
                    rC12Parameter.UpLimitT[2] = (float)array[0]["UpLimitT3"];
                    rC12Parameter.DownLimitT[0] = (float)array[0]["DownLimitT1"];
                    rC12Parameter.DownLimitT[1] = (float)array[0]["DownLimitT2"];
                    rC12Parameter.UpDelayAlarmT[0] = Convert.ToInt32(array[0]["UpDelayAlarmT1"]);
                    rC12Parameter.UpDelayAlarmT[1] = Convert.ToInt32(array[0]["UpDelayAlarmT2"]);
                    rC12Parameter.UpDelayAlarmT[2] = Convert.ToInt32(array[0]["UpDelayAlarmT3"]);
                    rC12Parameter.DownDelayAlarmT[0] = Convert.ToInt32(array[0]["DownDelayAlarmT1"]);
                    // Both lower delay slots read the DownDelayAlarmT1 column.
                    rC12Parameter.DownDelayAlarmT[1] = Convert.ToInt32(array[0]["DownDelayAlarmT1"]);
                    rC12Parameter.TimeZone = array[0]["TimeZone"].ToString();
                    rC12Parameter.StateValue = (int)array[0]["State"];
                    rC12Parameter.DelayTime = Convert.ToInt32(array[0]["DelayTime"]);
                    rC12Parameter.TimingStart = (DateTime)array[0]["TimingStart"];
                    rC12Parameter.TimingStop = (DateTime)array[0]["TimingStop"];
                    rC12Parameter.Interval = Convert.ToInt32(array[0]["Interval"]);
                    rC12Parameter.Cycle = Convert.ToInt32(array[0]["Cycle"]);
                    rC12Parameter.TotalRecord = Convert.ToInt32(array[0]["TotalRecord"]);
                    rC12Parameter.ActualNumber = Convert.ToInt32(array[0]["ActualNumber"]);
                    rC12Parameter.RecordBeginTime = (DateTime)array[0]["RecordBeginTime"];
                    rC12Parameter.RecordEndTime = (DateTime)array[0]["RecordEndTime"];
                    rC12Parameter.AlarmEventUp[0] = Convert.ToInt32(array[0]["AlarmEventUp1"]);
                    rC12Parameter.AlarmEventUp[1] = Convert.ToInt32(array[0]["AlarmEventUp2"]);
                    rC12Parameter.AlarmEventUp[2] = Convert.ToInt32(array[0]["AlarmEventUp3"]);
                    rC12Parameter.AlarmEventDown[0] = Convert.ToInt32(array[0]["AlarmEventDown1"]);
                    rC12Parameter.AlarmEventDown[1] = Convert.ToInt32(array[0]["AlarmEventDown2"]);
                    rC12Parameter.TotalTimeUp[0] = array[0]["TotalTimeUP1"].ToString().Trim();
                    rC12Parameter.TotalTimeUp[1] = array[0]["TotalTimeUP2"].ToString().Trim();
                    rC12Parameter.TotalTimeUp[2] = array[0]["TotalTimeUP3"].ToString().Trim();
                    rC12Parameter.TotalTimeDown[0] = array[0]["TotalTimeDown1"].ToString().Trim();
                    rC12Parameter.TotalTimeDown[1] = array[0]["TotalTimeDown2"].ToString().Trim();
                    rC12Parameter.ReasonableTime = array[0]["ReasonableTime"].ToString().Trim();
                    rC12Parameter.FirstTiggeredUp[0] = array[0]["FirstTiggeredUp1"].ToString().Trim();
                    rC12Parameter.FirstTiggeredUp[1] = array[0]["FirstTiggeredUp2"].ToString().Trim();
                    rC12Parameter.FirstTiggeredUp[2] = array[0]["FirstTiggeredUp3"].ToString().Trim();
                    rC12Parameter.FirstTiggeredDown[0] = array[0]["FirstTiggeredDown1"].ToString().Trim();
                    rC12Parameter.FirstTiggeredDown[1] = array[0]["FirstTiggeredDown2"].ToString().Trim();
                    rC12Parameter.AlarmStatusUp[0] = array[0]["AlarmStatusUp1"].ToString().Trim();
                    rC12Parameter.AlarmStatusUp[1] = array[0]["AlarmStatusUp2"].ToString().Trim();
                    rC12Parameter.AlarmStatusUp[2] = array[0]["AlarmStatusUp3"].ToString().Trim();
                    rC12Parameter.AlarmStatusDown[0] = array[0]["AlarmStatusDown1"].ToString().Trim();
                    rC12Parameter.AlarmStatusDown[1] = array[0]["AlarmStatusDown2"].ToString().Trim();
                    rC12Parameter.Record_MaxT = (float)array[0]["MaxT"];
                    rC12Parameter.Record_MinT = (float)array[0]["MinT"];
                    rC12Parameter.Record_averageT = (float)array[0]["AverageT"];
                    rC12Parameter.DT_MaxVTime = (DateTime)array[0]["MaxVTime"];
                    rC12Parameter.DT_MinVTime = (DateTime)array[0]["MinVTime"];
                    rC12Parameter.MKT = (float)array[0]["MTK"];
                    rC12Parameter.TemporaryPdfValue = (int)array[0]["TemporaryPdf"];
                    rC12Parameter.ElapsedTime = array[0]["ElapsedTime"].ToString().Trim();
                    // MarkString holds mark entries terminated by '%'. An '&' ends the last entry,
                    // and whatever follows it is parsed as MarkCount. For example, "a%b&2" gives
                    // the marks "a" and "b" with a MarkCount of 2. Text after a final '%' with no
                    // '&' is dropped. An empty tail after '&' leaves MarkCount unchanged, and a
                    // non-numeric tail throws.
                    StringBuilder stringBuilder = new StringBuilder();
                    for (int i = 0; i < array[0]["MarkString"].ToString().Trim().Length; i++)
                    {
                        string text = array[0]["MarkString"].ToString().Trim().Substring(i, 1);
                        if (text == "%")
                        {
                            rC12Parameter.MarkRecord.Add(stringBuilder.ToString());
                            stringBuilder.Clear();
                        }
                        else if (text == "&")
                        {
                            rC12Parameter.MarkRecord.Add(stringBuilder.ToString());
                            stringBuilder.Clear();
                            text = array[0]["MarkString"].ToString().Trim().Substring(i + 1, array[0]["MarkString"].ToString().Trim().Length - i - 1);
                            if (text == string.Empty)
                            {
                                break;
                            }
                            rC12Parameter.MarkCount = Convert.ToInt32(text);
                            break;
                        }
                        else
                        {
                            stringBuilder.Append(text);
                        }
                    }
                    DataTable dataTable = new DataTable("DT");
                    StringBuilder stringBuilder2 = new StringBuilder();
                    stringBuilder2.Append("select * from ");
                    // The table name is bracket-quoted, with any ']' doubled, so names containing
                    // spaces or brackets still form a valid identifier.
                    stringBuilder2.Append("[" + list[num].ToString().Replace("]", "]]") + "]");
                    Communal.ReadDT_ADP(stringBuilder2.ToString(), dataTable);
                    rC12Parameter.RecordDT = dataTable;
                    // ComputePar runs on the freshly loaded readings before the entry is stored,
                    // so the grid sees computed values.
                    rC12Parameter.ComputePar(dataTable);
                    Communal.DicInformation[num] = rC12Parameter;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Restricts a numeric text box to digits, backspace, a leading minus, and a single decimal
        /// separator. Every other key is rejected, including control keys such as Ctrl+V. Paste
        /// through the context menu bypasses this filter.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
                // A minus is accepted only at the caret start and only when the text does not
                // already begin with one.
                if (e.KeyChar == '-')
                {
                    if (textBox.SelectionStart == 0 && !textBox.Text.StartsWith("-"))
                    {
                        e.Handled = false;
                    }
                }
                else if (e.KeyChar == '.')
                {
                    // A point needs a digit before it, so it is refused on empty text or a lone
                    // "-". It is also refused when a point is already present.
                    if (textBox.Text != "" && textBox.Text != "-" && !textBox.Text.Contains("."))
                    {
                        e.Handled = false;
                    }
                }
                else if (e.KeyChar == ',')
                {
                    // A comma is accepted as the separator under the same rules, but only when
                    // neither a point nor a comma is present. A point can still be added after a
                    // comma.
                    if (textBox.Text != "" && textBox.Text != "-" && !textBox.Text.Contains(".") && !textBox.Text.Contains(","))
                    {
                        e.Handled = false;
                    }
                }
            }
        }
    }
}
