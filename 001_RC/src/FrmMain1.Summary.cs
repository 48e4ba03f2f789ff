/*
 * Copies one loaded logger record from the shared Communal.CurrDicInformation collection onto the
 * main form's labels, alarm panels, battery bar, logo and chart. Display text is built from
 * Communal's date, time and unit settings and from Language strings, so the mode and battery
 * comparisons only match while those strings agree with the text stored in the record. The chart
 * is drawn by Statistics computing the max and min series from the record's table, storing them in
 * _MaxList and _MinList, and then calling SetChartValue. When more than one record is loaded,
 * DgvColumAssign fills a grid column instead, and alarmDelayString formats each limit's alarm
 * type.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Linq;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using TORBENIA.Properties;
using RC_MANAGE;
namespace RC
{
	public partial class FrmMain1 : Form
	{
        /// <summary>
        /// Fills the single-record view from Communal.CurrDicInformation[key]. With no records it shows
        /// the plain logo and stops; with exactly one record it fills every label and alarm panel;
        /// with two or more it fills only the grid column for key 0 to 9.
        /// </summary>
        private void controlAssignment(int key)//界面数据赋值
		{
			try
			{
				// All ten mark labels are blanked on every call, including the empty and
				// multi-record paths, so a record with fewer marks never shows text left over from
				// an earlier record.
				lb_Mark1.Text = "";
				lb_Mark2.Text = "";
				lb_Mark3.Text = "";
				lb_Mark4.Text = "";
				lb_Mark5.Text = "";
				lb_Mark6.Text = "";
				lb_Mark7.Text = "";
				lb_Mark8.Text = "";
				lb_Mark9.Text = "";
				lb_Mark10.Text = "";
				if (Communal.CurrDicInformation.Count == 0)
				{
					pic_Belsavia.Image = Resources.LOGO02;
					return;
				}
				if (Communal.CurrDicInformation.Count == 1)
				{
					// Only the first ten marks have a label; the switch ignores any entry past
					// index 9.
					for (int j = 0; j < Communal.CurrDicInformation[key].MarkRecord.Count; j++)
					{
						Color foreColor;
						// The last MarkCount entries are drawn green and the earlier ones gray.
						// For example, 5 marks with MarkCount 2 gives a threshold of 3, so indexes
						// 0 to 2 are gray and 3 and 4 are green. A MarkCount of 0 makes every mark
						// gray, and a MarkCount larger than the list makes every mark green.
						if (j < Communal.CurrDicInformation[key].MarkRecord.Count - Communal.CurrDicInformation[key].MarkCount)
						{
							foreColor = Color.FromArgb(255, 155, 155, 155);
						}
						else
						{
							foreColor = Color.FromArgb(255, 50, 205, 50);
						}
						switch (j)
						{
						case 0:
							lb_Mark1.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark1.ForeColor = foreColor;
							break;
						case 1:
							lb_Mark2.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark2.ForeColor = foreColor;
							break;
						case 2:
							lb_Mark3.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark3.ForeColor = foreColor;
							break;
						case 3:
							lb_Mark4.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark4.ForeColor = foreColor;
							break;
						case 4:
							lb_Mark5.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark5.ForeColor = foreColor;
							break;
						case 5:
							lb_Mark6.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark6.ForeColor = foreColor;
							break;
						case 6:
							lb_Mark7.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark7.ForeColor = foreColor;
							break;
						case 7:
							lb_Mark8.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark8.ForeColor = foreColor;
							break;
						case 8:
							lb_Mark9.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark9.ForeColor = foreColor;
							break;
						case 9:
							lb_Mark10.Text = Communal.CurrDicInformation[key].MarkRecord[j];
							lb_Mark10.ForeColor = foreColor;
							break;
						}
					}
					Lb_SerialV.Text = Communal.CurrDicInformation[key].SerialNum.ToString();
					Lb_StartDelayV.Text = Communal.timeStr(Communal.CurrDicInformation[key].DelayTime, false);
					Lb_IntervalV.Text = Communal.timeStr(Communal.CurrDicInformation[key].Interval, true);
					// The chart is rebuilt only when the record's table exists and has rows.
					// Otherwise the chart series and _MaxList/_MinList keep whatever the previous
					// call left there.
					if (Communal.CurrDicInformation[key].RecordDT != null && Communal.CurrDicInformation[key].RecordDT.Rows.Count > 0)
					{
						Statistics statistics = new Statistics(Communal.CurrDicInformation[key].RecordDT);
						_MaxList = statistics.MaxList;
						_MinList = statistics.MinList;
						// The existing series are removed first, so SetChartValue starts from an
						// empty chart rather than adding to the old lines.
						chart1.Series.Clear();
						SetChartValue(_MaxList, _MinList);
					}
					// A value of exactly 300 or -300 is shown as "--" instead of a temperature.
					// The same test is used for the minimum and the average below.
					if (Communal.CurrDicInformation[key].Record_MaxT != 300f && Communal.CurrDicInformation[key].Record_MaxT != -300f)
					{
						Lb_MaxVT.Text = Communal.CurrDicInformation[key].Record_MaxT.ToString("0.0") + " " + Communal.CurrDicInformation[key].TemType;
					}
					else
					{
						Lb_MaxVT.Text = "--";
					}
					if (Communal.CurrDicInformation[key].Record_MinT != 300f && Communal.CurrDicInformation[key].Record_MinT != -300f)
					{
						Lb_MinVT.Text = Communal.CurrDicInformation[key].Record_MinT.ToString("0.0") + " " + Communal.CurrDicInformation[key].TemType;
					}
					else
					{
						Lb_MinVT.Text = "--";
					}
					Lb_BeginV.Text = Communal.CurrDicInformation[key].RecordBeginTime.ToString(Communal.datetype + " " + Communal.timetype);
					// An end time equal to the fixed DateTime built here leaves the end label
					// empty. Any other value is formatted like the begin time.
					if (Communal.CurrDicInformation[key].RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1))
					{
						Lb_EndV.Text = string.Empty;
					}
					else
					{
						Lb_EndV.Text = Communal.CurrDicInformation[key].RecordEndTime.ToString(Communal.datetype + " " + Communal.timetype);
					}
					if (Communal.CurrDicInformation[key].Record_averageT != 300f && Communal.CurrDicInformation[key].Record_averageT != -300f)
					{
						Lb_AverageVT.Text = Communal.CurrDicInformation[key].Record_averageT.ToString("0.0") + " " + Communal.CurrDicInformation[key].TemType;
					}
					else
					{
						Lb_AverageVT.Text = "--";
					}
					Lb_ElapsedTimeV.Text = Communal.CurrDicInformation[key].ElapsedTime;
					lb_StopModeActualV.Text = Communal.CurrDicInformation[key].StopModeActualText.ToString();
					lb_StopModeSetV.Text = Communal.CurrDicInformation[key].StopModeSetText.ToString();
					Lb_DataSumV.Text = Communal.CurrDicInformation[key].DT_DataCount.ToString();
					lb_ModelV.Text = Communal.CurrDicInformation[key].Model;
					lb_StartModeV.Text = Communal.CurrDicInformation[key].StartModeText.ToString();
					Lb_TimeZoneV.Text = Communal.CurrDicInformation[key].TimeZone.ToString();
					Lb_ContinuousWorkV.Text = Communal.CurrDicInformation[key].ContinuousWorkText.Trim();
					lb_TravelIDV.Text = Communal.CurrDicInformation[key].TravelNum;
					lb_TravelDSCV.Text = Communal.CurrDicInformation[key].TravelDSC;
					Lb_ProbeModeTV.Text = Communal.CurrDicInformation[key].ProbeModeTText.Trim();
					// Only +300 is tested here. The unit comes from Communal.TemUnit, not from the
					// record's TemType as the other temperatures do.
					if (Communal.CurrDicInformation[key].MKT == 300f)
					{
						lb_MTKV.Text = "--";
					}
					else
					{
						lb_MTKV.Text = Communal.CurrDicInformation[key].MKT.ToString("0.0") + " " + Communal.TemUnit;
					}
					// Any mode text other than the no-alarm and single-alarm strings falls through
					// to the multiple-alarm layout at the final else.
					if (Communal.CurrDicInformation[key].AlarmModeTText == Language.LNG_NoAlarm)
					{
						pic_Belsavia.Image = Resources.LOGO02;
						pnl_AlarmUp1.Visible = false;
						pnl_AlarmUp2.Visible = false;
						pnl_AlarmDown1.Visible = false;
						pnl_AlarmDown2.Visible = false;
						// In single mode and multiple mode the first-alarm label is not set to
						// N/A but to the first upper-1 trigger time.
						lb_FirstAlarmTimeV.Text = "N/A";
					}
					else if (Communal.CurrDicInformation[key].AlarmModeTText == Language.LNG_SingleAlarm)
					{
						pnl_AlarmUp1.Visible = true;
						pnl_AlarmDown1.Visible = true;
						// Up1 takes Up2's position, because Up2 is hidden in this mode. Down1 is
						// placed after that move, so it lands 40 pixels below Up1's new position.
						// Swapping these two lines would place Down1 relative to Up1's old spot.
						pnl_AlarmUp1.Location = new Point(pnl_AlarmUp2.Location.X, pnl_AlarmUp2.Location.Y);
						pnl_AlarmDown1.Location = new Point(pnl_AlarmUp1.Location.X, pnl_AlarmUp1.Location.Y + 40);
						pnl_AlarmUp2.Visible = false;
						pnl_AlarmDown2.Visible = false;
						// Requires FirstTiggeredUp to have at least one element; an empty array
						// throws into the catch.
						lb_FirstAlarmTimeV.Text = Communal.CurrDicInformation[key].FirstTiggeredUp[0];
						// In single mode only index 0 of the status arrays is checked. Any other
						// value leaves the logo on LOGO03.
						// Alarm status text is compared against both the Chinese and the English
						// literal, so the check matches whichever language the status strings were
						// produced in. Single-alarm mode looks only at index 0 of the up and down
						// arrays, so both arrays need at least one element.
						if ((Communal.CurrDicInformation[key].AlarmStatusUp[0] == "报警") ||
							(Communal.CurrDicInformation[key].AlarmStatusDown[0] == "报警") ||
							(Communal.CurrDicInformation[key].AlarmStatusUp[0] == "Alarm") ||
							(Communal.CurrDicInformation[key].AlarmStatusDown[0] == "Alarm"))
						{
							pic_Belsavia.Image = Resources.LOGO01;
						}
						else
						{
							pic_Belsavia.Image = Resources.LOGO03;
						}
					}
					else
					{
						// Every panel is positioned from pnl_AlarmUp2, which is never moved here.
						// Because of that, the layout comes out the same whichever mode the
						// previous call used: Up1 is 40 pixels below it, Down1 is 80 pixels below
						// it and Down2 is 100 pixels below it.
						pnl_AlarmUp1.Location = new Point(pnl_AlarmUp2.Location.X, pnl_AlarmUp2.Location.Y + 40);
						pnl_AlarmDown1.Location = new Point(pnl_AlarmUp2.Location.X, pnl_AlarmUp2.Location.Y + 80);
						pnl_AlarmDown2.Location = new Point(pnl_AlarmUp2.Location.X, pnl_AlarmUp2.Location.Y + 100);
						pnl_AlarmUp1.Visible = true;
						pnl_AlarmUp2.Visible = true;
						pnl_AlarmDown1.Visible = true;
						pnl_AlarmDown2.Visible = true;
						lb_FirstAlarmTimeV.Text = Communal.CurrDicInformation[key].FirstTiggeredUp[0];
						// Status index 2 is checked for the upper limits but not for the lower
						// ones, because there are only two lower limits.
						// Multiple-alarm mode reads AlarmStatusUp[0..2] and AlarmStatusDown[0..1],
						// so those arrays must hold at least 3 and 2 entries. A shorter array
						// throws IndexOutOfRangeException, which the catch below reports in a
						// message box.
						if ((Communal.CurrDicInformation[key].AlarmStatusUp[2] == "报警") ||
							(Communal.CurrDicInformation[key].AlarmStatusUp[1] == "报警") ||
							(Communal.CurrDicInformation[key].AlarmStatusUp[0] == "报警") ||
							(Communal.CurrDicInformation[key].AlarmStatusDown[1] == "报警") ||
							(Communal.CurrDicInformation[key].AlarmStatusDown[0] == "报警") ||
							(Communal.CurrDicInformation[key].AlarmStatusUp[2] == "Alarm") ||
							(Communal.CurrDicInformation[key].AlarmStatusUp[1] == "Alarm") ||
							(Communal.CurrDicInformation[key].AlarmStatusUp[0] == "Alarm") ||
							(Communal.CurrDicInformation[key].AlarmStatusDown[1] == "Alarm") ||
							(Communal.CurrDicInformation[key].AlarmStatusDown[0] == "Alarm"))
						{
							pic_Belsavia.Image = Resources.LOGO01;
						}
						else
						{
							pic_Belsavia.Image = Resources.LOGO03;
						}
					}
					// The upper limits are handled from slot 3 down to slot 1 and use the same
					// pattern. A limit equal to 300 shows only the bare caption and clears its six
					// detail labels; any other limit fills in its value, delay, total time, event
					// count, first trigger and status.
					if (Communal.CurrDicInformation[key].UpLimitT[2] == 300f)
					{
						Lb_LimtUpT3.Text = Language.LNG_Up3;
						Lb_LimtUpTV3.Text = string.Empty;
						Lb_AlarmDelayUp3.Text = string.Empty;
						lb_TotalTUP3.Text = string.Empty;
						lb_AlarmEventUp3.Text = string.Empty;
						lb_TiggeredUp3.Text = string.Empty;
						lb_AlarmStatusUp3.Text = string.Empty;
					}
					else
					{
						Lb_LimtUpT3.Text = Language.LNG_Up3 + Language.LNG_HOver;
						Lb_LimtUpTV3.Text = Communal.CurrDicInformation[key].UpLimitT[2].ToString("0.0") + " " + Communal.CurrDicInformation[key].TemType;
						// The delay in seconds is split into hours, minutes and seconds by integer
						// division and remainder. For example, 3725 gives 3725/3600 = 1, 3725%3600
						// = 125, 125/60 = 2 and 125%60 = 5, which is shown as "1H 2M 5S(...)" with
						// the formatted alarm type in the parentheses.
						Lb_AlarmDelayUp3.Text = Communal.CurrDicInformation[key].UpDelayAlarmT[2] / 3600 + "H " + Communal.CurrDicInformation[key].UpDelayAlarmT[2] % 3600 / 60 + "M " + Communal.CurrDicInformation[key].UpDelayAlarmT[2] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[key].AlarmTypeUpTText[2]) + ")";
						lb_TotalTUP3.Text = Communal.CurrDicInformation[key].TotalTimeUp[2];
						lb_AlarmEventUp3.Text = Communal.CurrDicInformation[key].AlarmEventUp[2].ToString();
						lb_TiggeredUp3.Text = Communal.CurrDicInformation[key].FirstTiggeredUp[2];
						lb_AlarmStatusUp3.Text = Communal.CurrDicInformation[key].AlarmStatusUp[2];
					}
					// Same handling as slot 3, using index 1 of each per-limit array.
					if (Communal.CurrDicInformation[key].UpLimitT[1] == 300f)
					{
						Lb_LimtUpT2.Text = Language.LNG_Up2;
						Lb_LimtUpTV2.Text = string.Empty;
						Lb_AlarmDelayUp2.Text = string.Empty;
						lb_TotalTUP2.Text = string.Empty;
						lb_AlarmEventUp2.Text = string.Empty;
						lb_TiggeredUp2.Text = string.Empty;
						lb_AlarmStatusUp2.Text = string.Empty;
					}
					else
					{
						Lb_LimtUpT2.Text = Language.LNG_Up2 + Language.LNG_HOver;
						Lb_LimtUpTV2.Text = Communal.CurrDicInformation[key].UpLimitT[1].ToString("0.0") + " " + Communal.CurrDicInformation[key].TemType;
						Lb_AlarmDelayUp2.Text = Communal.CurrDicInformation[key].UpDelayAlarmT[1] / 3600 + "H " + Communal.CurrDicInformation[key].UpDelayAlarmT[1] % 3600 / 60 + "M " + Communal.CurrDicInformation[key].UpDelayAlarmT[1] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[key].AlarmTypeUpTText[1]) + ")";
						lb_TotalTUP2.Text = Communal.CurrDicInformation[key].TotalTimeUp[1];
						lb_AlarmEventUp2.Text = Communal.CurrDicInformation[key].AlarmEventUp[1].ToString();
						lb_TiggeredUp2.Text = Communal.CurrDicInformation[key].FirstTiggeredUp[1];
						lb_AlarmStatusUp2.Text = Communal.CurrDicInformation[key].AlarmStatusUp[1];
					}
					// Same handling using index 0. Its first-trigger label repeats the value
					// already written to lb_FirstAlarmTimeV in the single and multiple modes.
					if (Communal.CurrDicInformation[key].UpLimitT[0] == 300f)
					{
						Lb_LimtUpT1.Text = Language.LNG_Up1;
						Lb_LimtUpTV1.Text = string.Empty;
						Lb_AlarmDelayUp1.Text = string.Empty;
						lb_TotalTUP1.Text = string.Empty;
						lb_AlarmEventUp1.Text = string.Empty;
						lb_TiggeredUp1.Text = string.Empty;
						lb_AlarmStatusUp1.Text = string.Empty;
					}
					else
					{
						Lb_LimtUpT1.Text = Language.LNG_Up1 + Language.LNG_HOver;
						Lb_LimtUpTV1.Text = Communal.CurrDicInformation[key].UpLimitT[0].ToString("0.0") + " " + Communal.CurrDicInformation[key].TemType;
						Lb_AlarmDelayUp1.Text = Communal.CurrDicInformation[key].UpDelayAlarmT[0] / 3600 + "H " + Communal.CurrDicInformation[key].UpDelayAlarmT[0] % 3600 / 60 + "M " + Communal.CurrDicInformation[key].UpDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[key].AlarmTypeUpTText[0]) + ")";
						lb_TotalTUP1.Text = Communal.CurrDicInformation[key].TotalTimeUp[0];
						lb_AlarmEventUp1.Text = Communal.CurrDicInformation[key].AlarmEventUp[0].ToString();
						lb_TiggeredUp1.Text = Communal.CurrDicInformation[key].FirstTiggeredUp[0];
						lb_AlarmStatusUp1.Text = Communal.CurrDicInformation[key].AlarmStatusUp[0];
					}
					// Lower limits use -300 as their unset value instead of 300, and only indexes
					// 1 and 0 are read.
					if (Communal.CurrDicInformation[key].DownLimitT[1] == -300f)
					{
						Lb_LimtDownT2.Text = Language.LNG_Below2;
						Lb_LimtDownTV2.Text = string.Empty;
						Lb_AlarmDelayDown2.Text = string.Empty;
						lb_TotalDown2.Text = string.Empty;
						lb_AlarmEventDown2.Text = string.Empty;
						lb_TiggeredDown2.Text = string.Empty;
						lb_AlarmStatusDown2.Text = string.Empty;
					}
					else
					{
						Lb_LimtDownT2.Text = Language.LNG_Below2 + Language.LNG_LBelow;
						Lb_LimtDownTV2.Text = Communal.CurrDicInformation[key].DownLimitT[1].ToString("0.0") + " " + Communal.CurrDicInformation[key].TemType;
						Lb_AlarmDelayDown2.Text = Communal.CurrDicInformation[key].DownDelayAlarmT[1] / 3600 + "H " + Communal.CurrDicInformation[key].DownDelayAlarmT[1] % 3600 / 60 + "M " + Communal.CurrDicInformation[key].DownDelayAlarmT[1] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[key].AlarmTypeDownTText[1]) + ")";
						lb_TotalDown2.Text = Communal.CurrDicInformation[key].TotalTimeDown[1];
						lb_AlarmEventDown2.Text = Communal.CurrDicInformation[key].AlarmEventDown[1].ToString();
						lb_TiggeredDown2.Text = Communal.CurrDicInformation[key].FirstTiggeredDown[1];
						lb_AlarmStatusDown2.Text = Communal.CurrDicInformation[key].AlarmStatusDown[1];
					}
					if (Communal.CurrDicInformation[key].DownLimitT[0] == -300f)
					{
						Lb_LimtDownT1.Text = Language.LNG_Below1;
						Lb_LimtDownTV1.Text = string.Empty;
						Lb_AlarmDelayDown1.Text = string.Empty;
						lb_TotalDown1.Text = string.Empty;
						lb_AlarmEventDown1.Text = string.Empty;
						lb_TiggeredDown1.Text = string.Empty;
						lb_AlarmStatusDown1.Text = string.Empty;
					}
					else
					{
						Lb_LimtDownT1.Text = Language.LNG_Below1 + Language.LNG_LBelow;
						Lb_LimtDownTV1.Text = Communal.CurrDicInformation[key].DownLimitT[0].ToString("0.0") + " " + Communal.CurrDicInformation[key].TemType;
						Lb_AlarmDelayDown1.Text = Communal.CurrDicInformation[key].DownDelayAlarmT[0] / 3600 + "H " + Communal.CurrDicInformation[key].DownDelayAlarmT[0] % 3600 / 60 + "M " + Communal.CurrDicInformation[key].DownDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.CurrDicInformation[key].AlarmTypeDownTText[0]) + ")";
						lb_TotalDown1.Text = Communal.CurrDicInformation[key].TotalTimeDown[0];
						lb_AlarmEventDown1.Text = Communal.CurrDicInformation[key].AlarmEventDown[0].ToString();
						lb_TiggeredDown1.Text = Communal.CurrDicInformation[key].FirstTiggeredDown[0];
						lb_AlarmStatusDown1.Text = Communal.CurrDicInformation[key].AlarmStatusDown[0];
					}
					// The summary group is shown only in multiple-alarm mode, with the delay label
					// fixed to the unlimited text and the total taken from ReasonableTime. In
					// every other mode the whole group is hidden.
					if (Communal.CurrDicInformation[key].AlarmModeTText == Language.LNG_MultipleAlarm)
					{
						lb_SZAlarmDelay.Text = Language.LNG_Unlimited;
						lb_SZ1.Text = Communal.CurrDicInformation[key].DownLimitT[0].ToString("0.0") + " to " + Communal.CurrDicInformation[key].UpLimitT[0].ToString("0.0") + Communal.CurrDicInformation[key].TemType;
						lb_SZTotalTime.Text = Communal.CurrDicInformation[key].ReasonableTime;
						lb_SZAlarmDelay.Visible = true;
						lb_SZ1.Visible = false;
						lb_SZ.Visible = true;
						lb_szStatus.Visible = false;
						lb_SZTotalTime.Visible = true;
					}
					else
					{
						lb_SZAlarmDelay.Visible = false;
						lb_SZ1.Visible = false;
						lb_SZ.Visible = false;
						lb_szStatus.Visible = false;
						lb_SZTotalTime.Visible = false;
					}
					// The bar width is a fraction of the background bar and uses integer division.
					// With a background 90 pixels wide, full draws 90 blue, half draws 30 red, and
					// empty or warning draws 15 red. Unrecognized battery text draws the full blue
					// bar.
					if (Communal.CurrDicInformation[key].Battery == Language.LNG_Full)
					{
						txt_batteryForce.BackColor = System.Drawing.Color.DodgerBlue;
						txt_batteryForce.Width = txt_batteryBack.Width;
					}
					else if (Communal.CurrDicInformation[key].Battery == Language.LNG_Half)
					{
						txt_batteryForce.BackColor = System.Drawing.Color.Red;
						txt_batteryForce.Width = txt_batteryBack.Width / 3;
					}
					else if (Communal.CurrDicInformation[key].Battery == Language.LNG_Empty)
					{
						txt_batteryForce.BackColor = System.Drawing.Color.Red;
						txt_batteryForce.Width = txt_batteryBack.Width / 6;
					}
					else if (Communal.CurrDicInformation[key].Battery == Language.LNG_Warring)
					{
						txt_batteryForce.BackColor = System.Drawing.Color.Red;
						txt_batteryForce.Width = txt_batteryBack.Width / 6;
					}
					else
					{
						txt_batteryForce.BackColor = System.Drawing.Color.DodgerBlue;
						txt_batteryForce.Width = txt_batteryBack.Width;
					}
					// Set only after every step above succeeds. An exception at any earlier point
					// skips this assignment.
					frmdataload = true;
				}
				else
				{
					// With several records the single-record labels are not filled; the ten mark
					// labels stay blank, and the logo is reset to LOGO02.
					pic_Belsavia.Image = Resources.LOGO02;
					// Each case passes its own key straight through, so a key outside 0 to 9 fills
					// no column.
					switch (key)
					{
					case 0:
						DgvColumAssign(0);
						break;
					case 1:
						DgvColumAssign(1);
						break;
					case 2:
						DgvColumAssign(2);
						break;
					case 3:
						DgvColumAssign(3);
						break;
					case 4:
						DgvColumAssign(4);
						break;
					case 5:
						DgvColumAssign(5);
						break;
					case 6:
						DgvColumAssign(6);
						break;
					case 7:
						DgvColumAssign(7);
						break;
					case 8:
						DgvColumAssign(8);
						break;
					case 9:
						DgvColumAssign(9);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, such as a per-limit array shorter than the indexes read above, is
				// shown as the full exception text. Labels written before the throw keep their new
				// values, and the rest keep their old ones.
				MessageBox.Show(ex.ToString());
			}
		}
	}
}
