/*
 * Puts the main form's fixed text into the current language and prepares its parameter grid and
 * button images, all in one pass through InitializeFrm. It copies strings from Language into
 * labels once, so the labels show whatever Language holds at the moment of the call and nothing
 * ties them to it afterwards. It then gives the 48 header cells of dgv_ComplexPar their text, in a
 * fixed row order that the code filling the grid must match. Next it chooses the EN or CN pictures
 * for the pic…Source fields, which the form keeps for later use. Last, it sets the auto-sync box
 * from the application's appSettings.
 */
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
        /// <summary>
        /// 初始化窗口大小及语言模块
        /// </summary>
        private void InitializeFrm()
        {
            // Any failure during initialisation ends it and is shown, so the form is never left
            // partly labelled with no indication of what failed.
            try
            {
                WindowState = FormWindowState.Normal;// 窗口状态为 Normal
                // With no border the system caption and its minimise and close buttons disappear,
                // so the form relies on pic_Min and pic_Close, which get their images further
                // down.
                FormBorderStyle = FormBorderStyle.None;   //頂部悬浮框
                // Each label's text is assigned once here and is not bound to Language, so a label
                // keeps this text until the next assignment.
                Lb_Serial.Text = Language.LNG_Number;
                lb_TravelIDT.Text = Language.LNG_TravelID;
                lb_TravelDSCT.Text = Language.LNG_TravelDSC;
                Lb_StartDelay.Text = Language.LNG_DelayTime;
                Lb_Interval.Text = Language.LNG_Interval;
                Lb_DataSum.Text = Language.LNG_DataPoint;
                Lb_AverageT.Text = Language.LNG_Average;
                Lb_MaxT.Text = Language.LNG_HighestTem;
                Lb_MinT.Text = Language.LNG_LowTemp;
                Lb_Begin.Text = Language.LNG_BeginTime;
                Lb_End.Text = Language.LNG_EndTime;
                Lb_AlarmDelay.Text = Language.LNG_AlarmDelay;
                Lb_ElapsedTime.Text = Language.LNG_ElapsedTime;
                lb_StopModeActual.Text = Language.LNG_StopModeActual;
                lb_StopModeSet.Text = Language.LNG_StopModeSet;
                // lb_MTK takes LNG_MKT, the same string as grid row 16.
                lb_MTK.Text =  Language.LNG_MKT;
                lb_Title1.Text = Language.LNG_DeviceInfo;
                lb_Title2.Text = Language.LNG_LogSummary;
                lb_Title3.Text = Language.LNG_AlarmSetting;
                lb_Title4.Text = Language.LNG_AlarmEvents ;
                lb_Title5.Text = Language.LNG_TotalTime ;
                // lb_Title6 and lb_FirstAlarmTimeT, set below, both show LNG_FirstTiggered.
                lb_Title6.Text = Language.LNG_FirstTiggered;
                lb_Title7.Text = Language.LNG_AlarmStatus;
                lb_batteryT.Text = Language.LNG_BatteryLevel;

                // The limit label is the level string joined directly to LNG_HOver with no
                // separator. If the two strings were "Up1" and "Over", the label would read
                // "Up1Over", so any space has to be part of the language strings.
                Lb_LimtUpT1.Text = Language.LNG_Up1 + Language.LNG_HOver;
                Lb_LimtUpT2.Text = Language.LNG_Up2 + Language.LNG_HOver;
                Lb_LimtUpT3.Text = Language.LNG_Up3 + Language.LNG_HOver;

                // The lower-limit labels use LNG_LBelow, whereas grid rows 38 and 43 join the same
                // level strings with LNG_below, a different key.
                Lb_LimtDownT1.Text = Language.LNG_Below1 + Language.LNG_LBelow;
                Lb_LimtDownT2.Text = Language.LNG_Below2 + Language.LNG_LBelow;

                lb_SZ.Text = Language.LNG_SZ;
                lb_FirstAlarmTimeT.Text = Language.LNG_FirstTiggered;
                lb_StartMode.Text = Language.LNG_StartMode;

                Lb_TimeZone.Text = Language.LNG_TimeZone;
                lb_TemporaryPDF.Text = Language.LNG_TemporaryPdf;
                Lb_ContinuousWork.Text = Language.LNG_MultipleSS;
                Lb_ProbeModeT.Text = Language.LNG_ProbeMode;
                // The grid has exactly 48 fixed rows, and the header assignments below address
                // them by index 0 to 47. Adding or removing a row means shifting every later index
                // here and in whatever fills the columns.
                dgv_ComplexPar.Rows.Add(48);
                // The header column is a fixed 160 pixels wide and does not widen for the longer
                // joined headers of rows 23 to 47.
                dgv_ComplexPar.RowHeadersWidth = 160;

                // Rows 0, 9, 12 and 22 are section headers in bold on dark green. Rows 23 to 47
                // hold five groups of five rows: three upper and two lower alarm limits, ordered
                // from Up3 down to Below2.
                dgv_ComplexPar.Rows[0].HeaderCell.Value = Language.LNG_DeviceInfo;
                // The bold font and dark green back colour go on the header cell only, so the data
                // cells of a section row keep the default style set further down.
                dgv_ComplexPar.Rows[0].HeaderCell.Style.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[0].HeaderCell.Style.BackColor = System.Drawing.Color.DarkGreen;
                // Rows 1 to 8 repeat the device keys already used for the labels above, so a label
                // and its grid row show the same wording.
                dgv_ComplexPar.Rows[1].HeaderCell.Value = Language.LNG_Number;
                dgv_ComplexPar.Rows[2].HeaderCell.Value = Language.LNG_MultipleSS;
                dgv_ComplexPar.Rows[3].HeaderCell.Value = Language.LNG_Interval;
                dgv_ComplexPar.Rows[4].HeaderCell.Value = Language.LNG_StartMode;
                dgv_ComplexPar.Rows[5].HeaderCell.Value = Language.LNG_DelayStart;
                dgv_ComplexPar.Rows[6].HeaderCell.Value = Language.LNG_StopModeSet;
                dgv_ComplexPar.Rows[7].HeaderCell.Value = Language.LNG_TimeZone;
                dgv_ComplexPar.Rows[8].HeaderCell.Value = Language.LNG_TemUnit;
                // Row 9 starts the travel section, which holds only rows 10 and 11.
                dgv_ComplexPar.Rows[9].HeaderCell.Value = Language.LNG_TravelInformation;
                dgv_ComplexPar.Rows[9].HeaderCell.Style.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[9].HeaderCell.Style.BackColor = System.Drawing.Color.DarkGreen;
                dgv_ComplexPar.Rows[10].HeaderCell.Value = Language.LNG_TravelID;
                dgv_ComplexPar.Rows[11].HeaderCell.Value = Language.LNG_TravelDSC;
                // Row 12 starts the log summary, rows 13 to 21: maximum, minimum, average, MKT,
                // start and end time, data points, elapsed time and first trigger.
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
                // The row of an alarm field is 23 + 5 × level + field. Level runs 0 = Up3, 1 =
                // Up2, 2 = Up1, 3 = Below1, 4 = Below2, and field runs 0 = limit, 1 = delay, 2 =
                // total time, 3 = events, 4 = status. For example, the Up1 event count sits at 23
                // + 5 × 2 + 3 = 36, the row set a few lines down.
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
                // The lower-limit groups use LNG_below for the limit row, while the upper ones use
                // LNG_HOver.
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
                // Data cells get white text on black, matching the black grid background, so cell
                // text stays readable against it.
                dgv_ComplexPar.DefaultCellStyle.ForeColor = Color.White;

                // Button images are chosen only for "EN" and "CN". For any other language code the
                // image fields keep whatever values they already had.
                if (Language.LNG_Language == "EN")
                {
                    // Every button has a pair of images: resources ending in 1 go to the fields
                    // ending in 1, and those ending in 2 to the fields ending in 2. The CN branch
                    // below assigns the same fields in the same order.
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
                    picStopSource1 = Properties.Resources.EN_StopRecording1;
                    picStopSource2 = Properties.Resources.EN_StopRecording2;
                    picMarkSource1 = Properties.Resources.EN_Mark1;
                    picMarkSource2 = Properties.Resources.EN_Mark2;
                    picSaveMarkSource1 = Properties.Resources.EN_SaveSmall1;
                    picSaveMarkSource2 = Properties.Resources.EN_SaveSmall2;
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
                    // About and Help each get a single image, unlike the paired buttons.
                    picAboutSource = Properties.Resources.EN_About;
                    picHelpSource = Properties.Resources.EN_Help;
                    // The send-to-cloud pair comes from differently named resources, and its
                    // second image is the Grey variant.
                    picSendToCloudSource1 = Properties.Resources.btnPicUploadEn;
                    picSendToCloudSource2 = Properties.Resources.btnPicUploadEnGrey;
                }
                else if (Language.LNG_Language == "CN")   //cn
                {
                    // This branch has to stay field-for-field in step with the EN branch. A field
                    // added to only one branch keeps its earlier value whenever the other language
                    // is chosen.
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
                    picStopSource1 = Properties.Resources.CN_StopRecording1;
                    picStopSource2 = Properties.Resources.CN_StopRecording2;
                    picMarkSource1 = Properties.Resources.CN_Mark1;
                    picMarkSource2 = Properties.Resources.CN_Mark2;
                    picSaveMarkSource1 = Properties.Resources.CN_SaveSmall1;
                    picSaveMarkSource2 = Properties.Resources.CN_SaveSmall2;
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
                    picSendToCloudSource1 = Properties.Resources.btnPicUploadCn;
                    picSendToCloudSource2 = Properties.Resources.btnPicUploadCnGrey;
                }
                // The minimise and close images do not depend on the language. Unlike the
                // pic…Source fields, which only hold images, they are put straight onto the
                // controls.
                pic_Min.Image = Properties.Resources.Min1;
                pic_Close.Image = Properties.Resources.close1;

                // The foreground battery bar is placed exactly over the background bar. Its width
                // is later set as a fraction of the background width, so the two must share an
                // origin for the level to read correctly.
                txt_batteryForce.Location = txt_batteryBack.Location;

                // Only the checkbox captions come from Language; the checked state of auto-sync is
                // decided from the configuration below.
                chk30Day.Text = Language.LNG_30_Title;
                chkAutoSync.Text = Language.LNG_AutoSyncTimeZone;
                // Only the exact string "1" checks auto-sync. A missing key, which gives null, or
                // any other value leaves it unchecked.
                if (ConfigurationSettings.AppSettings["AutoSync"] == "1")
                {
                    // The configuration value only sets the starting state here; the user can
                    // change the box afterwards.
                    chkAutoSync.Checked = true;
                }
                else
                {
                    chkAutoSync.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() shows the exception type, message and stack trace. Every step
                // after the one that failed is skipped, so those labels, grid headers and images
                // keep their earlier values.
                MessageBox.Show(ex.ToString());
            }
        }   
        #endregion

    }
}
