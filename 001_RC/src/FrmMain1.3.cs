using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Linq;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using MarkControl.DataService;
using RCBelsavia.RCPublic;
using RC.Properties;
namespace RC
{
	public partial class FrmMain1 : Form
	{
        /// <summary>
        /// Fills the single-record view from Communal.DicInformation[key]. With no records it shows
        /// the plain logo and stops; with exactly one record it fills every label and alarm panel;
        /// with two or more it fills only the grid column for key 0 to 9.
        /// </summary>
        private void controlAssignment(int key)//界面数据赋值
		{
			try
			{
				// The mark labels are cleared first so that marks from a record shown earlier do
				// not remain when this record has fewer.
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
				if (Communal.DicInformation.Count == 0)
				{
					pic_Belsavia.Image = Resources.LOGO02;
					return;
				}
				if (Communal.DicInformation.Count == 1)
				{
					for (int i = 0; i < Communal.DicInformation[key].MarkRecord.Count; i++)
					{
						Color foreColor;
						// The last MarkCount entries of MarkRecord are drawn green and the earlier
						// ones grey. For example, with 7 entries and MarkCount 3, entries 0 to 3
						// are grey and 4 to 6 are green.
						if (i < Communal.DicInformation[key].MarkRecord.Count - Communal.DicInformation[key].MarkCount)
						{
							foreColor = Color.FromArgb(byte.MaxValue, 155, 155, 155);
						}
						else
						{
							foreColor = Color.FromArgb(byte.MaxValue, 50, 205, 50);
						}
						// Only the first ten marks have a label, so any entry from index 10 on
						// matches no case and is not shown.
						int markIndex = i;
						switch (markIndex)
						{
						case 0:
							lb_Mark1.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark1.ForeColor = foreColor;
							break;
						case 1:
							lb_Mark2.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark2.ForeColor = foreColor;
							break;
						case 2:
							lb_Mark3.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark3.ForeColor = foreColor;
							break;
						case 3:
							lb_Mark4.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark4.ForeColor = foreColor;
							break;
						case 4:
							lb_Mark5.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark5.ForeColor = foreColor;
							break;
						case 5:
							lb_Mark6.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark6.ForeColor = foreColor;
							break;
						case 6:
							lb_Mark7.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark7.ForeColor = foreColor;
							break;
						case 7:
							lb_Mark8.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark8.ForeColor = foreColor;
							break;
						case 8:
							lb_Mark9.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark9.ForeColor = foreColor;
							break;
						case 9:
							lb_Mark10.Text = Communal.DicInformation[key].MarkRecord[i];
							lb_Mark10.ForeColor = foreColor;
							break;
						}
					}
					Lb_SerialV.Text = Communal.DicInformation[key].SerialNum.ToString();
					Lb_StartDelayV.Text = Communal.timeStr(Communal.DicInformation[key].DelayTime, false);
					Lb_IntervalV.Text = Communal.timeStr(Communal.DicInformation[key].Interval, true);
					// The values 300 and -300 mean no reading, and the label shows "--" in place
					// of a number.
					if (Communal.DicInformation[key].Record_MaxT != 300f && Communal.DicInformation[key].Record_MaxT != -300f)
					{
						Lb_MaxVT.Text = Communal.DicInformation[key].Record_MaxT.ToString("0.0") + " " + Communal.DicInformation[key].TemType;
					}
					else
					{
						Lb_MaxVT.Text = "--";
					}
					if (Communal.DicInformation[key].Record_MinT != 300f && Communal.DicInformation[key].Record_MinT != -300f)
					{
						Lb_MinVT.Text = Communal.DicInformation[key].Record_MinT.ToString("0.0") + " " + Communal.DicInformation[key].TemType;
					}
					else
					{
						Lb_MinVT.Text = "--";
					}
					Lb_BeginV.Text = Communal.DicInformation[key].RecordBeginTime.ToString(Communal.datetype + " " + Communal.timetype);
					// An end time equal to this fixed date is taken to mean there is no end time,
					// so the label is left blank.
					if (Communal.DicInformation[key].RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1))
					{
						Lb_EndV.Text = string.Empty;
					}
					else
					{
						Lb_EndV.Text = Communal.DicInformation[key].RecordEndTime.ToString(Communal.datetype + " " + Communal.timetype);
					}
					if (Communal.DicInformation[key].Record_averageT != 300f && Communal.DicInformation[key].Record_averageT != -300f)
					{
						Lb_AverageVT.Text = Communal.DicInformation[key].Record_averageT.ToString("0.0") + " " + Communal.DicInformation[key].TemType;
					}
					else
					{
						Lb_AverageVT.Text = "--";
					}
					Lb_ElapsedTimeV.Text = Communal.DicInformation[key].ElapsedTime;
					lb_StopModeActualV.Text = Communal.DicInformation[key].StopModeActualText.ToString();
					lb_StopModeSetV.Text = Communal.DicInformation[key].StopModeSetText.ToString();
					Lb_DataSumV.Text = Communal.DicInformation[key].DT_DataCount.ToString();
					lb_ModelV.Text = Communal.DicInformation[key].Model;
					lb_StartModeV.Text = Communal.DicInformation[key].StartModeText.ToString();
					Lb_TimeZoneV.Text = Communal.DicInformation[key].TimeZone.ToString();
					Lb_ContinuousWorkV.Text = Communal.DicInformation[key].ContinuousWorkText.Trim();
					lb_TravelIDV.Text = Communal.DicInformation[key].TravelNum;
					lb_TravelDSCV.Text = Communal.DicInformation[key].TravelDSC;
					Lb_ProbeModeTV.Text = Communal.DicInformation[key].ProbeModeTText.Trim();
					// Only 300 counts as no reading here, and this label uses Communal.TemUnit,
					// not the record's TemType.
					if (Communal.DicInformation[key].MKT == 300f)
					{
						lb_MTKV.Text = "--";
					}
					else
					{
						lb_MTKV.Text = Communal.DicInformation[key].MKT.ToString("0.0") + " " + Communal.TemUnit;
					}
					// The alarm mode text is compared with the localized strings, so the mode must
					// come from the same Language values for any of these branches to match.
					if (Communal.DicInformation[key].AlarmModeTText == Language.LNG_NoAlarm)
					{
						pic_Belsavia.Image = Resources.LOGO02;
						pnl_AlarmUp1.Visible = false;
						pnl_AlarmUp2.Visible = false;
						pnl_AlarmDown1.Visible = false;
						pnl_AlarmDown2.Visible = false;
						// In single mode and multiple mode the first-alarm label is not set to
						// N/A. In single mode it keeps whatever text it had before.
						lb_FirstAlarmTimeV.Text = "N/A";
					}
					else if (Communal.DicInformation[key].AlarmModeTText == Language.LNG_SingleAlarm)
					{
						pnl_AlarmUp1.Visible = true;
						pnl_AlarmDown1.Visible = true;
						// In single mode the upper-1 panel takes the position of the upper-2
						// panel, and lower-1 sits 40 pixels below it, so the two visible panels
						// have no gap between them.
						pnl_AlarmUp1.Location = new Point(pnl_AlarmUp2.Location.X, pnl_AlarmUp2.Location.Y);
						pnl_AlarmDown1.Location = new Point(pnl_AlarmUp1.Location.X, pnl_AlarmUp1.Location.Y + 40);
						pnl_AlarmUp2.Visible = false;
						pnl_AlarmDown2.Visible = false;
						// In single mode only index 0 of the status arrays is checked. Any other
						// value leaves the logo on LOGO03.
						if (Communal.DicInformation[key].AlarmStatusUp[0] == "Alarm" || Communal.DicInformation[key].AlarmStatusDown[0] == "Alarm")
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
						// The layout is measured from the upper-2 panel. Upper-1 goes 40 pixels
						// below it, lower-1 80 pixels below, and lower-2 100 pixels below, so
						// lower-2 is only 20 pixels below lower-1.
						pnl_AlarmUp1.Location = new Point(pnl_AlarmUp2.Location.X, pnl_AlarmUp2.Location.Y + 40);
						pnl_AlarmDown1.Location = new Point(pnl_AlarmUp2.Location.X, pnl_AlarmUp2.Location.Y + 80);
						pnl_AlarmDown2.Location = new Point(pnl_AlarmUp2.Location.X, pnl_AlarmUp2.Location.Y + 100);
						pnl_AlarmUp1.Visible = true;
						pnl_AlarmUp2.Visible = true;
						pnl_AlarmDown1.Visible = true;
						pnl_AlarmDown2.Visible = true;
						lb_FirstAlarmTimeV.Text = Communal.DicInformation[key].FirstTiggeredUp[0];
						// Status index 2 is checked for the upper limits but not for the lower
						// ones, because there are only two lower limits.
						if (Communal.DicInformation[key].AlarmStatusUp[2] == "Alarm" || Communal.DicInformation[key].AlarmStatusUp[1] == "Alarm" || Communal.DicInformation[key].AlarmStatusUp[0] == "Alarm" || Communal.DicInformation[key].AlarmStatusDown[1] == "Alarm" || Communal.DicInformation[key].AlarmStatusDown[0] == "Alarm")
						{
							pic_Belsavia.Image = Resources.LOGO01;
						}
						else
						{
							pic_Belsavia.Image = Resources.LOGO03;
						}
					}
					// An upper limit of 300 means the limit is not set. Its title is shown without
					// the "over" suffix and every value label is cleared.
					if (Communal.DicInformation[key].UpLimitT[2] == 300f)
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
						Lb_LimtUpTV3.Text = Communal.DicInformation[key].UpLimitT[2].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
						Label delayLabel = Lb_AlarmDelayUp3;
						// The delay is stored in seconds and split into hours, minutes and
						// seconds, followed by the alarm type in brackets. For example, 3725 s
						// becomes "1H 2M 5S(...)".
						string[] delayParts = new string[8];
						int delayValue = Communal.DicInformation[key].UpDelayAlarmT[2] / 3600;
						delayParts[0] = delayValue.ToString();
						delayParts[1] = "H ";
						delayValue = Communal.DicInformation[key].UpDelayAlarmT[2] % 3600 / 60;
						delayParts[2] = delayValue.ToString();
						delayParts[3] = "M ";
						delayValue = Communal.DicInformation[key].UpDelayAlarmT[2] % 3600 % 60;
						delayParts[4] = delayValue.ToString();
						delayParts[5] = "S(";
						delayParts[6] = alarmDelayString(Communal.DicInformation[key].AlarmTypeUpTText[2]);
						delayParts[7] = ")";
						delayLabel.Text = string.Concat(delayParts);
						lb_TotalTUP3.Text = Communal.DicInformation[key].TotalTimeUp[2];
						lb_AlarmEventUp3.Text = Communal.DicInformation[key].AlarmEventUp[2].ToString();
						lb_TiggeredUp3.Text = Communal.DicInformation[key].FirstTiggeredUp[2];
						lb_AlarmStatusUp3.Text = Communal.DicInformation[key].AlarmStatusUp[2];
					}
					if (Communal.DicInformation[key].UpLimitT[1] == 300f)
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
						Lb_LimtUpTV2.Text = Communal.DicInformation[key].UpLimitT[1].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
						Label delayLabel = Lb_AlarmDelayUp2;
						string[] delayParts = new string[8];
						int delayValue = Communal.DicInformation[key].UpDelayAlarmT[1] / 3600;
						delayParts[0] = delayValue.ToString();
						delayParts[1] = "H ";
						delayValue = Communal.DicInformation[key].UpDelayAlarmT[1] % 3600 / 60;
						delayParts[2] = delayValue.ToString();
						delayParts[3] = "M ";
						delayValue = Communal.DicInformation[key].UpDelayAlarmT[1] % 3600 % 60;
						delayParts[4] = delayValue.ToString();
						delayParts[5] = "S(";
						delayParts[6] = alarmDelayString(Communal.DicInformation[key].AlarmTypeUpTText[1]);
						delayParts[7] = ")";
						delayLabel.Text = string.Concat(delayParts);
						lb_TotalTUP2.Text = Communal.DicInformation[key].TotalTimeUp[1];
						lb_AlarmEventUp2.Text = Communal.DicInformation[key].AlarmEventUp[1].ToString();
						lb_TiggeredUp2.Text = Communal.DicInformation[key].FirstTiggeredUp[1];
						lb_AlarmStatusUp2.Text = Communal.DicInformation[key].AlarmStatusUp[1];
					}
					if (Communal.DicInformation[key].UpLimitT[0] == 300f)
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
						Lb_LimtUpTV1.Text = Communal.DicInformation[key].UpLimitT[0].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
						Label delayLabel = Lb_AlarmDelayUp1;
						string[] delayParts = new string[8];
						int delayValue = Communal.DicInformation[key].UpDelayAlarmT[0] / 3600;
						delayParts[0] = delayValue.ToString();
						delayParts[1] = "H ";
						delayValue = Communal.DicInformation[key].UpDelayAlarmT[0] % 3600 / 60;
						delayParts[2] = delayValue.ToString();
						delayParts[3] = "M ";
						delayValue = Communal.DicInformation[key].UpDelayAlarmT[0] % 3600 % 60;
						delayParts[4] = delayValue.ToString();
						delayParts[5] = "S(";
						delayParts[6] = alarmDelayString(Communal.DicInformation[key].AlarmTypeUpTText[0]);
						delayParts[7] = ")";
						delayLabel.Text = string.Concat(delayParts);
						lb_TotalTUP1.Text = Communal.DicInformation[key].TotalTimeUp[0];
						lb_AlarmEventUp1.Text = Communal.DicInformation[key].AlarmEventUp[0].ToString();
						lb_TiggeredUp1.Text = Communal.DicInformation[key].FirstTiggeredUp[0];
						lb_AlarmStatusUp1.Text = Communal.DicInformation[key].AlarmStatusUp[0];
					}
					// A lower limit of -300 means the limit is not set, matching the use of 300
					// for upper limits.
					if (Communal.DicInformation[key].DownLimitT[1] == -300f)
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
						Lb_LimtDownTV2.Text = Communal.DicInformation[key].DownLimitT[1].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
						Label delayLabel = Lb_AlarmDelayDown2;
						string[] delayParts = new string[8];
						int delayValue = Communal.DicInformation[key].DownDelayAlarmT[1] / 3600;
						delayParts[0] = delayValue.ToString();
						delayParts[1] = "H ";
						delayValue = Communal.DicInformation[key].DownDelayAlarmT[1] % 3600 / 60;
						delayParts[2] = delayValue.ToString();
						delayParts[3] = "M ";
						delayValue = Communal.DicInformation[key].DownDelayAlarmT[1] % 3600 % 60;
						delayParts[4] = delayValue.ToString();
						delayParts[5] = "S(";
						delayParts[6] = alarmDelayString(Communal.DicInformation[key].AlarmTypeDownTText[1]);
						delayParts[7] = ")";
						delayLabel.Text = string.Concat(delayParts);
						lb_TotalDown2.Text = Communal.DicInformation[key].TotalTimeDown[1];
						lb_AlarmEventDown2.Text = Communal.DicInformation[key].AlarmEventDown[1].ToString();
						lb_TiggeredDown2.Text = Communal.DicInformation[key].FirstTiggeredDown[1];
						lb_AlarmStatusDown2.Text = Communal.DicInformation[key].AlarmStatusDown[1];
					}
					if (Communal.DicInformation[key].DownLimitT[0] == -300f)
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
						Lb_LimtDownTV1.Text = Communal.DicInformation[key].DownLimitT[0].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
						Label delayLabel = Lb_AlarmDelayDown1;
						string[] delayParts = new string[8];
						int delayValue = Communal.DicInformation[key].DownDelayAlarmT[0] / 3600;
						delayParts[0] = delayValue.ToString();
						delayParts[1] = "H ";
						delayValue = Communal.DicInformation[key].DownDelayAlarmT[0] % 3600 / 60;
						delayParts[2] = delayValue.ToString();
						delayParts[3] = "M ";
						delayValue = Communal.DicInformation[key].DownDelayAlarmT[0] % 3600 % 60;
						delayParts[4] = delayValue.ToString();
						delayParts[5] = "S(";
						delayParts[6] = alarmDelayString(Communal.DicInformation[key].AlarmTypeDownTText[0]);
						delayParts[7] = ")";
						delayLabel.Text = string.Concat(delayParts);
						lb_TotalDown1.Text = Communal.DicInformation[key].TotalTimeDown[0];
						lb_AlarmEventDown1.Text = Communal.DicInformation[key].AlarmEventDown[0].ToString();
						lb_TiggeredDown1.Text = Communal.DicInformation[key].FirstTiggeredDown[0];
						lb_AlarmStatusDown1.Text = Communal.DicInformation[key].AlarmStatusDown[0];
					}
					// The SZ labels are shown only in multiple-alarm mode. lb_SZ1 is filled with
					// the range text but stays hidden, and lb_szStatus stays hidden in both
					// branches.
					if (Communal.DicInformation[key].AlarmModeTText == Language.LNG_MultipleAlarm)
					{
						lb_SZAlarmDelay.Text = Language.LNG_Unlimited;
						lb_SZ1.Text = Communal.DicInformation[key].DownLimitT[0].ToString("0.0") + " to " + Communal.DicInformation[key].UpLimitT[0].ToString("0.0") + Communal.DicInformation[key].TemType;
						lb_SZTotalTime.Text = Communal.DicInformation[key].ReasonableTime;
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
					// This flag is set only after a single record has been fully loaded. The empty
					// and multi-record paths leave it unchanged.
					frmdataload = true;
				}
				else
				{
					// With several records loaded, the alarm-coloured logo is not used, and the
					// plain logo is always shown.
					pic_Belsavia.Image = Resources.LOGO02;
					int channelIndex = key;
					// Each key from 0 to 9 is passed straight to DgvColumAssign. Any other key
					// updates nothing except the logo.
					switch (channelIndex)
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
				// Any error, such as a missing key or an alarm array that is too short, is shown
				// as a message box with the full exception text. The labels set before the error
				// keep their new values.
				MessageBox.Show(ex.ToString());
			}
		}
	}
}
