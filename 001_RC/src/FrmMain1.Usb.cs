/*
 * Talks to a USB logger and redraws the curve view for the main form. A polling timer watches for
 * the device to appear or disappear. It creates the shared hid object on demand and, when a device
 * arrives, sends the first of ten parameter-read commands. usb_DataReceived then sends each next
 * command as each reply comes in. After the ten replies it either downloads the recorded readings
 * packet by packet, with a progress window on its own thread, and turns them into a DataTable, or,
 * when nothing is recorded, shows the parameters alone and may push time-zone and time settings.
 * State is shared through the Communal and Comm statics and form fields such as readParNow,
 * readParResult and dgvfresh, and the curve timer repaints only after dgvfresh is raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using MarkControl;
namespace RC
{
    public partial class FrmMain1 : System.Windows.Forms.Form
    {
        #region 画曲线

        #endregion

        #region 菜单按键事件


        #endregion

        #region 计时器事件

        /// <summary>
        /// Repaints the curve picture box only when the form's data is loaded and dgvfresh has been
        /// raised by a data change, so ticks in between draw nothing. Clearing dgvfresh at the end
        /// makes each change paint once, and Pic_Load records that a paint has happened.
        /// </summary>
        private void tim_Cruve_Tick(object sender, EventArgs e)
        {
            if (frmdataload && dgvfresh)
            {
                // A single entry whose RecordDT is null is the parameters-only case, so an empty
                // bitmap is painted instead of a curve.
                if (Communal.CurrDicInformation.Count == 1 & Communal.CurrDicInformation[0].RecordDT == null)
                {
                    bmp_Frame = new Bitmap(picCurve.Width, picCurve.Height);
                    // The previous Graphics from CreateGraphics is disposed before a new one is
                    // taken, so graph_pic holds only one at a time.
                    if (graph_pic != null) graph_pic.Dispose();
                    graph_pic = picCurve.CreateGraphics();
                    graph_pic.DrawImage(bmp_Frame, 0, 0);
                }
                else
                {
                    //显示曲线
                    bmp_Frame = DrawCurve.getGraph(allowDrawCurve, drawSpecialEvent);
                    if (graph_pic != null) graph_pic.Dispose();
                    graph_pic = picCurve.CreateGraphics();
                    graph_pic.DrawImage(bmp_Frame, 0, 0);
                    // When pic_line is set, a silver vertical cursor is drawn at cur_x over the
                    // finished image. It runs from 5 pixels above the 10% height mark to 5 pixels
                    // below the 90% mark, e.g. from y 25 to y 275 in a box 300 pixels high.
                    if (pic_line == true)
                    {
                        graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve.Height * 0.1) - 5, cur_x, (int)(picCurve.Height * 0.9) + 5);
                    }
                }
                dgvfresh = false;
                Pic_Load = true;
            }
        }

        /// <summary>
        /// Polls on each tick: it tracks repeated communication errors, sets which marking buttons
        /// show, and asks the hid object whether a device appeared or disappeared. On arrival, or
        /// when Up_Timer_Enable asks for a new upload, it resets the transfer counters and sends
        /// only the first parameter-read command. On removal it drops the hid object so the next
        /// tick creates a fresh one.
        /// </summary>
        private void tim_UsbComm_Tick(object sender, EventArgs e)
        {
            #region USB通信
            try
            {
                //判断上次数据上传是否出错 如果出错连续4次 则开启USB与数据上传连接
                if (Communal.communicationError == true)
                {
                    // Counts consecutive ticks with communicationError set. The panel is enabled
                    // again from the fourth such tick on (count above 3), and any tick without the
                    // error resets the count.
                    communicationErrorCount++;
                    if (communicationErrorCount > 3)
                    {
                        pnl_LeftTool.Enabled = true;
                    }
                }
                else
                {
                    communicationErrorCount = 0;
                }

                // The marking controls show only when exactly one record is loaded; pic_modfiy
                // stays hidden in both cases.
                if (Communal.DicInformation.Count == 1)     //查看单条记录，修改
                {
                    pic_modfiy.Visible = false;
                    pic_Mark.Visible = true;
                    pic_SaveMark.Visible = true;

                }
                else     //查看多条记录，不能修改
                {
                    pic_modfiy.Visible = false;
                    pic_Mark.Visible = false;
                    pic_SaveMark.Visible = false;
                }

                //如果USBRealize为空，创建USBRealize对象，并注册相关事件
                if (Comm.usbHid == null)
                {
                    // Created lazily and shared through Comm. The handlers are attached once per
                    // instance, and because removal sets it to null, a reconnect builds a new
                    // instance with fresh subscriptions.
                    Comm.usbHid = new hid();
                    Comm.usbHid.DataReceived += this.usb_DataReceived;
                    Comm.usbHid.de_CloseDevice += this.closeDevice;
                }
                // The result is read as 1 for a device change to handle, -1 for removal and 0 for
                // nothing new, matching the branches below.
                int deviceChange = Comm.usbHid.searchDevice();
                if (deviceChange == 1 | Communal.Up_Timer_Enable == true)
                {
                    // Clearing AutoSyncFlag lets a later removal refresh the form again, and
                    // clearing Up_Timer_Enable makes the request fire only once.
                    AutoSyncFlag = false;
                    Communal.Up_Timer_Enable = false;
                    if (Comm.usbHid.CheckDevicePresent() == 1)
                    {
                        // Disabled around the first send and enabled again below after switching
                        // to the parameter view; each incoming reply then disables it until the
                        // exchange ends.
                        pnl_LeftTool.Enabled = false;
                        #region 读取参数
                        RC12Parameter.commandType = Language.LNG_ReadParameter;
                        readParResult.Clear();

                        // Resets the packet counters and the read index so the reply chain in
                        // usb_DataReceived starts at command 0 and fills readParResult from slot
                        // 0. ReasParState and Dic_GetPar are emptied for the same reason.
                        Comm.dataSum = 0;
                        Comm.upPacketNow = 0;
                        Comm.dataPacketSum = 0;
                        readParNow = 0;
                        ReasParState.Clear();
                        Communal.nowWork = Language.LNG_UploadData;
                        // Only ReadParCommandList[0] is sent here; each parameter reply advances
                        // readParNow and sends the next entry.
                        report reportSum = new report(0, ReadParCommandList[readParNow]);
                        Communal.Dic_GetPar.Clear();
                        RC12Parameter.commandType = Language.LNG_ReadParameter;
                        // The sleeps block the calling thread for 500 ms before the write and 100
                        // ms after it.
                        Thread.Sleep(500);
                        Comm.usbHid.Write(reportSum, Language.LNG_ReadParameter);
                        Thread.Sleep(100);
                        #endregion
                        #region
                        // Switches to the parameter panel with its tab image selected and the
                        // curve and data panels hidden.
                        picSet.Enabled = true;
                        pic_ParFrm.Image = picSummarySource1;
                        pic_CurveFrm.Image = picGraphSource2;
                        pic_DataFrm.Image = picTableSource2;
                        pnl_Parameter.Visible = true;
                        pnl_Curve.Visible = false;
                        pnl_DataDetail.Visible = false;
                        pnl_LeftTool.Enabled = true;
                        #endregion
                    }
                    else if (Comm.usbHid.CheckDevicePresent() == 0)
                    {
                        return;
                    }
                }
                else
                {
                    // On removal the hid object is disposed and cleared so the next tick recreates
                    // it. RefreshForm runs only when AutoSyncFlag is false, that is, unless the
                    // time-setting sequence finished after the last arrival.
                    if (deviceChange == -1)
                    {
                        Comm.usbHid.Dispose();
                        Comm.usbHid = null;
                        if (!AutoSyncFlag)
                        {
                            RefreshForm();
                        }
                        return;
                    }
                    if (deviceChange == 0)
                    {
                        return;
                    }
                }

            }
            catch (System.Exception)
            {
                // Any exception while polling leaves the tool panel usable instead of stuck
                // disabled.
                pnl_LeftTool.Enabled = true;
            }
            #endregion
        }

        #endregion

        #region 函数部分
        //所有数据接收响应函数
        private void usb_DataReceived(object sender, EventArgs e)
        {
            // Handles every report the hid object raises. A call from another thread is reposted
            // to the UI thread with Invoke, and that second run of the method does the work. Byte
            // 4 picks the kind of reply: 0x03 and 0x05 are parameter replies that fill
            // readParResult and chain the next read. Any other reply is routed by
            // RC12Parameter.commandType to upload, set-parameter or stop-recording handling. Each
            // step sends at most one next command, so the exchange is a strict request-reply
            // chain.
            try
            {
                if (hid.deviceOpened)
                {
                    report rpt = (report)e;
                    report setCommand;

                    if (this.InvokeRequired)
                    {
                        EventHandler delUsbDataReceived = this.usb_DataReceived;
                        this.Invoke(delUsbDataReceived, new object[] { sender, e });
                    }
                    else
                    {
                        // Disabled on each reply; the branches that end an exchange, or fail,
                        // enable it again.
                        pnl_LeftTool.Enabled = false;
                        if (rpt.reportBuff[4] == 0x03 | rpt.reportBuff[4] == 0x05) //上传温湿度参数
                        {
                            // Bytes 9 and 10 form a little-endian value. A reply where it equals 1
                            // is ignored entirely, without advancing readParNow.
                            if (rpt.reportBuff[10] * 0x100 + rpt.reportBuff[9] != 0x01)
                            {
                                if (rpt.reportBuff[4] == 0x03)
                                {
                                    // The address is big-endian in bytes 7 and 8, e.g. bytes 0x00
                                    // and 0x98 give 0x98, the fourth block. Function 0x03 blocks
                                    // go to slots 0 to 4 and function 0x05 blocks to slots 5 to 9,
                                    // giving ten slots in command order.
                                    int address = rpt.reportBuff[7] * 0x100 + rpt.reportBuff[8];
                                    switch (address)
                                    {
                                        case 0x00:
                                            // List.Insert at index i needs the list to hold at
                                            // least i items already, so replies must arrive in
                                            // command order. An out-of-order reply throws, and the
                                            // catch below reports a communication error.
                                            // ReasParState is kept parallel with readParResult.
                                            readParResult.Insert(0, rpt.reportBuff);
                                            ReasParState.Insert(0, 1);
                                            break;
                                        case 0x30:
                                            readParResult.Insert(1, rpt.reportBuff);
                                            ReasParState.Insert(1, 1);
                                            break;
                                        case 0x60:
                                            readParResult.Insert(2, rpt.reportBuff);
                                            ReasParState.Insert(2, 1);
                                            break;
                                        case 0x98:
                                            readParResult.Insert(3, rpt.reportBuff);
                                            ReasParState.Insert(3, 1);
                                            break;
                                        case 0xCC:
                                            readParResult.Insert(4, rpt.reportBuff);
                                            ReasParState.Insert(4, 1);
                                            break;

                                    }
                                }
                                if (rpt.reportBuff[4] == 0x05)
                                {
                                    // Address 0x110 takes both bytes, e.g. 0x01 and 0x10.
                                    int address = rpt.reportBuff[7] * 0x100 + rpt.reportBuff[8];
                                    switch (address)
                                    {
                                        case 0x00:
                                            readParResult.Insert(5, rpt.reportBuff);
                                            ReasParState.Insert(5, 1);
                                            break;
                                        case 0x70:
                                            readParResult.Insert(6, rpt.reportBuff);
                                            ReasParState.Insert(6, 1);
                                            break;
                                        case 0x80:
                                            readParResult.Insert(7, rpt.reportBuff);
                                            ReasParState.Insert(7, 1);
                                            break;
                                        case 0xD0:
                                            readParResult.Insert(8, rpt.reportBuff);
                                            ReasParState.Insert(8, 1);
                                            break;
                                        case 0x110:
                                            readParResult.Insert(9, rpt.reportBuff);
                                            ReasParState.Insert(9, 1);
                                            break;
                                            
                                    }
                                }

                                // readParNow counts the parameter replies handled. While fewer
                                // than ten have arrived, the next entry of ReadParCommandList is
                                // sent, provided the slot just filled is marked 1.
                                readParNow++;
                                if (readParNow < 10)
                                {
                                    if (ReasParState[readParNow - 1] == 1)
                                    {
                                        report reportSum = new report(0, ReadParCommandList[readParNow]);
                                        RC12Parameter.commandType = Language.LNG_ReadParameter;
                                        Comm.usbHid.Write(reportSum, Language.LNG_ReadParameter);
                                    }
                                    else
                                    {
                                        MessageBox.Show(Language.LNG_CommError);
                                    }
                                }
                                else
                                {
                                    // After all ten blocks the parameters are parsed in slot
                                    // order. The factory-test state skips the state checks. WaitVC
                                    // shows a message and carries on, while NoParam stops here
                                    // with the panel enabled.
                                    Communal.RCParUpLoad = new RC12Parameter(readParResult);
                                    if (Communal.RCParUpLoad.StateText != Language.LNG_FactoryTest)
                                    {
                                        if (Communal.RCParUpLoad.StateText == Language.LNG_WaitVC)
                                        {
                                            MessageBox.Show(Communal.RCParUpLoad.StateText);
                                            pnl_LeftTool.Enabled = true;
                                        }
                                        else if (Communal.RCParUpLoad.StateText == Language.LNG_NoParam)
                                        {
                                            MessageBox.Show(Communal.RCParUpLoad.StateText);
                                            pnl_LeftTool.Enabled = true;
                                            return;
                                        }
                                    }
                                    Communal.TemUnit = Communal.RCParUpLoad.TemType;
                                    if (Communal.RCParUpLoad.ActualNumber > 0)
                                    {

                                        // Splits ActualNumber readings into packets of packetLen.
                                        // E.g. with packetLen 20, 45 readings give dataPacketSum 3
                                        // and packetLenLast 5, while 40 readings give 2 packets
                                        // with a full last one.
                                        if (Communal.RCParUpLoad.ActualNumber % packetLen == 0)
                                        {
                                            Comm.dataPacketSum = Communal.RCParUpLoad.ActualNumber / packetLen;
                                            packetLenLast = packetLen;
                                        }
                                        else
                                        {
                                            Comm.dataPacketSum = Communal.RCParUpLoad.ActualNumber / packetLen + 1;
                                            packetLenLast = Communal.RCParUpLoad.ActualNumber % packetLen;
                                        }
                                        RC12UpData.Clear();
                                        receivedNumber.Clear();
                                        Comm.upstop = false;

                                        // The progress window loops on its own thread until
                                        // Comm.upstop is set, so clearing upstop first keeps it
                                        // open during the download.
                                        Thread progressThread = new Thread(new ThreadStart(showProccess));
                                        progressThread.Start();

                                        // Packet 0 is requested here; each upload reply handled
                                        // below requests the next until dataPacketSum packets have
                                        // arrived.
                                        Comm.upPacketNow = 0;
                                        receivedNumber.Add(Comm.upPacketNow);
                                        UpLoadCommand = Communal.UpLoadCommand(Comm.upPacketNow, packetLen);
                                        report reportSum = new report(0, UpLoadCommand);
                                        RC12Parameter.commandType = Language.LNG_UpLoad;
                                        Comm.usbHid.Write(reportSum, Language.LNG_UpLoad);
                                    }
                                    else
                                    {
                                        // With no readings, the parameter record alone becomes
                                        // both the full and the current data set, and dgvfresh
                                        // below makes the curve timer paint it.
                                        Communal.DicInformation.Clear();
                                        Communal.DicInformation.Add(0, Communal.RCParUpLoad);
                                        Communal.CurrDicInformation.Clear();
                                        Communal.CurrDicInformation.Add(0, Communal.RCParUpLoad);
                                        DrawCurve = new Curve(this.picCurve, Communal.CurrDicInformation, 1, Communal.datetype, Communal.timetype, curveXAsixStyle);
                                        controlAssignment(0);

                                        //判断如果没有采样信息且勾选了自动同步且是在待机状态向主机设置
                                        if (chkAutoSync.Checked && Communal.RCParUpLoad.StateText == Language.LNG_WaitManualStart)
                                        {
                                            // Auto-sync runs only for a logger waiting for manual
                                            // start. _setParamCount counts the set-parameter
                                            // replies: the time-zone reply triggers the time
                                            // command, and the second reply ends the sequence with
                                            // formatCommand.
                                            _setParamCount = 0;

                                            RC12Parameter.commandType = Language.LNG_SetParameter;
                                            //计算时区
                                            int timeZoneTmp = GetTimeZone();
                                            //判断时区和时间是否需要设置
                                            if ((int.Parse(Communal.CurrDicInformation[0].TimeZone.Substring(4, 3)) != timeZoneTmp) || !SpanTime(Communal.CurrDicInformation[0].LoggerTime))
                                            {
                                                setCommand = new report(0, TimeZoneCommandByte(timeZoneTmp));
                                                Comm.usbHid.Write(setCommand, Language.LNG_SetParameter);
                                            }
                                        }

                                        // Single-record layout; setting dgvfresh makes the curve
                                        // timer repaint once.
                                        pnlSingle.Visible = true;
                                        pnlComplex.Visible = false;
                                        rbtnTime.Visible = false;
                                        rbtnID.Visible = false;
                                        pnl_LeftTool.Enabled = true;
                                        btn_SpecialEvent.Visible = false;
                                        pnl_CurveHead.Enabled = false;
                                        pnl_End.Enabled = false;
                                        dgvfresh = true;

                                    }
                                }
                            }
                        }
                        else
                        {

                            // Replies other than parameter reads are matched by the command last
                            // sent, so commandType must be set before every write.
                            if (RC12Parameter.commandType == Language.LNG_UpLoad)
                            {
                                #region 温湿度上传
                                //接收数据
                                receivedNumber.Add(rpt.reportBuff[6]);
                                RC12UpData.Add(rpt);

                                Comm.upPacketNow++;

                                // No further packet is requested once upstop is set, and the
                                // readings gathered so far are not converted.
                                if (Comm.upPacketNow < Comm.dataPacketSum)
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    if(!Comm.upstop)
                                    {
                                    UpLoadCommand = Communal.UpLoadCommand(Comm.upPacketNow, packetLen);
                                    report reportSum = new report(0, UpLoadCommand);
                                    RC12Parameter.commandType = Language.LNG_UpLoad;
                                    Comm.usbHid.Write(reportSum, Language.LNG_UpLoad);
                                    }
                                    else
                                    {
                                        pnl_LeftTool.Enabled = true;
                                        this.Cursor = Cursors.Default;
                                    }
                                }
                                else
                                {
                                    // Once every packet has arrived, the readings become a
                                    // DataTable attached to the parameter record and its
                                    // statistics are computed. The record then replaces both data
                                    // sets before loadData refreshes the views.
                                    DataTable tmpDT = Comm.CreateTable();
                                    listToDataTable(RC12UpData, ref tmpDT, Communal.RCParUpLoad.ActualNumber);
                                    Communal.RCParUpLoad.RecordDT = tmpDT;
                                    Communal.RCParUpLoad.ComputePar(tmpDT);
                                    Communal.nowWork = Language.LNG_UploadData;
                                    Communal.DicInformation.Clear();
                                    Communal.DicInformation.Add(0, Communal.RCParUpLoad);
                                    Communal.CurrDicInformation.Clear();
                                    // Assigning through the Dictionary indexer adds key 0 to the
                                    // just-cleared dictionary; the current set holds a clone
                                    // rather than the same object as DicInformation[0].
                                    Communal.CurrDicInformation[0] = Communal.DicInformation[0].Clone() as RC12Parameter;
                                    Communal.FilterRecords(Communal.ZeroDateTime, Communal.ZeroDateTime);
                                    loadData();
                                    this.Cursor = Cursors.Default;
                                }
                                #endregion
                            }
                            else if (RC12Parameter.commandType == Language.LNG_SetParameter)
                            {
                                // The first reply here answers the time-zone command and sends the
                                // time command; the second ends the sequence. AutoSyncFlag then
                                // keeps the next device removal from calling RefreshForm.
                                _setParamCount += 1;
                                if (_setParamCount < 2)
                                {
                                    setCommand = new report(0, TimeCommandByte(GetTimeZone()));
                                    Comm.usbHid.Write(setCommand, Language.LNG_SetParameter);
                                }
                                else
                                {
                                    AutoSyncFlag = true;
                                    formatCommand();
                                    lblAutoSyncMessage.Text = Language.LNG_AutoSyncMessage;
                                    pnl_LeftTool.Enabled = true;
                                    this.Cursor = Cursors.Default;
                                }
                            }
                            else if (RC12Parameter.commandType == Language.LNG_StopRecording)
                            {
                                MessageBox.Show(Language.LNG_StopSuccess);
                                pnl_LeftTool.Enabled = true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure while parsing or sending, including an out-of-order Insert, enables
                // the panel again and shows a communication error.
                pnl_LeftTool.Enabled = true;
                MessageBox.Show(Language.LNG_CommError);
            }
        }
        /// <summary>
        /// Handler for the hid object's de_CloseDevice event, attached in tim_UsbComm_Tick; it only
        /// unlocks the tool panel.
        /// </summary>
        void closeDevice()
        {
            pnl_LeftTool.Enabled = true;
        }

        #region 上传时加载的进度条
        /// <summary>
        /// Runs on the thread started when a download begins. The progress form is created and
        /// shown on this thread, so the loop pumps its messages with DoEvents every 50 ms and calls
        /// refreshFrmProControl until Comm.upstop is set, then closes it through closeprocess.
        /// processEvent is bound to the new form's handler before it is shown. Exceptions are shown
        /// in a message box.
        /// </summary>
        public void showProccess()
        {
            try
            {

                frmPro = new FrmProgress();
                processEvent = new delProcess(frmPro.frmProgress_MyEvent);
                frmPro.Show();
                while (!Comm.upstop)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                    refreshFrmProControl();
                }
                if (Comm.upstop == true)
                    closeprocess();

            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        #endregion
        //温湿度数据格式转换
        void listToDataTable(List<report> list, ref DataTable DT, int recordTotal)
        {
            // Turns the stored data packets into rows of DT, which the caller builds with
            // Comm.CreateTable. Each packet holds packetLen readings except one that would run
            // past recordTotal, which holds the remainder. With packetLen 20 and 45 readings,
            // packets 0 and 1 give 20 each and packet 2 gives 45 % 20 = 5. Id numbers the rows
            // from 1 across all packets in list order.
            List<Dictionary<string, object>> dicList = new List<Dictionary<string, object>>();
            for (int i = 0; i < list.Count; ++i)
            {
                dicList.Clear();
                int len;
                if ((i + 1) * packetLen <= recordTotal)
                {
                    len = packetLen;
                }
                else
                {
                    len = recordTotal % packetLen;
                }
                // analysisRecord gets the raw report bytes and the reading count len; each
                // dictionary it returns fills the Time, Temp, Hum, Mark, Pause and Stop columns of
                // one row.
                dicList = Communal.analysisRecord(list[i].reportBuff, len);
                for (int j = 0; j < dicList.Count; ++j)
                {
                    DataRow row = DT.NewRow();
                    row["Id"] = DT.Rows.Count + 1;
                    row["Time"] = dicList[j]["Time"];
                    row["Temp"] = dicList[j]["Temp"];
                    row["Hum"] = dicList[j]["Hum"];
                    row["Mark"] = dicList[j]["Mark"];
                    row["Pause"] = dicList[j]["Pause"];
                    row["Stop"] = dicList[j]["Stop"];
                    DT.Rows.Add(row);
                }
            }
        }
        #endregion
    }
}
