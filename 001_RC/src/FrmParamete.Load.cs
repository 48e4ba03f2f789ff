/*
 * Sets up the parameter form for a USB HID recorder and starts reading the device's settings. The
 * constructor runs InitializeFrm, which fills localized images, labels and combo items and picks
 * the default selections. The Load handler then shows the images, wires event handlers and
 * subscribes to the HID DataReceived event. Last, it loads the read-command list and sends the
 * first read command through connectionDevice. The start-time combos share the allowTimingRefresh
 * flag: clicking one sets it, and only while it is set does a valid edit update initialTime, as
 * UTC.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Properties = TORBENIA.Properties;

namespace RC
{
    public partial class FrmParamete : Form
    {
        public event DelReturnP returnFrmData;

        private List<byte[]> ParList = new List<byte[]>(6);

        private List<short> setState = new List<short>(6);

        private byte[] stateArray = new byte[9];

        private int setParCount = 6;

        /// <summary>
        /// Starts as Celsius. InitializeFrm replaces it with Communal.TemUnit and copies it into
        /// cbo_temType.
        /// </summary>
        private string tempType = "°C";

        /// <summary>
        /// Replaced in the Load handler by Communal.ReadParameterCommand(). connectionDevice sends
        /// the entry at readParNow, so the list must be loaded before that call.
        /// </summary>
        private List<byte[]> ReadParCommandList = new List<byte[]>(10);

        /// <summary>
        /// connectionDevice clears this before each new read sequence so results from an earlier
        /// read are not mixed in.
        /// </summary>
        private List<byte[]> readParResult = new List<byte[]>(10);

        /// <summary>
        /// connectionDevice clears this alongside readParResult when a read sequence starts.
        /// </summary>
        private List<short> ReasParState = new List<short>(10);

        private DataElt dataElt = new DataElt();

        public FrmParamete()
        {
            // InitializeFrm must follow InitializeComponent because it writes to the
            // designer-created controls.
            this.InitializeComponent();
            this.InitializeFrm();
        }

        /// <summary>
        /// The event wiring is done here rather than in InitializeFrm, so the Text and
        /// SelectedIndex values set during construction do not reach these handlers.
        /// </summary>
        private void FrmParamete_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.DataRecord;
            this.BackgroundImage = Properties.Resources.MainFrm;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.WindowState = FormWindowState.Normal;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pic_Save.Image = this.picSaveSource1;
            this.pic_Export.Image = this.picExportSource1;
            this.pic_Insert.Image = this.picInsertSource1;
            this.pic_Back.Image = this.picBackSource1;
            this.pnl_Parameter.BackColor = Color.Transparent;
            this.gbx_Alarm2.Parent = this.pnl_Parameter;
            this.pic_Regulate.Image = Properties.Resources.Regulate1;
            // Incoming HID reports are handed to Parameter_DataReceived. The subscription is made
            // before the first read command is written below.
            Comm.usbHid.DataReceived += new EventHandler<report>(this.Parameter_DataReceived);
            this.txt_AlarmUp2.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_AlarmUp3.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_AlarmUp4.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_AlarmDown2.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_AlarmDown3.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.cbo_StartTimeY.SelectedIndexChanged += new EventHandler(this.comboxSelectedIndexChanged);
            this.cbo_StartTimeM.SelectedIndexChanged += new EventHandler(this.comboxSelectedIndexChanged);
            this.cbo_StartTimeD.SelectedIndexChanged += new EventHandler(this.comboxSelectedIndexChanged);
            this.cbo_StartTimeH.SelectedIndexChanged += new EventHandler(this.comboxSelectedIndexChanged);
            this.cbo_StartTimeMin.SelectedIndexChanged += new EventHandler(this.comboxSelectedIndexChanged);
            this.cbo_StartTimeS.SelectedIndexChanged += new EventHandler(this.comboxSelectedIndexChanged);
            // Clicking any of the six start-time combos sets allowTimingRefresh. Only after that
            // do selection changes update initialTime.
            this.cbo_StartTimeY.Click += new EventHandler(this.startTimingClick);
            this.cbo_StartTimeM.Click += new EventHandler(this.startTimingClick);
            this.cbo_StartTimeD.Click += new EventHandler(this.startTimingClick);
            this.cbo_StartTimeH.Click += new EventHandler(this.startTimingClick);
            this.cbo_StartTimeMin.Click += new EventHandler(this.startTimingClick);
            this.cbo_StartTimeS.Click += new EventHandler(this.startTimingClick);
            // Focus leaving one start-time combo clears the flag only when no other start-time
            // combo has focus. Moving between the six keeps editing active.
            this.cbo_StartTimeY.LostFocus += new EventHandler(this.startTimingLostFoucs);
            this.cbo_StartTimeM.LostFocus += new EventHandler(this.startTimingLostFoucs);
            this.cbo_StartTimeD.LostFocus += new EventHandler(this.startTimingLostFoucs);
            this.cbo_StartTimeH.LostFocus += new EventHandler(this.startTimingLostFoucs);
            this.cbo_StartTimeMin.LostFocus += new EventHandler(this.startTimingLostFoucs);
            this.cbo_StartTimeS.LostFocus += new EventHandler(this.startTimingLostFoucs);
            this.cbo_IntervalH.SelectedIndexChanged += new EventHandler(this.cboInvertalChanged);
            this.cbo_IntervalMin.SelectedIndexChanged += new EventHandler(this.cboInvertalChanged);
            this.cbo_IntervalS.SelectedIndexChanged += new EventHandler(this.cboInvertalChanged);
            this.chk_H3.CheckedChanged += new EventHandler(this.cbo_CheckedChanged);
            this.chk_H4.CheckedChanged += new EventHandler(this.cbo_CheckedChanged);
            this.chk_L3.CheckedChanged += new EventHandler(this.cbo_CheckedChanged);
            // These handlers are wired before the boxes are checked, so a change from unchecked to
            // checked runs cbo_CheckedChanged.
            this.chk_H3.Checked = true;
            this.chk_H4.Checked = true;
            this.chk_L3.Checked = true;
            // This must run before connectionDevice, which indexes this list at position 0.
            this.ReadParCommandList = Communal.ReadParameterCommand();
            // The bool result is ignored here. If no device is found, the user only sees the
            // message box.
            this.connectionDevice();
            this.txt_Serial.Focus();
        }

        /// <summary>
        /// Resets the read-sequence state and writes the first read-parameter command. It returns
        /// true when CheckDevicePresent reports 1 or 0, and false with a "not found" message for
        /// any other value. The presence check may run twice because the second call happens only
        /// when the first did not return 1.
        /// </summary>
        private bool connectionDevice()
        {
            bool result;
            if (Comm.usbHid.CheckDevicePresent() == 1 || Comm.usbHid.CheckDevicePresent() == 0)
            {
                // CFFPar, readParResult, readParNow and ReasParState are reset together, so the
                // reply handler starts counting from the first command.
                this.CFFPar = null;
                this.commandT = Language.LNG_ReadParameter;
                this.readParResult.Clear();
                this.readParNow = 0;
                this.ReasParState.Clear();
                // The report carries 0 as its first argument and the command bytes for the current
                // index, which is 0 at this point.
                report value = new report(0, this.ReadParCommandList[this.readParNow]);
                this.commandT = Language.LNG_ReadParameter;
                // This blocks the calling thread for half a second before the write. When called
                // from Load, that is the UI thread.
                Thread.Sleep(500);
                Comm.usbHid.Write(value, Language.LNG_ReadParameter);
                result = true;
            }
            else
            {
                MessageBox.Show(Language.LNG_NoFind);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Picks language-specific button images, then fills combo items and label texts from
        /// Language. Last, it sets the default selections and sets the start-time combos to the
        /// current local time. If LNG_Language is neither "EN" nor "CN", none of the image fields
        /// are assigned here.
        /// </summary>
        private void InitializeFrm()
        {
            if (Language.LNG_Language == "EN")
            {
                this.picSaveSource1 = Properties.Resources.EN_SavePar1;
                this.picSaveSource2 = Properties.Resources.EN_SavePar2;
                this.picExportSource1 = Properties.Resources.EN_SaveSetting1;
                this.picExportSource2 = Properties.Resources.EN_SaveSetting2;
                this.picInsertSource1 = Properties.Resources.EN_LoadSetting1;
                this.picInsertSource2 = Properties.Resources.EN_LoadSetting2;
                this.picBackSource1 = Properties.Resources.EN_BackHome1;
                this.picBackSource2 = Properties.Resources.EN_BackHome2;
            }
            else if (Language.LNG_Language == "CN")
            {
                this.picSaveSource1 = Properties.Resources.CN_SavePar1;
                this.picSaveSource2 = Properties.Resources.CN_SavePar2;
                this.picExportSource1 = Properties.Resources.CN_SaveSetting1;
                this.picExportSource2 = Properties.Resources.CN_SaveSetting2;
                this.picInsertSource1 = Properties.Resources.CN_LoadSetting1;
                this.picInsertSource2 = Properties.Resources.CN_LoadSetting2;
                this.picBackSource1 = Properties.Resources.CN_BackHome1;
                this.picBackSource2 = Properties.Resources.CN_BackHome2;
            }
            // Item order matters. ChangeTemp treats index 0 of cbo_ProbeMode as the narrower
            // temperature range, and cbo_Password index 0 disables password entry.
            this.cbo_ProbeMode.Items.Add(Language.LNG_Internal);
            this.cbo_ProbeMode.Items.Add(Language.LNG_External);
            this.cbo_StopSet.Items.Add(Language.LNG_ManualStop);
            this.cbo_StopSet.Items.Add(Language.LNG_MaxCapacityEnable);
            this.cbo_StopSet.Items.Add(Language.LNG_MaxCapacityDisable);
            this.cbo_StartMode.Items.Add(Language.LNG_RightNow);
            this.cbo_StartMode.Items.Add(Language.LNG_Manual);
            this.cbo_StartMode.Items.Add(Language.LNG_Timing);
            this.cbo_ContionousWork.Items.Add(Language.LNG_Disable);
            this.cbo_ContionousWork.Items.Add(Language.LNG_Enable);
            // LNG_PdfLanguage is expected to hold two names joined by '&'. For "A&B", this adds
            // "A" here and "B" on the next line.
            this.cbo_Language.Items.Add(Language.LNG_PdfLanguage.Substring(0, Language.LNG_PdfLanguage.IndexOf("&")));
            this.cbo_Language.Items.Add(Language.LNG_PdfLanguage.Substring(Language.LNG_PdfLanguage.IndexOf("&") + 1, Language.LNG_PdfLanguage.Length - Language.LNG_PdfLanguage.IndexOf("&") - 1));
            this.cbo_AlarmTypeUp4.Items.Add(Language.LNG_Single);
            this.cbo_AlarmTypeUp4.Items.Add(Language.LNG_Cumulative);
            this.cbo_AlarmTypeUp3.Items.Add(Language.LNG_Single);
            this.cbo_AlarmTypeUp3.Items.Add(Language.LNG_Cumulative);
            this.cbo_AlarmTypeUp2.Items.Add(Language.LNG_Single);
            this.cbo_AlarmTypeUp2.Items.Add(Language.LNG_Cumulative);
            this.cbo_AlarmTypeDown2.Items.Add(Language.LNG_Single);
            this.cbo_AlarmTypeDown2.Items.Add(Language.LNG_Cumulative);
            this.cbo_AlarmTypeDown3.Items.Add(Language.LNG_Single);
            this.cbo_AlarmTypeDown3.Items.Add(Language.LNG_Cumulative);
            // The unit comes from shared settings, not from the device. It is shown in cbo_temType
            // further down.
            this.tempType = Communal.TemUnit;
            this.lb_Number.Text = Language.LNG_Number;
            this.lb_trvalIDT.Text = Language.LNG_TravelID;
            this.lb_travelDSCT.Text = Language.LNG_TravelDSC;
            this.lb_Interval.Text = Language.LNG_Interval;
            this.lb_Cycle.Text = Language.LNG_Cycle;
            this.lb_ProbeMode.Text = Language.LNG_ProbeMode;
            this.lb_ContinuousWork.Text = Language.LNG_MultipleSS;
            this.lb_DisplayTime.Text = Language.LNG_DisplayTime;
            this.lb_ProbeMode.Text = Language.LNG_ProbeMode;
            this.lb_StopAllow.Text = Language.LNG_PauseAllow;
            this.lb_StopSet.Text = Language.LNG_StopModeSet;
            this.lb_Password.Text = Language.LNG_Password;
            this.lb_TemporaryPDF.Text = Language.LNG_TemporaryPdf;
            this.lb_RegulateT.Text = Language.LNG_Regulate;
            this.lb_PasswordT.Text = Language.LNG_SetPassword;
            this.lb_TimeZone.Text = Language.LNG_TimeZone;
            this.lb_batteryT.Text = Language.LNG_BatteryLevel;
            this.lb_StartMode.Text = Language.LNG_StartMode;
            this.lb_StartDelay.Text = Language.LNG_DelayStart;
            this.lb_StartTime.Text = Language.LNG_StartTime;
            this.lb_High4.Text = Language.LNG_Up3;
            this.lb_High3.Text = Language.LNG_Up2;
            this.lb_High2.Text = Language.LNG_Up1;
            this.lb_Low2.Text = Language.LNG_Below1;
            this.lb_Low3.Text = Language.LNG_Below2;
            this.rb_NoAlarm.Text = Language.LNG_NoAlarm;
            this.rb_MultipleAlarm.Text = Language.LNG_MultipleAlarm;
            this.lb_AlarmZones2.Text = Language.LNG_AlarmZone;
            this.lb_AlarmType2.Text = Language.LNG_AlarmMode;
            this.lb_AlarmDelay2.Text = Language.LNG_AlarmDelay;
            this.lb_Tem2.Text = Language.LNG_Temperature;
            this.lb_Mes1.Text = Language.LNG_CFGMessage1;
            this.lb_Mes2.Text = Language.LNG_CFGMessage2;
            this.lb_Mes3.Text = Language.LNG_CFGMessage3;
            this.lb_Mes4.Text = Language.LNG_InputCharacters;
            this.lb_temType.Text = Language.LNG_TempUnit;
            this.lb_Language.Text = Language.LNG_PdfLanguageText;
            this.cbo_StartMode.SelectedIndex = 0;
            this.cbo_StartDelayH.SelectedIndex = 0;
            this.cbo_StartDelayM.SelectedIndex = 0;
            this.txt_batteryForce.Location = this.txt_batteryBack.Location;
            // Offers only the current year and the next, for example Y and Y+1.
            for (int i = DateTime.Now.Year; i < DateTime.Now.Year + 2; i++)
            {
                this.cbo_StartTimeY.Items.Add(i);
            }
            // The combos are filled by Text, not by index. Handlers are not wired yet, so
            // initialTime is not set by these assignments.
            this.cbo_StartTimeY.Text = DateTime.Now.Year.ToString();
            this.cbo_StartTimeM.Text = DateTime.Now.Month.ToString();
            this.cbo_StartTimeD.Text = DateTime.Now.Day.ToString();
            this.cbo_StartTimeH.Text = DateTime.Now.Hour.ToString();
            this.cbo_StartTimeMin.Text = DateTime.Now.Minute.ToString();
            this.cbo_StartTimeS.Text = DateTime.Now.Second.ToString();
            this.cbo_ContionousWork.SelectedIndex = 0;
            this.cbo_ProbeMode.SelectedIndex = 0;
            this.cbo_PauseAllow.SelectedIndex = 0;
            this.cbo_StopSet.SelectedIndex = 0;
            // The flag is false only while TimeZone and DisplayTime are selected. Code that checks
            // it during those two selection changes sees false, and code that runs afterwards sees
            // true.
            this.allowRefreshStartTime = false;
            this.cbo_TimeZone.SelectedIndex = 0;
            this.cbo_DisplayTime.SelectedIndex = 1;
            this.allowRefreshStartTime = true;
            this.cbo_Password.SelectedIndex = 0;
            this.cbo_PDF.SelectedIndex = 0;
            this.rb_MultipleAlarm.Checked = true;
            this.cbo_AlarmTypeUp2.SelectedIndex = 0;
            this.cbo_AlarmTypeUp3.SelectedIndex = 0;
            this.cbo_AlarmTypeUp4.SelectedIndex = 0;
            this.cbo_AlarmTypeDown2.SelectedIndex = 0;
            this.cbo_AlarmTypeDown3.SelectedIndex = 0;
            this.cbo_AlarmDelayUpH2.SelectedIndex = 0;
            this.cbo_AlarmDelayUpH3.SelectedIndex = 0;
            this.cbo_AlarmDelayUpH4.SelectedIndex = 0;
            this.cbo_AlarmDelayDownH2.SelectedIndex = 0;
            this.cbo_AlarmDelayDownH3.SelectedIndex = 0;
            this.cbo_AlarmDelayUpM2.SelectedIndex = 0;
            this.cbo_AlarmDelayUpM3.SelectedIndex = 0;
            this.cbo_AlarmDelayUpM4.SelectedIndex = 0;
            this.cbo_AlarmDelayDownM2.SelectedIndex = 0;
            this.cbo_AlarmDelayDownM3.SelectedIndex = 0;
            // Alarm delays default to index 0 for hours and minutes and index 1 for seconds.
            this.cbo_AlarmDelayUpS2.SelectedIndex = 1;
            this.cbo_AlarmDelayUpS3.SelectedIndex = 1;
            this.cbo_AlarmDelayUpS4.SelectedIndex = 1;
            this.cbo_AlarmDelayDownS2.SelectedIndex = 1;
            this.cbo_AlarmDelayDownS3.SelectedIndex = 1;
            this.cbo_temType.Text = this.tempType;
            // This selection is overwritten just below according to the UI language: index 1 for
            // "CN", and index 0 otherwise.
            this.cbo_Language.SelectedIndex = 0;
            this.cbo_IntervalH.SelectedIndex = 0;
            this.cbo_IntervalMin.SelectedIndex = 0;
            this.cbo_IntervalS.SelectedIndex = 0;
            if (Language.LNG_Language == "EN")
            {
                this.cbo_Language.SelectedIndex = 0;
            }
            else if (Language.LNG_Language == "CN")
            {
                this.cbo_Language.SelectedIndex = 1;
            }
            else
            {
                this.cbo_Language.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Index 0 disables both the password label and its text box. Any other index enables them.
        /// </summary>
        private void cbo_Password_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbo_Password.SelectedIndex == 0)
            {
                this.lb_PasswordT.Enabled = false;
                this.txt_Password.Enabled = false;
            }
            else
            {
                this.lb_PasswordT.Enabled = true;
                this.txt_Password.Enabled = true;
            }
        }

        /// <summary>
        /// Joins the six start-time combo texts as "Y-M-D H:Min:S" and parses them with
        /// Convert.ToDateTime, using the current culture. The result goes into initialTime,
        /// converted to UTC, only while allowTimingRefresh is set. A combination that does not
        /// parse, such as day 30 with month 2, shows LNG_TimeError, even during programmatic
        /// changes.
        /// </summary>
        private void comboxSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string startText = this.cbo_StartTimeY.Text + "-" + this.cbo_StartTimeM.Text + "-" + this.cbo_StartTimeD.Text + " " + this.cbo_StartTimeH.Text + ":" + this.cbo_StartTimeMin.Text + ":" + this.cbo_StartTimeS.Text;
                DateTime dateTime = Convert.ToDateTime(startText);
                if (this.allowTimingRefresh)
                {
                    this.initialTime = dateTime.ToUniversalTime();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Language.LNG_TimeError);
            }
        }

        private void startTimingClick(object sender, EventArgs e)
        {
            this.allowTimingRefresh = true;
        }

        private void startTimingLostFoucs(object sender, EventArgs e)
        {
            if (!this.cbo_StartTimeY.Focused && !this.cbo_StartTimeM.Focused && !this.cbo_StartTimeD.Focused && !this.cbo_StartTimeH.Focused && !this.cbo_StartTimeMin.Focused && !this.cbo_StartTimeS.Focused)
            {
                this.allowTimingRefresh = false;
            }
        }

        /// <summary>
        /// Enforces a minimum logging interval of 10 seconds and shows how long a full recording
        /// lasts. Input of 0 h 0 min 5 s fails the check, so the combos are set to 0/0/10 and the
        /// loop rereads them, giving 10. Any text that does not parse as Int16 is silently ignored,
        /// and the cycle text keeps its old value.
        /// </summary>
        private void cboInvertalChanged(object sender, EventArgs e)
        {
            try
            {
                long interval;
                // Each term is an int after multiplication, so even the Int16 maximum times 3600
                // fits before the widening to long.
                for (interval = (long)(Convert.ToInt16(this.cbo_IntervalH.Text) * 3600 + Convert.ToInt16(this.cbo_IntervalMin.Text) * 60 + Convert.ToInt16(this.cbo_IntervalS.Text)); interval < 10L; interval = (long)(Convert.ToInt16(this.cbo_IntervalH.Text) * 3600 + Convert.ToInt16(this.cbo_IntervalMin.Text) * 60 + Convert.ToInt16(this.cbo_IntervalS.Text)))
                {
                    this.cbo_IntervalH.Text = "0";
                    this.cbo_IntervalMin.Text = "0";
                    this.cbo_IntervalS.Text = "10";
                }
                // The span between the first and last of RecorderCapacity samples is one interval
                // shorter than capacity times interval.
                long cycle = interval * (Communal.RecorderCapacity - 1);
                // For example, with a 600 s interval and a RecorderCapacity of 16000, cycle is
                // 9,599,400 s. That gives 111 days (111 × 86400 = 9,590,400). The remaining 9,000
                // s give 2 hours. Then 9,599,400 mod 3600 = 1800, which gives 30 minutes and 0
                // seconds, so the text shows "111D 2H 30M 0S".
                long days = cycle / 3600L / 24L;
                long hours = cycle % 86400L / 3600L;
                long minutes = cycle % 3600L / 60L;
                long seconds = cycle % 3600L % 60L;
                this.txt_CycelValue.Text = days + "D " + hours + "H " + minutes + "M " + seconds + "S";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only the radio button that became checked acts, so this pair of handlers switches the
        /// alarm group box without both firing on one change.
        /// </summary>
        private void rb_NoAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_NoAlarm.Checked)
            {
                this.gbx_Alarm2.Visible = false;
            }
        }

        private void rb_MultipleAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_MultipleAlarm.Checked)
            {
                this.gbx_Alarm2.Visible = true;
            }
        }

        /// <summary>
        /// Sets the calibration step and range and the allowed temperature span for the given unit,
        /// then writes the unit into five unit labels. For °C, calibration is ±5 in steps of 0.1.
        /// For °F, it is ±10 in steps of 1. Within each unit, probe-mode index 0 uses the narrower
        /// span and any other index uses the wider one. Any other unit string, including null,
        /// leaves the ranges unchanged but still sets the labels.
        /// </summary>
        private void ChangeTemp(string unit)
        {
            try
            {
                string text = unit;
                if (text != null)
                {
                    if (!(text == "°C"))
                    {
                        if (text == "°F")
                        {
                            this.Num_RegulateT.Maximum = 10m;
                            this.Num_RegulateT.Minimum = -10m;
                            this.Num_RegulateT.Increment = 1m;
                            // The °F spans match the °C ones converted: 70 °C is 158 °F, -30 °C is
                            // -22 °F, 85 °C is 185 °F, and -40 is the same on both scales.
                            if (this.cbo_ProbeMode.SelectedIndex == 0)
                            {
                                this.maxTemp = 158f;
                                this.minTemp = -22f;
                            }
                            else
                            {
                                this.maxTemp = 185f;
                                this.minTemp = -40f;
                            }
                        }
                    }
                    else
                    {
                        this.Num_RegulateT.Maximum = 5m;
                        this.Num_RegulateT.Minimum = -5m;
                        this.Num_RegulateT.Increment = 0.1m;
                        if (this.cbo_ProbeMode.SelectedIndex == 0)
                        {
                            this.maxTemp = 70f;
                            this.minTemp = -30f;
                        }
                        else
                        {
                            this.maxTemp = 85f;
                            this.minTemp = -40f;
                        }
                    }
                }
                this.lb_TemUnit3.Text = unit;
                this.lb_TemUnit4.Text = unit;
                this.lb_TemUnit5.Text = unit;
                this.lb_TemUnit6.Text = unit;
                this.lb_TemUnit7.Text = unit;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Accepts only ASCII letters, digits and backspace. Setting Handled to true drops every
        /// other key, including non-ASCII letters and punctuation.
        /// </summary>
        private void txt_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clearing SID here makes the next click after re-entering the box select all its text
        /// again.
        /// </summary>
        private void txt_Password_Leave(object sender, EventArgs e)
        {
            this.SID = false;
        }

        /// <summary>
        /// Selects all the text on the first click after the box is entered. Further clicks while
        /// SID is set position the caret normally.
        /// </summary>
        private void txt_Password_Click(object sender, EventArgs e)
        {
            if (!this.SID)
            {
                this.SID = true;
                this.txt_Password.SelectAll();
            }
        }
    }
}
