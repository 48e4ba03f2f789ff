using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TORBENIA;
using System.Media;
using System.IO.Ports;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Windows;
using System.Diagnostics.Eventing.Reader;
using System.Resources;
using System.Net.Sockets;
using System.Security.Cryptography;
using MarkControl;
using System.Xml.Linq;
using System.Windows.Forms.DataVisualization;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        #region 第三级：详细数据界面         

        /// <summary>
        /// 打开第三级菜单的界面，并且初始化
        /// </summary>
        private void pic_ParFrm_Click(object sender, EventArgs e)
        {
            // Setting isMark to true before markButtonClick forces its "off" branch, so opening
            // the summary view always leaves marking mode off, whatever state it was in.
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;

            pic_ParFrm.Image = picSummarySource1;
            pic_CurveFrm.Image = picGraphSource2;
            pic_DataFrm.Image = picTableSource2;

            isMark = true;
            markButtonClick();
        }

        /// <summary>
        /// 打开曲线图像界面
        /// </summary>
        private void pic_CurveFrm_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = true;
            pnl_DataDetail.Visible = false;

            pic_ParFrm.Image = picSummarySource2;
            pic_CurveFrm.Image = picGraphSource1;
            pic_DataFrm.Image = picTableSource2;
        }
        /// <summary>
        /// 打开表格数据界面，加载数据
        /// </summary>
        private void pic_DataFrm_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = false;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = true;

            pic_ParFrm.Image = picSummarySource2;
            pic_CurveFrm.Image = picGraphSource2;
            pic_DataFrm.Image = picTableSource1;

            pbFirst.Enabled = true;
            pbPrev.Enabled = true;
            pbNext.Enabled = true;
            pbEnd.Enabled = true;
            pbGo.Enabled = true;
            txtPageNum.Text = string.Empty;

            // All paging buttons are re-enabled and the page box is cleared before showDetailData
            // reloads the table; the buttons then correct their own enabled state as the user
            // pages.
            showDetailData();

            //打开此界面是加载的数据可能会不一样，所以需要重新绘制mark控件
            isMark = true;
            // As above, isMark is set to true first so markButtonClick always switches marking off
            // rather than toggling it.
            markButtonClick();
        }
        /// <summary>
        /// 查看首页
        /// </summary>
        private void pbFirst_Click(object sender, EventArgs e)
        {
            // Paging always reads the log at chkDisplayIndex and uses only the first upper and
            // lower limit (index 0) to colour the table.
            if (Communal.CurrDicInformation.Count == 0) return;

            // Pages are numbered from 1; selectData takes the page size and the 1-based page
            // number.
            currentPage = 1;
            dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
            refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
            lblCurrentPage.Text = currentPage.ToString();

            pbPrev.Enabled = false;
            pbNext.Enabled = true;
        }

        /// <summary>
        /// 前一页
        /// </summary>       
        private void pbPrev_Click(object sender, EventArgs e)
        {
            if (Communal.CurrDicInformation.Count == 0) return;
            // Going back is allowed only while a page 1 or higher remains; on page 1 the click
            // just disables the button.
            if (currentPage - 1 >= 1)
            {
                currentPage = currentPage - 1;
                dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
                lblCurrentPage.Text = currentPage.ToString();

                // Next is re-enabled only when the new page is before the last page, countPage.
                if (currentPage < countPage)
                {
                    pbNext.Enabled = true;
                }
            }
            else
            {
                pbPrev.Enabled = false;
            }
        }

        /// <summary>
        /// 后一页
        /// </summary>       
        private void pbNext_Click(object sender, EventArgs e)
        {
            if (Communal.CurrDicInformation.Count == 0) return;
            // Going forward is allowed only while the next page is within countPage; on the last
            // page the click just disables the button.
            if (currentPage + 1 <= countPage )
            {
                currentPage = currentPage + 1;
                dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
                lblCurrentPage.Text = currentPage.ToString();

                // Any page after the first can go back again.
                if (currentPage > 1)
                {
                    pbPrev.Enabled = true;
                }
            }
            else
            {
                pbNext.Enabled = false;
            }
        }

        /// <summary>
        /// 最后一页
        /// </summary>  
        private void pbEnd_Click(object sender, EventArgs e)
        {
            if (Communal.CurrDicInformation.Count == 0) return;

            // countPage is the last page number; this shows that page and then allows only going
            // back.
            currentPage = countPage;
            dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
            refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
            lblCurrentPage.Text = currentPage.ToString();

            pbPrev.Enabled = true;
            pbNext.Enabled = false;
        }

        /// <summary>
        /// 跳转到相应的页面
        /// </summary> 
        private void pbGo_Click(object sender, EventArgs e)
        {

            try
            {
                if (txtPageNum.Text.Trim() != string.Empty)
                {
                    // Convert.ToInt32 throws on text that is not a number; the catch below shows
                    // that exception to the user.
                    int iCurrPage = Convert.ToInt32(txtPageNum.Text.Trim());
                    // Page 0 and any page past countPage are turned down with a message, and the
                    // current page stays as it was.
                    if (iCurrPage == 0 || iCurrPage > countPage)
                    {
                        MessageBox.Show(Language.LNG_SearchError);//页数超出了范围！请重新选择。
                        return;
                    }

                    currentPage = iCurrPage;
                    dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                    refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
                    lblCurrentPage.Text = currentPage.ToString();

                    // Prev and Next are set from where the requested page sits, so a jump to page
                    // 1 or to countPage disables the matching button.
                    if (currentPage <= 1)
                    {
                        pbPrev.Enabled = false;
                    }
                    else
                    {
                        pbPrev.Enabled = true;
                    }
                    if (currentPage >= countPage)
                    {
                        pbNext.Enabled = false;
                    }
                    else
                    {
                        pbNext.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        #region 第四级：导出功能

        /// <summary>
        ///  导出功能       
        /// </summary>
        private void picExport_Click(object sender, EventArgs e)
        {
            // Marking mode is switched off before the export dialog opens, the same way the view
            // buttons do it.
            isMark = true;
            markButtonClick();
            // The export dialog is given tmp.bmp in the start-up folder; drawMark writes the
            // current curve to this same file.
            string Path = Application.StartupPath + "\\tmp.bmp";
            FrmExport furexport = new FrmExport(Path, true, false);
            furexport.evetLoad += new dgLoad(loadData);
            furexport.evetRefresh += new dgExport(refreshData);
            furexport.StartPosition = FormStartPosition.CenterScreen;
            furexport.ShowDialog();
        }
        #endregion

        #region 第六级：关于
        /// <summary>
        /// 关于设置
        /// </summary>

        private void picAbout_Click(object sender, EventArgs e)
        {
            //先清除风格
            isMark = true;
            // Marking mode is switched off before the about box opens.
            markButtonClick();

            FrmAbout furAbout = new FrmAbout();
            furAbout.StartPosition = FormStartPosition.CenterScreen;
            furAbout.ShowDialog();
        }
        #endregion
        /// <summary>
        /// 程序退出时执行
        /// </summary>
        private void FrmMain1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK kills the process at once, so no later closing code runs. Cancel keeps the form
            // open.
            if (MessageBox.Show(Language.LNG_ExitSaveWarm, Language.LNG_Prompts, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            else
            {
                e.Cancel = true;
            }
        }

        #region 窗体移动相关
        /// <summary>
        /// 关闭程序
        /// </summary>
        private void pic_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 最小化程序
        /// </summary>

        private void pic_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 窗体移动，按住左键拖动
        /// </summary>
        private void FrmMain1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The form moves by how far the cursor has gone from where the button was pressed.
                // For example, with downPoint (10, 5) and the cursor at (30, 20), the form moves
                // 20 right and 15 down.
                this.Location = new Point(this.Location.X - this.downPoint.X + e.X, this.Location.Y - this.downPoint.Y + e.Y);
            }
        }

        /// <summary>
        /// 鼠标按下时记录下按下的坐标点
        /// </summary>
        private void FrmMain1_MouseDown(object sender, MouseEventArgs e)
        {
            // This is the offset inside the form used as the anchor for dragging in MouseMove.
            downPoint = new Point(e.X, e.Y);
        }

        #endregion

        #region 第一、二级：曲线图像界面

        /// <summary>
        /// 曲线X轴坐标拉伸功能
        /// </summary>
        private void pic_XStretch_Click(object sender, EventArgs e)
        {
            try
            {
                // The new frame is drawn straight onto the control surface with CreateGraphics
                // rather than set as Image, so MouseMove can redraw bmp_Frame to wipe the guide
                // line. Errors while drawing are ignored.
                bmp_Frame = DrawCurve.curveXStretch(1, allowDrawCurve);

                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 曲线X轴坐标压缩功能
        /// </summary>
        private void pic_XCompress_Click(object sender, EventArgs e)
        {
            try
            {
                bmp_Frame = DrawCurve.curveXCompress(1, allowDrawCurve);

                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 曲线放大功能
        /// </summary>
        private void pic_Largen_Click(object sender, EventArgs e)
        {
            try
            {
                bmp_Frame = DrawCurve.curveLargen(1, allowDrawCurve);

                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 曲线缩小功能；
        /// </summary>
        private void pic_Diminish_Click(object sender, EventArgs e)
        {
            try
            {
                bmp_Frame = DrawCurve.curveDiminish(1, allowDrawCurve);

                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 恢复曲线原来大小
        /// </summary>
        private void pic_Restore_Click(object sender, EventArgs e)
        {
            try
            {
                // getGraph rebuilds the curve at its default scale, including special events when
                // drawSpecialEvent is set.
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve, drawSpecialEvent);

                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            catch (Exception)
            {

            }
        }

        private void picCurve_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Nothing happens until a curve has been loaded.
                if (!Pic_Load) return;
                // A right click turns the vertical guide line and value readout on or off.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (pic_line == true) { pic_line = false; }
                    else { pic_line = true; }
                }
            }
            catch (Exception)
            {
            }
        }

        private void picCurve_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // The press point is kept so MouseUp can work out how far to pan.
                    e_mouse_down.X = e.X;
                    e_mouse_down.Y = e.Y;

                    picCurve.Cursor = Cursors.SizeAll;//提供鼠标样式
                }
            }
            catch (Exception)
            {
            }
        }
        private void picCurve_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!Pic_Load) return;

                immediateX = e.X;
                // The value text starts 20 pixels below the cursor.
                immediateY = e.Y + 20;
                // The guide line is held inside the plot area, which spans 5% to 95% of the width.
                // For example, at a width of 800 it stays between x 41 and 760.
                if (e.X > Math.Truncate(picCurve.Width * 0.05) && e.X < (int)(picCurve.Width * 0.95))
                {
                    cur_x = e.X;
                }
                else if (e.X <= Math.Truncate(picCurve.Width * 0.05))
                {
                    cur_x = (int)(Math.Truncate(picCurve.Width * 0.05) + 1);
                }
                else
                {
                    cur_x = (int)Math.Truncate(picCurve.Width * 0.95);
                }

                //实时数值是否需要画出来
                if (e.X >= Math.Truncate(picCurve.Width * 0.05) && e.X <= (int)(picCurve.Width * 0.95) && e.Y >= Math.Truncate(picCurve.Height * 0.1 - 5) && e.Y <= (int)(picCurve.Height * 0.9 + 5))
                {
                    DrawTem = true;
                }
                else
                {
                    DrawTem = false;
                }
                //实时数值不超过曲线图边界
                if (e.X > Math.Truncate(picCurve.Width * 0.95 - 80))
                {
                    immediateX = e.X - 80;
                }
                if (e.Y > Math.Truncate(picCurve.Height * 0.9 - 50))
                {
                    immediateY = e.Y - 50;
                }
                // Redrawing the stored frame first wipes the guide line and text from the last
                // move.
                graph_pic.DrawImage(bmp_Frame, 0, 0);

                // The guide is not drawn while a pan is being redrawn, when Pic_NoMoving is false.
                if (pic_line && Pic_NoMoving && Communal.CurrDicInformation[0].RecordDT != null)
                {
                    graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve.Height * 0.1) - 5, cur_x, (int)(picCurve.Height * 0.9) + 5);

                    if (!(DrawCurve.ImmediateTem == string.Empty) && DrawTem)
                    {
                        PointF orgn = new PointF(immediateX, immediateY);//实时数值原点
                        drawImmediatelyValue = DrawCurve.ImmediateNum + Environment.NewLine + DrawCurve.ImmediateTem + Environment.NewLine + DrawCurve.ImmediateTime;
                        graph_pic.DrawString(drawImmediatelyValue, new Font("Arial", 8), new Pen(Color.Red).Brush, orgn);//在X所指位置绘制实时数值
                    }
                }
                // The values for this x are worked out after drawing, so the text shown is from
                // the previous mouse position.
                DrawCurve.immediateData(cur_x);//计算数据
            }
            catch (Exception)
            {
            }
        }

        private void picCurve_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (!Pic_Load) return;
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // The pan distance is the press point minus the release point. A click with no
                    // movement does not redraw.
                    Point distance = new Point(e_mouse_down.X - e.X, e_mouse_down.Y - e.Y);
                    if (distance.X != 0 || distance.Y != 0)
                    {
                        // Pic_NoMoving is kept false while panning so MouseMove does not draw the
                        // guide over a half-finished frame.
                        Pic_NoMoving = false;
                        bmp_Frame = DrawCurve.curveMove(1, allowDrawCurve, distance);

                        graph_pic = picCurve.CreateGraphics();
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

        #endregion

        #region 报警设置
        private void btn_AlarmModify_Click(object sender, EventArgs e)
        {
            TORBENIA.FrmModify FrmModify = new TORBENIA.FrmModify();
            FrmModify.eventAlarmModify += new TORBENIA.AlarmModify(loadData);
            FrmModify.StartPosition = FormStartPosition.CenterScreen;
            FrmModify.ShowDialog();
        }

        #endregion

        #region 标记功能

        /// <summary>
        /// 滑动鼠标时，让panel变大
        /// </summary>
        private void pnl_MarkFrom_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseIsDown)
            {
                // This only matters while the left button is held down after a press on the
                // marking panel.
                ResizeToRectangle(e.Location);
            }
        }

        /// <summary>
        /// 鼠标按下时，获取鼠标按下处的坐标
        /// </summary>
        private void pnl_MarkFrom_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标按下了，从按下处开始绘面
            MouseIsDown = true;
            // DrawStart captures the mouse and holds the cursor inside the panel until MouseUp
            // releases both.
            DrawStart(e.Location);

            //对标注控件设置开始位置
            markControlStart.X = e.Location.X;
            markControlStart.Y = e.Location.Y;
        }

        /// <summary>
        /// 鼠标抬起时，弹出控件
        /// </summary>
        private void pnl_MarkFrom_MouseUp(object sender, MouseEventArgs e)
        {
            // The capture and the cursor clip set in DrawStart are released here.
            pnl_MarkFrom.Capture = false;
            Cursor.Clip = Rectangle.Empty;
            MouseIsDown = false;

            //绘制成功了，清除掉原来的着色区域
            DrawRectangle();

            //绘画从画出来的区域，进行坐标计算，确定控件显示大小
            int w = Math.Abs(e.Location.X - markControlStart.X);//区域宽
            // Width and height come from the absolute drag distance, so any drag direction gives a
            // positive size.
            int h = Math.Abs(e.Location.Y - markControlStart.Y);//区域高

            //显示的控件需要宽度和高度大于20
            if (w > 20 && h > 20)
            {
                //右下：箭头在区域的开始，面板在区域的结束,选择长度和高度为正值
                if (e.Location.X - markControlStart.X > 0 & e.Location.Y - markControlStart.Y > 0)
                {
                    direction = 0;
                }
                //左下：需要将向左移动
                if ((e.Location.X - markControlStart.X < 0 & e.Location.Y - markControlStart.Y > 0))
                {
                    // For example, a drag from x 100 to x 40 gives w 60, and the control is placed
                    // at x 40.
                    markControlStart.X = markControlStart.X - w;
                    direction = 1;
                }
                //右上：需要像上移动
                if ((e.Location.X - markControlStart.X > 0 & e.Location.Y - markControlStart.Y < 0))
                {
                    markControlStart.Y = markControlStart.Y - h;
                    direction = 2;
                }
                //左上：将两个都移动
                if ((e.Location.X - markControlStart.X < 0 & e.Location.Y - markControlStart.Y < 0))
                {
                    markControlStart.X = markControlStart.X - w;
                    markControlStart.Y = markControlStart.Y - h;
                    direction = 3;
                }
                // The note is made with the original drag end point and the panel size, so it can
                // fit its arrow inside the panel.
                markObject = new markControl(h, w, markControlStart, e.Location, direction, pnl_MarkFrom.Size);
                markObject.eventDelete += new markControl.deDelete(deleteMarkControl);

                //设置坐标
                markObject.Location = new System.Drawing.Point(markControlStart.X, markControlStart.Y);
                markObject.Width = w;
                markObject.Height = h;
                //添加到标注画布中
                markObject.Parent = pnl_MarkFrom;

                //改变name属性
                markCount++;
                markObject.Name = Language.LNG_Mark + markCount;

                //需要将文本控件设置为可编辑状态
                markObject.Focus();
            }
            // The drag rectangle is cleared so the next drag starts fresh.
            MouseRect = Rectangle.Empty;
        }

        /// <summary>
        /// 根据当前给出的点，绘制区域
        /// </summary>
        private void ResizeToRectangle(Point p)
        {
        }

        /// <summary>
        /// 绘制区域
        /// </summary>
        private void DrawRectangle()
        {
            // A reversible frame is drawn by inverting pixels, so drawing the same rectangle a
            // second time erases it.
            ControlPaint.DrawReversibleFrame(pnl_MarkFrom.RectangleToScreen(MouseRect), System.Drawing.Color.White, FrameStyle.Dashed);
        }

        /// <summary>
        /// 绘制一个起始区域，开始绘画之前，Capture设置___鼠标是否只能在该区域
        /// </summary>
        private void DrawStart(Point StartPoint)
        {
            pnl_MarkFrom.Capture = true;
            // The clip uses the form's client size, measured from the panel's own origin.
            Cursor.Clip = pnl_MarkFrom.RectangleToScreen(new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height));
            MouseRect = new Rectangle(StartPoint.X, StartPoint.Y, 0, 0);
        }

        /// <summary>
        /// 将当前控制容器中的标注控件的删除
        /// </summary>
        private void deleteMarkControl()
        {
            //寻找当前的控制标注的控制对象，当前可能存在多个控制对象，通过循环进行查找
            foreach (Control markC in pnl_MarkFrom.Controls)
            {
                // The note removed is the one whose rich text box has focus.
                if (markC is markControl)
                {
                    foreach (Control c in markC.Controls)
                    {
                        if (c is RichTextBox && c.Focused)
                        {
                            //当前标注控件中的富文本被选中，将标注的父框架删除
                            pnl_MarkFrom.Controls.Remove(markC);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制本次动态修改的信息图形
        /// </summary>
        private void drawMark(List<markControl.mrakControlCFG> markCFGCollection)
        {
            // Only the pen for the arrow line gets the arrow head; the box edges use plain pens.
            AdjustableArrowCap lineCap = new AdjustableArrowCap(4f, 4f, false);
            System.Drawing.Pen markPen = new System.Drawing.Pen(System.Drawing.Color.Red, 2f);
            markPen.CustomEndCap = lineCap;//箭头的高度，宽度
            //将当前曲线图保存下来加产生一个新的图片
            bmp_Frame.Save(Application.StartupPath + "\\tmp.bmp", ImageFormat.Jpeg);
            // Image.FromFile keeps the file locked until imgSrc is disposed below.
            Image imgSrc = Image.FromFile(Application.StartupPath + "\\tmp.bmp");
            Bitmap newImage = new Bitmap(imgSrc, pnl_MarkFrom.Width, pnl_MarkFrom.Height);
            Graphics gImage = Graphics.FromImage(newImage);
            gImage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            System.Drawing.Point lin1_start = new System.Drawing.Point();
            System.Drawing.Point lin1_end = new System.Drawing.Point();
            System.Drawing.Point lin2_start = new System.Drawing.Point();
            System.Drawing.Point lin2_end = new System.Drawing.Point();
            System.Drawing.Point lin3_start = new System.Drawing.Point();
            System.Drawing.Point lin3_end = new System.Drawing.Point();
            System.Drawing.Point lin4_start = new System.Drawing.Point();
            System.Drawing.Point lin4_end = new System.Drawing.Point();
            System.Drawing.Point lin5_start = new System.Drawing.Point();

            // Each note's points are parentPoint plus offsets inside the note. lin1 to lin4 are
            // the top, bottom, left and right edges of the text box, and lin5_start is its
            // top-left corner, where the text begins.
            foreach (markControl.mrakControlCFG markCFG in markCFGCollection)
            {
                // A null entry ends the method straight away, so nothing is written to mark.bmp.
                if (markCFG == null) return;

                //初始化位置
                switch (markCFG.direction)
                {
                    // Direction 0: the box extends right and down from the arrow start.
                    case 0: //不需要运算，可以直接使用
                        {
                            lin1_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin1_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                            lin1_end.X = markCFG.parentPoint.X + markCFG.arrStart.X + markCFG.txtWidth;
                            lin1_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;

                            lin2_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin2_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y + markCFG.txtHeight;
                            lin2_end.X = markCFG.parentPoint.X + markCFG.arrStart.X + markCFG.txtWidth;
                            lin2_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y + markCFG.txtHeight;

                            lin3_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin3_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                            lin3_end.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin3_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y + markCFG.txtHeight;

                            lin4_start.X = markCFG.parentPoint.X + markCFG.arrStart.X + markCFG.txtWidth;
                            lin4_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                            lin4_end.X = markCFG.parentPoint.X + markCFG.arrStart.X + markCFG.txtWidth;
                            lin4_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y + markCFG.txtHeight;

                            lin5_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin5_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                        }
                        break;
                    // Direction 1: the box extends left of the arrow start. For example, with
                    // arrStart.X 50 and txtWidth 30, the box spans x 20 to 50.
                    case 1://重新计算X
                        {
                            lin1_start.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin1_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                            lin1_end.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin1_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;

                            lin2_start.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin2_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y + markCFG.txtHeight;
                            lin2_end.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin2_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y + markCFG.txtHeight;

                            lin3_start.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin3_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                            lin3_end.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin3_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y + markCFG.txtHeight;

                            lin4_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin4_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                            lin4_end.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin4_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y + markCFG.txtHeight;

                            lin5_start.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin5_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                        }
                        break;
                    // Direction 2: the box extends up from the arrow start.
                    case 2://重新计算Y
                        {
                            lin1_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin1_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;
                            lin1_end.X = markCFG.parentPoint.X + markCFG.arrStart.X + markCFG.txtWidth;
                            lin1_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;

                            lin2_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin2_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                            lin2_end.X = markCFG.parentPoint.X + markCFG.arrStart.X + markCFG.txtWidth;
                            lin2_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;

                            lin3_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin3_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;
                            lin3_end.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin3_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;

                            lin4_start.X = markCFG.parentPoint.X + markCFG.arrStart.X + markCFG.txtWidth;
                            lin4_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;
                            lin4_end.X = markCFG.parentPoint.X + markCFG.arrStart.X + markCFG.txtWidth;
                            lin4_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;

                            lin5_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin5_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;
                        }
                        break;
                    // Direction 3: the box extends left and up from the arrow start.
                    case 3://重新计算X和Y
                        {
                            lin1_start.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin1_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;
                            lin1_end.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin1_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;

                            lin2_start.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin2_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;
                            lin2_end.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin2_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;

                            lin3_start.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin3_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;
                            lin3_end.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin3_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;

                            lin4_start.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin4_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;
                            lin4_end.X = markCFG.parentPoint.X + markCFG.arrStart.X;
                            lin4_end.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y;

                            lin5_start.X = markCFG.parentPoint.X + markCFG.arrStart.X - markCFG.txtWidth;
                            lin5_start.Y = markCFG.parentPoint.Y + markCFG.arrStart.Y - markCFG.txtHeight;
                        }
                        break;
                    default:
                        break;
                }

                //画线
                gImage.DrawLine(markPen, (markCFG.parentPoint.X + markCFG.arrStart.X), (markCFG.parentPoint.Y + markCFG.arrStart.Y), (markCFG.parentPoint.X + markCFG.arrStop.X), (markCFG.parentPoint.Y + markCFG.arrStop.Y));
                gImage.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Red, 2f), lin1_start, lin1_end);
                gImage.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Red, 2f), lin2_start, lin2_end);
                gImage.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Red, 2f), lin3_start, lin3_end);
                gImage.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Red, 2f), lin4_start, lin4_end);

                //绘制文本内容
                for (int i = 0; i < markCFG.txtList.Count; i++)
                {
                    // The lines of text are stacked fontHeight apart, starting at the box's
                    // top-left corner.
                    gImage.DrawString(markCFG.txtList[i].ToString(), new Font("Arial", 8), new Pen(Color.Red, 5f).Brush, lin5_start.X, (lin5_start.Y + i * markCFG.fontHeight));
                }

            }
            //释放资源
            imgSrc.Dispose();

            // The finished image with its notes goes to mark.bmp in the start-up folder.
            newImage.Save(Application.StartupPath + "\\mark.bmp", ImageFormat.Bmp);

            //释放资源
            newImage.Dispose();
            gImage.Dispose();
        }

        /// <summary>
        /// 恢复鼠标状态设置
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            markButtonClick();
        }

        /// <summary>
        /// 监控标志按钮，点击是启动绘制控件，绘制画布的大小选择panel大小,并且添加到picCurve控件中
        /// </summary>
        private void markButtonClick()
        {
            try
            {
                // isMark works as a toggle. Callers that want marking off set it to true first.
                if (isMark == false)
                {
                    isMark = true;
                    // While marking, the zoom, pan-restore and log buttons are disabled so the
                    // frame under the notes does not change.
                    pic_XStretch.Enabled = false;
                    pic_XCompress.Enabled = false;
                    pic_Largen.Enabled = false;
                    pic_Diminish.Enabled = false;
                    pic_Restore.Enabled = false;
                    btn_SpecialEvent.Enabled = false;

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

                    //获取当前标注控件的图片大小，设置Panel的大小
                    pnl_MarkFrom = new Panel();

                    pnl_MarkFrom.Location = new Point(0, 0);
                    pnl_MarkFrom.Width = picCurve.Width;
                    pnl_MarkFrom.Height = picCurve.Height;

                    //需要添加绘制事件
                    pnl_MarkFrom.MouseDown += new MouseEventHandler(pnl_MarkFrom_MouseDown);
                    pnl_MarkFrom.MouseMove += new MouseEventHandler(pnl_MarkFrom_MouseMove);
                    pnl_MarkFrom.MouseUp += new MouseEventHandler(pnl_MarkFrom_MouseUp);

                    pnl_MarkFrom.Visible = true;//panel可见
                    pnl_MarkFrom.BackColor = Color.Transparent;

                    //当前曲线图，添加到pictureBox中
                    picCurve.Image = bmp_Frame;

                    //将panel添加到picture中
                    picCurve.Controls.Add(pnl_MarkFrom);

                    picCurve.ImeMode = ImeMode.NoControl;
                }
                else
                {
                    isMark = false;
                    pic_XStretch.Enabled = true;
                    pic_XCompress.Enabled = true;
                    pic_Largen.Enabled = true;
                    pic_Diminish.Enabled = true;
                    pic_Restore.Enabled = true;
                    btn_SpecialEvent.Enabled = false;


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

                    //不加标注，只需要将画布设置成不能用
                    pnl_MarkFrom.Visible = false;
                    // Clearing the Image goes back to drawing straight onto the control surface
                    // with CreateGraphics.
                    this.picCurve.Image = null;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 修改按钮

        private void pic_modfiy_Click(object sender, EventArgs e)
        {
            TORBENIA.FrmModify FrmModify = new TORBENIA.FrmModify();
            FrmModify.eventAlarmModify += new TORBENIA.AlarmModify(loadData);
            FrmModify.StartPosition = FormStartPosition.CenterScreen;
            FrmModify.ShowDialog();
        }

        #endregion

        #region 84按钮

        private void picUpLoad_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed-state image is shown while the button is held down, and the normal image
            // comes back on release.
            picUpLoad.Image = picUpLoadSource2;
        }

        private void picUpLoad_MouseUp(object sender, MouseEventArgs e)
        {
            picUpLoad.Image = picUpLoadSource1;
        }

        private void picInquery_MouseDown(object sender, MouseEventArgs e)
        {
            picInquery.Image = picInquerySource2;
        }

        private void picInquery_MouseUp(object sender, MouseEventArgs e)
        {
            picInquery.Image = picInquerySource1;
        }

        private void picExport_MouseDown(object sender, MouseEventArgs e)
        {
            picExport.Image = picExportSource2;
        }

        private void picExport_MouseUp(object sender, MouseEventArgs e)
        {
            picExport.Image = picExportSource1;
        }

        private void picSet_MouseDown(object sender, MouseEventArgs e)
        {
            picSet.Image = picSetSource2;
        }

        private void picSet_MouseUp(object sender, MouseEventArgs e)
        {
            picSet.Image = picSetSource1;
        }

        private void pic_XStretch_MouseDown(object sender, MouseEventArgs e)
        {
            pic_XStretch.Image = TORBENIA.Properties.Resources.Stretch2;
        }
        #endregion     
    }
}
