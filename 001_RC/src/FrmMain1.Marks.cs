/*
 * Handles paging backward through the current record table, exit and minimize, and, on the curve
 * picture, a crosshair readout and drag-to-pan; it also runs a mark mode where rectangles dragged
 * on a transparent overlay panel become mark controls. The curve handlers share bmp_Frame and
 * graph_pic. MouseMove repaints bmp_Frame onto graph_pic before drawing the cursor line, and
 * MouseUp replaces bmp_Frame with the panned image and recreates graph_pic. markButtonClick
 * toggles isMark and builds a new pnl_MarkFrom over picCurve. Its MouseUp works with DrawStart and
 * DrawRectangle through MouseRect and markControlStart. The mouse handlers and markButtonClick
 * swallow every exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NPOI.SS.UserModel;
using System.Collections.Generic;

using System.Diagnostics;

namespace RC
{
    public partial class FrmMain1 : System.Windows.Forms.Form
    {

        #region navigateBar:首页、上一页、下一页、末页

        /// <summary>
        /// 前一页
        /// </summary>
        private void pbPrev_Click(object sender, System.EventArgs e)
        {
            // Pages are 1-based and chkDisplayIndex selects which entry's RecordDT is paged; on
            // page 1 the check (1-1)<1 disables Prev and returns without changing the page.
            if (Communal.CurrDicInformation.Count != 0)
            {
                if ((currentPage - 1) < 1)
                {
                    pbPrev.Enabled = false;
                    return;
                }

                currentPage--;

                // Fetches the rows for the new page, then redraws the grid using the first up and
                // down limits of the same entry.
                dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);

                refreshDGV(dispalyRow, pageSize, totalColumn,
                Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0],
                Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow,
                Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);

                this.lblCurrentPage.Text = currentPage.ToString();

                // Stepping back always leaves a later page, e.g. countPage 5 and currentPage 4, so
                // Next is re-enabled.
                if (currentPage < countPage)
                {
                    pbNext.Enabled = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// 程序退出时执行
        /// </summary>
        private void FrmMain1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK kills the process at once, so no later closing code runs; Cancel keeps the form
            // open.
            if (MessageBox.Show(Language.LNG_ExitSaveWarm, Language.LNG_Prompts, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 最小化程序
        /// </summary>
        private void pic_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        //picCurve控件上的鼠标左键按下(图片的拖动)
        private void picCurve_MouseDown(object sender, MouseEventArgs e)
        {
            //获取鼠标按下时处于控件上的位置
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // The press point is kept so MouseUp can work out the drag distance.
                    e_mouse_down.X = e.X;
                    e_mouse_down.Y = e.Y;
                    picCurve.Cursor = Cursors.SizeAll;
                }
            }
            catch (Exception)
            {
            }
        }

        //picCurve控件上的鼠标移动
        private void picCurve_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (Pic_Load == true)
                {
                    //实时数值显示的位置
                    immediateX = e.X;
                    // The value label sits 20 px below the pointer unless moved near the edges
                    // further down.
                    immediateY = e.Y + 20;

                    //实时值显示光标和提示信息
                    if (e.X > (int)Math.Truncate(picCurve.Width * 0.05) && e.X < (int)Math.Truncate(picCurve.Width * 0.95))
                    {
                        // The cursor line is clamped to the plot band between 5% and 95% of the
                        // width; with width 1000, x=30 gives 51 and x=980 gives 950.
                        cur_x = e.X;
                    }
                    else if (e.X <= (int)Math.Truncate(picCurve.Width * 0.05))
                    {
                        cur_x = (int)Math.Truncate(picCurve.Width * 0.05) + 1;
                    }
                    else
                    {
                        cur_x = (int)Math.Truncate(picCurve.Width * 0.95);
                    }

                    // The label is allowed only inside the plot band: 5%–95% of the width and
                    // 10%–90% of the height with 5 px of slack.
                    if (e.X >= (int)Math.Truncate(picCurve.Width * 0.05) && e.X <= (int)Math.Truncate(picCurve.Width * 0.95) &&
                        e.Y >= (int)Math.Truncate(picCurve.Height * 0.1 - 5) && e.Y <= (int)Math.Truncate(picCurve.Height * 0.9 + 5))
                    {
                        DrawTem = true;
                    }
                    else
                    {
                        DrawTem = false;
                    }

                    // Near the right or bottom edge the label flips left by 80 or up by 50 px;
                    // with width 1000 the flip starts past x=870.
                    if (e.X > (int)Math.Truncate(picCurve.Width * 0.95 - 80))
                    {
                        immediateX = e.X - 80;
                    }
                    if (e.Y > (int)Math.Truncate(picCurve.Height * 0.9 - 50))
                    {
                        immediateY = e.Y - 50;
                    }

                    // Repainting the cached frame erases the previous cursor line and label before
                    // new ones are drawn.
                    graph_pic.DrawImage(bmp_Frame, 0, 0);

                    if (pic_line == true & Pic_NoMoving == true & Communal.CurrDicInformation[0].RecordDT != null)
                    {
                        graph_pic.DrawLine(Pens.Silver, cur_x, (int)Math.Truncate(picCurve.Height * 0.1) - 5, cur_x, (int)Math.Truncate(picCurve.Height * 0.9) + 5);
                        if (DrawCurve.ImmediateTem != string.Empty && DrawTem == true)
                        {
                            PointF point = new PointF(immediateX, immediateY);
                            drawImmediatelyValue = DrawCurve.ImmediateNum + Environment.NewLine + DrawCurve.ImmediateTem + Environment.NewLine + DrawCurve.ImmediateTime;

                            using (Font font = new Font("Arial", 8)) graph_pic.DrawString(drawImmediatelyValue, font, Brushes.Red, point);
                        }
                    }
                    // The label text above is read before immediateData is called for this cur_x.
                    DrawCurve.immediateData(cur_x);
                }
            }
            catch (Exception)
            {

            }
        }

        //picCurve控件上的鼠标释放起来(图片的拖动)
        private void picCurve_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                if (Pic_Load == true && e.Button == MouseButtons.Left)
                {
                    // Distance is press minus release, e.g. press (100,50) and release (130,40)
                    // give (-30,10), which is passed to curveMove.
                    Point e_mouse_Dis = new Point(e_mouse_down.X - e.X, e_mouse_down.Y - e.Y);
                    if (e_mouse_Dis.X != 0 || e_mouse_Dis.Y != 0)
                    {
                        // While this is false, MouseMove draws no cursor line or label.
                        Pic_NoMoving = false;
                        bmp_Frame = DrawCurve.curveMove(1, allowDrawCurve, e_mouse_Dis);
                        // The old Graphics is disposed before a new one is created for the
                        // replaced frame.
                        if (graph_pic != null) graph_pic.Dispose();
                        this.graph_pic = this.picCurve.CreateGraphics();
                        graph_pic.DrawImage(bmp_Frame, 0, 0);
                        Pic_NoMoving = true;
                    }
                    picCurve.Cursor = Cursors.Default;
                }
            }
            catch (Exception)
            {
            }
        }

        private void btn_AlarmModify_Click(object sender, EventArgs e)
        {
            FrmModify frm = new FrmModify();

            // loadData is subscribed so changes made in the modal dialog reload the data.
            frm.eventAlarmModify += new AlarmModify(loadData);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        #region 标注代码

        private void pnl_MarkFrom_MouseUp(object sender, MouseEventArgs e)
        {
            // Releases the capture and cursor clip that DrawStart set up.
            pnl_MarkFrom.Capture = false;
            System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
            MouseIsDown = false;

            // Drawing the same reversible frame a second time erases it.
            this.DrawRectangle();

            int picWidth, picHeight;

            // A drag must exceed 20 px on both axes; smaller drags create no mark.
            if (Math.Abs(e.Location.X - markControlStart.X) > 20 && Math.Abs(e.Location.Y - markControlStart.Y) > 20)
            {
                picWidth = Math.Abs(e.Location.X - markControlStart.X);
                picHeight = Math.Abs(e.Location.Y - markControlStart.Y);

                // The start is normalised to the top-left corner and direction records the drag
                // quadrant; e.g. start (200,100) and release (150,160) give width 50, height 60,
                // start.X 150 and direction 1.
                if ((e.Location.X - markControlStart.X) > 0 && (e.Location.Y - markControlStart.Y) > 0)
                {
                    direction = 0;
                }
                else if ((e.Location.X - markControlStart.X) < 0 && (e.Location.Y - markControlStart.Y) > 0)
                {
                    markControlStart.X -= picWidth;
                    direction = 1;
                }
                else if ((e.Location.X - markControlStart.X) > 0 && (e.Location.Y - markControlStart.Y) < 0)
                {
                    markControlStart.Y -= picHeight;
                    direction = 2;
                }
                else if ((e.Location.X - markControlStart.X) < 0 && (e.Location.Y - markControlStart.Y) < 0)
                {
                    markControlStart.X -= picWidth;
                    markControlStart.Y -= picHeight;
                    direction = 3;
                }

                // The mark gets its size, normalised start, release point, direction and the panel
                // size, and reports deletion through deleteMarkControl.
                markObject = new MarkControl.markControl(picHeight, picWidth, markControlStart, e.Location, direction, pnl_MarkFrom.Size);
                markObject.eventDelete += new MarkControl.markControl.deDelete(deleteMarkControl);
                markObject.Location = new Point(markControlStart.X, markControlStart.Y);
                markObject.Width = picWidth;
                markObject.Height = picHeight;
                markObject.Parent = pnl_MarkFrom;
                // Marks are named in order with this counter, which resets each time mark mode is
                // entered.
                markCount++;
                markObject.Name = Language.LNG_Mark + markCount;
                markObject.Focus();
            }

            // Clears the selection rectangle so the next drag starts fresh.
            MouseRect = Rectangle.Empty;
        }

        private void pnl_MarkFrom_Click(object sender, EventArgs e)
        {
            // Clicking empty panel space moves focus to the save button.
            pic_SaveMark.Focus();
        }

        private void DrawRectangle()
        {
            // DrawReversibleFrame uses screen coordinates, so the panel-relative rectangle is
            // converted first.
            Rectangle rect = pnl_MarkFrom.RectangleToScreen(MouseRect);
            ControlPaint.DrawReversibleFrame(rect, Color.White, FrameStyle.Dashed);
        }

        private void DrawStart(Point StartPoint)
        {
            pnl_MarkFrom.Capture = true;
            // Confines the pointer to a rectangle at the panel's origin sized to the form's client
            // area.
            Cursor.Clip = pnl_MarkFrom.RectangleToScreen(new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height));

            // Starts as a zero-size rectangle at the press point.
            MouseRect = new Rectangle(StartPoint.X, StartPoint.Y, 0, 0);

        }

        private void markButtonClick()
        {
            try
            {
                // Entering mark mode turns off zoom, stretch and the log buttons and turns on
                // save; leaving reverses most of that.
                if (isMark == false)
                {
                    isMark = true;
                    pic_Mark.Image = picMarkSource2;
                    pic_XStretch.Enabled = false;
                    pic_XCompress.Enabled = false;
                    pic_Largen.Enabled = false;
                    pic_Diminish.Enabled = false;
                    pic_Restore.Enabled = false;

                    btn_SpecialEvent.Enabled = false; //标注一切风险点按钮
                    pic_modfiy.Enabled = false;
                    pic_SaveMark.Enabled = true;

                    //不设置风险指标
                    btn_Log1.Enabled = false;
                    btn_Log2.Enabled = false;
                    btn_Log3.Enabled = false;
                    btn_Log4.Enabled = false;
                    btn_Log5.Enabled = false;
                    btn_Log6.Enabled = false;
                    btn_Log7.Enabled = false;
                    btn_Log8.Enabled = false;
                    btn_Log9.Enabled = false;
                    btn_Log10.Enabled = false;


                    markCount = 0;
                    // Disposing the old panel discards the marks from the previous session along
                    // with it.
                    if (pnl_MarkFrom != null) pnl_MarkFrom.Dispose();
                    pnl_MarkFrom = new Panel();
                    pnl_MarkFrom.Location = new Point(0, 0);
                    pnl_MarkFrom.Width = picCurve.Width;
                    pnl_MarkFrom.Height = picCurve.Height;
                    pnl_MarkFrom.MouseDown += new MouseEventHandler(pnl_MarkFrom_MouseDown);
                    pnl_MarkFrom.MouseMove += new MouseEventHandler(pnl_MarkFrom_MouseMove);
                    pnl_MarkFrom.MouseUp += new MouseEventHandler(pnl_MarkFrom_MouseUp);
                    pnl_MarkFrom.Click += new EventHandler(pnl_MarkFrom_Click);
                    pnl_MarkFrom.Visible = true;
                    pnl_MarkFrom.BackColor = Color.Transparent;
                    // The curve frame becomes the picture's image so it shows through the
                    // transparent overlay.
                    picCurve.Image = bmp_Frame;
                    picCurve.Controls.Add(pnl_MarkFrom);
                    picCurve.ImeMode = ImeMode.NoControl;
                }
                else
                {
                    isMark = false;
                    pic_Mark.Image = picMarkSource1;
                    pic_XStretch.Enabled = true;
                    pic_XCompress.Enabled = true;
                    pic_Largen.Enabled = true;
                    pic_Diminish.Enabled = true;
                    pic_Restore.Enabled = true;

                    // Modify, save and special-event all stay disabled after leaving mark mode.
                    pic_modfiy.Enabled = false;
                    pic_SaveMark.Enabled = false;
                    btn_SpecialEvent.Enabled = false; //标注一切风险点按钮


                    //设置风险指标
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

                    // The panel is only hidden, so its marks remain until mark mode is entered
                    // again.
                    pnl_MarkFrom.Visible = false;
                    picCurve.Image = null;
                }
            }
            catch (Exception)
            {
            }
        }

        private void pic_modfiy_Click(object sender, EventArgs e)
        {
            FrmModify frm = new FrmModify();

            // Same dialog and reload hookup as btn_AlarmModify_Click.
            frm.eventAlarmModify += new AlarmModify(loadData);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        #endregion

    }
}
