using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DBHelper;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        private void loadData()
        {
            try
            {
                // Statistics are reset to zero and a fixed placeholder date before every load, so
                // values from the previous data set do not carry over.
                Communal.statistical_Y_MaxVT = 0;
                Communal.statistical_Y_MinVT = 0;
                Communal.statisticalAverageVT = 0;
                Communal.statisticalMaxTimeT = new DateTime(2001, 1, 1, 1, 1, 1);
                Communal.statisticalMinTimeT = new DateTime(2001, 1, 1, 1, 1, 1);
                Communal.statisticalMaxSerialT = string.Empty;
                Communal.statisticalMinSerialT = string.Empty;
                // All ten curve slots are cleared first. Each branch below then switches on only
                // the slots it loads, and the single-selection tests elsewhere depend on that.
                for(int i = 0; i < 10; i++)
                {
                    Communal.curveState[i] = 0;
                }
                pic_XStretch.Enabled = true;
                pic_XCompress.Enabled = true;
                pic_Largen.Enabled = true;
                pic_Diminish.Enabled = true;
                pic_Restore.Enabled = true;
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
                if(pnl_MarkFrom != null) pnl_MarkFrom.Visible = false;
                picCurve.Image = null;
                if(Communal.nowWork == Language.LNG_UploadData)
                {
                    if(frmquery != null) { frmquery.Close(); Show(); }
                    pnlSingle.Visible = true;
                    pnlComplex.Visible = false;
                    btn_Log1.Visible = false;
                    btn_Log2.Visible = false;
                    btn_Log3.Visible = false;
                    btn_Log4.Visible = false;
                    btn_Log5.Visible = false;
                    btn_Log6.Visible = false;
                    btn_Log7.Visible = false;
                    btn_Log8.Visible = false;
                    btn_Log9.Visible = false;
                    btn_Log10.Visible = false;
                    Communal.curveState[0] = 1;
                    btn_SpecialEvent.Visible = false;
                    drawSpecialEvent = true;
                    btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                    btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;
                    // This returns before the database save and the timers start if no upload
                    // model exists. The toolbar and curve controls have already been re-enabled by
                    // then.
                    if(Communal.Model == null) { MessageBox.Show(Language.LNG_UploadFaild); return; }
                    drawLog1 = true;
                    allowDrawCurve[0] = true;
                    Comm.upstop = true;
                    rbtnID.Visible = false;
                    rbtnTime.Visible = false;
                    // Only uploaded data is saved. Filtered, historical and inserted data are not
                    // saved again here.
                    Communal.savedatabase();
                }
                else if(Communal.nowWork == Language.LNG_FILTER)
                {
                    if(frmquery != null) { frmquery.Close(); Show(); }
                    pnlSingle.Visible = true;
                    pnlComplex.Visible = false;
                    btn_Log1.Visible = false;
                    btn_Log2.Visible = false;
                    btn_Log3.Visible = false;
                    btn_Log4.Visible = false;
                    btn_Log5.Visible = false;
                    btn_Log6.Visible = false;
                    btn_Log7.Visible = false;
                    btn_Log8.Visible = false;
                    btn_Log9.Visible = false;
                    btn_Log10.Visible = false;
                    Communal.curveState[0] = 1;
                    btn_SpecialEvent.Visible = false;
                    drawSpecialEvent = true;
                    btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                    btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;
                    drawLog1 = true;
                    allowDrawCurve[0] = true;
                    Comm.upstop = true;
                    rbtnID.Visible = false;
                    rbtnTime.Visible = false;
                }
                else if(Communal.nowWork == Language.LNG_HistoricalRecord)
                {
                    pic_ParFrm.Image = picSummarySource1;
                    pic_CurveFrm.Image = picGraphSource2;
                    pic_DataFrm.Image = picTableSource2;
                    pic_Belsavia.Image = TORBENIA.Properties.Resources.LOGO01;
                    pnl_Parameter.Visible = true;
                    Show();
                    // With an empty selection the window is only shown. The parameter grid and
                    // curve state are left as the earlier reset made them.
                    if(Communal.DataTableSelect.Count == 0) return;
                    // Column 0 is kept and the rest are removed. One column per selected table is
                    // then added back after the first, so the grid ends with Count columns.
                    for(int i = dgv_ComplexPar.Columns.Count - 1; i > 0; i--)
                    {
                        dgv_ComplexPar.Columns.RemoveAt(i);
                    }
                    for(int i = 0; i < Communal.DataTableSelect.Count - 1; i++)
                    {
                        dgv_ComplexPar.Columns.Add(i.ToString(), i.ToString());
                    }
                    for(int i = 0; i < dgv_ComplexPar.Columns.Count; i++)
                    {
                        dgv_ComplexPar.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dgv_ComplexPar.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                    inquireTable(Communal.DataTableSelect);
                    btn_Log1.Visible = false;
                    btn_Log2.Visible = false;
                    btn_Log3.Visible = false;
                    btn_Log4.Visible = false;
                    btn_Log5.Visible = false;
                    btn_Log6.Visible = false;
                    btn_Log7.Visible = false;
                    btn_Log8.Visible = false;
                    btn_Log9.Visible = false;
                    btn_Log10.Visible = false;
                    for(int i = 0; i < allowDrawCurve.Length; i++)
                    {
                        allowDrawCurve[i] = false;
                    }
                    pnl_Parameter.Visible = true;
                    pnl_Curve.Visible = false;
                    pnl_DataDetail.Visible = false;
                    // A single device uses the single-device panel with special events. Two or
                    // more use the multi-device buttons, one per loaded device, up to ten.
                    if(Communal.CurrDicInformation.Count == 1)
                    {
                        pnlComplex.Visible = false;
                        pnlSingle.Visible = true;
                        drawLog1 = true;
                        allowDrawCurve[0] = true;
                        Communal.curveState[0] = 1;
                        btn_SpecialEvent.Visible = false;
                        drawSpecialEvent = true;
                        btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                        btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;
                        rbtnID.Visible = false;
                        rbtnTime.Visible = false;
                    }
                    else
                    {
                        pnlSingle.Visible = false;
                        pnlComplex.Visible = true;
                        btn_SpecialEvent.Visible = false;
                        drawSpecialEvent = false;
                        rbtnID.Visible = true;
                        rbtnTime.Visible = true;
                        // The tooltip is recreated so the previous load's tooltips do not stay on
                        // the device buttons.
                        if(toolTip1 != null) toolTip1.Dispose(); 
                        toolTip1 = new ToolTip();
                        // Indexes above 10 match no case, so at most ten devices get a button and
                        // curve.
                        for(int i = 1; i <= Communal.CurrDicInformation.Count; i++)
                        {
                            switch(i)
                            {
                                case 1:
                                    drawLog1 = true;
                                    btn_Log1.Visible = true;
                                    btn_Log1.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log1.BackColor = Communal.Curve1_color;
                                    btn_Log1.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[0] = 1;
                                    toolTip1.SetToolTip(btn_Log1, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                                case 2:
                                    drawLog2 = true;
                                    btn_Log2.Visible = true;
                                    btn_Log2.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log2.BackColor = Communal.Curve2_color;
                                    btn_Log2.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[1] = 1;
                                    toolTip1.SetToolTip(btn_Log2, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                                case 3:
                                    drawLog3 = true;
                                    btn_Log3.Visible = true;
                                    btn_Log3.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log3.BackColor = Communal.Curve3_color;
                                    btn_Log3.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[2] = 1;
                                    toolTip1.SetToolTip(btn_Log3, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                                case 4:
                                    drawLog4 = true;
                                    btn_Log4.Visible = true;
                                    btn_Log4.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log4.BackColor = Communal.Curve4_color;
                                    btn_Log4.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[3] = 1;
                                    toolTip1.SetToolTip(btn_Log4, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                                case 5:
                                    drawLog5 = true;
                                    btn_Log5.Visible = true;
                                    btn_Log5.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log5.BackColor = Communal.Curve5_color;
                                    btn_Log5.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[4] = 1;
                                    toolTip1.SetToolTip(btn_Log5, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                                case 6:
                                    drawLog6 = true;
                                    btn_Log6.Visible = true;
                                    btn_Log6.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log6.BackColor = Communal.Curve6_color;
                                    btn_Log6.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[5] = 1;
                                    toolTip1.SetToolTip(btn_Log6, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                                case 7:
                                    drawLog7 = true;
                                    btn_Log7.Visible = true;
                                    btn_Log7.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log7.BackColor = Communal.Curve7_color;
                                    btn_Log7.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[6] = 1;
                                    toolTip1.SetToolTip(btn_Log7, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                                case 8:
                                    drawLog8 = true;
                                    btn_Log8.Visible = true;
                                    btn_Log8.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log8.BackColor = Communal.Curve8_color;
                                    btn_Log8.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[7] = 1;
                                    toolTip1.SetToolTip(btn_Log8, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                                case 9:
                                    drawLog9 = true;
                                    btn_Log9.Visible = true;
                                    btn_Log9.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log9.BackColor = Communal.Curve9_color;
                                    btn_Log9.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[8] = 1;
                                    toolTip1.SetToolTip(btn_Log9, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                                case 10:
                                    drawLog10 = true;
                                    btn_Log10.Visible = true;
                                    btn_Log10.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log10.BackColor = Communal.Curve10_color;
                                    btn_Log10.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[9] = 1;
                                    toolTip1.SetToolTip(btn_Log10, Communal.CurrDicInformation[i - 1].SerialNum);
                                    break;
                            }
                        }
                    }
                }
                else if(Communal.nowWork == Language.LNG_Insert)
                {
                    pic_ParFrm.Image = picSummarySource1;
                    pic_CurveFrm.Image = picGraphSource2;
                    pic_DataFrm.Image = picTableSource2;
                    pic_Belsavia.Image = TORBENIA.Properties.Resources.LOGO01;
                    pnl_Parameter.Visible = true;
                    btn_Log1.Visible = false;
                    btn_Log2.Visible = false;
                    btn_Log3.Visible = false;
                    btn_Log4.Visible = false;
                    btn_Log5.Visible = false;
                    btn_Log6.Visible = false;
                    btn_Log7.Visible = false;
                    btn_Log8.Visible = false;
                    btn_Log9.Visible = false;
                    btn_Log10.Visible = false;
                    for(int i = 0; i < allowDrawCurve.Length; i++)
                    {
                        allowDrawCurve[i] = false;
                    }
                    pnl_Parameter.Visible = true;
                    pnl_Curve.Visible = false;
                    pnl_DataDetail.Visible = false;
                    pnlComplex.Visible = false;
                    pnlSingle.Visible = true;
                    drawLog1 = true;
                    allowDrawCurve[0] = true;
                    Communal.curveState[0] = 1;
                    btn_SpecialEvent.Visible = false;
                    drawSpecialEvent = true;
                    btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                    btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;
                    rbtnID.Visible = false;
                    rbtnTime.Visible = false;
                }
                // This runs for every branch and fills per-device controls for each loaded device.
                for(int i = 0; i < Communal.CurrDicInformation.Count; i++)
                {
                    controlAssignment(i);
                }
                Comm.upstop = true;
                frmdataload = true;
                rbtnTime.Checked = true;
                // The curve object is rebuilt from the current device list after all flags are
                // set, so it sees the new selection.
                DrawCurve = new Curve(picCurve, Communal.CurrDicInformation,1,Communal.datetype,Communal.timetype,curveXAsixStyle);
                dgvfresh = true;
                tim_Cruve.Enabled = true;
                // The short pause staggers the two timers so the curve timer starts before the
                // refresh timer overlays on its frame.
                Thread.Sleep(50);
                tim_CurveRefresh.Enabled = true;
                pnl_LeftTool.Enabled = true;
            }
            catch(Exception ex)
            {
                // The left toolbar is re-enabled even on failure, because picInquery_Click
                // disabled it before opening the query.
                pnl_LeftTool.Enabled = true;
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 下载数据和上传数据进度窗体数据刷新
        /// </summary>
        public void refreshFrmProControl()
        {
            try
            {
                if(frmPro != null && !frmPro.IsDisposed)
                {
                    // This only forwards progress while the progress window is alive. Any
                    // exception is swallowed so a progress update cannot break communication.
                    processEvent(Comm.upPacketNow, Comm.dataPacketSum, Comm.dataSum);
                }
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// 跨线程销毁窗体
        /// </summary>
        private void closeprocess()
        {
            try
            {
                // When called from a non-UI thread, the call is re-posted to the progress form's
                // thread and then runs the else branch there.
                if(frmPro.InvokeRequired)
                {
                    delClosePro mdelegate = new delClosePro(closeprocess);
                    frmPro.Invoke(mdelegate);
                }
                else
                {
                    if(frmPro.IsHandleCreated) frmPro.Close();
                }
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// This is the return point from the settings window. It re-attaches the data handler that
        /// picSet_Click detached and restarts USB polling.
        /// </summary>
        private void thisShow()
        {
            try
            {
                if(Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.DataReceived += new EventHandler<report>(usb_DataReceived);
                    Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);
                }
                else Comm.usbHid.DataReceived += new EventHandler<report>(usb_DataReceived);
                tim_UsbComm.Enabled = true;

                this.Show();
            }
            catch(Exception)
            { 
            }
        }
        //查询
        private void picInquery_Click(object sender, EventArgs e)
        {
            isMark = true;
            markButtonClick();
            pnl_LeftTool.Enabled = false;
            // Pending paint messages are processed so the disabled toolbar and cleared mark show
            // before the modal dialog blocks.
            Application.DoEvents();
            frmquery = new FrmQuery();
            frmquery.eventSelectOK += new DelSelectOK(loadData);
            frmquery.eventReturn+=new DelDSReturn(DataSelectReturn);
            frmquery.StartPosition = FormStartPosition.CenterScreen;
            // The main window is hidden during the modal query. It comes back through loadData or
            // DataSelectReturn.
            this.Hide();
            frmquery.ShowDialog();
            pnl_LeftTool.Enabled = true;
        }
        private void picClose_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show
                (Language.LNG_ExitSaveWarm
                , Language.LNG_Prompts
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                // A status flag is written before the process is killed. Kill skips normal
                // shutdown, so FormClosing handlers and finalizers do not run.
                Communal.writeTxt("0");
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }
        private void picMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        private void DataSelectReturn()
        {
            Show();
        }
        Point downPoint;
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }
        private void pnl_Title_MouseMove(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                // The window moves by the mouse offset from where the press happened, so the grab
                // point stays under the cursor.
                Location = new Point(Location.X + e.X - downPoint.X, Location.Y + e.Y - downPoint.Y);
            }
        }
        private void pnl_Title_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }
        private void tim_CurveRefresh_Tick(object sender, EventArgs e)
        {
            try
            { 
                //更新picCurve曲线
                if(frmdataload && Pic_Load)
                {
                    if(Communal.CurrDicInformation.Count > 0)
                    {
                        // While the cursor shows SizeAll, the overlay is not redrawn, so the frame
                        // and cursor line are left untouched during that interaction.
                        if(picCurve.Cursor != Cursors.SizeAll)
                        {
                            // The cached bmp_Frame is painted first so the cursor line and value
                            // text from the previous tick are wiped before the new ones are drawn.
                            graph_pic = picCurve.CreateGraphics();
                            graph_pic.DrawImage(bmp_Frame, 0, 0);
                            if(pic_line && Communal.CurrDicInformation[0].RecordDT != null)
                            {
                                graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve.Height * 0.1) - 5, cur_x, (int)(picCurve.Height * 0.9) + 5);
                                if(DrawCurve.ImmediateTem != string.Empty && DrawTem)
                                {
                                    DrawCurve.immediateData(cur_x);
                                    drawImmediatelyValue = DrawCurve.ImmediateNum + Environment.NewLine + DrawCurve.ImmediateTem + Environment.NewLine + DrawCurve.ImmediateTime;
                                    PointF point = new PointF(immediateX, immediateY);
                                    graph_pic.DrawString(drawImmediatelyValue, new Font("Arial", 8), new Pen(Color.Red, 1).Brush, point);
                                }
                            }
                        }
                    }
                }
                /////////////////////////////////////////////////////////////////////////////
                //判断查询数据总数量
                if(Communal.CurrDicInformation.Count == 0)
                {
                    Communal.int_recordnumber = 0;
                }
                else if(Communal.CurrDicInformation.Count == 1)
                {
                    Communal.frmDataSelectdDgv = 0;
                    Communal.int_recordnumber = Communal.CurrDicInformation[0].DT_DataCount;
                }
                else if(Communal.CurrDicInformation.Count > 1)
                {
                    int tempnumber = 0;
                    // This uses the same single-selection rule as showDetailData. With zero or
                    // several curves selected, the record count falls back to device 0.
                    int trueNumber = Communal.curveState[0]
                        + Communal.curveState[1]
                        + Communal.curveState[2]
                        + Communal.curveState[3]
                        + Communal.curveState[4]
                        + Communal.curveState[5]
                        + Communal.curveState[6]
                        + Communal.curveState[7]
                        + Communal.curveState[8]
                        + Communal.curveState[9];
                    if(trueNumber == 0 || trueNumber > 1)
                    { tempnumber = 0; }
                    else if(trueNumber == 1)
                    {
                        // Slot position is recovered by weighting: only curveState[2] set gives 3,
                        // and subtracting 1 gives index 2.
                        tempnumber =
                              Communal.curveState[0]
                            + Communal.curveState[1] * 2
                            + Communal.curveState[2] * 3
                            + Communal.curveState[3] * 4
                            + Communal.curveState[4] * 5
                            + Communal.curveState[5] * 6
                            + Communal.curveState[6] * 7
                            + Communal.curveState[7] * 8
                            + Communal.curveState[8] * 9
                            + Communal.curveState[9] * 10;
                        tempnumber = tempnumber - 1;
                    }
                    Communal.frmDataSelectdDgv = tempnumber;
                    Communal.int_recordnumber = Communal.CurrDicInformation[tempnumber].DT_DataCount;
                }
            }
            catch(Exception)
            {
            }
        } 
        #region 界面切换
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
        #endregion
        private void showDetailData()
        {
            foreach(DataGridViewRow dgvrow in dgvPaging.Rows)
            {
                for(int i = 0; i < dgvPaging.ColumnCount; i++)
                {
                    dgvrow.Cells[i].Value = string.Empty;
                }
            }
            lblTotalCount.Text = "0";
            lblPageCount.Text = "0";
            lblCurrentPage.Text = "0";
            // This also clears the table and disables paging when nothing is loaded, so stale
            // pages cannot be browsed.
            if(Communal.CurrDicInformation.Count == 0)
            {
                MessageBox.Show(Language.LNG_OnlyOne);
                pbFirst.Enabled = false;
                pbPrev.Enabled = false;
                pbNext.Enabled = false;
                pbEnd.Enabled = false;
                pbGo.Enabled = false;
                return;
            }
            else if(Communal.CurrDicInformation.Count == 1)
            {
                chkDisplayIndex = 0;
            }
            else if(Communal.CurrDicInformation.Count > 1)
            {
                // curveState holds 0 or 1 per device slot. The table can show only one device, so
                // exactly one slot must be 1.
                int trueNumber = Communal.curveState[0]
                                + Communal.curveState[1]
                                + Communal.curveState[2]
                                + Communal.curveState[3]
                                + Communal.curveState[4]
                                + Communal.curveState[5]
                                + Communal.curveState[6]
                                + Communal.curveState[7]
                                + Communal.curveState[8]
                                + Communal.curveState[9];
                if(trueNumber == 0 || trueNumber > 1)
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
                // With exactly one slot set, the weighted sum gives that slot's 1-based position.
                // If only slot 4 is 1, the sum is 4, and the decrement below turns it into index
                // 3.
                chkDisplayIndex = Communal.curveState[0]
                            + Communal.curveState[1] * 2
                            + Communal.curveState[2] * 3
                            + Communal.curveState[3] * 4
                            + Communal.curveState[4] * 5
                            + Communal.curveState[5] * 6
                            + Communal.curveState[6] * 7
                            + Communal.curveState[7] * 8
                            + Communal.curveState[8] * 9
                            + Communal.curveState[9] * 10;
                chkDisplayIndex--;
            }
            currentPage = 1;
            // This never triggers here, because the empty case already returned above.
            if(Communal.CurrDicInformation.Count == 0) return;
            if(Communal.CurrDicInformation[chkDisplayIndex].RecordDT != null)
            {
                dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow,
                    Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
                lb_showDeviceID.Text = Communal.CurrDicInformation[chkDisplayIndex].SerialNum;
                lblTotalCount.Text = Communal.CurrDicInformation[chkDisplayIndex].ActualNumber.ToString();
                // Page count rounds up. With 81 records and pageSize 80 it gives 2 pages, and with
                // 0 records it gives 0.
                if(Communal.CurrDicInformation[chkDisplayIndex].ActualNumber % pageSize > 0)
                {
                    countPage = Communal.CurrDicInformation[chkDisplayIndex].ActualNumber / pageSize + 1;
                }
                else
                {
                    countPage = Communal.CurrDicInformation[chkDisplayIndex].ActualNumber / pageSize;
                }
                lblPageCount.Text = countPage.ToString();
                lblCurrentPage.Text = currentPage.ToString();
                pbPrev.Enabled = false;  //先把前翻按键 禁用
                pbNext.Enabled = true;  
                // This assumes the grid has at least one row. With no rows, indexing Rows[0]
                // throws.
                dgvPaging.Rows[0].Selected = false;
            }
        }
        /// <summary>
        /// 分页查询数据表
        /// </summary>
        /// <param name="DT">数据表</param>
        /// <param name="pagesize">每页大小</param>
        /// <param name="currentpage">页数</param>
        /// <returns>数据行</returns>
        private DataRow[] selectData(DataTable DT, int pagesize, int currentpage)
        {
            StringBuilder stringbuilder = new StringBuilder();
            StringBuilder stringbuilder1 = new StringBuilder();
            // Paging relies on the "id" column being numbered 1..N with no gaps. With pagesize 80,
            // page 3 selects ids 161 to 240. A page past the end gives an empty array.
            stringbuilder.Append("id>=" + ((currentpage - 1) * pagesize + 1) + " and id<=" + currentpage * pagesize);
            stringbuilder1.Append("id asc");
            return DT.Select(stringbuilder.ToString(), stringbuilder1.ToString());
        }
        /// <summary>
        /// 分页查询后更新DataGridView
        /// </summary>
        /// <param name="arrayRows">数据行数组</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="dgvColumnCount">DataGridView 总列数</param>
        private void refreshDGV(DataRow[] arrayRows, int pagesize, int dgvColumnCount,float upAlarm,float downAlarm,int dgvRowCount,string alarmType)
        {
            try
            {
                // Every cell is cleared first. A short last page then shows blanks instead of rows
                // left over from the previous page.
                for(int j = 0; j < dgvPaging.RowCount; j++)
                {
                    for(int a = 0; a < dgvPaging.ColumnCount; a++)
                    {
                        dgvPaging.Rows[j].Cells[a].Value = null;
                    }
                }
                dgvPaging.Columns["colTem1"].HeaderText = "T"+Communal.TemUnit;
                dgvPaging.Columns["colTem2"].HeaderText = "T" + Communal.TemUnit;
                dgvPaging.Columns["colTem3"].HeaderText = "T" + Communal.TemUnit;
                dgvPaging.Columns["colTem4"].HeaderText = "T" + Communal.TemUnit;
                for(int i = 0; i < arrayRows.Length; i++)
                {
                    // Cells are filled column-major: rows run down a column group first, then the
                    // next group starts. With 20 grid rows, row index 25 lands in grid row 5 of
                    // group 1.
                    int row = i % dgvRowCount;
                    int col = (i / dgvRowCount);
                    DataRow dr = arrayRows[i];
                    // Each group spans three grid columns in the order Id, Time, temperature, so
                    // group n starts at column n*3.
                    dgvPaging.Rows[row].Cells[col * 3 + 0].Value = dr["Id"];
                    dgvPaging.Rows[row].Cells[col * 3 + 1].Value = dr["Time"];
                    if((bool)dr["Pause"] == true)
                    {
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Value = Language.LNG_Pause;
                    }
                    else if((float)dr["Temp"] == TORBENIA.Properties.Settings.Default.USBTemp)
                    {
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Value = Language.LNG_USB;
                    }
                    else if((float)dr["Temp"] == TORBENIA.Properties.Settings.Default.ErrorTemp)
                    {
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Value = Language.LNG_NC;
                    }
                    else
                    {
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Value = dr["Temp"];
                    }
                    // Readings equal to the configured USB or error sentinel, and paused readings,
                    // all get the pause colour and font. They are never checked against the alarm
                    // limits.
                    if((float)dr["Temp"] == TORBENIA.Properties.Settings.Default.ErrorTemp
                        || (float)dr["Temp"] == TORBENIA.Properties.Settings.Default.USBTemp
                        || (bool)dr["Pause"])    //数据为空  或者暂停窗口   或  USB标志时统一显示
                    {
                        dgvPaging.Rows[row].Cells[col * 3 + 1].Style.ForeColor = Communal.pause_color;
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Style.ForeColor = Communal.pause_color;

                        dgvPaging.Rows[row].Cells[col * 3 + 1].Style.Font = font2;
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Style.Font = font2;
                    }
                    else
                    {
                        dgvPaging.Rows[row].Cells[col * 3 + 1].Style.Font = font1;
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Style.Font = font1;
                        if(alarmType == Language.LNG_NoAlarm)
                        {
                            dgvPaging.Rows[row].Cells[col * 3 + 1].Style.ForeColor = Color.Black;
                            dgvPaging.Rows[row].Cells[col * 3 + 2].Style.ForeColor = Color.Black;
                        }
                        else
                        {
                            // This reads back the value written above, not dr["Temp"]. It only
                            // reaches here when the cell still holds the boxed float, because the
                            // pause, USB and error cases took the other branch.
                            if((float)dgvPaging.Rows[row].Cells[col * 3 + 2].Value > upAlarm)
                            {
                                dgvPaging.Rows[row].Cells[col * 3 + 1].Style.ForeColor = Communal.AlarmTUp_color;
                                dgvPaging.Rows[row].Cells[col * 3 + 2].Style.ForeColor = Communal.AlarmTUp_color;
                            }
                            else if((float)dgvPaging.Rows[row].Cells[col * 3 + 2].Value < downAlarm)
                            {
                                dgvPaging.Rows[row].Cells[col * 3 + 1].Style.ForeColor = Communal.AlarmTDown_color;
                                dgvPaging.Rows[row].Cells[col * 3 + 2].Style.ForeColor = Communal.AlarmTDown_color;
                            }
                            else
                            {
                                dgvPaging.Rows[row].Cells[col * 3 + 1].Style.ForeColor = Color.Black;
                                dgvPaging.Rows[row].Cells[col * 3 + 2].Style.ForeColor = Color.Black;
                            }
                        }
                    }
                    // Marked rows override any alarm or pause colour and font set above, because
                    // this runs after them.
                    if((bool)dr["Mark"])  //标记数据显示颜色
                    {
                        dgvPaging.Rows[row].Cells[col * 3 + 1].Style.ForeColor = Communal.SpecialEvent_color;
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Style.ForeColor = Communal.SpecialEvent_color;
                        dgvPaging.Rows[row].Cells[col * 3 + 1].Style.Font = font2;
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Style.Font = font2;
                    }
                    if(!(bool)dr["Pause"])
                    {
                        // This runs last, so the alarm comparison above has already used the raw
                        // float. The cell then becomes a string with the decimal point replaced by
                        // Communal.temptype. Paused rows keep the pause text.
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Value = ((float)dr["Temp"]).ToString().Replace(".", Communal.temptype);
                    }
                }
                dgvPaging.Refresh();
            }
            catch(Exception ex)
            { throw ex; }
        }
        private void picLast_Click_1(object sender, EventArgs e)
        {
            // This toggles reading on and off. Each click flips the current state.
            if(readAllow)
            {
                readAllow = false;  //禁止读写
            }
            else
            {
                readAllow = true;  //继续读写
            }
        }
        
        //打开设置窗口
        private void picSet_Click(object sender, EventArgs e)
        {
            try
            {
                isMark = true;
                markButtonClick();
                FrmParamete frmparameter = new FrmParamete();
                if(Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);
                }
                else Comm.usbHid.DataReceived -= new EventHandler<report>(usb_DataReceived);
                frmparameter.returnFrmData += new DelReturnP(thisShow);
                frmparameter.StartPosition = FormStartPosition.CenterScreen;
                // USB polling stops while the settings window owns the device, and thisShow turns
                // it back on.
                tim_UsbComm.Enabled = false;
                this.Hide();
                frmparameter.ShowDialog();
            }
            catch(Exception)
            {
            }
        }
    }
}
