using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RC;
using RC.Properties;
using System.Resources;
using System.ServiceModel;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        #region 使用多图层绘图
        /// <summary>
        /// 使用多图层绘图
        /// </summary>
        private void drawMultiplexCurves()
        {
            Bitmap bmp = new Bitmap(bmp_Frame.Width, bmp_Frame.Height);
            Graphics g = Graphics.FromImage(bmp);
            Pen p_RefTemp = new Pen(Color.Black, 5);
            Point point = new Point(0, 0);

            g.DrawImage(bmp_Frame, point);

            // Only the first six loggers get a serial-number label; each label sits 140 pixels
            // right of the one before.
            for (int i = 0; i < Communal.CurrDicInformation.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        g.DrawString(Communal.CurrDicInformation[i].SerialNum, new Font("Arial", 7), new Pen(Communal.Curve1_color, 1).Brush, (int)(picCurve.Width * 0.01) + 10, (int)(picCurve.Height * 0.1) - 30);
                        break;
                    case 1:
                        g.DrawString(Communal.CurrDicInformation[i].SerialNum, new Font("Arial", 7), new Pen(Communal.Curve2_color, 1).Brush, (int)(picCurve.Width * 0.01) + 150, (int)(picCurve.Height * 0.1) - 30);
                        break;
                    case 2:
                        g.DrawString(Communal.CurrDicInformation[i].SerialNum, new Font("Arial", 7), new Pen(Communal.Curve3_color, 1).Brush, (int)(picCurve.Width * 0.01) + 290, (int)(picCurve.Height * 0.1) - 30);
                        break;
                    case 3:
                        g.DrawString(Communal.CurrDicInformation[i].SerialNum, new Font("Arial", 7), new Pen(Communal.Curve4_color, 1).Brush, (int)(picCurve.Width * 0.01) + 430, (int)(picCurve.Height * 0.1) - 30);
                        break;
                    case 4:
                        g.DrawString(Communal.CurrDicInformation[i].SerialNum, new Font("Arial", 7), new Pen(Communal.Curve5_color, 1).Brush, (int)(picCurve.Width * 0.01) + 570, (int)(picCurve.Height * 0.1) - 30);
                        break;
                    case 5:
                        g.DrawString(Communal.CurrDicInformation[i].SerialNum, new Font("Arial", 7), new Pen(Communal.Curve6_color, 1).Brush, (int)(picCurve.Width * 0.01) + 710, (int)(picCurve.Height * 0.1) - 30);
                        break;
                    default:
                        break;
                }
            }

            // Deleting first means the snapshot always replaces any older tmp.bmp.
            File.Delete(Application.StartupPath + "\\tmp.bmp");
            bmp.Save(Application.StartupPath + "\\tmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);

            bmp.Dispose();
            g.Dispose();
            p_RefTemp.Dispose();
        }
        #endregion

        #region 曲线类型标签的单选事件
        /// <summary>
        /// Each button toggles its logger curve on or off; allowDrawCurve drives drawing,
        /// Communal.curveState holds the same on/off as 1 or 0.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            switch ((sender as Button).Name)
            {
                case "btn_Log1":
                    if (drawLog1)
                    {
                        this.drawLog1 = false;
                        allowDrawCurve[0] = false;
                        this.btn_Log1.ForeColor = Color.Snow;
                        this.btn_Log1.BackColor = Color.DimGray;
                        Communal.curveState[0] = 0;
                    }
                    else
                    {
                        allowDrawCurve[0] = true;
                        this.drawLog1 = true;
                        this.btn_Log1.ForeColor = Color.Black;
                        this.btn_Log1.BackColor = Communal.Curve1_color;
                        Communal.curveState[0] = 1;
                    }

                    break;
                case "btn_Log2":
                    if (drawLog2)
                    {
                        this.drawLog2 = false;
                        allowDrawCurve[1] = false;
                        this.btn_Log2.ForeColor = Color.Snow;
                        this.btn_Log2.BackColor = Color.DimGray;
                        Communal.curveState[1] = 0;
                    }
                    else
                    {
                        allowDrawCurve[1] = true;
                        this.drawLog2 = true;
                        this.btn_Log2.ForeColor = Color.Black;
                        this.btn_Log2.BackColor = Communal.Curve2_color;
                        Communal.curveState[1] = 1;
                    }
                    break;
                case "btn_Log3":
                    if (drawLog3)
                    {
                        this.drawLog3 = false;
                        allowDrawCurve[2] = false;
                        this.btn_Log3.ForeColor = Color.Snow;
                        this.btn_Log3.BackColor = Color.DimGray;
                        Communal.curveState[2] = 0;
                    }
                    else
                    {
                        allowDrawCurve[2] = true;
                        this.drawLog3 = true;
                        this.btn_Log3.ForeColor = Color.Black;
                        this.btn_Log3.BackColor = Communal.Curve3_color;
                        Communal.curveState[2] = 1;
                    }
                    break;
                case "btn_Log4":
                    if (drawLog4)
                    {
                        this.drawLog4 = false;
                        allowDrawCurve[3] = false;
                        this.btn_Log4.ForeColor = Color.Snow;
                        this.btn_Log4.BackColor = Color.DimGray;
                        Communal.curveState[3] = 0;
                    }
                    else
                    {
                        allowDrawCurve[3] = true;
                        this.drawLog4 = true;
                        this.btn_Log4.ForeColor = Color.Black;
                        this.btn_Log4.BackColor = Communal.Curve4_color;
                        Communal.curveState[3] = 1;
                    }
                    break;
                case "btn_Log5":
                    if (drawLog5)
                    {
                        this.drawLog5 = false;
                        allowDrawCurve[4] = false;
                        this.btn_Log5.ForeColor = Color.Snow;
                        this.btn_Log5.BackColor = Color.DimGray;
                        Communal.curveState[4] = 0;
                    }
                    else
                    {
                        allowDrawCurve[4] = true;
                        this.drawLog5 = true;
                        this.btn_Log5.ForeColor = Color.Black;
                        this.btn_Log5.BackColor = Communal.Curve5_color;
                        Communal.curveState[4] = 1;
                    }
                    break;
                case "btn_Log6":
                    if (drawLog6)
                    {
                        this.drawLog6 = false;
                        allowDrawCurve[5] = false;
                        this.btn_Log6.ForeColor = Color.Snow;
                        this.btn_Log6.BackColor = Color.DimGray;
                        Communal.curveState[5] = 0;
                    }
                    else
                    {
                        allowDrawCurve[5] = true;
                        this.drawLog6 = true;
                        this.btn_Log6.ForeColor = Color.Black;
                        this.btn_Log6.BackColor = Communal.Curve6_color;
                        Communal.curveState[5] = 1;
                    }
                    break;
                case "btn_Log7":
                    if (drawLog7)
                    {
                        this.drawLog7 = false;
                        allowDrawCurve[6] = false;
                        this.btn_Log7.ForeColor = Color.Snow;
                        this.btn_Log7.BackColor = Color.DimGray;
                        Communal.curveState[6] = 0;
                    }
                    else
                    {
                        allowDrawCurve[6] = true;
                        this.drawLog7 = true;
                        this.btn_Log7.ForeColor = Color.Black;
                        // Loggers 7 to 10 reuse the sixth curve colour.
                        this.btn_Log7.BackColor = Communal.Curve6_color;
                        Communal.curveState[6] = 1;
                    }
                    break;
                case "btn_Log8":
                    if (drawLog8)
                    {
                        this.drawLog8 = false;
                        allowDrawCurve[7] = false;
                        this.btn_Log8.ForeColor = Color.Snow;
                        this.btn_Log8.BackColor = Color.DimGray;
                        Communal.curveState[7] = 0;
                    }
                    else
                    {
                        allowDrawCurve[7] = true;
                        this.drawLog8 = true;
                        this.btn_Log8.ForeColor = Color.Black;
                        this.btn_Log8.BackColor = Communal.Curve6_color;
                        Communal.curveState[7] = 1;
                    }
                    break;
                case "btn_Log9":
                    if (drawLog9)
                    {
                        this.drawLog9 = false;
                        allowDrawCurve[8] = false;
                        this.btn_Log9.ForeColor = Color.Snow;
                        this.btn_Log9.BackColor = Color.DimGray;
                        Communal.curveState[8] = 0;
                    }
                    else
                    {
                        allowDrawCurve[8] = true;
                        this.drawLog9 = true;
                        this.btn_Log9.ForeColor = Color.Black;
                        this.btn_Log9.BackColor = Communal.Curve6_color;
                        Communal.curveState[8] = 1;
                    }
                    break;
                case "btn_Log10":
                    if (drawLog10)
                    {
                        this.drawLog10 = false;
                        allowDrawCurve[9] = false;
                        this.btn_Log10.ForeColor = Color.Snow;
                        this.btn_Log10.BackColor = Color.DimGray;
                        Communal.curveState[9] = 0;
                    }
                    else
                    {
                        allowDrawCurve[9] = true;
                        this.drawLog10 = true;
                        this.btn_Log10.ForeColor = Color.Black;
                        this.btn_Log10.BackColor = Communal.Curve6_color;
                        Communal.curveState[9] = 1;
                    }
                    break;
                case "btn_SpecialEvent":
                    if (drawSpecialEvent)
                    {
                        this.drawSpecialEvent = false;
                        this.btn_SpecialEvent.ForeColor = SystemColors.ControlText;
                        this.btn_SpecialEvent.BackColor = System.Drawing.Color.DarkGray;
                    }
                    else
                    {
                        this.drawSpecialEvent = true;
                        this.btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                        this.btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;
                    }
                    break;
                default:
                    break;
            }
            // A toggle only marks the curve for redraw; the curve timer does the drawing.
            dgvfresh = true;
        }
        #endregion

        #region 画曲线的定时器

        /// <summary>
        /// 使用计时器实时刷新曲线显示
        /// </summary>
        private void tim_Cruve_Tick(object sender, EventArgs e)
        {
            if (frmdataload)
            {
                if (dgvfresh)
                {
                    // With one logger and no record table, only a blank frame is drawn, since the
                    // curve builder needs records.
                    if (Communal.CurrDicInformation.Count == 1 & Communal.CurrDicInformation[0].RecordDT == null)
                    {
                        bmp_Frame = new Bitmap(picCurve.Width, picCurve.Height);
                        graph_pic = picCurve.CreateGraphics();
                        graph_pic.DrawImage(bmp_Frame, 0, 0);
                    }
                    else
                    {
                        bmp_Frame = DrawCurve.getGraph(allowDrawCurve, drawSpecialEvent);
                        graph_pic = picCurve.CreateGraphics();
                        graph_pic.DrawImage(bmp_Frame, 0, 0);
                        if (pic_line)
                            graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve.Height * 0.1) - 5, cur_x, (int)(picCurve.Height * 0.9) + 5);
                    }
                    // Redraw happens only when a toggle or a load sets dgvfresh, not on every
                    // tick.
                    dgvfresh = false;
                    Pic_Load = true;
                }
            }
        }

        #endregion

        #region 查找USB设备

        private void tim_UsbComm_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Communal.communicationError)
                {
                    communicationErrorCount += 1;
                    // The toolbar is re-enabled only after more than three consecutive ticks with
                    // an error, so a single failed exchange does not unlock it mid-transfer.
                    if (communicationErrorCount > 3)
                    {
                        pnl_LeftTool.Enabled = true;
                    }
                }
                else
                {
                    communicationErrorCount = 0;
                }

                //防止多线程时多次初始化USB对象
                if (Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.DataReceived += new EventHandler<report>(usb_DataReceived);
                    Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);
                }
                int result = Comm.usbHid.searchDevice();
                // A newly found device (1) or a pending upload request starts the same ten-block
                // parameter read as the upload button.
                if (result == 1 || Communal.Up_Timer_Enable)
                {
                    AutoSyncFlag = false;
                    Communal.Up_Timer_Enable = false;
                    if (Comm.usbHid.CheckDevicePresent() == 1)
                    {
                        pnl_LeftTool.Enabled = false;
                        //下位机向上位机传查询指令
                        RC12Parameter.commandType = Language.LNG_ReadParameter;
                        //重置上传的参数
                        readParResult.Clear();
                        Comm.dataSum = 0;
                        Comm.upPacketNow = 0;
                        Comm.dataPacketSum = 0;
                        readParNow = 0;
                        ReasParState.Clear();
                        Communal.nowWork = Language.LNG_UploadData;

                        report reportNew = new report(0, ReadParCommandList[readParNow]);
                        Communal.Dic_GetPar.Clear();
                        RC12Parameter.commandType = Language.LNG_ReadParameter;
                        // The pauses give a newly attached device time before the first command
                        // and before the panels switch.
                        System.Threading.Thread.Sleep(500);
                        Comm.usbHid.Write(reportNew, Language.LNG_ReadParameter);
                        System.Threading.Thread.Sleep(100);
                        picSet.Enabled = true;
                        pic_ParFrm.Image = picSummarySource1;
                        pic_CurveFrm.Image = picGraphSource2;
                        pic_DataFrm.Image = picTableSource2;
                        pnl_Parameter.Visible = true;
                        pnl_Curve.Visible = false;
                        pnl_DataDetail.Visible = false;
                        pnl_LeftTool.Enabled = true;
                    }
                    else if (Comm.usbHid.CheckDevicePresent() == 0)
                    {
                        return;
                    }
                }
                else if (result == -1)
                {
                    Comm.usbHid.Dispose();
                    Comm.usbHid = null;
                    if (!AutoSyncFlag)
                    {
                        RefreshForm();
                    }
                }
            }
            catch (Exception ex)
            {
                pnl_LeftTool.Enabled = true;

            }

        }
        #endregion

        #region 上传数据按钮

        private void picUpLoad_Click(object sender, EventArgs e)
        {
            try
            {
                isMark = true;
                markButtonClick();

                // Both a present (1) and a 0 result go ahead with the read, so the "not found"
                // message appears only for other results.
                if (Comm.usbHid.CheckDevicePresent() == 1 || Comm.usbHid.CheckDevicePresent() == 0)
                {
                    pnl_LeftTool.Enabled = false;
                    //下位机向上位机传查询指令
                    RC12Parameter.commandType = Language.LNG_ReadParameter;
                    //重置上传的参数
                    readParResult.Clear();
                    Comm.dataSum = 0;
                    Comm.upPacketNow = 0;
                    Comm.dataPacketSum = 0;
                    readParNow = 0;
                    ReasParState.Clear();
                    Communal.nowWork = Language.LNG_UploadData;

                    report reportNew = new report(0, ReadParCommandList[readParNow]);
                    Communal.Dic_GetPar.Clear();
                    RC12Parameter.commandType = Language.LNG_ReadParameter;
                    Comm.usbHid.Write(reportNew, Language.LNG_ReadParameter);

                    picSet.Enabled = true;
                    pic_ParFrm.Image = picSummarySource1;
                    pic_CurveFrm.Image = picGraphSource2;
                    pic_DataFrm.Image = picTableSource2;
                    pnl_Parameter.Visible = true;
                    pnl_Curve.Visible = false;
                    pnl_DataDetail.Visible = false;
                }
                else
                {
                    MessageBox.Show(Language.LNG_NoFind);
                }

                pnl_LeftTool.Enabled = true;

            }
            catch (Exception ex)
            {
                pnl_LeftTool.Enabled = true;
            }
        }
        #endregion

        private void usb_DataReceived(Object sender, EventArgs e)
        {
            try
            {
                if (!hid.deviceOpened)
                {
                    return;
                }

                report variable;

                report reportNew = (report)e;
                // Replies arrive off the UI thread; the handler re-invokes itself on the UI
                // thread, and the inner call does all the work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(usb_DataReceived), new Object[] { sender, e });
                }


                else
                {
                    pnl_LeftTool.Enabled = false;
                    if (reportNew.reportBuff[4] == 0x03 | reportNew.reportBuff[4] == 0x05)
                    {
                        // Report type 0x03 and 0x05 are answers to the parameter-read commands;
                        // any other type is routed by RC12Parameter.commandType instead, so
                        // commandType must be set before every Write or the reply lands in the
                        // wrong branch.
                        if (!(reportNew.reportBuff[10] * 256 + reportNew.reportBuff[9] == 1))
                        {
                            if (reportNew.reportBuff[4] == 0x03)
                            {
                                // Bytes 7 and 8 form a big-endian address; 0, 48, 96, 152 and 204
                                // map the five type-0x03 blocks to slots 0 to 4 of readParResult,
                                // and an unlisted address is dropped without marking its slot.
                                switch (reportNew.reportBuff[7] * 256 + reportNew.reportBuff[8])
                                {
                                    case 0:
                                        // Insert shifts later entries rather than replacing them,
                                        // so the slot indexes hold only while blocks arrive in
                                        // command order; readParResult and ReasParState are
                                        // cleared before the first read command so each pass
                                        // starts empty.
                                        readParResult.Insert(0, reportNew.reportBuff);
                                        ReasParState.Insert(0, 1);
                                        break;
                                    case 48:
                                        readParResult.Insert(1, reportNew.reportBuff);
                                        ReasParState.Insert(1, 1);
                                        break;
                                    case 96:
                                        readParResult.Insert(2, reportNew.reportBuff);
                                        ReasParState.Insert(2, 1);
                                        break;
                                    case 152:
                                        readParResult.Insert(3, reportNew.reportBuff);
                                        ReasParState.Insert(3, 1);
                                        break;
                                    case 204:
                                        readParResult.Insert(4, reportNew.reportBuff);
                                        ReasParState.Insert(4, 1);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else if (reportNew.reportBuff[4] == 0x05)
                            {
                                // Type-0x05 blocks fill slots 5 to 9; with slots 0 to 4 these make
                                // the ten blocks that RC12Parameter is built from.
                                switch (reportNew.reportBuff[7] * 256 + reportNew.reportBuff[8])
                                {
                                    case 0:
                                        readParResult.Insert(5, reportNew.reportBuff);
                                        ReasParState.Insert(5, 1);
                                        break;
                                    case 112:
                                        readParResult.Insert(6, reportNew.reportBuff);
                                        ReasParState.Insert(6, 1);
                                        break;
                                    case 128:
                                        readParResult.Insert(7, reportNew.reportBuff);
                                        ReasParState.Insert(7, 1);
                                        break;
                                    case 208:
                                        readParResult.Insert(8, reportNew.reportBuff);
                                        ReasParState.Insert(8, 1);
                                        break;
                                    case 272:
                                        readParResult.Insert(9, reportNew.reportBuff);
                                        ReasParState.Insert(9, 1);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Each reply triggers the next read command only if the previous slot
                            // was marked, so one missing block stops the chain with an error
                            // message and the remaining blocks are never requested.
                            readParNow += 1;
                            // After the tenth block (readParNow reaches 10) the parameter object
                            // is built and the record upload starts.
                            if (readParNow < 10)
                            {
                                if (ReasParState[readParNow - 1] == 1)
                                {
                                    variable = new report(0, ReadParCommandList[readParNow]);
                                    RC12Parameter.commandType = Language.LNG_ReadParameter;
                                    Comm.usbHid.Write(variable, Language.LNG_ReadParameter);
                                }
                                else
                                {
                                    MessageBox.Show(Language.LNG_CommError);
                                }
                            }
                            else
                            {
                                Communal.RCParUpLoad = new RC12Parameter(readParResult);

                                if (Communal.RCParUpLoad.StateText == Language.LNG_FactoryTest)
                                {

                                }
                                else if (Communal.RCParUpLoad.StateText == Language.LNG_WaitVC)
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

                                //获取温度单位
                                Communal.TemUnit = Communal.RCParUpLoad.TemType;
                                if (Communal.RCParUpLoad.ActualNumber > 0)
                                {
                                    // Readings come six per packet. Example: 20 readings give 20 /
                                    // 6 + 1 = 4 packets, the last holding 20 % 6 = 2; 18 readings
                                    // give exactly 3 full packets with packetLenLast = 6.
                                    if (Communal.RCParUpLoad.ActualNumber % 6 == 0)
                                    {
                                        Comm.dataPacketSum = Communal.RCParUpLoad.ActualNumber / 6;
                                        packetLenLast = 6;
                                    }
                                    else
                                    {
                                        Comm.dataPacketSum = Communal.RCParUpLoad.ActualNumber / 6 + 1;
                                        packetLenLast = Communal.RCParUpLoad.ActualNumber % 6;
                                    }
                                    //清除变量上次存储的数据
                                    RC12UpData.Clear();
                                    receivedNumber.Clear();
                                    Comm.upstop = false;
                                    // The progress window runs on its own thread and loops until
                                    // Comm.upstop is set, so upstop is reset to false just before
                                    // it starts.
                                    System.Threading.Thread proccessThread = new System.Threading.Thread(showProccess);
                                    proccessThread.Start();
                                    Comm.upPacketNow = 0;
                                    // Packet 0 is logged here because its request is sent now;
                                    // each reply afterwards logs its own byte 6.
                                    receivedNumber.Add(Comm.upPacketNow);
                                    this.UpLoadCommand = Communal.UpLoadCommand(Comm.upPacketNow, packetLen);
                                    report Command = new report(0, this.UpLoadCommand);
                                    RC12Parameter.commandType = Language.LNG_UpLoad;
                                    Comm.usbHid.Write(Command, Language.LNG_UpLoad);
                                }
                                else
                                {
                                    Application.DoEvents();
                                    Communal.CurrDicInformation.Clear();
                                    Communal.CurrDicInformation.Add(0, Communal.RCParUpLoad);
                                    // With no readings, only the parameter set is shown, using a
                                    // single-logger curve with an empty record table.
                                    DrawCurve = new Curve(this.picCurve, Communal.CurrDicInformation, 1, Communal.datetype, Communal.timetype, curveXAsixStyle);
                                    controlAssignment(0);

                                    //判断如果没有采样信息且勾选了自动同步且是在待机状态向主机设置
                                    if (chkAutoSync.Checked && Communal.RCParUpLoad.StateText == Language.LNG_WaitManualStart)
                                    {
                                        // The sync is two writes, time zone then time; the counter
                                        // decides, in the SetParameter branch, which one has been
                                        // answered.
                                        _setParamCount = 0;

                                        RC12Parameter.commandType = Language.LNG_SetParameter;
                                        //计算时区
                                        int timeZoneTmp = GetTimeZone();
                                        //判断时区和时间是否需要设置
                                        if ((int.Parse(Communal.CurrDicInformation[0].TimeZone.Substring(4, 3)) != timeZoneTmp) || !SpanTime(Communal.CurrDicInformation[0].LoggerTime))
                                        {
                                            variable = new report(0, TimeZoneCommandByte(timeZoneTmp));
                                            Comm.usbHid.Write(variable, Language.LNG_SetParameter);
                                        }
                                    }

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
                    else if (RC12Parameter.commandType == Language.LNG_UpLoad)
                    {
                        receivedNumber.Add(reportNew.reportBuff[6]);

                        this.RC12UpData.Add(reportNew);
                        Comm.upPacketNow += 1;
                        // Every reply asks for the next packet until dataPacketSum have arrived;
                        // setting Comm.upstop stops the requests and leaves the partial data
                        // unprocessed.
                        if (Comm.upPacketNow < Comm.dataPacketSum)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            if (!Comm.upstop)
                            {
                                this.UpLoadCommand = Communal.UpLoadCommand(Comm.upPacketNow, packetLen);
                                report Command = new report(0, this.UpLoadCommand);
                                RC12Parameter.commandType = Language.LNG_UpLoad;
                                Comm.usbHid.Write(Command, Language.LNG_UpLoad);
                            }
                            else
                            {
                                pnl_LeftTool.Enabled = true;
                                this.Cursor = Cursors.Default;
                            }
                        }
                        else
                        {
                            DataTable table = Comm.CreateTable();
                            // The last packet may hold fewer than six readings, so the total count
                            // is passed to trim it.
                            listToDataTable(RC12UpData, ref table, Communal.RCParUpLoad.ActualNumber);
                            Communal.RCParUpLoad.RecordDT = table;
                            Communal.RCParUpLoad.ComputePar(table);

                            Communal.nowWork = Language.LNG_UploadData;

                            Communal.DicInformation.Clear();
                            Communal.DicInformation.Add(0, Communal.RCParUpLoad);
                            Communal.CurrDicInformation.Clear();
                            // The displayed set is a clone, so filtering CurrDicInformation leaves
                            // the full upload in DicInformation untouched.
                            Communal.CurrDicInformation[0] = Communal.DicInformation[0].Clone() as RC12Parameter;
                            // Passing ZeroDateTime for both bounds is used here as the value for
                            // the initial filter after an upload.
                            Communal.FilterRecords(Communal.ZeroDateTime, Communal.ZeroDateTime);
                            loadData();
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else if (RC12Parameter.commandType == Language.LNG_SetParameter)
                    {
                        _setParamCount += 1;
                        // The first reply answers the time-zone write, so the time command
                        // follows; the second reply ends the sync.
                        if (_setParamCount < 2)
                        {
                            int timeTmp = GetTimeZone();
                            variable = new report(0, TimeCommandByte(timeTmp));
                            Comm.usbHid.Write(variable, Language.LNG_SetParameter);
                        }
                        else
                        {
                            // AutoSyncFlag stops the USB timer from refreshing the form when the
                            // device drops off after syncing.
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
                    }
                }
            }
            catch (Exception ex)
            {
                pnl_LeftTool.Enabled = true;
            }

        }

        /// <summary>
        /// 设备拔出时启用左侧工具栏
        /// </summary>
        private void closeDevice()
        {
            pnl_LeftTool.Enabled = true;
        }

        #region 进度条

        public void showProccess()
        {
            try
            {
                frmPro = new FrmProgress();
                processEvent += new delProcess(frmPro.frmProgress_MyEvent);
                frmPro.Show();
                // Polls about every 50 ms, pumping messages on this thread so the progress window
                // stays responsive.
                while (!Comm.upstop)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);

                    refreshFrmProControl();
                }
                if (Comm.upstop)
                {
                    closeprocess();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 显示采样
        private void listToDataTable(List<report> list, ref DataTable DT, int recordTotal)
        {
            List<Dictionary<String, Object>> ReportBufferList = new List<Dictionary<String, Object>>();
            for (int i = 0; i < list.Count; i++)
            {
                ReportBufferList.Clear();
                int tmp;
                // Packet i holds six readings unless it would go past recordTotal. Example: 20
                // readings, packet 3 gets 20 % 6 = 2.
                if ((i + 1) * 6 <= recordTotal)
                {
                    tmp = 6;
                }
                else
                {
                    tmp = recordTotal % 6;
                }
                ReportBufferList = Communal.analysisRecord(list[i].reportBuff, tmp);
                for (int j = 0; j < ReportBufferList.Count; j++)
                {
                    DataRow row = DT.NewRow();
                    // Ids count from 1 across all packets because they follow the row count of the
                    // table.
                    row["Id"] = DT.Rows.Count + 1;
                    row["Time"] = ((DateTime)(ReportBufferList[j]["Time"])).ToString(Communal.datetype + " " + Communal.timetype);
                    // The decimal point is replaced with the chosen separator, so Temp is stored
                    // as text, not as a number.
                    row["Temp"] = ((ReportBufferList[j]["Temp"]).ToString().Replace(".", Communal.temptype));
                    row["Hum"] = ReportBufferList[j]["Hum"];
                    row["Mark"] = ReportBufferList[j]["Mark"];
                    row["Pause"] = ReportBufferList[j]["Pause"];
                    row["Stop"] = ReportBufferList[j]["Stop"];
                    DT.Rows.Add(row);
                }
            }
        }
        #endregion
    }
}
