/*
 * Displays logger-device recordings on the main form. inquireTable builds one parameter object per
 * selected data name, taking settings from Communal.parameterDT and records from the table of the
 * same name, and stores them in Communal.DicInformation by position. refreshData draws the graph.
 * For one device in Communal.CurrDicInformation it saves a bitmap; otherwise it copies DrawCurve's
 * statistics into Communal and draws several curves. DgvColumAssign writes one device from
 * Communal.CurrDicInformation into one column of the parameter grid, and txt_KeyPress limits what
 * can be typed into numeric text boxes. These parts share state only through static members of
 * Communal.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using RC;
using System.Collections;
using System.IO.Ports;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using File = System.IO.File;
namespace RC
{
	public partial class FrmMain1 : Form
	{
		/// <summary>
		/// Fills grid column Index from the device stored under the same key in
		/// Communal.CurrDicInformation, so the grid must already have at least 48 rows and a column
		/// at Index. Rows 0, 9, 12 and 22 only get a gray background and act as section breaks.
		/// Rows 1–21 hold settings and statistics. Rows 23–47 hold the alarm block as five groups
		/// of five rows: limit, delay, total time, event count, status.
		/// </summary>
		private void DgvColumAssign(int Index)
		{
			// The serial number appears twice, as the column header and in row 1.
			dgv_ComplexPar.Columns[Index].HeaderText = Communal.CurrDicInformation[Index].SerialNum;
			dgv_ComplexPar.Rows[0].Cells[Index].Style.BackColor = Color.DimGray;
			dgv_ComplexPar.Rows[1].Cells[Index].Value = Communal.CurrDicInformation[Index].SerialNum;
			dgv_ComplexPar.Rows[2].Cells[Index].Value = Communal.CurrDicInformation[Index].ContinuousWorkText;
			dgv_ComplexPar.Rows[3].Cells[Index].Value = Communal.timeStr(Communal.CurrDicInformation[Index].Interval, true);
			dgv_ComplexPar.Rows[4].Cells[Index].Value = Communal.CurrDicInformation[Index].StartModeText;
			dgv_ComplexPar.Rows[5].Cells[Index].Value = Communal.timeStr(Communal.CurrDicInformation[Index].DelayTime, false);
			dgv_ComplexPar.Rows[6].Cells[Index].Value = Communal.CurrDicInformation[Index].StopModeSetText;
			dgv_ComplexPar.Rows[7].Cells[Index].Value = Communal.CurrDicInformation[Index].TimeZone;
			dgv_ComplexPar.Rows[8].Cells[Index].Value = Communal.CurrDicInformation[Index].TemType;
			dgv_ComplexPar.Rows[9].Cells[Index].Style.BackColor = Color.DimGray;
			dgv_ComplexPar.Rows[10].Cells[Index].Value = Communal.CurrDicInformation[Index].TravelNum;
			dgv_ComplexPar.Rows[11].Cells[Index].Value = Communal.CurrDicInformation[Index].TravelDSC;
			dgv_ComplexPar.Rows[12].Cells[Index].Style.BackColor = Color.DimGray;
			// The maximum uses -300 as its "no value" marker, while minimum, average and MKT use
			// 300, and a marker is shown as "--". Any other value is concatenated directly with
			// the unit text, with no space and no number format, e.g. 25.5 with unit C shows
			// 25.5C.
			if (Communal.CurrDicInformation[Index].Record_MaxT == -300) {
        dgv_ComplexPar.Rows[13].Cells[Index].Value = "--";
			} else {
        dgv_ComplexPar.Rows[13].Cells[Index].Value = Communal.CurrDicInformation[Index].Record_MaxT + Communal.CurrDicInformation[Index].TemType;
			}
			if (Communal.CurrDicInformation[Index].Record_MinT == 300) {
        dgv_ComplexPar.Rows[14].Cells[Index].Value = "--";
			} else {
        dgv_ComplexPar.Rows[14].Cells[Index].Value = Communal.CurrDicInformation[Index].Record_MinT + Communal.CurrDicInformation[Index].TemType;
			}
			if (Communal.CurrDicInformation[Index].Record_averageT == 300) {
        dgv_ComplexPar.Rows[15].Cells[Index].Value = "--";
			} else {
        dgv_ComplexPar.Rows[15].Cells[Index].Value = Communal.CurrDicInformation[Index].Record_averageT + Communal.CurrDicInformation[Index].TemType;
			}
			if (Communal.CurrDicInformation[Index].MKT == 300) {
        dgv_ComplexPar.Rows[16].Cells[Index].Value = "--";
			} else {
        dgv_ComplexPar.Rows[16].Cells[Index].Value = Communal.CurrDicInformation[Index].MKT + Communal.CurrDicInformation[Index].TemType;
			}
			// Begin and end times use the Communal date and time patterns joined by a space.
			dgv_ComplexPar.Rows[17].Cells[Index].Value = Communal.CurrDicInformation[Index].RecordBeginTime.ToString(Communal.datetype + " " + Communal.timetype);
			// An end time equal to this fixed DateTime is treated as "not ended" and shown as an
			// empty cell instead of a formatted date.
			if (Communal.CurrDicInformation[Index].RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1)) {
        dgv_ComplexPar.Rows[18].Cells[Index].Value = string.Empty;
			} else {
        dgv_ComplexPar.Rows[18].Cells[Index].Value = Communal.CurrDicInformation[Index].RecordEndTime.ToString(Communal.datetype + " " + Communal.timetype);
			}
			dgv_ComplexPar.Rows[19].Cells[Index].Value = Communal.CurrDicInformation[Index].DT_DataCount;
			dgv_ComplexPar.Rows[20].Cells[Index].Value = Communal.CurrDicInformation[Index].ElapsedTime;
			// Only the first element of FirstTiggeredUp is shown, whatever the alarm mode.
			dgv_ComplexPar.Rows[21].Cells[Index].Value =  Communal.CurrDicInformation[Index].FirstTiggeredUp[0];
			dgv_ComplexPar.Rows[22].Cells[Index].Style.BackColor = Color.DimGray;
			// The mode is chosen by comparing display text with localized strings from Language,
			// so AlarmModeTText must have been set from those same strings. In no-alarm mode all
			// 25 alarm rows are blanked, so values from a device shown earlier in this column do
			// not remain.
			if (Communal.CurrDicInformation[Index].AlarmModeTText ==  Language.LNG_NoAlarm) {
        dgv_ComplexPar.Rows[23].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[24].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[25].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[26].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[27].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[28].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[29].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[30].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[31].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[32].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[33].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[34].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[35].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[36].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[37].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[38].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[39].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[40].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[41].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[42].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[43].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[44].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[45].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[46].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[47].Cells[Index].Value = "";
			} else if (Communal.CurrDicInformation[Index].AlarmModeTText == Language.LNG_SingleAlarm) {
        dgv_ComplexPar.Rows[23].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[24].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[25].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[26].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[27].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[28].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[29].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[30].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[31].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[32].Cells[Index].Value = "";
				if (Communal.CurrDicInformation[Index].UpLimitT[0] == 300) {
          dgv_ComplexPar.Rows[33].Cells[Index].Value = "";
				} else {
          dgv_ComplexPar.Rows[33].Cells[Index].Value = Communal.CurrDicInformation[Index].UpLimitT[0].ToString("0.0") + " " + Communal.CurrDicInformation[Index].TemType;
				}
        // The delay in seconds is split into hours, minutes and seconds, e.g. 3725 gives "1H 2M
        // 5S". It is followed by alarmDelayString of the alarm type text in parentheses.
        dgv_ComplexPar.Rows[34].Cells[Index].Value = Communal.CurrDicInformation[Index].UpDelayAlarmT[0] / 3600 + "H " + Communal.CurrDicInformation[Index].UpDelayAlarmT[0] % 3600 / 60 + "M " + Communal.CurrDicInformation[Index].UpDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[Index].AlarmTypeUpTText[0]) + ")";
        dgv_ComplexPar.Rows[35].Cells[Index].Value = Communal.CurrDicInformation[Index].TotalTimeUp[0];
        dgv_ComplexPar.Rows[36].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmEventUp[0].ToString();
        dgv_ComplexPar.Rows[37].Cells[Index].Value =  Communal.CurrDicInformation[Index].AlarmStatusUp[0];
				if (Communal.CurrDicInformation[Index].DownLimitT[0] == -300) {
          dgv_ComplexPar.Rows[38].Cells[Index].Value = "";
				} else {
          dgv_ComplexPar.Rows[38].Cells[Index].Value = Communal.CurrDicInformation[Index].DownLimitT[0].ToString("0.0") + " " + Communal.CurrDicInformation[Index].TemType;
				}
        dgv_ComplexPar.Rows[39].Cells[Index].Value = Communal.CurrDicInformation[Index].DownDelayAlarmT[0] / 3600 + "H " + Communal.CurrDicInformation[Index].DownDelayAlarmT[0] % 3600 / 60 + "M " + Communal.CurrDicInformation[Index].DownDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[Index].AlarmTypeDownTText[0]) + ")";
        dgv_ComplexPar.Rows[40].Cells[Index].Value = Communal.CurrDicInformation[Index].TotalTimeDown[0];
        dgv_ComplexPar.Rows[41].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmEventDown[0].ToString();
        dgv_ComplexPar.Rows[42].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmStatusDown[0];
        dgv_ComplexPar.Rows[43].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[44].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[45].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[46].Cells[Index].Value = "";
        dgv_ComplexPar.Rows[47].Cells[Index].Value = "";
			} else {
				if (Communal.CurrDicInformation[Index].UpLimitT[2] == 300) {
          dgv_ComplexPar.Rows[23].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[24].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[25].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[26].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[27].Cells[Index].Value = string.Empty;
				} else {
          dgv_ComplexPar.Rows[23].Cells[Index].Value = Communal.CurrDicInformation[Index].UpLimitT[2].ToString("0.0") + " " + Communal.CurrDicInformation[Index].TemType;
          dgv_ComplexPar.Rows[24].Cells[Index].Value = Communal.CurrDicInformation[Index].UpDelayAlarmT[2] / 3600 + "H " + Communal.CurrDicInformation[Index].UpDelayAlarmT[2] % 3600 / 60 + "M " + Communal.CurrDicInformation[Index].UpDelayAlarmT[2] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[Index].AlarmTypeUpTText[2]) + ")";
          dgv_ComplexPar.Rows[25].Cells[Index].Value = Communal.CurrDicInformation[Index].TotalTimeUp[2];
          dgv_ComplexPar.Rows[26].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmEventUp[2].ToString();
          dgv_ComplexPar.Rows[27].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmStatusUp[2];
				}
				if (Communal.CurrDicInformation[Index].UpLimitT[1] == 300) {
          dgv_ComplexPar.Rows[28].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[29].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[30].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[31].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[32].Cells[Index].Value = string.Empty;
				} else {
          dgv_ComplexPar.Rows[28].Cells[Index].Value = Communal.CurrDicInformation[Index].UpLimitT[1].ToString("0.0") + " " + Communal.CurrDicInformation[Index].TemType;
          dgv_ComplexPar.Rows[29].Cells[Index].Value = Communal.CurrDicInformation[Index].UpDelayAlarmT[1] / 3600 + "H " + Communal.CurrDicInformation[Index].UpDelayAlarmT[1] % 3600 / 60 + "M "  + Communal.CurrDicInformation[Index].UpDelayAlarmT[1] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[Index].AlarmTypeUpTText[1]) + ")";
          dgv_ComplexPar.Rows[30].Cells[Index].Value = Communal.CurrDicInformation[Index].TotalTimeUp[1];
          dgv_ComplexPar.Rows[31].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmEventUp[1].ToString();
          dgv_ComplexPar.Rows[32].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmStatusUp[1];
				}
        // In this branch the first upper and first lower groups are written in every case, with no
        // marker check, including the limit cells.
        dgv_ComplexPar.Rows[33].Cells[Index].Value = Communal.CurrDicInformation[Index].UpLimitT[0].ToString("0.0") + " " + Communal.CurrDicInformation[Index].TemType;
        dgv_ComplexPar.Rows[34].Cells[Index].Value = Communal.CurrDicInformation[Index].UpDelayAlarmT[0] / 3600 + "H " + Communal.CurrDicInformation[Index].UpDelayAlarmT[0] % 3600 / 60 + "M " + Communal.CurrDicInformation[Index].UpDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[Index].AlarmTypeUpTText[0]) + ")";
        dgv_ComplexPar.Rows[35].Cells[Index].Value = Communal.CurrDicInformation[Index].TotalTimeUp[0];
        dgv_ComplexPar.Rows[36].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmEventUp[0].ToString();
        dgv_ComplexPar.Rows[37].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmStatusUp[0];
        dgv_ComplexPar.Rows[38].Cells[Index].Value = Communal.CurrDicInformation[Index].DownLimitT[0].ToString("0.0") + " " + Communal.CurrDicInformation[Index].TemType;
        dgv_ComplexPar.Rows[39].Cells[Index].Value = Communal.CurrDicInformation[Index].DownDelayAlarmT[0] / 3600 + "H " + Communal.CurrDicInformation[Index].DownDelayAlarmT[0] % 3600 / 60 + "M " + Communal.CurrDicInformation[Index].DownDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[Index].AlarmTypeDownTText[0]) + ")";
        dgv_ComplexPar.Rows[40].Cells[Index].Value = Communal.CurrDicInformation[Index].TotalTimeDown[0];
        dgv_ComplexPar.Rows[41].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmEventDown[0].ToString();
        dgv_ComplexPar.Rows[42].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmStatusDown[0];
				if (Communal.CurrDicInformation[Index].DownLimitT[1] == -300) {
          dgv_ComplexPar.Rows[43].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[44].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[45].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[46].Cells[Index].Value = string.Empty;
          dgv_ComplexPar.Rows[47].Cells[Index].Value = string.Empty;
				} else {
          dgv_ComplexPar.Rows[43].Cells[Index].Value = Communal.CurrDicInformation[Index].DownLimitT[1].ToString("0.0") + " " + Communal.CurrDicInformation[Index].TemType;
          dgv_ComplexPar.Rows[44].Cells[Index].Value = Communal.CurrDicInformation[Index].DownDelayAlarmT[1] / 3600 + "H " + Communal.CurrDicInformation[Index].DownDelayAlarmT[1] % 3600 / 60 + "M " + Communal.CurrDicInformation[Index].DownDelayAlarmT[1] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[Index].AlarmTypeDownTText[1]) + ")";
          dgv_ComplexPar.Rows[45].Cells[Index].Value = Communal.CurrDicInformation[Index].TotalTimeDown[1];
          dgv_ComplexPar.Rows[46].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmEventDown[1].ToString();
          dgv_ComplexPar.Rows[47].Cells[Index].Value = Communal.CurrDicInformation[Index].AlarmStatusDown[1];
				}
			}
		}
		/// <summary>
		/// Redraws the graph through DrawCurve.getGraph with the current allowDrawCurve and
		/// drawSpecialEvent flags. Only a count of exactly one takes the single-device path, so an
		/// empty collection also goes through the multi-device branch.
		/// </summary>
		private void refreshData()
		{
			if (Communal.CurrDicInformation.Count == 1) {
				//单仪器显示
        File.Delete(Path.Combine(Application.StartupPath, "tmp.bmp"));
        bmp_Frame = DrawCurve.getGraph(allowDrawCurve, drawSpecialEvent);
        bmp_Frame.Save(Path.Combine(Application.StartupPath, "tmp.bmp"), ImageFormat.Bmp);
				Communal.export = false;
			} else {
				//多仪器显示
        bmp_Frame = DrawCurve.getGraph(allowDrawCurve, drawSpecialEvent);
				// The DrawCurve statistics are read after getGraph and copied into Communal before
				// drawMultiplexCurves runs. Keep this order if any of these calls move.
				Communal.statistical_Y_MaxVT = DrawCurve.StatisticalMaxT;
				Communal.statistical_Y_MinVT = DrawCurve.StatisticalMinT;
				Communal.statisticalAverageVT = DrawCurve.StatisticalAverageV;
				Communal.statisticalMaxTimeT = DrawCurve.StatisticalMaxTimeT;
				Communal.statisticalMinTimeT = DrawCurve.StatisticalMinTimeT;
				Communal.statisticalMaxSerialT = DrawCurve.StatisticalMaxSerialT;
				Communal.statisticalMinSerialT = DrawCurve.StatisticalMinSerialT;
        drawMultiplexCurves();
			}
		}
		/// <summary>
		/// Loads every data name in list, in order, into a new RC12Parameter. Each gets its
		/// settings and summary values from the matching parameter row, its mark list parsed from
		/// MarkString, and its records read from the table named after it. ComputePar then works on
		/// those records.
		/// </summary>
		private void inquireTable(ArrayList list)
		{
			try {
				// DicInformation is cleared before loading and the loop below writes into it by
				// position i, so no device of an earlier, larger selection stays behind.
				// FilterRecords runs after each device is stored.
				Communal.DicInformation.Clear();
				for (int i = 0; i <= list.Count - 1; i++) {
					// Each entry of list is matched to its parameter row by DataName. The value is
					// put into the filter with its quotes doubled, so a quote cannot break the filter
					// expression.
					DataRow[] rows = Communal.parameterDT.Select("DataName='" + list[i].ToString().Replace("'", "''") + "'");
					// A name with no parameter row ends the whole load, not just this entry.
					// Devices already stored stay, and later entries are skipped without any
					// message.
					if (rows.Length == 0)
						return;
					RC12Parameter _Obj = new RC12Parameter();
					// Communal.TemUnit and Communal.probeM are overwritten for each device, so
					// after the loop they hold the values of the last device loaded.
					Communal.TemUnit = rows[0]["TemType"].ToString().Trim();
					_Obj.TemType = rows[0]["TemType"].ToString().Trim();
					_Obj.Model = rows[0]["Model"].ToString().Trim();
					_Obj.ProduceCode = rows[0]["ProductCode"].ToString().Trim();
					_Obj.SerialNum = rows[0]["SerialNumber"].ToString().Trim();
					_Obj.TravelNum = rows[0]["TravelId"].ToString().Trim();
					_Obj.TravelDSC = rows[0]["TravelDSC"].ToString().Trim();
					// The (int), (float) and (DateTime) casts unbox directly, so each column must
					// hold exactly that type. Any other type, or DBNull, throws
					// InvalidCastException. The fields read with Convert.ToInt32 accept any
					// numeric column type. A failure here is caught at the end of the method.
					_Obj.StartModeValue = (int)rows[0]["StartMode"];
					_Obj.StopModeSetValue = (int)rows[0]["StopMode"];
					_Obj.StopModeActualValue = (int)rows[0]["StopModeActual"];
					_Obj.ContinuousWorkValue = (int)rows[0]["ContinuousWork"];
					_Obj.PasswordAllowValue = (int)rows[0]["PasswordAllow"];
					_Obj.PauseAllowValue = (int)rows[0]["PauseAllow"];
					_Obj.ProbeModeTValue = (int)rows[0]["ProbeModeT"];
					Communal.probeM = rows[0]["ProbeModeT"].ToString().Trim();
					_Obj.AlarmModeTValue = (int)rows[0]["AlarmModeT"];
					_Obj.AlarmTypeUpTValue[0] = (int)rows[0]["AlarmTypeUpT1"];
					_Obj.AlarmTypeUpTValue[1] = (int)rows[0]["AlarmTypeUpT2"];
					_Obj.AlarmTypeUpTValue[2] = (int)rows[0]["AlarmTypeUpT3"];
					_Obj.AlarmTypeDownTValue[0] = (int)rows[0]["AlarmTypeDownT1"];
					_Obj.AlarmTypeDownTValue[1] = (int)rows[0]["AlarmTypeDownT2"];
					_Obj.UpLimitT[0] = (float)rows[0]["UpLimitT1"];
					_Obj.UpLimitT[1] = (float)rows[0]["UpLimitT2"];
					_Obj.UpLimitT[2] = (float)rows[0]["UpLimitT3"];
					_Obj.DownLimitT[0] = (float)rows[0]["DownLimitT1"];
					_Obj.DownLimitT[1] = (float)rows[0]["DownLimitT2"];
					_Obj.UpDelayAlarmT[0] = Convert.ToInt32(rows[0]["UpDelayAlarmT1"]);
					_Obj.UpDelayAlarmT[1] = Convert.ToInt32(rows[0]["UpDelayAlarmT2"]);
					_Obj.UpDelayAlarmT[2] = Convert.ToInt32(rows[0]["UpDelayAlarmT3"]);
					_Obj.DownDelayAlarmT[0] = Convert.ToInt32(rows[0]["DownDelayAlarmT1"]);
					_Obj.DownDelayAlarmT[1] = Convert.ToInt32(rows[0]["DownDelayAlarmT2"]);
					_Obj.TimeZone = rows[0]["TimeZone"].ToString();
					_Obj.StateValue = (int)rows[0]["State"];
					_Obj.DelayTime = Convert.ToInt32(rows[0]["DelayTime"]);
					_Obj.TimingStart = (DateTime)rows[0]["TimingStart"];
					_Obj.TimingStop = (DateTime)rows[0]["TimingStop"];
					_Obj.Interval = Convert.ToInt32(rows[0]["Interval"]);
					_Obj.Cycle = Convert.ToInt32(rows[0]["Cycle"]);
					_Obj.TotalRecord = Convert.ToInt32(rows[0]["TotalRecord"]);
					_Obj.ActualNumber = Convert.ToInt32(rows[0]["ActualNumber"]);
					_Obj.RecordBeginTime = (DateTime)rows[0]["RecordBeginTime"];
					_Obj.RecordEndTime = (DateTime)rows[0]["RecordEndTime"];
					_Obj.AlarmEventUp[0] = Convert.ToInt32(rows[0]["AlarmEventUp1"]);
					_Obj.AlarmEventUp[1] = Convert.ToInt32(rows[0]["AlarmEventUp2"]);
					_Obj.AlarmEventUp[2] = Convert.ToInt32(rows[0]["AlarmEventUp3"]);
					_Obj.AlarmEventDown[0] = Convert.ToInt32(rows[0]["AlarmEventDown1"]);
					_Obj.AlarmEventDown[1] = Convert.ToInt32(rows[0]["AlarmEventDown2"]);
					_Obj.TotalTimeUp[0] = rows[0]["TotalTimeUP1"].ToString().Trim();
					_Obj.TotalTimeUp[1] = rows[0]["TotalTimeUP2"].ToString().Trim();
					_Obj.TotalTimeUp[2] = rows[0]["TotalTimeUP3"].ToString().Trim();
					_Obj.TotalTimeDown[0] = rows[0]["TotalTimeDown1"].ToString().Trim();
					_Obj.TotalTimeDown[1] = rows[0]["TotalTimeDown2"].ToString().Trim();
					_Obj.ReasonableTime = rows[0]["ReasonableTime"].ToString().Trim();
					_Obj.FirstTiggeredUp[0] = rows[0]["FirstTiggeredUp1"].ToString().Trim();
					_Obj.FirstTiggeredUp[1] = rows[0]["FirstTiggeredUp2"].ToString().Trim();
					_Obj.FirstTiggeredUp[2] = rows[0]["FirstTiggeredUp3"].ToString().Trim();
					_Obj.FirstTiggeredDown[0] = rows[0]["FirstTiggeredDown1"].ToString().Trim();
					_Obj.FirstTiggeredDown[1] = rows[0]["FirstTiggeredDown2"].ToString().Trim();
					_Obj.AlarmStatusUp[0] = rows[0]["AlarmStatusUp1"].ToString().Trim();
					_Obj.AlarmStatusUp[1] = rows[0]["AlarmStatusUp2"].ToString().Trim();
					_Obj.AlarmStatusUp[2] = rows[0]["AlarmStatusUp3"].ToString().Trim();
					_Obj.AlarmStatusDown[0] = rows[0]["AlarmStatusDown1"].ToString().Trim();
					_Obj.AlarmStatusDown[1] = rows[0]["AlarmStatusDown2"].ToString().Trim();
					_Obj.Record_MaxT = (float)rows[0]["MaxT"];
					_Obj.Record_MinT = (float)rows[0]["MinT"];
					_Obj.Record_averageT = (float)rows[0]["AverageT"];
					_Obj.DT_MaxVTime = (DateTime)rows[0]["MaxVTime"];
					_Obj.DT_MinVTime = (DateTime)rows[0]["MinVTime"];
					_Obj.MKT = (float)rows[0]["MTK"];
					_Obj.TemporaryPdfValue = (int)rows[0]["TemporaryPdf"];
					_Obj.ElapsedTime = rows[0]["ElapsedTime"].ToString().Trim();
					// MarkString is scanned one character at a time. '%' ends one mark; '&' ends
					// the last mark, and the rest of the string is parsed as MarkCount. Example:
					// "A%B&3" gives MarkRecord A, B and MarkCount 3. Text after the last separator
					// that is not closed by '%' or '&' is dropped.
					StringBuilder MarkString = new StringBuilder();
					for (int j = 0; j <= rows[0]["MarkString"].ToString().Trim().Length - 1; j++) {
						string piece = rows[0]["MarkString"].ToString().Trim().Substring(j, 1);
						if (piece == "%") {
							_Obj.MarkRecord.Add(MarkString.ToString());
							MarkString.Clear();
						} else if (piece == "&") {
							_Obj.MarkRecord.Add(MarkString.ToString());
							MarkString.Clear();
							// Takes everything after the '&'. When '&' is the last character this
							// is empty, which the check below treats as "keep MarkCount
							// unchanged". A non-numeric tail makes Convert.ToInt32 throw.
							piece = rows[0]["MarkString"].ToString().Trim().Substring(j + 1, rows[0]["MarkString"].ToString().Trim().Length - j - 1);
							if (piece != string.Empty) {
								_Obj.MarkCount = Convert.ToInt32(piece);
							}
							break;
						} else {
              MarkString.Append(piece);
						}
					}
					DataTable DT = new DataTable("DT");
          StringBuilder sqlstr = new StringBuilder();
					sqlstr.Append("select * from ");
					// The name is wrapped in brackets with any ']' doubled, so a name containing
					// ']' still forms one table identifier in the query.
					sqlstr.Append("[" + list[i].ToString().Replace("]", "]]") + "]");
					Communal.ReadDT_ADP(sqlstr.ToString(), DT);
					_Obj.RecordDT = DT;
					// ComputePar receives the same DataTable that was just assigned to RecordDT,
					// so both refer to one set of records.
					_Obj.ComputePar(DT);
					Communal.DicInformation[i] = _Obj;
					// FilterRecords runs after every device, each time with Communal.ZeroDateTime
					// for both arguments, rather than once after the loop.
					Communal.FilterRecords(Communal.ZeroDateTime, Communal.ZeroDateTime);
				}
			} catch (Exception ex) {
        // Any exception shows its full text and ends the load; devices stored before it remain in
        // Communal.DicInformation.
        MessageBox.Show(ex.ToString());
			}
		}
		/// <summary>
		/// Digits and Backspace always pass. Every other key is first marked handled, which blocks
		/// it, and is let through only by the cases below, so letters and unlisted symbols never
		/// reach the box. The cast gives null for a sender that is not a TextBox.
		/// </summary>
		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox tb = sender as TextBox;
			if ((e.KeyChar >= '0' & e.KeyChar <= '9') | e.KeyChar == '\b') {
			} else {
				e.Handled = true;
				switch (e.KeyChar) {
					case '-': {
							// A minus is accepted only with the caret at position 0 and only when
							// the text does not already start with a minus.
							if (tb.SelectionStart == 0 & !tb.Text.StartsWith("-")) {
								e.Handled = false;
							}
              return;
						}
					case '.': {
							// A decimal point needs some text other than a bare "-" and no point
							// yet, e.g. "12" accepts '.', while "1.5" and "-" do not. The check
							// looks at the whole text, not at the caret position.
							if (tb.Text != "" & tb.Text != "-" & !tb.Text.Contains(".")) {
								e.Handled = false;
							}
              return;
						}
					case '0': {
							if (tb.Text == "0" & tb.Text == "-0") {
								e.Handled = true;
							}
              return;
						}
          case ',': {
							// A comma follows the same rule as the point and is also refused once
							// the text holds either a comma or a point. So "1,5" and "1.5" both
							// block a further ','.
							if (tb.Text != "" & tb.Text != "-" & !tb.Text.Contains(".") & !tb.Text.Contains(",")) {
								e.Handled = false;
							}
              return;
						}
				}
			}
		}
	}
}
