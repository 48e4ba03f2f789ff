/*
 * Handles the main form's toolbar, its title-bar dragging, its switching between panels and its
 * paged detail table. The query and settings buttons hide this form and open a modal dialog, and
 * the dialog's events call back into loadData, DataSelectReturn or thisShow. showDetailData picks
 * one record from Communal.CurrDicInformation using the flags in Communal.curveState, resets the
 * paging labels and works out the page count. It then calls selectData to fetch one page of rows
 * by id range. refreshDGV lays those rows out in groups of three cells and colours each entry by
 * its pause, USB, error, alarm or mark state.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        /// <summary>
        /// 下载数据和上传数据进度窗体数据刷新
        /// </summary>
        public void refreshFrmProControl()
        {
            // Any exception from updating the progress form is swallowed, so a failed refresh
            // never reaches the caller.
            try
            {
                // The progress callback only runs while the progress form exists and is not
                // disposed. It receives Comm's current packet, packet total and data total.
                if(frmPro != null && !frmPro.IsDisposed)
                {
                    processEvent(Comm.upPacketNow, Comm.dataPacketSum, Comm.dataSum);
                }
            }
            catch(Exception)
            {
            }
        }
        //查询
        /// <summary>
        /// The toolbar stays disabled while the modal query is open. loadData runs when a selection
        /// is confirmed, and DataSelectReturn shows the form again when the query is cancelled.
        /// </summary>
        private void picInquery_Click(object sender, EventArgs e)
        {
            // Sets isMark before calling markButtonClick, the same order picSet_Click uses.
            isMark = true;
            markButtonClick();
            pnl_LeftTool.Enabled = false;
            // Lets the disabled toolbar repaint before the modal dialog below blocks this thread.
            Application.DoEvents();
            frmquery = new FrmQuery();
            // Both handlers must be attached before ShowDialog, because ShowDialog does not return
            // until the query form closes.
            frmquery.eventSelectOK += new DelSelectOK(loadData);
            frmquery.eventReturn+=new DelDSReturn(DataSelectReturn);
            frmquery.StartPosition = FormStartPosition.CenterScreen;
            // This form stays hidden while the dialog is open; the toolbar is re-enabled only
            // after the dialog returns and is disposed.
            this.Hide();
            frmquery.ShowDialog();
            frmquery.Dispose();
            pnl_LeftTool.Enabled = true;
        }
        private void picClose_Click(object sender, EventArgs e)
        {
            // The program exits only when the user confirms with OK; Cancel leaves everything
            // unchanged.
            if(MessageBox.Show
                (Language.LNG_ExitSaveWarm
                , Language.LNG_Prompts
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                // The file write must come first, because killing the current process ends it at
                // once without running form-closing handlers.
                Communal.writeTxt("0");
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores where the press happened inside the control, in client coordinates, as the
            // drag anchor.
            downPoint = new Point(e.X, e.Y);
        }
        private void pnl_Title_MouseMove(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                // Moves the form by the cursor's offset from the anchor. For example, a press at
                // (10,5) and a move to (15,8) shift the form by (5,3).
                Location = new Point(Location.X + e.X - downPoint.X, Location.Y + e.Y - downPoint.Y);
            }
        }
        private void pnl_Title_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }
        #region 界面切换
        private void pic_ParFrm1_Click(object sender, EventArgs e)
        {
            // Each switch handler makes exactly one of the three panels visible; two buttons lead
            // to the curve panel and two to the data panel.
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;
        }
        private void pic_CurveFrm1_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;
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
        private void pic_DataFrm3_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = true;
        }
        #endregion
        private void showDetailData()
        {
            // The grid and labels are blanked before any check, so an early return leaves an empty
            // table showing zero counts.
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
            // With no records loaded, a message is shown and all paging buttons are disabled.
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
                // With a single record, it is shown whatever curveState holds.
                chkDisplayIndex = 0;
            }
            else if(Communal.CurrDicInformation.Count > 1)
            {
                // The first ten curveState entries are summed to count the selected curves.
                // Exactly one must be selected, otherwise the device label is cleared and paging
                // is disabled.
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
                // With exactly one entry set to 1, this weighted sum gives its 1-based position.
                // For example, curveState[3] = 1 gives 4, and the decrement then turns it into
                // index 3.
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
            if(Communal.CurrDicInformation.Count == 0) return;
            // If the record has no data table, nothing is filled in and the labels stay at zero.
            if(Communal.CurrDicInformation[chkDisplayIndex].RecordDT != null)
            {
                // Always starts at page 1 and uses the record's first upper and lower temperature
                // limits.
                dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow,
                    Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
                lb_showDeviceID.Text = Communal.CurrDicInformation[chkDisplayIndex].SerialNum;
                lblTotalCount.Text = Communal.CurrDicInformation[chkDisplayIndex].ActualNumber.ToString();
                // This is a ceiling division. ActualNumber 105 with pageSize 50 gives 105/50 = 2,
                // plus 1 = 3 pages, while 100 gives exactly 2.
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
                // Previous is disabled on the first page, and Next is enabled even when there is
                // only one page.
                pbPrev.Enabled = false;  //先把前翻按键 禁用
                pbNext.Enabled = true;  
                // Clears the first row's default selection highlight.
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
            StringBuilder filter = new StringBuilder();
            StringBuilder sortOrder = new StringBuilder();
            // Selects an inclusive, 1-based id range. For example, page 2 with pagesize 50 gives
            // id>=51 and id<=100. If ids are not consecutive from 1, the page comes back short.
            filter.Append("id>=" + ((currentpage - 1) * pagesize + 1) + " and id<=" + currentpage * pagesize);
            sortOrder.Append("id asc");
            return DT.Select(filter.ToString(), sortOrder.ToString());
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
                // Every cell is cleared first, so a short last page does not leave entries from
                // the previous page behind.
                for(int j = 0; j < dgvPaging.RowCount; j++)
                {
                    for(int a = 0; a < dgvPaging.ColumnCount; a++)
                    {
                        dgvPaging.Rows[j].Cells[a].Value = null;
                    }
                }
                // All four temperature column headers show the current unit after a T.
                dgvPaging.Columns["colTem1"].HeaderText = "T"+Communal.TemUnit;
                dgvPaging.Columns["colTem2"].HeaderText = "T" + Communal.TemUnit;
                dgvPaging.Columns["colTem3"].HeaderText = "T" + Communal.TemUnit;
                dgvPaging.Columns["colTem4"].HeaderText = "T" + Communal.TemUnit;
                for(int i = 0; i < arrayRows.Length; i++)
                {
                    // Fills the grid column by column, with each group holding dgvRowCount entries
                    // across three cells (id, time, temperature). For example, with dgvRowCount
                    // 20, i = 25 goes to row 5 and group 1, which is cells 3 to 5. The grid must
                    // have enough groups for the page size.
                    int row = i % dgvRowCount;
                    int col = (i / dgvRowCount);
                    DataRow dr = arrayRows[i];
                    dgvPaging.Rows[row].Cells[col * 3 + 0].Value = dr["Id"];
                    dgvPaging.Rows[row].Cells[col * 3 + 1].Value = dr["Time"];
                    // The temperature cell gets text by priority: a pause first, then the USB
                    // value, then the error value, and otherwise the raw float. Exact float
                    // equality with the settings values is used.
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
                    // Pause, USB and error rows all get the pause colour and font2 and skip the
                    // alarm check.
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
                        // Alarm colouring applies only when alarmType differs from the no-alarm
                        // text. The cell still holds a float at this point.
                        if(alarmType == Language.LNG_NoAlarm)
                        {
                            dgvPaging.Rows[row].Cells[col * 3 + 1].Style.ForeColor = Color.Black;
                            dgvPaging.Rows[row].Cells[col * 3 + 2].Style.ForeColor = Color.Black;
                        }
                        else
                        {
                            // Strict comparisons are used, so a value exactly equal to a limit
                            // stays black.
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
                    // A marked row overrides whatever colour and font were set above, including
                    // the pause styling.
                    if((bool)dr["Mark"])  //标记数据显示颜色
                    {
                        dgvPaging.Rows[row].Cells[col * 3 + 1].Style.ForeColor = Communal.SpecialEvent_color;
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Style.ForeColor = Communal.SpecialEvent_color;
                        dgvPaging.Rows[row].Cells[col * 3 + 1].Style.Font = font2;
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Style.Font = font2;
                    }
                    if(dgvPaging.Rows[row].Cells[col * 3 + 2].Value is float)
                    {
                        // This runs last, so the alarm comparison above has already used the raw
                        // float. The cell then becomes a string with the decimal point replaced by
                        // Communal.temptype. Pause, USB and error rows keep their text.
                        dgvPaging.Rows[row].Cells[col * 3 + 2].Value = ((float)dr["Temp"]).ToString().Replace(".", Communal.temptype);
                    }
                }
                // Forces an immediate repaint after all cell and style changes.
                dgvPaging.Refresh();
            }
            catch(Exception ex)
            { throw ex; }
        }
        private void picLast_Click_1(object sender, EventArgs e)
        {
            // Toggles readAllow between false and true on each click.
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
                // The USB object is created on first use, with its close event wired to
                // closeDevice. Otherwise usb_DataReceived is detached, so this form stops handling
                // reports while the settings dialog is open.
                if(Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);
                }
                else Comm.usbHid.DataReceived -= new EventHandler<report>(usb_DataReceived);
                // thisShow is attached before ShowDialog, which blocks until the settings form
                // closes.
                frmparameter.returnFrmData += new DelReturnP(thisShow);
                frmparameter.StartPosition = FormStartPosition.CenterScreen;
                // The USB timer is stopped before hiding, and it stays stopped after the dialog
                // returns here. Exceptions in this handler are swallowed.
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
