using System;
using System.Windows.Forms;
using System.Drawing;
using System.Configuration;
using System.Windows.Forms.DataVisualization.Charting;
using RC_MANAGE;
using Properties = TORBENIA.Properties;
namespace RC
{
    public partial class FrmMain1 : Form
    {
        #region 加載窗體
        private void InitializeFrm()
        {
            // Any failure during initialisation is swallowed silently, so the form can come up
            // partly labelled with no indication of what failed.
            try
            {
                WindowState = FormWindowState.Normal;// 窗口状态为 Normal
                FormBorderStyle = FormBorderStyle.None;   //頂部悬浮框
                Lb_Serial.Text = Language.LNG_Number;
                Lb_StartDelay.Text = Language.LNG_DelayTime;
                Lb_Interval.Text = Language.LNG_Interval;
                Lb_DataSum.Text = Language.LNG_DataPoint;
                Lb_Begin.Text = Language.LNG_BeginTime;
                lb_Title1.Text = Language.LNG_DeviceInfo;
                lb_Title2.Text = Language.LNG_LogSummary;
                lb_Title3.Text = Language.LNG_AlarmSetting;
                lb_Title6.Text = Language.LNG_FirstTiggered;
                lb_Title7.Text = Language.LNG_AlarmStatus;
                lb_batteryT.Text = Language.LNG_BatteryLevel;
                lb_StartMode.Text = Language.LNG_StartMode;
                lb_TemporaryPDF.Text = Language.LNG_TemporaryPdf;
                Lb_ProbeModeT.Text = Language.LNG_ProbeMode;
                // The grid has exactly 48 fixed rows, and the header assignments below address
                // them by index 0 to 47. Adding or removing a row means shifting every later index
                // here and in whatever fills the columns.
                dgv_ComplexPar.Rows.Add(48);
                dgv_ComplexPar.RowHeadersWidth = 160;

                // Rows 0, 9, 12 and 22 are section headers in bold on dark green. Rows 23 to 47
                // hold five groups of five rows: three upper and two lower alarm limits, ordered
                // from Up3 down to Below2.
                dgv_ComplexPar.Rows[0].HeaderCell.Value = Language.LNG_DeviceInfo;
                dgv_ComplexPar.Rows[0].HeaderCell.Style.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[0].HeaderCell.Style.BackColor = System.Drawing.Color.DarkGreen;
                dgv_ComplexPar.Rows[1].HeaderCell.Value = Language.LNG_Number;
                dgv_ComplexPar.Rows[2].HeaderCell.Value = Language.LNG_MultipleSS;
                dgv_ComplexPar.Rows[3].HeaderCell.Value = Language.LNG_Interval;
                dgv_ComplexPar.Rows[4].HeaderCell.Value = Language.LNG_StartMode;
                dgv_ComplexPar.Rows[5].HeaderCell.Value = Language.LNG_DelayStart;
                dgv_ComplexPar.Rows[6].HeaderCell.Value = Language.LNG_StopModeSet;
                dgv_ComplexPar.Rows[7].HeaderCell.Value = Language.LNG_TimeZone;
                dgv_ComplexPar.Rows[8].HeaderCell.Value = Language.LNG_TemUnit;
                dgv_ComplexPar.Rows[9].HeaderCell.Value = Language.LNG_TravelInformation;
                dgv_ComplexPar.Rows[9].HeaderCell.Style.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[9].HeaderCell.Style.BackColor = System.Drawing.Color.DarkGreen;
                dgv_ComplexPar.Rows[10].HeaderCell.Value = Language.LNG_TravelID;
                dgv_ComplexPar.Rows[11].HeaderCell.Value = Language.LNG_TravelDSC;
                dgv_ComplexPar.Rows[12].HeaderCell.Value = Language.LNG_LogSummary;
                dgv_ComplexPar.Rows[12].HeaderCell.Style.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[12].HeaderCell.Style.BackColor = System.Drawing.Color.DarkGreen;
                dgv_ComplexPar.Rows[13].HeaderCell.Value = Language.LNG_Max;
                dgv_ComplexPar.Rows[14].HeaderCell.Value = Language.LNG_Min;
                dgv_ComplexPar.Rows[15].HeaderCell.Value = Language.LNG_Average;
                dgv_ComplexPar.Rows[16].HeaderCell.Value = Language.LNG_MKT;
                dgv_ComplexPar.Rows[17].HeaderCell.Value = Language.LNG_StartTime;
                dgv_ComplexPar.Rows[18].HeaderCell.Value = Language.LNG_EndTime;
                dgv_ComplexPar.Rows[19].HeaderCell.Value = Language.LNG_DataPoint;
                dgv_ComplexPar.Rows[20].HeaderCell.Value = Language.LNG_ElapsedTime;
                dgv_ComplexPar.Rows[21].HeaderCell.Value = Language.LNG_FirstTiggered;
                dgv_ComplexPar.Rows[22].HeaderCell.Value = Language.LNG_AlarmSetting;
                dgv_ComplexPar.Rows[22].HeaderCell.Style.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[22].HeaderCell.Style.BackColor = System.Drawing.Color.DarkGreen;
                dgv_ComplexPar.Rows[23].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_HOver;
                dgv_ComplexPar.Rows[24].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[25].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[26].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[27].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_AlarmStatus;
                dgv_ComplexPar.Rows[28].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_HOver;
                dgv_ComplexPar.Rows[29].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[30].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[31].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[32].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_AlarmStatus;
                dgv_ComplexPar.Rows[33].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_HOver;
                dgv_ComplexPar.Rows[34].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[35].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[36].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[37].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_AlarmStatus;
                dgv_ComplexPar.Rows[38].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_below;
                dgv_ComplexPar.Rows[39].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[40].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[41].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[42].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_AlarmStatus;
                dgv_ComplexPar.Rows[43].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_below;
                dgv_ComplexPar.Rows[44].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[45].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[46].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[47].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_AlarmStatus;
                // Visual styles must be disabled, otherwise the custom header back colours and the
                // white header text set here are ignored.
                dgv_ComplexPar.EnableHeadersVisualStyles = false;
                // 行标题文字的颜色样式
                dgv_ComplexPar.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                //初始化 DataGridview的背景色
                dgv_ComplexPar.BackgroundColor = Color.Black;
                //视窗 内容
                dgv_ComplexPar.DefaultCellStyle.BackColor = Color.FromArgb(0, 0, 0);
                dgv_ComplexPar.DefaultCellStyle.ForeColor = Color.White;

                // Button images are chosen only for "EN" and "CN". For any other language code the
                // image fields keep whatever values they already had.
                if (Language.LNG_Language == "EN")
                {
                    picSummarySource1 = Properties.Resources.EN_Summary1;
                    picSummarySource2 = Properties.Resources.EN_Summary2;
                    picGraphSource1 = Properties.Resources.EN_Graph1;
                    picGraphSource2 = Properties.Resources.EN_Graph2;
                    picTableSource1 = Properties.Resources.EN_Table1;
                    picTableSource2 = Properties.Resources.EN_Table2;
                    picUpLoadSource1 = Properties.Resources.EN_Upload1;
                    picUpLoadSource2 = Properties.Resources.EN_Upload2;
                    picSaveDataSource1 = Properties.Resources.EN_DataSave1;
                    picSaveDataSource2 = Properties.Resources.EN_DataSave2;
                    picInquerySource1 = Properties.Resources.EN_DataBase1;
                    picInquerySource2 = Properties.Resources.EN_DataBase2;
                    picExportSource1 = Properties.Resources.EN_Export1;
                    picExportSource2 = Properties.Resources.EN_Export2;
                    picSetSource1 = Properties.Resources.EN_LoggerSetup1;
                    picSetSource2 = Properties.Resources.EN_LoggerSetup2;
                    picFirstSource1 = Properties.Resources.EN_First1;
                    picFirstSource2 = Properties.Resources.EN_First2;
                    picPrevSource1 = Properties.Resources.EN_Back1;
                    picPrevSource2 = Properties.Resources.EN_Back2;
                    picNextSource1 = Properties.Resources.EN_Next1;
                    picNextSource2 = Properties.Resources.EN_Next2;
                    picEndSource1 = Properties.Resources.EN_End1;
                    picEndSource2 = Properties.Resources.EN_End2;
                    picGoSource1 = Properties.Resources.EN_Go1;
                    picGoSource2 = Properties.Resources.EN_Go2;
                    picAboutSource = Properties.Resources.EN_About;
                    picHelpSource = Properties.Resources.EN_Help;
                    pboxSendToCloud1 = Properties.Resources.btnPicUploadEn;
                    pboxSendToCloud2 = Properties.Resources.btnPicUploadEnGrey;
                }
                else if (Language.LNG_Language == "CN")   //cn
                {
                    picSummarySource1 = Properties.Resources.CN_Summary1;
                    picSummarySource2 = Properties.Resources.CN_Summary2;
                    picGraphSource1 = Properties.Resources.CN_Graph1;
                    picGraphSource2 = Properties.Resources.CN_Graph2;
                    picTableSource1 = Properties.Resources.CN_Table1;
                    picTableSource2 = Properties.Resources.CN_Table2;
                    picUpLoadSource1 = Properties.Resources.CN_Upload1;
                    picUpLoadSource2 = Properties.Resources.CN_Upload2;
                    picSaveDataSource1 = Properties.Resources.CN_DataSave1;
                    picSaveDataSource2 = Properties.Resources.CN_DataSave2;
                    picInquerySource1 = Properties.Resources.CN_DataBase1;
                    picInquerySource2 = Properties.Resources.CN_DataBase2;
                    picExportSource1 = Properties.Resources.CN_Export1;
                    picExportSource2 = Properties.Resources.CN_Export2;
                    picSetSource1 = Properties.Resources.CN_LoggerSetup1;
                    picSetSource2 = Properties.Resources.CN_LoggerSetup2;
                    picFirstSource1 = Properties.Resources.CN_First1;
                    picFirstSource2 = Properties.Resources.CN_First2;
                    picPrevSource1 = Properties.Resources.CN_Back1;
                    picPrevSource2 = Properties.Resources.CN_Back2;
                    picNextSource1 = Properties.Resources.CN_Next1;
                    picNextSource2 = Properties.Resources.CN_Next2;
                    picEndSource1 = Properties.Resources.CN_End1;
                    picEndSource2 = Properties.Resources.CN_End2;
                    picGoSource1 = Properties.Resources.CN_Go1;
                    picGoSource2 = Properties.Resources.CN_Go2;
                    picAboutSource = Properties.Resources.CN_About;
                    picHelpSource = Properties.Resources.CN_Help;
                    pboxSendToCloud1 = Properties.Resources.btnPicUploadCn;
                    pboxSendToCloud2 = Properties.Resources.btnPicUploadCnGrey;
                }
                pic_Min.Image = Properties.Resources.Min1;
                pic_Close.Image = Properties.Resources.close1;

                // The foreground battery bar is placed exactly over the background bar. Its width
                // is later set as a fraction of the background width, so the two must share an
                // origin for the level to read correctly.
                txt_batteryForce.Location = txt_batteryBack.Location;

                chk30Day.Text = Language.LNG_30_Title;
                chkAutoSync.Text = Language.LNG_AutoSyncTimeZone;
                // Only the exact string "1" checks auto-sync. A missing key, which gives null, or
                // any other value leaves it unchecked.
                if (ConfigurationSettings.AppSettings["AutoSync"] == "1")
                {
                    chkAutoSync.Checked = true;
                }
                else
                {
                    chkAutoSync.Checked = false;
                }
            }
            catch (Exception)
            {
            }
        }   
        #endregion

