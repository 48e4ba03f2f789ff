/*
 * Runs the parameter window of a USB HID data logger: it reads the device's settings into the
 * form, validates edits, and writes them back. Reads and writes are step-by-step exchanges driven
 * by Parameter_DataReceived, which sends the next command only after the reply to the previous one
 * arrives. The shared fields commandT, setParNow/setState and
 * readParNow/ReasParState/readParResult say which exchange is running and how far it has got.
 * tim_USB polls for the device and rebuilds the hid object when it disappears. The correction
 * dialog detaches this form's reply handler and timer while it is open, and thisFocus reattaches
 * both.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace RC
{
    /// <summary>
    /// 参数设置及入口
    /// </summary>
    public partial class FrmParamete : Form
    {
        /// <summary>
        /// 获取数据
        /// </summary>
        private void Parameter_DataReceived(object sender, EventArgs e)
        {
            // Every exception here only restores the cursor, so a malformed reply silently ends
            // the current exchange.
            try
            {
                // The hid layer raises DataReceived with a report as its EventArgs, so the cast
                // recovers the raw reply buffer.
                report report = (report)e;
                // Replies can arrive on a non-UI thread. Invoke re-enters this same method
                // synchronously on the UI thread with the same arguments, and the else branch does
                // the real work there.
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(Parameter_DataReceived), new object[] { sender, e });
                }
                else
                {
                    // Write sequence: each reply's status byte at index 11 is appended to
                    // setState, and the next ParList entry is sent only if the previous reply
                    // reported 1.
                    if (commandT == Language.LNG_SetParameter)
                    {
                        setState.Add(report.reportBuff[11]);
                        // setParNow counts acknowledged writes. When it reaches setParCount, the
                        // sequence is complete.
                        setParNow++;
                        if (setParNow < setParCount)
                        {
                            // setState[setParNow - 1] is the status just appended, so a reply
                            // other than 1 stops the sequence with an error message and nothing
                            // more is sent.
                            if (setState[(setParNow - 1)] == 1)
                            {
                                // Step 5 does not use ParList. A time command is built fresh by
                                // timeCommandByte at the moment of sending.
                                if (setParNow == 5)
                                {
                                    report rep = new report(0, timeCommandByte());
                                    commandT = Language.LNG_SetParameter;
                                    Comm.usbHid.Write(rep, Language.LNG_SetParameter);
                                }
                                else
                                {
                                    // For every other step, the precomputed ParList entry for this
                                    // index is sent.
                                    report rep = new report(0, ParList[setParNow]);
                                    commandT = Language.LNG_SetParameter;
                                    Comm.usbHid.Write(rep, Language.LNG_SetParameter); 
                                }                               
                            }
                            else
                            {
                                MessageBox.Show(Language.LNG_CommError);
                            }
                        }
                        else
                        {
                            // After the last acknowledged write, the format command is sent. Its
                            // reply carries commandT "Format" and falls through to the final else
                            // below.
                            formatCommand();

                            // The success box is shown from a worker thread after a 2 s sleep, so
                            // the UI thread is not blocked while the format command runs.
                            Thread th = new Thread(SetSuccessShow);
                            th.Start();
                            
                            this.Cursor = Cursors.Default;

                            // Setting Up_Timer_Enable makes the next tim_USB tick call
                            // connectionDevice even if searchDevice does not report a new device.
                            Communal.Up_Timer_Enable =true;
                            tim_USB.Enabled = true;
                        }
                    }
                    else if (commandT == Language.LNG_ReadParameter &&
                        ((report.reportBuff[4] == 3 | report.reportBuff[4] == 5)
                        && report.reportBuff[10] * 256 + report.reportBuff[9] != 1))                   
                    {
                        //整理数据
                        if (report.reportBuff[4] == 3)                            
                        {
                            // The sub-port number is big-endian in bytes 7 (high) and 8 (low). For
                            // example, bytes 0x00, 0xCC give 204, which is the START_PORT case.
                            int subPart = report.reportBuff[7]*256 + report.reportBuff[8];
                            // A reply with reportBuff[4] == 3 is filed in slots 0–4 by its
                            // sub-port. Each stored reply also records 1 in ReasParState.
                            // List.Insert shifts later entries right rather than replacing them.
                            switch(subPart)
                            {
                                // The read is only entered when bytes 10 (high) and 9 (low) do not
                                // combine to 1. For example, 0x00 and 0x01 give 1, and that reply
                                // is dropped through the final else.
                                case 0:
                                    //ALARM_PORT:0x0 报警设置
                                    readParResult.Insert(0, report.reportBuff);
                                    ReasParState.Insert(0, 1);
                                    break;
                                case 48:
                                    //CLOCK_PORT:0x30 设备时钟
                                    readParResult.Insert(1, report.reportBuff);
                                    ReasParState.Insert(1, 1);
                                    break;
                                case 96:
                                    //DISPLAY_PORT:0x60 显示菜单
                                    readParResult.Insert(2, report.reportBuff);
                                    ReasParState.Insert(2, 1);
                                    break;
                                 case 152:
                                    //EE_CONFIG_PORT:0x98 记录参数
                                    readParResult.Insert(3, report.reportBuff);
                                    ReasParState.Insert(3, 1);
                                    break;
                                case 204:
                                    //START_PORT:0xCC 启动方式
                                    readParResult.Insert(4, report.reportBuff);
                                    ReasParState.Insert(4, 1);
                                    break;
                                // An unknown sub-port stores nothing, but readParNow is still
                                // advanced below.
                                default:
                                    break;
                            }
                        }
                        else if (report.reportBuff[4] == 5)
                        {
                            // Same big-endian sub-port decoding, but replies with reportBuff[4] ==
                            // 5 go to slots 5–9.
                            switch (report.reportBuff[7] * 256 + report.reportBuff[8])
                            {
                                
                                case 0:
                                    //ALERT_PORT:0x0 报警状态
                                    readParResult.Insert(5, report.reportBuff);
                                    ReasParState.Insert(5, 1);
                                    break;
                                case 0x70:
                                    //DEVICEID_PORT:0x70 记录仪ID
                                    readParResult.Insert(6, report.reportBuff);
                                    ReasParState.Insert(6, 1);
                                    break;                              
                                case 0x80:
                                    //INFO_PORT:0x80 记录仪激活唯一ID
                                    readParResult.Insert(7, report.reportBuff);
                                    ReasParState.Insert(7, 1);
                                    break;                                
                                case 0xD0:
                                    //MEASMGR_STAT_PORT:0xD0 记录仪侦测状态
                                    readParResult.Insert(8, report.reportBuff);
                                    ReasParState.Insert(8, 1);
                                    break;
                                case 0x110:
                                    //DETECT_PORT:0x110 记录仪故障状态
                                    readParResult.Insert(9, report.reportBuff);
                                    ReasParState.Insert(9, 1);
                                    break;
                                default:
                                    break;
                            }
                        }
                        //读取下一条
                        readParNow++;
                        // Exactly ten read commands make up a full read, indexed 0–9 in
                        // ReadParCommandList.
                        if (readParNow < 10)                         
                        {
                            // The next read is sent only when the entry at readParNow - 1 is 1.
                            // Otherwise the sequence stops with a communication error.
                            if(ReasParState[readParNow-1] == 1)
                            {
                                report rep = new report(0, ReadParCommandList[readParNow]);
                                commandT = Language.LNG_ReadParameter;
                                Comm.usbHid.Write(rep, Language.LNG_ReadParameter);
                            }
                            else
                            {
                                MessageBox.Show(Language.LNG_CommError);
                            }
                        }
                        else
                        {
                            // RC12Parameter parses all collected replies at once, so it only runs
                            // after the tenth reply.
                            CFFPar = new RC12Parameter(readParResult);
                            // A device in the factory-test state is reported and left as is.
                            // Returning here skips enabling the panel and the save button.
                            if (CFFPar.StateText == Language.LNG_FactoryTest)
                            {
                                MessageBox.Show(CFFPar.StateText + " " + Language.LNG_NotSetCFG);
                                return;
                            }
                            else if (CFFPar.StateText == Language.LNG_WaitVC)
                            {
                                // The serial number field can only be edited while the device is
                                // in the LNG_WaitVC state.
                                txt_Serial.Enabled = true;
                            }
                            else
                            {
                                txt_Serial.Enabled = false;
                            }
                            pnl_Parameter.Enabled = true;
                            pic_Save.Enabled = true;

                            if (CFFPar != null)
                            {
                                // With a parsed parameter set, the controls are filled from it.
                                // Otherwise initialTime and the interval boxes get defaults.
                                assignmentControl();
                            }
                            else
                            {
                                initialTime = DateTime.Now.ToUniversalTime();
                                cbo_IntervalH.SelectedIndex = 0;
                                cbo_IntervalMin.SelectedIndex = 0;
                                // The default interval selects index 1 of the seconds box, with 0
                                // hours and 0 minutes.
                                cbo_IntervalS.SelectedIndex = 1;
                            }
                        }
                    }
                    else
                    {
                        // Replies that match neither exchange are ignored, including the reply to
                        // formatCommand and read replies rejected by the test above.
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs on a background thread started after a successful write. The message box is not
        /// owned by the form, so the UI thread keeps running.
        /// </summary>
        private void SetSuccessShow()
        {
            Thread.Sleep(2000);
            MessageBox.Show(Language.LNG_SetParSuccess);
        }
        /// <summary>
        /// On close, the reply handler is removed. A new delegate built from the same method and
        /// instance compares equal, so the subscription is really removed.
        /// </summary>
        private void FrmParamete_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (Comm.usbHid != null)
                {
                    Comm.usbHid.DataReceived -= new EventHandler<report>(Parameter_DataReceived);
                }
            }
            catch (Exception m) { }
            finally
            {
                // Dispose and returnFrmData run in finally, so they happen even if removing the
                // handler throws.
                base.Dispose();
                returnFrmData();
            }
        }
        /// <summary>
        /// 写入
        /// </summary>
        private void pic_Save_Click(object sender, EventArgs e)
        {
            // Write entry point: after confirmation and validation it sends only the first ParList
            // entry. Parameter_DataReceived sends the rest, one per acknowledged reply.
            try
            {
                // The user must confirm the prompt before anything is changed. Answering No leaves
                // every control untouched.
                if (MessageBox.Show(Language.LNG_ClearDataLogger, Language.LNG_Prompts, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
                // Every failed check below restores the cursor and both buttons before returning,
                // so the form stays usable.
                pic_Save.Focus();
                this.Cursor = Cursors.WaitCursor;
                pic_Save.Enabled = false;
                pic_Back.Enabled = false;

                // The serial number, after trimming, must be exactly 12 characters.
                if (txt_Serial.Text.Trim().Length != 12)
                {
                    MessageBox.Show(Language.LNG_SerialNumberWrong);
                    txt_Serial.Focus();
                    this.Cursor = Cursors.Default;
                    pic_Save.Enabled = true;
                    pic_Back.Enabled = true;
                    return;
                }
                // The first two characters must equal LNG_SerialFormat.
                if (txt_Serial.Text.Trim().Substring(0, 2) != Language.LNG_SerialFormat)
                {
                    MessageBox.Show(Language.LNG_SerialNumberWrong);
                    txt_Serial.Focus();
                    this.Cursor = Cursors.Default;
                    pic_Save.Enabled = true;
                    pic_Back.Enabled = true;
                    return;
                }
                int SerialNumberRight = 0;
                // Characters 2 through 11 must each parse as one digit. For example, a letter at
                // position 7 rejects the whole serial.
                for (int i = 2; i <= 11; i++)
                {
                    if (!int.TryParse(txt_Serial.Text.Trim().Substring(i, 1), out SerialNumberRight))
                    {
                        MessageBox.Show(Language.LNG_SerialNumberWrong);
                        txt_Serial.Focus();
                        this.Cursor = Cursors.Default;
                        pic_Save.Enabled = true;
                        pic_Back.Enabled = true;
                        return;
                    }
                }
                // Characters 4 and 5 are read as a two-digit number and must not exceed 12. For
                // example, "13" there is rejected, and "07" passes.
                int.TryParse(txt_Serial.Text.Trim().Substring(4, 2), out SerialNumberRight);
                if (SerialNumberRight > 12)
                {
                    MessageBox.Show(Language.LNG_SerialNumberWrong);
                    txt_Serial.Focus();
                    this.Cursor = Cursors.Default;
                    pic_Save.Enabled = true;
                    pic_Back.Enabled = true;
                    return;
                }

                // The battery check only runs when Communal.DicInformation has entries. Warring or
                // Error blocks the write, while Empty only shows a warning and continues.
                if (Communal.DicInformation.Count > 0)
                {
                    if (CFFPar.Battery == Language.LNG_Warring || CFFPar.Battery == Language.LNG_Error)
                    {
                        MessageBox.Show(Language.LNG_LackElectricity);
                        this.Cursor = Cursors.Default;
                        pic_Save.Enabled = true;
                        pic_Back.Enabled = true;
                        return;
                    }
                    else if (CFFPar.Battery == Language.LNG_Empty)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(Language.LNG_LowBattery);
                    }
                }

                // parSet must succeed before anything is sent. When it fails, the form is restored
                // and nothing reaches the device.
                if (!parSet())
                {
                    this.Cursor = Cursors.Default;
                    pic_Save.Enabled = true;
                    pic_Back.Enabled = true;
                    return;
                }

                if (Comm.usbHid.InsertedDevice())
                {
                    // The write counters are reset so the sequence starts at ParList[0] with an
                    // empty status list.
                    setState.Clear();
                    setParNow = 0;

                    report report = new report(0, ParList[setParNow]);
                    commandT = Language.LNG_SetParameter;
                    // The write is only issued when CheckDevicePresent returns 1 or 0. Any other
                    // result sends nothing, and no message is shown.
                    if (Comm.usbHid.CheckDevicePresent() == 1 || Comm.usbHid.CheckDevicePresent() == 0)   //设备存在
                    {
                        Comm.usbHid.Write(report, Language.LNG_SetParameter);
                    }
                }
                else
                {
                    MessageBox.Show(Language.LNG_CommunicationError);
                }

                // The buttons are re-enabled as soon as the first command is sent, not when the
                // sequence finishes. The wait cursor stays until the last reply resets it.
                pic_Save.Enabled = true;
                pic_Back.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any exception during validation or sending shows a generic failure and restores
                // the form.
                MessageBox.Show(Language.LNG_Fail);
                pic_Save.Enabled = true;
                pic_Back.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 退出窗口
        /// </summary>
        private void pic_Back_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void pic_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 开始方式改变页面
        /// </summary>
        private void cbo_StartMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables both start panels and zeroes the delay. Index 1 enables only the
            // delay panel. Any other index enables the timed-start panel.
            try
            {
                if (cbo_StartMode.SelectedIndex == 0)
                {
                    pnl_Par1.Enabled = false;
                    pnl_Par2.Enabled = false;
                    cbo_StartDelayH.Text = "0";
                    cbo_StartDelayM.Text = "0";
                }
                else if (cbo_StartMode.SelectedIndex == 1)
                {
                    pnl_Par1.Enabled = true;
                    pnl_Par2.Enabled = false;
                }
                else
                {
                    //将TimingStart格式化为开始时分秒数据
                    pnl_Par1.Enabled = false;
                    pnl_Par2.Enabled = true;
                    cbo_StartDelayH.Text = "0";
                    cbo_StartDelayM.Text = "0";
                    DateTime startTime;
                    // When TimingStart equals the fixed DateTime in this comparison, the current
                    // local time is shown instead of the device value.
                    if (CFFPar.TimingStart == new DateTime(2012, 1, 1, 1, 1, 1))
                    {
                        startTime = DateTime.Now;
                    }
                    else
                    {
                        startTime = CFFPar.TimingStart;
                    }
                    cbo_StartTimeY.Text = startTime.Year.ToString();
                    cbo_StartTimeM.Text = startTime.Month.ToString();
                    cbo_StartTimeD.Text = startTime.Day.ToString();
                    cbo_StartTimeH.Text = startTime.Hour.ToString();
                    cbo_StartTimeMin.Text = startTime.Minute.ToString();
                    cbo_StartTimeS.Text = startTime.Second.ToString();
                }
            }
            catch (Exception m)
            { return; }
        }
        /// <summary>
        /// Shared numeric key filter: digits and backspace (8) pass. Every other key is blocked
        /// unless a case below allows it.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtA = sender as TextBox;
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8))
            {
                e.Handled = true;
                switch (e.KeyChar)
                {
                    // A minus sign is only accepted with the caret at position 0 and no minus
                    // already present.
                    case '-':   // 只可以在第一位输入负号
                        if (txtA.SelectionStart == 0 && !txtA.Text.StartsWith("-"))
                        {
                            e.Handled = false;
                        }
                        break;
                    // A decimal point needs at least one character before it that is not just "-",
                    // and only one is allowed.
                    case '.':   // 不可以重复输入，不可以在开始和“-”后面
                        if (txtA.Text != "" && txtA.Text != "-" && !txtA.Text.Contains("."))
                        {
                            e.Handled = false;
                        }
                        break;
                    // A comma is always rejected, with a message about the decimal separator.
                    case ',':
                        MessageBox.Show(Language.LNG_decimalDivider);
                        e.Handled = true;
                        break;
                }
            }
            else
            {
                char keys = e.KeyChar;
                switch (keys)
                {
                    // A second leading zero is blocked. For example, when the text is "0" or "-0",
                    // another 0 is refused.
                    case '0':
                        if (txtA.Text == "0" || txtA.Text == "-0")
                        {
                            e.Handled = true;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 显示界面值，改变界面状态
        /// </summary>
        private void assignmentControl()
        {
            //---------温度单位
            tempType = CFFPar.TemType;
            ChangeTemp(tempType);
            txt_Serial.Text = CFFPar.SerialNum;
            txt_trvalIDV.Text = CFFPar.TravelNum;
            txt_lb_travelDSCV.Text = CFFPar.TravelDSC;
            //---------采样间隔
            cbo_IntervalH.Text = (CFFPar.Interval / 3600).ToString();
            cbo_IntervalMin.Text = ((CFFPar.Interval % 3600) / 60).ToString();
            cbo_IntervalS.Text = ((CFFPar.Interval % 3600) % 60).ToString();

            Num_RegulateT.Value = (decimal)CFFPar.RegulateT;
            cbo_temType.Text = tempType;

            //---------开始方式
            cbo_StartMode.Text = CFFPar.StartModeText;
            // Turning the flag off stops cbo_TimeZone_SelectedIndexChanged from rewriting the
            // start time fields from an initialTime that has not been set yet for this device.
            allowRefreshStartTime = false;
            cbo_TimeZone.Text = CFFPar.TimeZone;
            allowRefreshStartTime = true;
            // Manual start shows the delay as hours and minutes and drops any leftover seconds.
            // For example, 5430 s shows 1 h and 30 min.
            if (cbo_StartMode.Text == Language.LNG_Manual)
            {
                cbo_StartDelayH.Text = (CFFPar.DelayTime / 3600).ToString();
                cbo_StartDelayM.Text = ((CFFPar.DelayTime % 3600) / 60).ToString();
                initialTime = DateTime.Now.ToUniversalTime();
            }
            else if (cbo_StartMode.Text == Language.LNG_Timing)
            {
                cbo_StartTimeY.Text = CFFPar.TimingStart.Year.ToString();
                cbo_StartTimeM.Text = CFFPar.TimingStart.Month.ToString();
                cbo_StartTimeD.Text = CFFPar.TimingStart.Day.ToString();
                cbo_StartTimeH.Text = CFFPar.TimingStart.Hour.ToString();
                cbo_StartTimeMin.Text = CFFPar.TimingStart.Minute.ToString();
                cbo_StartTimeS.Text = CFFPar.TimingStart.Second.ToString();
                // For a timed start, initialTime holds the device start time in UTC so that
                // changing the time zone shifts it correctly.
                initialTime = CFFPar.TimingStart.ToUniversalTime();
            }
            else
            {
                initialTime = DateTime.Now.ToUniversalTime();
            }
            //---------记录方式
            cbo_ContionousWork.Text = CFFPar.ContinuousWorkText;
            cbo_ProbeMode.Text = CFFPar.ProbeModeTText;
            // The pause option is always reset to its first entry, whatever the device reported.
            cbo_PauseAllow.SelectedIndex = 0;
            cbo_StopSet.Text = CFFPar.StopModeSetText;
            cbo_Password.Text = CFFPar.PasswordAllowText;
            cbo_PDF.Text = CFFPar.TemporaryPdfText;
            cbo_DisplayTime.Text = CFFPar.DisplayTime;
            cbo_Language.SelectedIndex = CFFPar.PdfLanguage;


            //---------报警条件
            if (CFFPar.AlarmModeTText == Language.LNG_MultipleAlarm)
            {
                rb_MultipleAlarm.Checked = true;
                //UpLimitT[3] [1]高温报警2 [2]高温报警3
                if (CFFPar.UpLimitT[2] == 300)
                {
                    txt_AlarmUp4.Text = string.Empty;
                    chk_H4.Checked = false;
                }
                else
                {
                    txt_AlarmUp4.Text = CFFPar.UpLimitT[2].ToString();
                }
                if (CFFPar.UpLimitT[1] == 300)
                {
                    txt_AlarmUp3.Text = string.Empty;
                    chk_H3.Checked = false;
                }
                else
                {
                    txt_AlarmUp3.Text = CFFPar.UpLimitT[1].ToString();
                }
                // The first upper and lower limits are always shown, with no blank-value check.
                txt_AlarmUp2.Text = CFFPar.UpLimitT[0].ToString();
                txt_AlarmDown2.Text = CFFPar.DownLimitT[0].ToString();
                if (CFFPar.DownLimitT[1] == -300)
                {
                    txt_AlarmDown3.Text = string.Empty;
                    chk_L3.Checked = false;
                }
                else
                {
                    txt_AlarmDown3.Text = CFFPar.DownLimitT[1].ToString();
                }
                cbo_AlarmTypeUp4.Text = CFFPar.AlarmTypeUpTText[2];
                cbo_AlarmTypeUp3.Text = CFFPar.AlarmTypeUpTText[1];
                cbo_AlarmTypeUp2.Text = CFFPar.AlarmTypeUpTText[0];
                cbo_AlarmTypeDown2.Text = CFFPar.AlarmTypeDownTText[0];
                cbo_AlarmTypeDown3.Text = CFFPar.AlarmTypeDownTText[1];
                // Each alarm delay is split into hours, minutes and seconds with the same
                // arithmetic as the sample interval.
                cbo_AlarmDelayUpH2.Text = (CFFPar.UpDelayAlarmT[0] / 3600).ToString();
                cbo_AlarmDelayUpM2.Text = ((CFFPar.UpDelayAlarmT[0] % 3600) / 60).ToString();
                cbo_AlarmDelayUpS2.Text = ((CFFPar.UpDelayAlarmT[0] % 3600) % 60).ToString();
                cbo_AlarmDelayUpH3.Text = (CFFPar.UpDelayAlarmT[1] / 3600).ToString();
                cbo_AlarmDelayUpM3.Text = ((CFFPar.UpDelayAlarmT[1] % 3600) / 60).ToString();
                cbo_AlarmDelayUpS3.Text = ((CFFPar.UpDelayAlarmT[1] % 3600) % 60).ToString();
                cbo_AlarmDelayUpH4.Text = (CFFPar.UpDelayAlarmT[2] / 3600).ToString();
                cbo_AlarmDelayUpM4.Text = ((CFFPar.UpDelayAlarmT[2] % 3600) / 60).ToString();
                cbo_AlarmDelayUpS4.Text = ((CFFPar.UpDelayAlarmT[2] % 3600) % 60).ToString();

                cbo_AlarmDelayDownH2.Text = (CFFPar.DownDelayAlarmT[0] / 3600).ToString();
                cbo_AlarmDelayDownM2.Text = ((CFFPar.DownDelayAlarmT[0] % 3600) / 60).ToString();
                cbo_AlarmDelayDownS2.Text = ((CFFPar.DownDelayAlarmT[0] % 3600) % 60).ToString();
                cbo_AlarmDelayDownH3.Text = (CFFPar.DownDelayAlarmT[1] / 3600).ToString();
                cbo_AlarmDelayDownM3.Text = ((CFFPar.DownDelayAlarmT[1] % 3600) / 60).ToString();
                cbo_AlarmDelayDownS3.Text = ((CFFPar.DownDelayAlarmT[1] % 3600) % 60).ToString();
            }
            else
            {
                rb_NoAlarm.Checked = true;
            }

            // Full and any other reading show a full-width blue bar. Empty and Warring show a
            // quarter-width red bar.
            if (CFFPar.Battery == Language.LNG_Full)
            {
                txt_batteryForce.BackColor = System.Drawing.Color.DodgerBlue;
                txt_batteryForce.Width = txt_batteryBack.Width;
                lb_BatteryV.ForeColor = System.Drawing.Color.FromArgb(255, 89, 0);
                lb_BatteryV.Text = CFFPar.Battery;
            }
            else if (CFFPar.Battery == Language.LNG_Empty)
            {
                txt_batteryForce.BackColor = System.Drawing.Color.Red;
                txt_batteryForce.Width = txt_batteryBack.Width / 4;
                lb_BatteryV.ForeColor = System.Drawing.Color.DodgerBlue;
                lb_BatteryV.Text = CFFPar.Battery;
            }
            else if (CFFPar.Battery == Language.LNG_Warring)
            {
                txt_batteryForce.BackColor = System.Drawing.Color.Red;
                txt_batteryForce.Width = txt_batteryBack.Width / 4;
                lb_BatteryV.ForeColor = System.Drawing.Color.DodgerBlue;
                lb_BatteryV.Text = CFFPar.Battery;
            }
            else
            {
                txt_batteryForce.BackColor = System.Drawing.Color.DodgerBlue;
                txt_batteryForce.Width = txt_batteryBack.Width;
                lb_BatteryV.ForeColor = System.Drawing.Color.DodgerBlue;
                lb_BatteryV.Text = CFFPar.Battery;
            }

            // cbo_Language is set from KeySpeed here, after its index was set from PdfLanguage
            // above. This assignment is the one that stays.
            cbo_Language.Text = CFFPar.KeySpeed;

            txt_Serial.Focus();


        }//显示诸参数到参数界面

        #region 侧边判断语句
        /// <summary>
        /// The first click after focus selects the whole serial number. SID then stays true, so
        /// later clicks place the caret normally.
        /// </summary>
        private void txt_Serial_Click(object sender, EventArgs e)
        {
            if (SID == false)
            {
                SID = true;
                txt_Serial.SelectAll();
            }
        }
        /// <summary>
        /// Allows only ASCII letters, digits and backspace in the serial number.
        /// </summary>
        private void txt_Serial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 97 && e.KeyChar <= 122) || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same letters, digits and backspace filter as the serial field, for the travel ID.
        /// </summary>
        private void txt_trvalIDV_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 97 && e.KeyChar <= 122) || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }//只允许输入字母数字
        /// <summary>
        /// The limit is 100 bytes in the system default ANSI code page. MaxLength is adjusted by
        /// each character's extra bytes: for example, 10 characters taking 20 bytes give MaxLength
        /// 90, leaving room for 80 more characters.
        /// </summary>
        private void txt_lb_travelDSCV_TextChanged(object sender, EventArgs e)
        {
            //限制旅行标识框的字符长度为100字节
            byte[] byteArray = System.Text.Encoding.GetEncoding(0).GetBytes(this.txt_lb_travelDSCV.Text);
            this.txt_lb_travelDSCV.MaxLength = 100 - byteArray.Length + this.txt_lb_travelDSCV.Text.Length;
        }
        #endregion



        #region 鼠标及文本框输入判断语句
        /// <summary>
        /// Selects all text on the first click. The Leave handler resets sUser, so the next visit
        /// selects all again.
        /// </summary>
        private void txt_lb_travelDSCV_Click(object sender, EventArgs e)
        {
            if (sUser == false)
            {
                sUser = true;
                txt_lb_travelDSCV.SelectAll();
            }
        }
        private void txt_lb_travelDSCV_Leave(object sender, EventArgs e)
        {
            sUser = false;
        }
        private void pic_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Stores the cursor position within the form. MouseMove uses it to drag the window.
        /// </summary>
        private void FrmParamete_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint.X = e.X;
            downPoint.Y = e.Y;
        }
        /// <summary>
        /// While the left button is held, the form moves by the cursor's offset from the stored
        /// press point.
        /// </summary>
        private void FrmParamete_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Location = new System.Drawing.Point(this.Location.X + e.X - downPoint.X, this.Location.Y + e.Y - downPoint.Y);
            }
        }
        /// <summary>
        /// Same first-click select-all behaviour as the travel description, reset by
        /// txt_trvalIDV_Leave.
        /// </summary>
        private void txt_trvalIDV_Click(object sender, EventArgs e)
        {
            if (travelID == false)
            {
                travelID = true;
                txt_trvalIDV.SelectAll();
            }
        }
        private void txt_trvalIDV_Leave(object sender, EventArgs e)
        {
            travelID = false;
        }
        #endregion
        /// <summary>
        /// 重新计算到其他时区的开始时间
        /// </summary>
        private void cbo_TimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Start time = initialTime (UTC) plus an hour offset from the selected index. Indexes
            // below 13 add that many hours, and higher ones wrap negative. For example, index 8
            // gives +8 h and index 20 gives -4 h.
            if (allowRefreshStartTime)
            {
                DateTime dtNow;
                if (cbo_TimeZone.SelectedIndex < 13)
                {
                    dtNow = initialTime.AddHours(cbo_TimeZone.SelectedIndex);
                }
                else
                {
                    dtNow = initialTime.AddHours(cbo_TimeZone.SelectedIndex - 24);
                }
                cbo_StartTimeY.Text = dtNow.Year.ToString();
                cbo_StartTimeM.Text = dtNow.Month.ToString();
                cbo_StartTimeD.Text = dtNow.Day.ToString();
                cbo_StartTimeH.Text = dtNow.Hour.ToString();
                cbo_StartTimeMin.Text = dtNow.Minute.ToString();
                cbo_StartTimeS.Text = dtNow.Second.ToString();

            }
        }
        /// <summary>
        /// 记录模式改变温度单位临时转换
        /// </summary>
        private void cbo_ProbeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reapplies the current temperature unit to the controls after the recording mode
            // changes.
            this.ChangeTemp(tempType);
        }
        /// <summary>
        /// The save and back buttons swap to their pressed image on mouse down and back on mouse
        /// up.
        /// </summary>
        private void pic_Save_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Save.Image = picSaveSource2;
        }
        private void pic_Save_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Save.Image = picSaveSource1;
        }
        private void pic_Back_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Back.Image = picBackSource2;
        }
        private void pic_Back_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Back.Image = picBackSource1;
        }
        //设备格式化
        private void formatCommand()
        {
            // Any failure while sending is swallowed, so an error here shows no message.
            try
            {
                ushort checkSum = 0;

                byte[] commandFormat = new byte[64] { 
                            0x33,0xCC,0x00,0x0D,0xC0,0x02,0x00,0x00,0x00,0x00,0x01,0x00,       //前12字节
                            0x9C,                                                              //校验位
                            //后51指令补0x00共64字节
                            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00};
                // The checksum is the 16-bit sum of the first 12 bytes. Only its low byte is
                // written to index 12, replacing the preset value.
                for (int i = 0; i < 12; i++)
                {
                    checkSum = (ushort)(checkSum + commandFormat[i]);
                }

                commandFormat[12] = (byte)checkSum;

                report reportThermometer = new report(0, commandFormat);
                // commandT is set to "Format" so that the device's reply matches neither the set
                // nor the read branch of the reply handler.
                commandT = "Format";
                Comm.usbHid.Write(reportThermometer, "Format");
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// 检测与usb设备的连接
        /// </summary>
        private void tim_USB_Tick(object sender, EventArgs e)
        {
            // Polling step: if the hid object is missing, it is created and the reply handler
            // attached before any search.
            try
            {
                if (Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.DataReceived += new EventHandler<report>(Parameter_DataReceived);
                }
                // searchDevice returning 1, or a pending Up_Timer_Enable request, leads to a
                // reconnect. The flag is cleared first so the request is handled only once.
                int searchState = Comm.usbHid.searchDevice();
                if (searchState == 1 || Communal.Up_Timer_Enable==true)
                {
                    Communal.Up_Timer_Enable = false;
                    if (Comm.usbHid.CheckDevicePresent() == 1)
                    {
                        connectionDevice();
                    }
                    else if (Comm.usbHid.CheckDevicePresent() == 0)
                    {
                        return;
                    }
                }
                else
                {
                    // A result of -1 drops the hid object and disables correction. The next tick
                    // then recreates it and subscribes the handler again.
                    if (searchState == -1)
                    {
                        RegulateAllow = false;
                        Comm.usbHid.Dispose();
                        Comm.usbHid = null;
                        return;
                    }
                    else if (searchState == 0)
                    {
                        return;
                    }
                }

            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// 设置报警上下限
        /// </summary>
        private void cbo_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves the optional alarm checkboxes and tells them apart by control
            // name. Unchecking enables or disables that level's limit, type and delay controls.
            CheckBox chk = sender as CheckBox;
            switch (chk.Name)
            {
                case "chk_H3":
                    if (chk.Checked)
                    {
                        txt_AlarmUp3.Enabled = true;
                        cbo_AlarmTypeUp3.Enabled = true;
                        cbo_AlarmDelayUpH3.Enabled = true;
                        cbo_AlarmDelayUpM3.Enabled = true;
                        cbo_AlarmDelayUpS3.Enabled = true;
                        this.chk_H4.Enabled = true;
                    }
                    else
                    {
                        txt_AlarmUp3.Enabled = false;
                        cbo_AlarmTypeUp3.Enabled = false;
                        cbo_AlarmDelayUpH3.Enabled = false;
                        cbo_AlarmDelayUpM3.Enabled = false;
                        cbo_AlarmDelayUpS3.Enabled = false;
                        // Unchecking the third upper level also unchecks and locks the fourth, so
                        // the fourth can only be used on top of the third.
                        this.chk_H4.Checked = false;
                        this.chk_H4.Enabled = false;
                    }
                    break;
                case "chk_L3":
                    if (chk.Checked)
                    {
                        txt_AlarmDown3.Enabled = true;
                        cbo_AlarmTypeDown3.Enabled = true;
                        cbo_AlarmDelayDownH3.Enabled = true;
                        cbo_AlarmDelayDownM3.Enabled = true;
                        cbo_AlarmDelayDownS3.Enabled = true;
                    }
                    else
                    {
                        txt_AlarmDown3.Enabled = false;
                        cbo_AlarmTypeDown3.Enabled = false;
                        cbo_AlarmDelayDownH3.Enabled = false;
                        cbo_AlarmDelayDownM3.Enabled = false;
                        cbo_AlarmDelayDownS3.Enabled = false;
                    }
                    break;
                case "chk_H4":
                    if (chk.Checked)
                    {
                        txt_AlarmUp4.Enabled = true;
                        cbo_AlarmTypeUp4.Enabled = true;
                        cbo_AlarmDelayUpH4.Enabled = true;
                        cbo_AlarmDelayUpM4.Enabled = true;
                        cbo_AlarmDelayUpS4.Enabled = true;
                    }
                    else
                    {
                        txt_AlarmUp4.Enabled = false;
                        cbo_AlarmTypeUp4.Enabled = false;
                        cbo_AlarmDelayUpH4.Enabled = false;
                        cbo_AlarmDelayUpM4.Enabled = false;
                        cbo_AlarmDelayUpS4.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Callback from FrmRegulate: it restores the reply handler and polling that were turned
        /// off before the dialog opened, and shows the returned correction value.
        /// </summary>
        private void thisFocus(float returnRegulate)
        {
            if (Comm.usbHid != null)
            Comm.usbHid.DataReceived += new EventHandler<report>(Parameter_DataReceived);
            Num_RegulateT.Value = (decimal)returnRegulate;
            tim_USB.Enabled = true;
        }
        #region 修正图片切换
        /// <summary>
        /// Swaps the correction button image between pressed and released states.
        /// </summary>
        private void pic_Regulate_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Regulate.Image = global::TORBENIA.Properties.Resources.Regulate2;
        }
        private void pic_Regulate_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Regulate.Image = global::TORBENIA.Properties.Resources.Regulate1;
        }
        #endregion
        /// <summary>
        /// When the unit changes, the correction value is converted from the unit the device
        /// reported. Index 0 means °C and any other index means °F.
        /// </summary>
        private void cbo_temType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbo_temType.SelectedIndex == 0)
                {
                    tempType = "°C";
                    double RegulateSave = (double)Num_RegulateT.Value;
                    ChangeTemp(tempType);

                    // Only a device value in °F is converted, by halving and rounding to 0.1. A
                    // result outside ±5 is reset to 0. With a °C device, the stored correction is
                    // restored unchanged.
                    if (CFFPar.TemType == "°F")
                    {
                        if (RegulateSave < 0)
                        {
                            // For example, -10 gives -5.0, which is kept; anything below -5 is
                            // reset to 0.
                            if ((decimal)Math.Round(RegulateSave * 0.5, 1) >= (decimal)-5)
                            {
                                Num_RegulateT.Value = (decimal)Math.Round(RegulateSave * 0.5, 1);
                            }
                            else
                            {
                                Num_RegulateT.Value = 0;
                            }
                        }
                        else
                        {
                            if ((decimal)Math.Round(RegulateSave * 0.5, 1) <= (decimal)5)
                            {
                                Num_RegulateT.Value = (decimal)Math.Round(RegulateSave * 0.5, 1);
                            }
                            else
                            {
                                Num_RegulateT.Value = 0;
                            }
                        }
                    }
                    else
                    {
                        Num_RegulateT.Value = (decimal)CFFPar.RegulateT;
                    }
                }
                else
                {
                    tempType = "°F";
                    ChangeTemp(tempType);

                    // Converting °C to °F doubles the value and allows ±10. For example, 6.0 would
                    // give 12.0, which is reset to 0. With a °F device, the stored correction is
                    // restored.
                    double RegulateSave = (double)Num_RegulateT.Value;
                    if (CFFPar.TemType == "°C")
                    {
                        if (Num_RegulateT.Value < 0)
                        {
                            // For example, -2.0 gives -4.0; the result must be at least -10,
                            // otherwise it is reset to 0.
                            if ((decimal)Math.Round(RegulateSave / 0.5, 1) >= (decimal)-10)
                            {
                                Num_RegulateT.Value = (decimal)Math.Round(RegulateSave / 0.5, 1);
                            }
                            else
                            {
                                Num_RegulateT.Value = 0;
                            }
                        }
                        else
                        {
                            if ((decimal)Math.Round(RegulateSave / 0.5, 1) <= (decimal)10)
                            {
                                Num_RegulateT.Value = (decimal)Math.Round(RegulateSave / 0.5, 1);
                            }
                            else
                            {
                                Num_RegulateT.Value = 0;
                            }
                        }
                    }
                    else
                    {
                        Num_RegulateT.Value = (decimal)CFFPar.RegulateT;
                    }
                }
            }
            catch (Exception ex) { }
        }
        private void pic_Regulate_Click(object sender, EventArgs e)
        {
            // Sleeps on the UI thread for half a second before checking the device.
            Thread.Sleep(500);
            // The correction dialog only opens when CheckDevicePresent returns 1 or 0. Otherwise a
            // communication error is shown.
            if (Comm.usbHid.CheckDevicePresent() == 1 || Comm.usbHid.CheckDevicePresent() == 0)   //设备存在
            {
                Communal.RegulatPar RegulatValue;
                if (CFFPar != null)
                {
                    // The numeric box range follows the device unit: ±5 in steps of 0.1 for °C,
                    // and ±10 in steps of 1 for °F.
                    if (CFFPar.TemType == "°C")
                    {
                        Num_RegulateT.Maximum = 5;
                        Num_RegulateT.Minimum = -5;
                        Num_RegulateT.Increment = (decimal)0.1;
                        RegulatValue.Unit = CFFPar.TemType;
                        cbo_temType.SelectedIndex = 0;
                    }
                    else if (CFFPar.TemType == "°F")
                    {
                        Num_RegulateT.Maximum = 10;
                        Num_RegulateT.Minimum = -10;
                        Num_RegulateT.Increment = 1;
                        RegulatValue.Unit = CFFPar.TemType;
                        cbo_temType.SelectedIndex = 1;
                    }                   
                }
                // Unit is set again here in every case, so the struct is fully assigned even when
                // CFFPar is null. Max, Min and inc then come from the numeric box.
                RegulatValue.Unit = CFFPar != null ? CFFPar.TemType : tempType;
                RegulatValue.Max = Num_RegulateT.Maximum;
                RegulatValue.Min = Num_RegulateT.Minimum;
                RegulatValue.inc = Num_RegulateT.Increment;
                RegulatValue.Value = Num_RegulateT.Value;
                RegulatValue.timeZone = cbo_TimeZone.SelectedIndex;

                // While the modal dialog is open, this form neither handles replies nor polls the
                // device. thisFocus turns both back on through frmRegReturn.
                Comm.usbHid.DataReceived -= new EventHandler<report>(Parameter_DataReceived);
                FrmRegulate frmReg = new FrmRegulate(RegulatValue);
                frmReg.frmRegReturn += new regulateReturn(thisFocus);

                tim_USB.Enabled = false;
                frmReg.StartPosition = FormStartPosition.CenterScreen;
                frmReg.ShowDialog();
            }
            else
            {
                MessageBox.Show(Language.LNG_CommunicationError);
            }
        }
    }
}
