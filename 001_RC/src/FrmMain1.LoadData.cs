/*
 * Loads a selected data set into the main form and keeps the curve view painted. loadData resets
 * the shared statistics and curveState flags, then sets up panels, logger buttons and draw flags
 * for the mode held in Communal.nowWork. It then calls controlAssignment for each entry of
 * Communal.CurrDicInformation and builds a new Curve before starting the curve timers.
 * tim_CurveRefresh_Tick then copies bmp_Frame onto picCurve, draws the cursor line and readout,
 * and uses curveState to decide which logger's record count to publish. The remaining handlers
 * close the progress form from any thread, attach the USB HID events, and switch between the
 * parameter, curve and data panels.
 */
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
using Properties = TORBENIA.Properties;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        #region    统计方案1  先统计每一条数据，然后控制参数

        
        /// <summary>
        /// Rebuilds the form for the current Communal.nowWork mode: upload, filter, history or edit. The
        /// statistics and the ten curve states are reset first, so nothing from an earlier load
        /// carries over when this runs again from the query dialog.
        /// </summary>
        private void loadData()
        {
            // The whole load runs in one try. Any exception re-enables the left tool panel and
            // shows the full exception text, and whatever layout changes were already applied stay
            // on screen.
            try
            {
                // Statistic values return to zero, and both min and max timestamps are set to the
                // same fixed date. Max and min therefore start out equal until the statistics are
                // computed again.
                Communal.statistical_Y_MaxVT = 0f;
                Communal.statistical_Y_MinVT = 0f;
                Communal.statisticalAverageVT = 0f;
                Communal.statisticalMaxTimeT = new DateTime(2001, 1, 1, 1, 1, 1);
                Communal.statisticalMinTimeT = new DateTime(2001, 1, 1, 1, 1, 1);
                Communal.statisticalMaxSerialT = string.Empty;
                Communal.statisticalMinSerialT = string.Empty;
                // All ten curve flags are cleared here. Each mode branch below sets to 1 only the
                // entries for the loggers it shows, and tim_CurveRefresh_Tick reads these flags to
                // pick the logger whose record count is published.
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


                // The stretch, compress and zoom tools are enabled again for every mode.
                pic_XStretch.Enabled = true;
                pic_XCompress.Enabled = true;


                pic_Largen.Enabled = true;
                pic_Diminish.Enabled = true;
                pic_Restore.Enabled = true;

                // Modify and save-mark start disabled in every mode, and nothing later in this
                // method enables them.
                pic_modfiy.Enabled = false;
                pic_SaveMark.Enabled = false;
               
                // All ten logger buttons are enabled here, but each mode branch hides them again.
                // Only the compare case of the history branch makes some of them visible.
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

                // pnl_MarkFrom is checked for null, so this step also works before the mark panel
                // exists.
                if(pnl_MarkFrom!=null)
                    pnl_MarkFrom.Visible = false;

                // Removes any image left on the curve box from an earlier load. Later painting in
                // tim_CurveRefresh_Tick draws directly on the control's surface, not through
                // Image.
                picCurve.Image = null;
                // Modes are told apart by comparing nowWork with the Language strings. If nowWork
                // matches none of the four, only the resets above and the common steps after the
                // branches run.
                if (Communal.nowWork == Language.LNG_UploadData)//曲线窗体没有关闭
                {
                    // If the query dialog is still open, it is closed and the main form is shown
                    // again. The filter branch repeats this step.
                    if (frmquery != null)
                    {
                        frmquery.Close();
                        Show();
                    }
                    //上传数据只有一组数据 
                    pnlSingle.Visible = true;
                    pnlComplex.Visible = false;
                    // Uploaded data is shown as a single logger, so all ten compare buttons are
                    // hidden and only slot 0 is marked as drawn.
                    btn_Log1.Visible = false; btn_Log2.Visible = false; btn_Log3.Visible = false; btn_Log4.Visible = false; btn_Log5.Visible = false;
                    btn_Log6.Visible = false; btn_Log7.Visible = false; btn_Log8.Visible = false; btn_Log9.Visible = false; btn_Log10.Visible = false;
                    //记录仪1
                    Communal.curveState[0] = 1;
                    //特殊事件
                    btn_SpecialEvent.Visible = false;
                    // In the single layout the special-event overlay is switched on while its
                    // button stays hidden, and the button still gets the special-event colours.
                    drawSpecialEvent = true;
                    btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                    btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;

                    // Without a Model the method reports the failure and returns at once. The
                    // Curve is not rebuilt, controlAssignment is not called and the timers are not
                    // started, although the resets above have already been applied.
                    if (Communal.Model == null)
                    {
                        MessageBox.Show(Language.LNG_UploadFaild);
                        return;
                    }

                    drawLog1 = true;
                    allowDrawCurve[0] = true;

                    // upstop is set here and again after the branches, so it is true on every path
                    // that reaches the end.
                    Comm.upstop = true;

                    // The ID/time radio buttons are shown only in the compare layout of the
                    // history branch.
                    rbtnID.Visible = false;
                    rbtnTime.Visible = false;

                    // Upload is the only mode that calls Communal.savedatabase. The call runs
                    // before controlAssignment and before the Curve below is built.
                    Communal.savedatabase();
                }

                else if(Communal.nowWork == Language.LNG_FILTER)
                {
                    // Filter mode builds the same single-logger layout as upload, but it has no
                    // Model check and does not save to the database.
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
                else if (Communal.nowWork == Language.LNG_HistoricalRecord)//历史记录
                {



                    #region 参数＋曲线＋跟数据
                    // The tab pictures and the logo are set before Show, so the form appears with
                    // the parameter view selected.
                    pic_ParFrm.Image = picSummarySource1;
                    pic_CurveFrm.Image = picGraphSource2;
                    pic_DataFrm.Image = picTableSource2;
                    pic_Belsavia.Image = Properties.Resources.LOGO01;

                    //显示参数窗体
                    pnl_Parameter.Visible = true;
                    #endregion

                    // Show runs before the empty check, so the form is displayed even when nothing
                    // was selected. In that case the method returns without rebuilding the grid,
                    // building a Curve or starting the timers.
                    Show();

                    if (Communal.DataTableSelect.Count == 0)
                        return;


                    #region 显示那些组动态更新DataGridView
                    // Columns are removed from the last one down to index 1. Removing from the end
                    // never shifts a column still to be visited, and column 0 is kept.
                    for (int i = dgv_ComplexPar.Columns.Count - 1; i > 0; i--)
                    {
                        dgv_ComplexPar.Columns.RemoveAt(i);

                    }

                    // One column is added for each selected table except the first, named by its
                    // index. With three tables the grid ends up with the kept first column plus
                    // columns "0" and "1", three in total.
                    for (int i = 0; i < Communal.DataTableSelect.Count - 1; i++)
                    {
                        dgv_ComplexPar.Columns.Add(i.ToString(), i.ToString());

                    }

                    // Every column, including the kept first one, is made unsortable so a header
                    // click does not reorder rows. Each column is also sized to its displayed
                    // cells.
                    for (int j = 0; j < dgv_ComplexPar.Columns.Count; j++)
                    {
                        dgv_ComplexPar.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dgv_ComplexPar.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }

                    //加载参数窗体
                    inquireTable(Communal.DataTableSelect);

                    #endregion

                    #region 
                    // The buttons are hidden again before branching on the logger count. A smaller
                    // selection therefore never leaves visible buttons from an earlier, larger
                    // one.
                    btn_Log1.Visible = false; btn_Log2.Visible = false; btn_Log3.Visible = false; btn_Log4.Visible = false; btn_Log5.Visible = false;
                    btn_Log6.Visible = false; btn_Log7.Visible = false; btn_Log8.Visible = false; btn_Log9.Visible = false; btn_Log10.Visible = false;

                    //记录曲线是否可画
                    for (int i = 0; i < allowDrawCurve.Length; i++)
                        allowDrawCurve[i] = false;
                    //显画参数＋特殊事件系统
                    pnl_Parameter.Visible = true;
                    // After loading, only the parameter panel is visible. The curve and data
                    // panels are reached through the tab click handlers at the end of this file.
                    pnl_Curve.Visible = false;
                    pnl_DataDetail.Visible = false;
               
                    // One entry in CurrDicInformation is drawn as a single logger with special events.
                    // Two or more use the compare panel with one button per logger.
                    if (Communal.CurrDicInformation.Count == 1)//主机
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
                        // In the compare layout special events are not drawn, and the ID/time
                        // radio buttons become visible. An empty CurrDicInformation also takes
                        // this path, and the loop below then does nothing.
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
                        // toolTip1 is disposed and replaced, so tips set on buttons during an
                        // earlier load do not remain.
                        toolTip1 = new System.Windows.Forms.ToolTip();

                        // Entry i-1 goes to button i, curve colour i and curveState[i-1]. With
                        // four loggers, buttons 1 to 4 are shown and curveState[0] to [3] become
                        // 1. Entries past the tenth fall to default and get no button.
                        for(int i = 1; i <= Communal.CurrDicInformation.Count; i++)
                        {
                            switch (i)
                            {
                                case 1:
                                    drawLog1 = true;
                                    btn_Log1.Visible = true;
                                    // The button shows the serial number followed by an ellipsis.
                                    // The tooltip holds the serial and travel numbers joined by an
                                    // underscore.
                                    btn_Log1.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log1.BackColor = Communal.Curve1_color;
                                    btn_Log1.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[0] = 1;
                                    toolTip1.SetToolTip(btn_Log1, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);

                                    break;
                                case 2:
                                    drawLog2 = true;
                                    btn_Log2.Visible = true;
                                    btn_Log2.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log2.BackColor = Communal.Curve2_color;
                                    btn_Log2.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[1] = 1;
                                    toolTip1.SetToolTip(btn_Log2, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);
                                    break;
                                case 3:
                                    drawLog3 = true;
                                    btn_Log3.Visible = true;
                                    btn_Log3.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log3.BackColor = Communal.Curve3_color;
                                    btn_Log3.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[2] = 1;
                                    toolTip1.SetToolTip(btn_Log3, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);
                                    break;
                                case 4:
                                    drawLog4 = true;
                                    btn_Log4.Visible = true;
                                    btn_Log4.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log4.BackColor = Communal.Curve4_color;
                                    btn_Log4.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[3] = 1;
                                    toolTip1.SetToolTip(btn_Log4, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);
                                    break;
                                case 5:
                                    drawLog5 = true;
                                    btn_Log5.Visible = true;
                                    btn_Log5.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log5.BackColor = Communal.Curve5_color;
                                    btn_Log5.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[4] = 1;
                                    toolTip1.SetToolTip(btn_Log5, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);
                                    break;
                                case 6:
                                    drawLog6 = true;
                                    btn_Log6.Visible = true;
                                    btn_Log6.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log6.BackColor = Communal.Curve6_color;
                                    btn_Log6.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[5] = 1;
                                    toolTip1.SetToolTip(btn_Log6, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);
                                    break;
                                case 7:
                                    drawLog7 = true;
                                    btn_Log7.Visible = true;
                                    btn_Log7.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log7.BackColor = Communal.Curve7_color;
                                    btn_Log7.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[6] = 1;
                                    toolTip1.SetToolTip(btn_Log7, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);
                                    break;
                                case 8:
                                    drawLog8 = true;
                                    btn_Log8.Visible = true;
                                    btn_Log8.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log8.BackColor = Communal.Curve8_color;
                                    btn_Log8.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[7] = 1;
                                    toolTip1.SetToolTip(btn_Log8, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);
                                    break;
                                case 9:
                                    drawLog9 = true;
                                    btn_Log9.Visible = true;
                                    btn_Log9.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log9.BackColor = Communal.Curve9_color;
                                    btn_Log9.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[8] = 1;
                                    toolTip1.SetToolTip(btn_Log9, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);
                                    break;
                                case 10:
                                    drawLog10 = true;
                                    btn_Log10.Visible = true;
                                    btn_Log10.Text = Communal.CurrDicInformation[i - 1].SerialNum + "...";
                                    btn_Log10.BackColor = Communal.Curve10_color;
                                    btn_Log10.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[9] = 1;
                                    toolTip1.SetToolTip(btn_Log10, Communal.CurrDicInformation[i - 1].SerialNum + "_" + Communal.CurrDicInformation[i - 1].TravelNum);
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
                    // Insert mode sets the same pictures as history but has no empty-selection
                    // check. It also does not rebuild the grid columns or call inquireTable.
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
                        // Insert always uses the single-logger layout, however many entries
                        // CurrDicInformation holds.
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

                // Runs for every logger in CurrDicInformation in all four modes. When that list is
                // empty, the loop does nothing.
                for (int i = 0; i < Communal.CurrDicInformation.Count; i++)
                {
                    // Each logger index is passed to controlAssignment before DrawCurve is
                    // replaced below.
                    controlAssignment(i);
                }


                // frmdataload becoming true is one of the conditions tim_CurveRefresh_Tick checks
                // before it paints anything.
                Comm.upstop = true;
                frmdataload = true;
                // The time option is checked in every mode, including modes where the radio button
                // is hidden.
                rbtnTime.Checked = true;

                // The Curve is built after all flags and controls are set, from the current
                // CurrDicInformation and axis settings.
                DrawCurve = new Curve(picCurve, Communal.CurrDicInformation, 1,
                    Communal.datetype, Communal.timetype, curveXAsixStyle);

                // dgvfresh is raised, and then the curve timer is started.
                dgvfresh = true;
                tim_Cruve.Enabled = true;
                // Sleep blocks the calling thread for 50 ms between enabling the two timers.
                Thread.Sleep(50);
                tim_CurveRefresh.Enabled = true;
                pnl_LeftTool.Enabled = true;
                
            }
            catch (Exception error)
            {
                // The left tool panel is enabled on the error path too, so a failed load does not
                // leave it locked.
                pnl_LeftTool.Enabled = true;
                MessageBox.Show(error.ToString());
            }

        }
        #endregion


        /// <summary>
        /// Closes the progress form frmPro from any thread. Every exception is swallowed, including
        /// the one raised when frmPro is null.
        /// </summary>
        private void closeprocess()
        {
            try
            {
                // When called off frmPro's thread, the method runs itself again on that thread
                // through the delClosePro delegate. Invoke waits for that call to finish.
                if (frmPro.InvokeRequired)
                {

                    delClosePro d = new delClosePro(closeprocess);
                    frmPro.Invoke(d, new object[] { });
                }
                else
                {
                    // The form is closed only if its window handle exists, so a form that was
                    // never shown is left alone.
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
        /// Attaches this form's handlers to the shared USB HID object, creating the object first if
        /// needed, and then starts USB polling and shows the form.
        /// </summary>
        private void thisShow()
        {
            try
            {              
                    // closeDevice is attached only when the hid object is created here.
                    // usb_DataReceived is attached again on every call, in both branches.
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

                    // The USB timer is enabled before Show. Any exception on this path is
                    // swallowed.
                    tim_UsbComm.Enabled = true;
                    Show();
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Minimizes the main window without closing or hiding it.
        /// </summary>
        private void picMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Shows the main form again after the data selection step returns.
        /// </summary>
        private void DataSelectReturn()
        {
            this.Show();
        }

        /// <summary>
        /// Repaints the curve overlay on each tick and publishes which logger's record count
        /// applies. Any exception ends the tick without a message.
        /// </summary>
        private void tim_CurveRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // Painting needs a finished load, Pic_Load set, at least one logger, and a
                // picCurve cursor other than SizeAll. The record-count part below runs even when
                // painting is skipped.
                if ((frmdataload) && (Pic_Load) && (Communal.CurrDicInformation.Count > 0) && (picCurve.Cursor != Cursors.SizeAll))
                {
                
                    // The Graphics from the previous tick is disposed only now, so graph_pic stays
                    // usable between ticks.
                    if (graph_pic != null) graph_pic.Dispose();
                    graph_pic = picCurve.CreateGraphics();
                    // bmp_Frame is copied unscaled at the origin, and the cursor line and readout
                    // are then drawn over it.
                    graph_pic.DrawImage(bmp_Frame, 0, 0);

                    if ((pic_line) && (Communal.CurrDicInformation[0].RecordDT != null))
                    {
                        // The line spans from 10% of the height minus 5 px to 90% plus 5 px. For a
                        // 400 px tall box, it runs from y=35 to y=365 at x=cur_x.
                        graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve.Height * 0.1) - 5, cur_x, (int)(picCurve.Height * 0.9) + 5);

                        // immediateData(cur_x) is called before ImmediateNum, ImmediateTem and
                        // ImmediateTime are read. The readout is drawn only while ImmediateTem is
                        // not empty and DrawTem is set.
                        if ((DrawCurve.ImmediateTem != string.Empty) && (DrawTem))
                        {
                            DrawCurve.immediateData(cur_x);

                            // The readout has three lines: number, value and time.
                            drawImmediatelyValue = DrawCurve.ImmediateNum + Environment.NewLine + DrawCurve.ImmediateTem + Environment.NewLine + DrawCurve.ImmediateTime;

                            PointF point = new PointF(immediateX, immediateY);

                            // The font is created and disposed on every tick by the using
                            // statement.
                            using (Font font = new Font("Arial", 8)) graph_pic.DrawString(drawImmediatelyValue, font, Brushes.Red, point);

                        }
                    }
                }


                #region 数据浏览数据总数

                //检测曲线绘制控件、检测数据选择列表
                if (Communal.CurrDicInformation.Count == 0)
                    Communal.int_recordnumber = 0;
                else if (Communal.CurrDicInformation.Count == 1)
                {
                    // With a single logger, the data view index is always 0 and the count comes
                    // from that entry.
                    Communal.frmDataSelectdDgv = 0;
                    Communal.int_recordnumber = Communal.CurrDicInformation[0].DT_DataCount;
                }
                else if (Communal.CurrDicInformation.Count > 1)
                {
                    int chkDisplayIndex = 0;
                    // Counts how many of the ten curve flags are set.
                    int selectedCount = Communal.curveState[0] + Communal.curveState[1] + Communal.curveState[2] + Communal.curveState[3] + Communal.curveState[4] + Communal.curveState[5] + Communal.curveState[6] + Communal.curveState[7] + Communal.curveState[8] + Communal.curveState[9];
                    // When no logger or several loggers are selected, the first logger is used.
                    if ((selectedCount == 0) || (selectedCount > 1))
                        chkDisplayIndex = 0;
                    else
                    {
                        // With exactly one flag set, the weighted sum gives its 1-based slot. If
                        // only curveState[3] is 1, the sum is 4 and the index becomes 3.
                        chkDisplayIndex = Communal.curveState[0] + Communal.curveState[1] * 2 + Communal.curveState[2] * 3 + Communal.curveState[3] * 4 + Communal.curveState[4] * 5
                        + Communal.curveState[5] * 6 + Communal.curveState[6] * 7 + Communal.curveState[7] * 8 + Communal.curveState[8] * 9 + Communal.curveState[9] * 10;
                        chkDisplayIndex--;
                    }

                    Communal.frmDataSelectdDgv = chkDisplayIndex;
                    // frmDataSelectdDgv is already updated at this point. If the index is past the
                    // end of the list, this line throws into the empty catch and int_recordnumber
                    // keeps its old value.
                    Communal.int_recordnumber = Communal.CurrDicInformation[chkDisplayIndex].DT_DataCount;
                }
                #endregion

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Shows only the parameter panel. pic_ParFrm2_Click has the same effect.
        /// </summary>
        private void pic_ParFrm3_Click(object sender, EventArgs e)
        {
            
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;
        }

        /// <summary>
        /// Shows only the curve panel.
        /// </summary>
        private void pic_CurFrm3_Click(object sender, EventArgs e)
        {

            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;
        
        }

        /// <summary>
        /// Shows only the data detail panel.
        /// </summary>
        private void pic_DataFrm1_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = true;            
        }

        /// <summary>
        /// Shows only the parameter panel, the same as pic_ParFrm3_Click.
        /// </summary>
        private void pic_ParFrm2_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;
        }


    }
}