        /// <summary>
        /// Refreshes the main window for the logger identified by key. Every error is shown to the
        /// user as the full exception text in a message box rather than rethrown.
        /// </summary>
        private void controlAssignment(int key)
        {
            try
            {
                //清空
                lb_Mark1.Text = string.Empty;
                lb_Mark2.Text = string.Empty;
                lb_Mark3.Text = string.Empty;
                lb_Mark4.Text = string.Empty;
                lb_Mark5.Text = string.Empty;
                lb_Mark6.Text = string.Empty;
                lb_Mark7.Text = string.Empty;
                lb_Mark8.Text = string.Empty;
                lb_Mark9.Text = string.Empty;
                lb_Mark10.Text = string.Empty;
                // The layout depends on how many loggers are loaded. With none, only the neutral
                // logo is shown. With one, the single-logger panels are filled from entry [key].
                // With more, the comparison grid column for key is filled instead. The
                // single-logger branch indexes by key, so key must be a valid dictionary key even
                // when there is only one entry.
                if (Communal.CurrDicInformation.Count == 0)
                {
                    pic_Belsavia.Image = Properties.Resources.LOGO02;
                    return;
                }
                else if (Communal.CurrDicInformation.Count == 1)
                {
                    Color _tempColor;
                    #region
                    for (int j = 0; j < Communal.CurrDicInformation[key].MarkRecord.Count; j++)
                    {
                        // Marks are coloured by position. The last MarkCount entries of MarkRecord
                        // are green and everything before them is grey. For example, 7 records
                        // with MarkCount 3 give grey for j = 0..3 and green for j = 4..6. If
                        // MarkCount exceeds the record count, every mark is green.
                        if (j < Communal.CurrDicInformation[key].MarkRecord.Count - Communal.CurrDicInformation[key].MarkCount)
                        {
                            _tempColor = Color.FromArgb(255, 155, 155, 155);
                        }
                        else
                        {
                            _tempColor = Color.FromArgb(255, 50, 205, 50);
                        }
                        // Only ten mark labels exist, so records from index 10 onward fall to the
                        // default case and are not shown. All ten labels were cleared above, so a
                        // logger with fewer marks does not keep text from the previous logger.
                        switch (j)
                        {
                            case 0:
                                lb_Mark1.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark1.ForeColor = _tempColor;
                                break;
                            case 1:
                                lb_Mark2.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark2.ForeColor = _tempColor;
                                break;
                            case 2:
                                lb_Mark3.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark3.ForeColor = _tempColor;
                                break;
                            case 3:
                                lb_Mark4.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark4.ForeColor = _tempColor;
                                break;
                            case 4:
                                lb_Mark5.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark5.ForeColor = _tempColor;
                                break;
                            case 5:
                                lb_Mark6.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark6.ForeColor = _tempColor;
                                break;
                            case 6:
                                lb_Mark7.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark7.ForeColor = _tempColor;
                                break;
                            case 7:
                                lb_Mark8.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark8.ForeColor = _tempColor;
                                break;
                            case 8:
                                lb_Mark9.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark9.ForeColor = _tempColor;
                                break;
                            case 9:
                                lb_Mark10.Text = Communal.CurrDicInformation[key].MarkRecord[j];
                                lb_Mark10.ForeColor = _tempColor;
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion
                    Lb_SerialV.Text = Communal.CurrDicInformation[key].SerialNum.ToString();
                    Lb_StartDelayV.Text = Communal.timeStr(Communal.CurrDicInformation[key].DelayTime, false);
                    Lb_IntervalV.Text = Communal.timeStr(Communal.CurrDicInformation[key].Interval, true);
                    // Statistics and the chart are rebuilt only when RecordDT has rows. With no
                    // data, chart1 keeps the series from the previously shown logger.
                    if (Communal.CurrDicInformation[key].RecordDT != null && Communal.CurrDicInformation[key].RecordDT.Rows.Count > 0)
                    {
                        Statistics statistics = new Statistics(Communal.CurrDicInformation[key].RecordDT);
                        _MaxList = statistics.MaxList;
                        _MinList = statistics.MinList;
                        // Series are cleared before SetChartValue so that series are not added on
                        // top of the previous logger's series.
                        chart1.Series.Clear();
                        SetChartValue(_MaxList, _MinList);
                    }
                    int lb_StateValue = Communal.CurrDicInformation[key].StateValue;
                    // State values 1 to 4 show "N/A" as the begin time, and every other state
                    // prints TimingStart. The format is built from Communal.datetype and
                    // Communal.timetype, joined by one space.
                    if (lb_StateValue == 1 || lb_StateValue == 2 || lb_StateValue == 3 || lb_StateValue == 4)
                    {
                        Lb_BeginV.Text ="N/A";
                    }
                    else
                    {
                        Lb_BeginV.Text =Communal.CurrDicInformation[key].TimingStart.ToString(Communal.datetype + " " + Communal.timetype);
                    }

                    Lb_DataSumV.Text = Communal.CurrDicInformation[key].DT_DataCount.ToString();
                    lb_StartModeV.Text = Language.LNG_DelayStart;
                    Lb_ProbeModeTV.Text = Communal.CurrDicInformation[key].ProbeModeTText.Trim();
                    string lb_NoAlarm = Language.LNG_NoAlarm;
                    string lb_SingleAlarm = Language.LNG_SingleAlarm;
                    string lb_MultipleAlarm = Language.LNG_MultipleAlarm;
                    // AlarmModeTText is matched against the current Language strings. If it was
                    // built under another language it matches neither no-alarm nor single-alarm,
                    // so it falls into the multiple-alarm branch.
                    if (Communal.CurrDicInformation[key].AlarmModeTText == lb_NoAlarm)
                    {
                        pic_Belsavia.Image = Properties.Resources.LOGO02;
                        pnl_AlarmUp1.Visible = false;
                    }
                    else if (Communal.CurrDicInformation[key].AlarmModeTText == lb_SingleAlarm)
                    {
                        pnl_AlarmUp1.Visible = true;

                        // Alarm status text is compared against both the Chinese and the English
                        // literal, so the check matches whichever language the status strings were
                        // produced in. Single-alarm mode looks only at index 0 of the up and down
                        // arrays, so both arrays need at least one element.
                        if ((Communal.CurrDicInformation[key].AlarmStatusUp[0] == "报警") ||
                            (Communal.CurrDicInformation[key].AlarmStatusDown[0] == "报警") ||
                            (Communal.CurrDicInformation[key].AlarmStatusUp[0] == "Alarm") ||
                            (Communal.CurrDicInformation[key].AlarmStatusDown[0] == "Alarm"))
                        {
                            //有报警记录
                            pic_Belsavia.Image = Properties.Resources.LOGO01;
                        }
                        else
                        {
                            //没有报警记录
                            pic_Belsavia.Image = Properties.Resources.LOGO03;
                        }
                    }
                    else
                    {
                        pnl_AlarmUp1.Visible = true;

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
                            //有报警记录
                            pic_Belsavia.Image = Properties.Resources.LOGO01;

                        }
                        else
                        {
                            //没有报警记录
                            pic_Belsavia.Image = Properties.Resources.LOGO03;
                        }
                    }
                    // UpLimitT[0] equal to 300.0 is treated as "no upper limit set": the limit
                    // caption, first-triggered time and status for the first upper limit are all
                    // blanked instead of shown. The comparison is an exact float match, so the
                    // value must arrive as exactly 300.0f.
                    if (Communal.CurrDicInformation[key].UpLimitT[0] == 300.0f)
                    {
                        Lb_LimtUpT1.Text = string.Empty;
                        lb_TiggeredUp1.Text = string.Empty;
                        lb_AlarmStatusUp1.Text = string.Empty;
                    }
                    else
                    {
                        Lb_LimtUpT1.Text = Language.LNG_LimtUpT;
                        lb_TiggeredUp1.Text = Communal.CurrDicInformation[key].FirstTiggeredUp[0];
                        lb_AlarmStatusUp1.Text = Communal.CurrDicInformation[key].AlarmStatusUp[0];
                    }
                    // Mirror of the upper check: DownLimitT[0] equal to -300.0 means no lower
                    // limit, and the three lower-limit labels are cleared. Both checks run after
                    // the alarm-mode branch, so the logo can show an alarm state while these
                    // labels stay empty.
                    if (Communal.CurrDicInformation[key].DownLimitT[0] == -300.0f)
                    {
                        Lb_LimtDownT1.Text = string.Empty;
                        lb_TiggeredDown1.Text = string.Empty;
                        lb_AlarmStatusDown1.Text = string.Empty;
                    }
                    else
                    {
                        Lb_LimtDownT1.Text = Language.LNG_LimtDownT;
                        lb_TiggeredDown1.Text = Communal.CurrDicInformation[key].FirstTiggeredDown[0];
                        lb_AlarmStatusDown1.Text = Communal.CurrDicInformation[key].AlarmStatusDown[0];
                    }
                    // Battery text is matched against the current Language strings. Half draws a
                    // red bar one third of the back bar's width, and empty or warning draw one
                    // sixth. For example, a 90 px back bar gives 30 px or 15 px. An unrecognised
                    // value draws as full.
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

                    // Set only at the end of the single-logger path. Any exception before this
                    // line leaves frmdataload unchanged.
                    frmdataload = true;
                }
                else
                {
                    pic_Belsavia.Image = Properties.Resources.LOGO02;

                    // Only keys 0 to 9 reach DgvColumAssign. Any other key leaves the grid
                    // unchanged and still sets the neutral logo.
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
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }
        }
    }
}
