/*
 * Builds a legend image, toggles which curves are drawn, and starts a parameter upload over USB
 * HID. drawMultiplexCurves copies the bmp_Frame bitmap, writes up to six serial numbers from
 * Communal.CurrDicInformation on it in the curve colours, and saves the result as tmp.bmp in the
 * startup folder. chk_CheckedChanged flips the per-curve flags in allowDrawCurve, drawLogN and
 * Communal.curveState together, then sets dgvfresh. picUpLoad_Click clears the shared upload
 * counters and result collections, sends the first command in ReadParCommandList, and switches the
 * view to the parameter panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RC;
using TORBENIA.Properties;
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
            // The new bitmap takes bmp_Frame's size, so drawing the frame at (0,0) below covers
            // the whole image before any labels go on top.
            Bitmap bmp = new Bitmap(bmp_Frame.Width, bmp_Frame.Height);
            Graphics g = Graphics.FromImage(bmp);
            Pen p_RefTemp = new Pen(Color.Black, 5);

            // The frame is drawn first so the serial-number labels drawn afterwards appear above
            // it.
            g.DrawImage(bmp_Frame, new Point(0, 0));

            // Only indexes 0 to 5 have a case; any entries past the sixth fall to default and get
            // no label.
            for (int i = 0; i < Communal.CurrDicInformation.Count; i++)
            {
                // Each label sits at 1% of picCurve's width plus a fixed offset that grows by 140
                // per index (10, 150, 290, ...), at 10% of its height minus 30. For example, with
                // a width of 800 and a height of 500, label 0 is at (8+10, 50-30) = (18, 20) and
                // label 2 is at (8+290, 20) = (298, 20). The positions come from picCurve, not
                // from bmp_Frame.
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

            // Any earlier tmp.bmp is deleted before saving. File.Delete does not throw when the
            // file is absent, so the first run also works.
            File.Delete(Path.Combine(Application.StartupPath, "tmp.bmp"));
            // The image is written in BMP format to a fixed path, so each call replaces the
            // previous output.
            bmp.Save(Path.Combine(Application.StartupPath, "tmp.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);

            // The bitmap and graphics are disposed only after Save, because saving needs the
            // bitmap to still be alive.
            bmp.Dispose();
            g.Dispose();
            p_RefTemp.Dispose();
        }
        #endregion

        #region 曲线类型标签的单选事件
        /// <summary>
        /// Shared click handler for the curve-toggle buttons. The sender must be a Button:
        /// otherwise the as cast yields null and reading Name throws.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            // The control's Name picks the case. btn_LogN controls curve slot N-1 in
            // allowDrawCurve and Communal.curveState.
            switch ((sender as Button).Name)
            {
                case "btn_Log1":
                    // Turning a curve off sets all three flags for it to false or 0 and greys the
                    // button (Snow text on DimGray). These flags must be changed together so they
                    // stay in step.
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
                        // Turning a curve on sets the flags to true or 1 and paints the button in
                        // that curve's colour with black text.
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
                        // While on, btn_Log7 to btn_Log10 all use Communal.Curve6_color as their
                        // background.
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
                // The special-event button changes only drawSpecialEvent and its own colours. It
                // has no slot in allowDrawCurve or curveState.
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
                // An unrecognised button name changes no flags, but dgvfresh is still set below.
                default:
                    break;
            }
            // dgvfresh is set on every call, whichever branch ran.
            dgvfresh = true;
        }
        #endregion

        #region 画曲线的定时器

        #endregion

        #region 查找USB设备

        #endregion

        #region 上传数据按钮

        /// <summary>
        /// Starts reading parameters from the device. It sends only the first read command; nothing
        /// here waits for a reply.
        /// </summary>
        private void picUpLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // isMark is set before markButtonClick runs, so that method sees the flag already
                // true.
                isMark = true;
                markButtonClick();

                // CheckDevicePresent is called up to twice. A result of 1 or 0 counts as present;
                // any other value shows LNG_NoFind and sends nothing.
                if (Comm.usbHid.CheckDevicePresent() == 1 || Comm.usbHid.CheckDevicePresent() == 0)
                {
                    // The left tool panel is disabled while the command is set up and sent.
                    pnl_LeftTool.Enabled = false;
                    //下位机向上位机传查询指令
                    RC12Parameter.commandType = Language.LNG_ReadParameter;
                    //重置上传的参数
                    readParResult.Clear();
                    // The data and packet counters on Comm and the read index are zeroed, together
                    // with readParResult and ReasParState, so a new upload never mixes with data
                    // from an earlier one.
                    Comm.dataSum = 0;
                    Comm.upPacketNow = 0;
                    Comm.dataPacketSum = 0;
                    // readParNow is reset to 0 before it indexes ReadParCommandList, so the first
                    // command in that list is the one sent here.
                    readParNow = 0;
                    ReasParState.Clear();
                    // Communal.nowWork records the current operation as the upload-data language
                    // string.
                    Communal.nowWork = Language.LNG_UploadData;

                    // The report is built with 0 as its first argument and the current read
                    // command as its second.
                    report reportNew = new report(0, ReadParCommandList[readParNow]);
                    // Communal.Dic_GetPar is emptied before the write so that replies fill a clean
                    // dictionary.
                    Communal.Dic_GetPar.Clear();
                    // commandType is set again right before Write, so at send time it holds the
                    // read-parameter value.
                    RC12Parameter.commandType = Language.LNG_ReadParameter;
                    Comm.usbHid.Write(reportNew, Language.LNG_ReadParameter);

                    // After sending, the view switches to the parameter panel, shows the summary
                    // image for that tab, and hides the curve and data panels.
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

                // The panel is re-enabled on every path that does not throw, including the
                // device-not-found branch. It is disabled only for the length of this method.
                pnl_LeftTool.Enabled = true;

            }
            catch (Exception ex)
            {
                // Any exception is swallowed with no message, and this line re-enables the left
                // tool panel so the form stays usable.
                pnl_LeftTool.Enabled = true;
            }
        }
        #endregion

        #region 进度条

        #endregion

        #region 显示采样
        #endregion
    }
}
