using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Data;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Web;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        #region    统计方案1  先统计每一条数据，然后控制参数

        
        /// <summary>
        /// Rebuilds the form for the current Communal.nowWork mode: upload, history or edit. The
        /// statistics and the ten curve states are reset first, so nothing from an earlier load
        /// carries over when this runs again from the query dialog.
        /// </summary>
        private void loadData()
        {
            try
            {
                Communal.statistical_Y_MaxVT = 0f;
                Communal.statistical_Y_MinVT = 0f;
                Communal.statisticalAverageVT = 0f;
                Communal.statisticalMaxTimeT = new DateTime(2001, 1, 1, 1, 1, 1);
                Communal.statisticalMinTimeT = new DateTime(2001, 1, 1, 1, 1, 1);
                Communal.statisticalMaxSerialT = string.Empty;
                Communal.statisticalMinSerialT = string.Empty;
                // Each curveState slot is 1 when that logger's curve is selected. The record
                // counter in tim_CurveRefresh_Tick and the table in showDetailData both read these
                // slots, so every slot must start at 0 here.
                Communal.curveState[0] = 0;
                Communal.curveState[1] = 0;
                Communal.curveState[2] = 0;
                Communal.curveState[3] = 0;
                Communal.curveState[4] = 0;
                Communal.curveState[5] = 0;
                Communal.curveState[6] = 0;
                Communal.curveState[7] = 0;
                Communal.curveState[8] = 0;
                Communal.curveState[9] = 0;


                pic_XStretch.Enabled = true;
                pic_XCompress.Enabled = true;


                pic_Largen.Enabled = true;
                pic_Diminish.Enabled = true;
                pic_Restore.Enabled = true;

                // Mark editing starts switched off on every load, together with isMark below.
                pic_modfiy.Enabled = false;
                pic_SaveMark.Enabled = false;
               
                btn_Log1.Enabled = true;
                btn_Log2.Enabled = true;
                btn_Log3.Enabled = true;
                btn_Log4.Enabled = true;
                btn_Log5.Enabled = true;
                btn_Log6.Enabled = true;
                btn_Log7.Enabled = true;
                btn_Log8.Enabled = true;
                btn_Log9.Enabled = true;
                btn_Log10.Enabled = true;
                pnl_CurveHead.Enabled = true;
                pnl_End.Enabled = true;
                isMark = false;

                if(pnl_MarkFrom!=null)
                    pnl_MarkFrom.Visible = false;

                picCurve.Image = null;
                // Upload mode always shows a single logger. Any open query form is closed, and
                // only curve slot 0 is switched on.
                if (Communal.nowWork == Language.LNG_UploadData)//曲线窗体没有关闭
                {
                    if (frmquery != null)
                    {
                        frmquery.Close();
                        base.Show();
                    }
                    //上传数据只有一组数据 
                    pnlSingle.Visible = true;
                    pnlComplex.Visible = false;
                    btn_Log1.Visible = false; btn_Log2.Visible = false; btn_Log3.Visible = false; btn_Log4.Visible = false; btn_Log5.Visible = false;
                    btn_Log6.Visible = false; btn_Log7.Visible = false; btn_Log8.Visible = false; btn_Log9.Visible = false; btn_Log10.Visible = false;
                    //记录仪1
                    Communal.curveState[0] = 1;
                    //特殊事件
                    btn_SpecialEvent.Visible = false;
                    drawSpecialEvent = true;
                    btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                    btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;

                    // This return comes before the timers are started at the end, so a failed
                    // upload leaves the curve and table timers as they were.
                    if (Communal.Model == null)
                    {
                        MessageBox.Show(Language.LNG_UploadFaild);
                        return;
                    }

                    drawLog1 = true;
                    allowDrawCurve[0] = true;

                    // Comm.upstop is set here and again after the mode branches.
                    Comm.upstop = true;

                    rbtnID.Visible = false;
                    rbtnTime.Visible = false;

                    // Upload data is written to the database only after the Model check has
                    // passed.
                    Communal.savedatabase();
                }

                else if (Communal.nowWork == Language.LNG_HistoricalRecord)//历史记录
                {



                    #region 参数＋曲线＋跟数据
                    pic_ParFrm.Image = picSummarySource1;
                    pic_CurveFrm.Image = picGraphSource2;
                    pic_DataFrm.Image = picTableSource2;
                    pic_Belsavia.Image = Properties.Resources.LOGO01;

                    //显示参数窗体
                    pnl_Parameter.Visible = true;
                    #endregion

                    // The form is shown before the empty check below. A query that selects nothing
                    // still brings the main form back, with an empty parameter page.
                    base.Show();

                    if (Communal.DataTableSelect.Count == 0)
                        return;


                    #region 显示那些组动态更新DataGridView
                    // Counts down and stops above index 0, so the first column is kept and every
                    // added column is removed. Removing from the end keeps the lower indexes valid
                    // while the loop runs.
                    for (int i = dgv_ComplexPar.Columns.Count - 1; i > 0; i--)
                    {
                        dgv_ComplexPar.Columns.RemoveAt(i);

                    }

                    // Adds DataTableSelect.Count - 1 columns beside the kept first one, so the
                    // grid ends with one column per selected table. For example, 4 tables give
                    // columns 0, "0", "1" and "2".
                    for (int i = 0; i < Communal.DataTableSelect.Count - 1; i++)
                    {
                        dgv_ComplexPar.Columns.Add(i.ToString(), i.ToString());

                    }

                    for (int j = 0; j < dgv_ComplexPar.Columns.Count; j++)
                    {
                        dgv_ComplexPar.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dgv_ComplexPar.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }

                    //加载参数窗体
                    inquireTable(Communal.DataTableSelect);

                    #endregion

                    #region 
                    btn_Log1.Visible = false; btn_Log2.Visible = false; btn_Log3.Visible = false; btn_Log4.Visible = false; btn_Log5.Visible = false;
                    btn_Log6.Visible = false; btn_Log7.Visible = false; btn_Log8.Visible = false; btn_Log9.Visible = false; btn_Log10.Visible = false;

                    //记录曲线是否可画
                    for (int i = 0; i < allowDrawCurve.Length; i++)
                        allowDrawCurve[i] = false;
                    //显画参数＋特殊事件系统
                    pnl_Parameter.Visible = true;
                    pnl_Curve.Visible = false;
                    pnl_DataDetail.Visible = false;
               
                    // One entry in DicInformation is drawn as a single logger with special events.
                    // Two or more use the compare panel with one button per logger.
                    if (Communal.DicInformation.Count == 1)//主机
                    {
                        pnlComplex.Visible = false;
                        pnlSingle.Visible = true;
                        //显示曲线
                        drawLog1 = true;
                        allowDrawCurve[0] = true;
                        Communal.curveState[0] = 1;
                        //特殊事件
                        btn_SpecialEvent.Visible = false;
                        drawSpecialEvent = true;
                        btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                        btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;

                        rbtnID.Visible = false;
                        rbtnTime.Visible = false;

                    }
                    else //复合系统
                    {
                        pnlSingle.Visible = false;
                        pnlComplex.Visible = true;
                        //特殊事件
                        btn_SpecialEvent.Visible = false;
                        drawSpecialEvent = false;
                        rbtnID.Visible = true;
                        rbtnTime.Visible = true;

                        //计算日志10个按钮特征值 10
                        if (toolTip1 != null)
                            toolTip1.Dispose();
                        toolTip1 = new System.Windows.Forms.ToolTip();

                        // Logger i (1-based) maps to btn_Logi, curve colour i and curveState[i -
                        // 1]. The default case ignores any logger past the tenth, so that logger
                        // gets no button and no curve.
                        for (int i = 1; i <= Communal.DicInformation.Count; i++)
                        {
                            switch (i)
                            {
                                case 1:
                                    drawLog1 = true;
                                    btn_Log1.Visible = true;
                                    btn_Log1.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log1.BackColor = Communal.Curve1_color;
                                    btn_Log1.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[0] = 1;
                                    // The tooltip shows the full serial and travel number, while
                                    // the button text shows only the serial followed by "...".
                                    toolTip1.SetToolTip(btn_Log1, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);

                                    break;
                                case 2:
                                    drawLog2 = true;
                                    btn_Log2.Visible = true;
                                    btn_Log2.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log2.BackColor = Communal.Curve2_color;
                                    btn_Log2.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[1] = 1;
                                    toolTip1.SetToolTip(btn_Log2, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 3:
                                    drawLog3 = true;
                                    btn_Log3.Visible = true;
                                    btn_Log3.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log3.BackColor = Communal.Curve3_color;
                                    btn_Log3.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[2] = 1;
                                    toolTip1.SetToolTip(btn_Log3, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 4:
                                    drawLog4 = true;
                                    btn_Log4.Visible = true;
                                    btn_Log4.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log4.BackColor = Communal.Curve4_color;
                                    btn_Log4.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[3] = 1;
                                    toolTip1.SetToolTip(btn_Log4, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 5:
                                    drawLog5 = true;
                                    btn_Log5.Visible = true;
                                    btn_Log5.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log5.BackColor = Communal.Curve5_color;
                                    btn_Log5.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[4] = 1;
                                    toolTip1.SetToolTip(btn_Log5, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 6:
                                    drawLog6 = true;
                                    btn_Log6.Visible = true;
                                    btn_Log6.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log6.BackColor = Communal.Curve6_color;
                                    btn_Log6.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[5] = 1;
                                    toolTip1.SetToolTip(btn_Log6, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 7:
                                    drawLog7 = true;
                                    btn_Log7.Visible = true;
                                    btn_Log7.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log7.BackColor = Communal.Curve7_color;
                                    btn_Log7.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[6] = 1;
                                    toolTip1.SetToolTip(btn_Log7, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 8:
                                    drawLog8 = true;
                                    btn_Log8.Visible = true;
                                    btn_Log8.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log8.BackColor = Communal.Curve8_color;
                                    btn_Log8.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[7] = 1;
                                    toolTip1.SetToolTip(btn_Log8, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 9:
                                    drawLog9 = true;
                                    btn_Log9.Visible = true;
                                    btn_Log9.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log9.BackColor = Communal.Curve9_color;
                                    btn_Log9.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[8] = 1;
                                    toolTip1.SetToolTip(btn_Log9, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 10:
                                    drawLog10 = true;
                                    btn_Log10.Visible = true;
                                    btn_Log10.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log10.BackColor = Communal.Curve10_color;
                                    btn_Log10.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[9] = 1;
                                    toolTip1.SetToolTip(btn_Log10, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                default:
                                    break;
                            }

                        }



                    }
                    #endregion
                }

                else if (Communal.nowWork == Language.LNG_Insert)//编辑数据
                {
                    #region 参数＋曲线＋跟数据
                    pic_ParFrm.Image = picSummarySource1;
                    pic_CurveFrm.Image = picGraphSource2;
                    pic_DataFrm.Image = picTableSource2;
                    pic_Belsavia.Image = Properties.Resources.LOGO01;

                    //显示参数窗体
                    pnl_Parameter.Visible = true;
                    #endregion

                    #region 
                    btn_Log1.Visible = false; btn_Log2.Visible = false; btn_Log3.Visible = false; btn_Log4.Visible = false; btn_Log5.Visible = false;
                    btn_Log6.Visible = false; btn_Log7.Visible = false; btn_Log8.Visible = false; btn_Log9.Visible = false; btn_Log10.Visible = false;

                    //记录曲线是否可画
                    for (int i = 0; i < allowDrawCurve.Length; i++)
                        allowDrawCurve[i] = false;
                   
                    //显画参数＋特殊事件系统
                    pnl_Parameter.Visible = true;
                    pnl_Curve.Visible = false;
                    pnl_DataDetail.Visible = false;

                    //记录仪1
                             
                        pnlComplex.Visible = false;
                        pnlSingle.Visible = true;
                        
                        //显示曲线
                        drawLog1 = true;
                        allowDrawCurve[0] = true;
                        Communal.curveState[0] = 1;
                        //特殊事件
                        btn_SpecialEvent.Visible = false;
                        drawSpecialEvent = true;
                        btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                        btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;

                        rbtnID.Visible = false;
                        rbtnTime.Visible = false;

                   
                    #endregion
                }

                // Runs for every logger in DicInformation in all three modes. When that list is
                // empty, the loop does nothing.
                for (int i = 0; i < Communal.DicInformation.Count; i++)
                {
                    controlAssignment(i);
                }


                Comm.upstop = true;
                frmdataload = true;
                rbtnTime.Checked = true;

                // The Curve is built after all flags and controls are set, from the current
                // DicInformation and axis settings.
                DrawCurve = new Curve(picCurve, Communal.DicInformation, 1,
                    Communal.datetype, Communal.timetype, curveXAsixStyle);

                // The curve timer and the refresh timer are started 50 ms apart.
                dgvfresh = true;
                tim_Cruve.Enabled = true;
                Thread.Sleep(50);
                tim_CurveRefresh.Enabled = true;
                pnl_LeftTool.Enabled = true;
                
            }
            catch (Exception error)
            {
                // The left toolbar is enabled again on failure too. picInquery_Click disables it
                // before opening the query.
                pnl_LeftTool.Enabled = true;
                MessageBox.Show(error.ToString());
            }

        }
        #endregion


        /// <summary>
        /// Sends the packet counters to the progress form through q, but only while that form
        /// exists and is not disposed. Any exception here is ignored.
        /// </summary>
        public void refreshFrmProControl()
        {
            try
            {
                if (frmPro != null && !frmPro.IsDisposed)
                {
                    q.Invoke(Comm.upPacketNow, Comm.dataPacketSum,Comm.dataSum);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// When called from another thread, this marshals itself onto frmPro's UI thread. Close is
        /// called only once a handle exists.
        /// </summary>
        private void closeprocess()
        {
            try
            {
                if (frmPro.InvokeRequired)
                {

                    delClosePro d = new delClosePro(closeprocess);
                    frmPro.Invoke(d, new object[] { });
                }
                else
                {
                    if (frmPro.IsHandleCreated)
                    {
                        frmPro.Close();
                    }
                }
            }
            catch (Exception)
            {}

        }


        /// <summary>
        /// Return path from FrmParamete. picSet_Click removes usb_DataReceived when a device
        /// already exists, and this adds it back. Each call adds the handler once more, so the two
        /// calls must stay paired.
        /// </summary>
        private void thisShow()
        {
            try
            {              
                    if (Comm.usbHid == null)
                    {
                        Comm.usbHid = new hid();
                        Comm.usbHid.DataReceived += new EventHandler<report>(usb_DataReceived);
                        Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);
                    }
                    else
                    {
                        Comm.usbHid.DataReceived += new EventHandler<report>(usb_DataReceived);
                    }

                    tim_UsbComm.Enabled = true;
                    base.Show();
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// The toolbar stays disabled while the modal query is open. loadData runs when a selection
        /// is confirmed, and DataSelectReturn shows the form again when the query is cancelled.
        /// </summary>
        private void picInquery_Click(object sender, EventArgs e)
        {
            isMark = true;
            markButtonClick();
            pnl_LeftTool.Enabled = false;
            // Lets the disabled toolbar and the button state repaint before this form is hidden.
            System.Windows.Forms.Application.DoEvents();
            frmquery = new FrmQuery();
            frmquery.eventSelectOK += new DelSelectOK(loadData);
            frmquery.eventReturn += new DelDSReturn(DataSelectReturn);
            frmquery.StartPosition = FormStartPosition.CenterScreen;
            this.Hide();
            frmquery.ShowDialog();
            pnl_LeftTool.Enabled = true;
        }

        private void picClose_Click(object sender, EventArgs e)
        {


            // Writes "0" through Communal.writeTxt before the process is killed. Kill ends the
            // process at once, so no closing handlers of any form run.
            if (MessageBox.Show(Language.LNG_ExitSaveWarm, Language.LNG_Prompts, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {

                Communal.writeTxt("0");
                Process.GetCurrentProcess().Kill();
            }

        }

        private void picMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        private void DataSelectReturn()
        {
            this.Show();
        }
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Moves the window by how far the mouse has moved from the point where the button went
        /// down. That point is stored in local coordinates by the MouseDown handlers.
        /// </summary>
        private void pnl_Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Location = new Point(this.Location.X + e.X - downPoint.X, this.Location.Y + e.Y - downPoint.Y);
            }
        }

        private void pnl_Title_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Draws the cached frame bitmap, the cursor line and the reading under it, then works out
        /// which logger the data table will show. Any exception is ignored, so the timer keeps
        /// ticking.
        /// </summary>
        private void tim_CurveRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // Drawing is skipped while the curve shows the SizeAll cursor, and until loading
                // is done and at least one logger exists.
                if ((frmdataload) && (Pic_Load) && (Communal.DicInformation.Count > 0) && (picCurve.Cursor != Cursors.SizeAll))
                {
                
                    graph_pic = picCurve.CreateGraphics();
                    graph_pic.DrawImage(bmp_Frame, 0, 0);

                    if ((pic_line) && (Communal.DicInformation[0].RecordDT != null))
                    {
                        // The vertical line runs from 10% to 90% of the picture height, with 5 px
                        // extra at each end. For a height of 400 it runs from 35 to 365.
                        graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve.Height * 0.1) - 5, cur_x, (int)(picCurve.Height * 0.9) + 5);

                        if ((DrawCurve.ImmediateTem != string.Empty) && (DrawTem))
                        {
                            DrawCurve.immediateData(cur_x);

                            // Three lines of text: the number, the temperature and the time of the
                            // reading at cur_x.
                            drawImmediatelyValue = DrawCurve.ImmediateNum + Environment.NewLine + DrawCurve.ImmediateTem + Environment.NewLine + DrawCurve.ImmediateTime;

                            PointF PF = new PointF(immediateX, immediateY);

                            graph_pic.DrawString(drawImmediatelyValue, new Font("Arial", 8), new Pen(Color.Red, 1).Brush, PF);

                        }
                    }
                }


                #region 数据浏览数据总数

                //检测曲线绘制控件、检测数据选择列表
                if (Communal.DicInformation.Count == 0)
                    Communal.int_recordnumber = 0;
                else if (Communal.DicInformation.Count == 1)
                {
                    Communal.frmDataSelectdDgv = 0;
                    Communal.int_recordnumber = Communal.DicInformation[0].DT_DataCount;
                }
                else if (Communal.DicInformation.Count > 1)
                {
                    int chkDisplayIndex = 0;
                    // Counts the selected curves. Each curveState slot holds 0 or 1.
                    int isAllow = Communal.curveState[0] + Communal.curveState[1] + Communal.curveState[2] + Communal.curveState[3] + Communal.curveState[4] + Communal.curveState[5] + Communal.curveState[6] + Communal.curveState[7] + Communal.curveState[8] + Communal.curveState[9];
                    // With no curve selected, or more than one, the first logger is used.
                    if ((isAllow == 0) || (isAllow > 1))
                        chkDisplayIndex = 0;
                    else
                    {
                        // With exactly one slot set to 1, the weighted sum gives that slot's
                        // 1-based number. Only curveState[3] = 1 gives 4, and the decrement below
                        // turns that into index 3.
                        chkDisplayIndex = Communal.curveState[0] + Communal.curveState[1] * 2 + Communal.curveState[2] * 3 + Communal.curveState[3] * 4 + Communal.curveState[4] * 5
                        + Communal.curveState[5] * 6 + Communal.curveState[6] * 7 + Communal.curveState[7] * 8 + Communal.curveState[8] * 9 + Communal.curveState[9] * 10;
                        chkDisplayIndex--;
                    }

                    Communal.frmDataSelectdDgv = chkDisplayIndex;
                    Communal.int_recordnumber = Communal.DicInformation[chkDisplayIndex].DT_DataCount;
                }
                #endregion

            }
            catch (Exception)
            { }
        }

        private void pic_ParFrm1_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;            
        }

        private void pic_ParFrm3_Click(object sender, EventArgs e)
        {
            
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;
        }

        private void pic_CurFrm3_Click(object sender, EventArgs e)
        {

            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;
        
        }

        private void pic_CurveFrm1_Click(object sender, EventArgs e)
        {

            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;
        }

        private void pic_DataFrm1_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = true;            
        }

        private void pic_CuFrm2_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;
        }

        private void pic_DataFrm2_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = true;
        }

        private void pic_ParFrm2_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;
        }

        private void pic_DataFrm3_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = true;
        }


        /// <summary>
        /// Fills the first page of the table for one logger. With several loggers, exactly one
        /// curve must be selected, otherwise the table stays empty and paging is disabled.
        /// </summary>
        private void showDetailData()
        {
            //数据明细
            foreach (DataGridViewRow dgvr in dgvPaging.Rows)
            {
                for (int i = 0; i < dgvPaging.ColumnCount; i++)
                    dgvr.Cells[i].Value = string.Empty;
            }
            lblTotalCount.Text = "0";
            lblPageCount.Text = "0";
            lblCurrentPage.Text = "0";
            

            if (Communal.DicInformation.Count == 0)
            {
                MessageBox.Show(Language.LNG_OnlyOne);
                pbFirst.Enabled = false;
                pbPrev.Enabled = false;
                pbNext.Enabled = false;
                pbEnd.Enabled = false;
                pbGo.Enabled = false;
                return;
            }

            if (Communal.DicInformation.Count == 1)
            {
                chkDisplayIndex = 0;
            }
            else if (Communal.DicInformation.Count > 1)
            {
                int isAllow = Communal.curveState[0] + Communal.curveState[1] + Communal.curveState[2] + Communal.curveState[3] + Communal.curveState[4] + Communal.curveState[5] + Communal.curveState[6] + Communal.curveState[7] + Communal.curveState[8] + Communal.curveState[9];
                if ((isAllow == 0) || (isAllow > 1))
                {
                    lb_showDeviceID.Text = string.Empty;
                    MessageBox.Show(Language.LNG_OnlyOne);
                    pbFirst.Enabled = false;
                    pbPrev.Enabled = false;
                    pbNext.Enabled = false;
                    pbEnd.Enabled = false;
                    pbGo.Enabled = false;                    
                    return;
                }
                // Same weighted sum as in tim_CurveRefresh_Tick. Here exactly one slot is set,
                // because of the check above.
                chkDisplayIndex = Communal.curveState[0] + Communal.curveState[1] * 2 + Communal.curveState[2] * 3 + Communal.curveState[3] * 4 + Communal.curveState[4] * 5
                + Communal.curveState[5] * 6 + Communal.curveState[6] * 7 + Communal.curveState[7] * 8 + Communal.curveState[8] * 9 + Communal.curveState[9] * 10;
                chkDisplayIndex--;
            }

            currentPage = 1;

            if (Communal.DicInformation.Count == 0)
                return;
            //主机无数据
            if (Communal.DicInformation[chkDisplayIndex].RecordDT == null)
            { }
            else
            {
                dispalyRow = selectData(Communal.DicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                refreshDGV(dispalyRow, pageSize, totalColumn, Communal.DicInformation[chkDisplayIndex].UpLimitT[0], Communal.DicInformation[chkDisplayIndex].DownLimitT[0]
                      , totalRow, Communal.DicInformation[chkDisplayIndex].AlarmModeTText);
                lb_showDeviceID.Text = Communal.DicInformation[chkDisplayIndex].SerialNum + "_" + Communal.DicInformation[chkDisplayIndex].TravelNum;


                lblTotalCount.Text = Communal.DicInformation[chkDisplayIndex].ActualNumber.ToString();//记录仪记录数据数目


                // Rounds the page count up. 250 records at 100 per page give 3 pages, and 200 give
                // 2.
                if (Communal.DicInformation[chkDisplayIndex].ActualNumber % pageSize > 0)//记录仪记录数据数目能所加的余数
                    countPage = (Communal.DicInformation[chkDisplayIndex].ActualNumber / pageSize) + 1;
                else
                    countPage = (Communal.DicInformation[chkDisplayIndex].ActualNumber / pageSize);


                lblPageCount.Text = countPage.ToString();
                lblCurrentPage.Text = currentPage.ToString();
                pbPrev.Enabled = false;
                pbNext.Enabled = true;
                // Clears the default selection of the first row after filling.
                dgvPaging.Rows[0].Selected = false;//数据明细初始化后，选择集合中没有值
            }
        }
        //读取DataTable中指定页的数据
        private DataRow[] selectData(DataTable DT, int pagesize, int currentpage)
        {
            DataRow[] drs;

            StringBuilder strselect = new StringBuilder();
            StringBuilder strsort = new StringBuilder();
            strselect.Append("id>=" + ((currentpage - 1) * pagesize + 1) + " and id<=" + (currentpage * pagesize));
            strsort.Append("id asc");
            drs = DT.Select(strselect.ToString(), strsort.ToString());
            return drs;
        }
        //刷新数据明细表格内容
        private void refreshDGV(DataRow[] arrayRows, int pagesize, int dgvColumnCount, float upAlarm, float downAlarm, int dgvRowCount, string alarmType)
        {
            try
            {
                for (int i = 0; i < dgvPaging.RowCount; i++)
                {
                    for (int j = 0; j < dgvPaging.ColumnCount; j++)
                    {
                        dgvPaging.Rows[i].Cells[j].Value = null;
                    }
                }

                // All four temperature headers follow the current unit.
                dgvPaging.Columns["colTem1"].HeaderText = "T" + Communal.TemUnit;
                dgvPaging.Columns["colTem2"].HeaderText = "T" + Communal.TemUnit;
                dgvPaging.Columns["colTem3"].HeaderText = "T" + Communal.TemUnit;
                dgvPaging.Columns["colTem4"].HeaderText = "T" + Communal.TemUnit;

                for (int i = 0; i < arrayRows.Length; i++)
                {
                    //行数
                    int _row = i % dgvRowCount;
                    //列数
                    int _column = i / dgvRowCount;
                    //行的实体
                    DataRow dr = arrayRows[i];
                    dgvPaging.Rows[_row].Cells[_column * 3].Value = dr["Id"];
                    dgvPaging.Rows[_row].Cells[_column * 3 + 1].Value = dr["Time"];
 

                    // Pause is checked before the two sentinel temperatures, so a paused reading
                    // shows as paused even when its value equals a sentinel.
                    if ((bool)dr["Pause"])
                        dgvPaging.Rows[_row].Cells[_column * 3 + 2].Value = Language.LNG_Pause;

                    else if ((float)dr["Temp"] == Properties.Settings.Default.USBTemp)
                        dgvPaging.Rows[_row].Cells[_column * 3 + 2].Value = Language.LNG_USB;
                    else if ((float)dr["Temp"] == Properties.Settings.Default.ErrorTemp)
                        dgvPaging.Rows[_row].Cells[_column * 3 + 2].Value = Language.LNG_NC;
                    else
                        dgvPaging.Rows[_row].Cells[_column * 3 + 2].Value = dr["Temp"];


                    // Pause and sentinel readings use the pause colour and font2, and skip the
                    // alarm check.
                    if (((float)dr["Temp"] == Properties.Settings.Default.ErrorTemp) || ((float)dr["Temp"] == Properties.Settings.Default.USBTemp) || ((bool)dr["Pause"]))
                    {
                        dgvPaging.Rows[_row].Cells[_column * 3 + 1].Style.ForeColor = Communal.pause_color;
                        dgvPaging.Rows[_row].Cells[_column * 3 + 2].Style.ForeColor = Communal.pause_color;
                        dgvPaging.Rows[_row].Cells[_column * 3 + 1].Style.Font = font2;
                        dgvPaging.Rows[_row].Cells[_column * 3 + 2].Style.Font = font2;
                    }
                    else
                    {
                        dgvPaging.Rows[_row].Cells[_column * 3 + 1].Style.Font = font1;
                        dgvPaging.Rows[_row].Cells[_column * 3 + 2].Style.Font = font1;
                        

                        // The alarm branches below cast the cell back to float. That only works
                        // because this branch is reached only when the cell holds the raw Temp
                        // value.
                        if (alarmType == Language.LNG_NoAlarm)
                        {
                            dgvPaging.Rows[_row].Cells[_column * 3 + 1].Style.ForeColor = Communal.Curve1_color;
                            dgvPaging.Rows[_row].Cells[_column * 3 + 2].Style.ForeColor = Communal.Curve1_color;
                        }
                        else if ((float)dgvPaging.Rows[_row].Cells[_column * 3 + 2].Value > upAlarm)
                        {
                            //判断颜色  上限报警
                            dgvPaging.Rows[_row].Cells[_column * 3 + 1].Style.ForeColor = Communal.AlarmTUp_color;
                            dgvPaging.Rows[_row].Cells[_column * 3 + 2].Style.ForeColor = Communal.AlarmTUp_color;
                        }
                        else if ((float)dgvPaging.Rows[_row].Cells[_column * 3 + 2].Value < downAlarm)
                        {
                            //判断颜色  下限报警
                            dgvPaging.Rows[_row].Cells[_column * 3 + 1].Style.ForeColor = Communal.AlarmTDown_color;
                            dgvPaging.Rows[_row].Cells[_column * 3 + 2].Style.ForeColor = Communal.AlarmTDown_color;
                        }
                        else
                        {
                            //判断颜色  正常显示
                            dgvPaging.Rows[_row].Cells[_column * 3 + 1].Style.ForeColor = Communal.Curve1_color;
                            dgvPaging.Rows[_row].Cells[_column * 3 + 2].Style.ForeColor = Communal.Curve1_color;
                        }
                    }


                    // The mark style is set last, so it overrides both the pause colour and the
                    // alarm colour.
                    if ((bool)dr["Mark"])
                    {
                        dgvPaging.Rows[_row].Cells[_column * 3 + 1].Style.ForeColor = Communal.SpecialEvent_color;
                        dgvPaging.Rows[_row].Cells[_column * 3 + 2].Style.ForeColor = Communal.SpecialEvent_color;
                        dgvPaging.Rows[_row].Cells[_column * 3 + 1].Style.Font = font2;
                        dgvPaging.Rows[_row].Cells[_column * 3 + 2].Style.Font = font2;
                    }
                }
                dgvPaging.Refresh();


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each click flips readAllow.
        /// </summary>
        private void picLast_Click_1(object sender, EventArgs e)
        {
            if (readAllow)
                readAllow = false;
            else
                readAllow = true;
        }

        private void picSet_Click(object sender, EventArgs e)
        {
            try
            {
                isMark = true;
                markButtonClick();
                FrmParamete frmp = new FrmParamete();
                if (Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);
                }
                else
                {
                    // This form stops receiving device reports while FrmParamete is open. thisShow
                    // adds the handler back.
                    Comm.usbHid.DataReceived -= new EventHandler<report>(usb_DataReceived);
                }


                frmp.returnFrmData += new DelReturnP(thisShow);
                frmp.StartPosition = FormStartPosition.CenterScreen;
                // USB polling from this form stops while the parameter dialog is modal. thisShow
                // restarts it.
                tim_UsbComm.Enabled = false;
                this.Hide();
                frmp.ShowDialog();
            }
            catch (Exception)
            {

            }
        }
    }
}
