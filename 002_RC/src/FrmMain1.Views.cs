/*
 * Handles the lower levels of the main form: switching among the parameter, curve and table
 * panels, paging through the current record table, opening the export and about dialogs, dragging
 * the window by its background, zooming the curve, and burning mark annotations into an image. The
 * paging handlers share the fields currentPage, countPage, pageSize, totalRow, totalColumn and
 * chkDisplayIndex with the table loader, and they read the selected entry of
 * Communal.CurrDicInformation. Each page change runs the same sequence: selectData, then
 * refreshDGV, then an update to the page label. The curve buttons store each new bitmap in
 * bmp_Frame. drawMark later saves that bitmap as tmp.bmp, and the export dialog is given that same
 * file path. Most handlers set isMark and then call markButtonClick before switching the view or
 * opening a dialog.
 */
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
            // Only one of the three panels is visible at a time. Each tab handler sets all three
            // flags and swaps all three tab images, so the selected tab shows its Source1 image
            // and the other two show Source2.
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;

            pic_ParFrm.Image = picSummarySource1;
            pic_CurveFrm.Image = picGraphSource2;
            pic_DataFrm.Image = picTableSource2;

            // isMark is raised just before markButtonClick. The table tab, export and about
            // handlers use the same pairing.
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

            // All five navigation buttons are re-enabled and the page box is cleared on every
            // visit. Without this, a Next or Prev button disabled while browsing an earlier table
            // would stay disabled.
            pbFirst.Enabled = true;
            pbPrev.Enabled = true;
            pbNext.Enabled = true;
            pbEnd.Enabled = true;
            pbGo.Enabled = true;
            txtPageNum.Text = string.Empty;

            // The detail table is loaded before the mark controls are redrawn, because the comment
            // below ties the redraw to the newly loaded data.
            showDetailData();

            //打开此界面是加载的数据可能会不一样，所以需要重新绘制mark控件
            isMark = true;
            markButtonClick();
        }
        /// <summary>
        /// 查看首页
        /// </summary>
        private void pbFirst_Click(object sender, EventArgs e)
        {
            // This guard keeps the handler from indexing an empty collection with chkDisplayIndex
            // when no records are loaded.
            if (Communal.CurrDicInformation.Count == 0) return;

            // Page numbers are 1-based. Page 1 is the first page and countPage is the last, which
            // matches the 1..countPage range that pbGo accepts.
            currentPage = 1;
            // selectData receives the record table, the page size and the page number. Its result
            // goes to refreshDGV together with the first upper and lower limits, the total row and
            // column counts and the alarm-mode text. Every navigation handler here repeats this
            // call pair.
            dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
            refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
            lblCurrentPage.Text = currentPage.ToString();

            // Next stays enabled even when countPage is 1. In that case the first Next click finds
            // no further page and disables the button.
            pbPrev.Enabled = false;
            pbNext.Enabled = true;
        }

        /// <summary>
        /// 后一页
        /// </summary>       
        private void pbNext_Click(object sender, EventArgs e)
        {
            if (Communal.CurrDicInformation.Count == 0) return;
            // Next advances only while currentPage + 1 <= countPage. For example, with countPage 3
            // and currentPage 3, 4 > 3, so nothing reloads and Next becomes disabled. Reaching the
            // last page does not disable Next by itself; that takes one more click.
            if (currentPage + 1 <= countPage )
            {
                currentPage = currentPage + 1;
                dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
                lblCurrentPage.Text = currentPage.ToString();

                // After a successful advance currentPage is at least 2, so this branch re-enables
                // Prev whenever a page actually changes.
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

            // The handler jumps straight to countPage. It enables Prev even when countPage is 1.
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
                // An empty or all-blank box does nothing. Non-numeric or out-of-range text makes
                // Convert.ToInt32 throw, and the catch below shows the full exception text.
                if (txtPageNum.Text.Trim() != string.Empty)
                {
                    int iCurrPage = Convert.ToInt32(txtPageNum.Text.Trim());
                    // A negative page is turned down as page 0 is.
                    if (iCurrPage < 0) iCurrPage = 0;
                    // Accepted pages run from 1 to countPage. For example, with countPage 5,
                    // entering 7 shows the range message and leaves currentPage, the grid and the
                    // buttons unchanged.
                    if (iCurrPage == 0 || iCurrPage > countPage)
                    {
                        MessageBox.Show(Language.LNG_SearchError);//页数超出了范围！请重新选择。
                        return;
                    }

                    currentPage = iCurrPage;
                    dispalyRow = selectData(Communal.CurrDicInformation[chkDisplayIndex].RecordDT, pageSize, currentPage);
                    refreshDGV(dispalyRow, pageSize, totalColumn, Communal.CurrDicInformation[chkDisplayIndex].UpLimitT[0], Communal.CurrDicInformation[chkDisplayIndex].DownLimitT[0], totalRow, Communal.CurrDicInformation[chkDisplayIndex].AlarmModeTText);
                    lblCurrentPage.Text = currentPage.ToString();

                    // Unlike the other navigation handlers, this one sets both buttons from the
                    // new page. For example, with countPage 5, going to page 1 gives Prev off and
                    // Next on, going to page 5 gives Prev on and Next off, and going to page 3
                    // enables both.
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
                // Failures inside selectData or refreshDGV also end up here, so the user sees the
                // exception text instead of the program stopping.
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
            isMark = true;
            markButtonClick();
            // This is the same tmp.bmp that drawMark overwrites from bmp_Frame, so the dialog
            // receives whatever curve image was saved there last.
            string imagePath = Path.Combine(Application.StartupPath, "tmp.bmp");
            FrmExport furexport = new FrmExport(imagePath, true, false);
            // The dialog reaches back into this form through evetLoad and evetRefresh, which map
            // to loadData and refreshData. Both are subscribed before ShowDialog so they are in
            // place for the whole modal session.
            furexport.evetLoad += new dgLoad(loadData);
            furexport.evetRefresh += new dgExport(refreshData);
            furexport.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed when
            // it closes, so it is disposed explicitly afterwards.
            furexport.ShowDialog();
            furexport.Dispose();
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
            markButtonClick();

            // The about dialog follows the same modal pattern: it is shown centred, blocks until
            // closed, and is disposed afterwards.
            FrmAbout furAbout = new FrmAbout();
            furAbout.StartPosition = FormStartPosition.CenterScreen;
            furAbout.ShowDialog();
            furAbout.Dispose();
        }
        #endregion

        #region 窗体移动相关
        /// <summary>
        /// 关闭程序
        /// </summary>
        private void pic_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 窗体移动，按住左键拖动
        /// </summary>
        private void FrmMain1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // downPoint is the client-relative press position. Each move with the left button
                // held shifts the window by the cursor's offset from that point, so the grabbed
                // spot stays under the cursor. For example, pressing at (10,10) and moving to
                // (15,12) moves Location by (+5,+2).
                this.Location = new Point(this.Location.X - this.downPoint.X + e.X, this.Location.Y - this.downPoint.Y + e.Y);
            }
        }

        /// <summary>
        /// 鼠标按下时记录下按下的坐标点
        /// </summary>
        private void FrmMain1_MouseDown(object sender, MouseEventArgs e)
        {
            // The point is recorded for every button press, but only left-button moves in
            // MouseMove use it.
            downPoint = new Point(e.X, e.Y);
        }

        #endregion

        #region 第一、二级：曲线图像界面

        /// <summary>
        /// 曲线X轴坐标拉伸功能
        /// </summary>
        private void pic_XStretch_Click(object sender, EventArgs e)
        {
            // Each zoom button asks DrawCurve for a new bitmap with step 1 and allowDrawCurve and
            // keeps it in bmp_Frame for drawMark. It then paints the bitmap at (0,0) through a
            // fresh Graphics object from picCurve. Any exception is ignored, and the previous
            // image stays in place if the DrawCurve call throws.
            try
            {
                bmp_Frame = DrawCurve.curveXStretch(1, allowDrawCurve);

                // The Graphics object from the previous paint is disposed before a new one is
                // created, so only one is held at a time.
                if (graph_pic != null) graph_pic.Dispose();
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

                if (graph_pic != null) graph_pic.Dispose();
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

                if (graph_pic != null) graph_pic.Dispose();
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

                if (graph_pic != null) graph_pic.Dispose();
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
                // Restore rebuilds the full curve with getGraph and drawSpecialEvent instead of
                // applying a zoom step. The result replaces bmp_Frame just as the zoom buttons do.
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve, drawSpecialEvent);

                if (graph_pic != null) graph_pic.Dispose();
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
                // Right-clicks are ignored until Pic_Load is true. After that, each right click
                // flips pic_line, and other buttons do nothing.
                if (!Pic_Load) return;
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

        #endregion

        #region 报警设置

        #endregion

        #region 标记功能

        /// <summary>
        /// 滑动鼠标时，让panel变大
        /// </summary>
        private void pnl_MarkFrom_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseIsDown is set in the MouseDown handler below. While it is true, every move
            // passes the panel-relative cursor point to ResizeToRectangle.
            if (MouseIsDown)
            {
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
            // The press point goes both to DrawStart and to markControlStart. Both use the panel's
            // own coordinates.
            DrawStart(e.Location);

            //对标注控件设置开始位置
            markControlStart.X = e.Location.X;
            markControlStart.Y = e.Location.Y;
        }

        /// <summary>
        /// 根据当前给出的点，绘制区域
        /// </summary>
        private void ResizeToRectangle(Point p)
        {
        }

        /// <summary>
        /// 将当前控制容器中的标注控件的删除
        /// </summary>
        private void deleteMarkControl()
        {
            //寻找当前的控制标注的控制对象，当前可能存在多个控制对象，通过循环进行查找
            foreach (Control markC in pnl_MarkFrom.Controls)
            {
                // Only markControl children are checked. A mark is removed from pnl_MarkFrom when
                // one of its RichTextBox children currently has focus.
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
            // drawMark burns the marks into a file image. It saves bmp_Frame to tmp.bmp, reloads
            // it and scales it to the panel size. For each configuration it draws an arrow, a
            // four-edge box and the text lines, and it finally writes the result to mark.bmp. The
            // arrow cap is 4 wide by 4 high and unfilled.
            AdjustableArrowCap lineCap = new AdjustableArrowCap(4f, 4f, false);
            System.Drawing.Pen markPen = new System.Drawing.Pen(System.Drawing.Color.Red, 2f);
            markPen.CustomEndCap = lineCap;//箭头的高度，宽度
            //将当前曲线图保存下来加产生一个新的图片
            bmp_Frame.Save(Path.Combine(Application.StartupPath, "tmp.bmp"), ImageFormat.Jpeg);
            Image imgSrc = Image.FromFile(Path.Combine(Application.StartupPath, "tmp.bmp"));
            // The Bitmap(Image, width, height) constructor scales the curve to pnl_MarkFrom's
            // size, so panel-space mark coordinates line up with the image.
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

            // direction chooses where the box lies relative to the arrow start, parentPoint +
            // arrStart. With 0 the box extends right and down, with 1 left and down, with 2 right
            // and up, and with 3 left and up. lin1 is the top edge, lin2 the bottom, lin3 the left
            // and lin4 the right, and lin5_start is the top-left text origin. For example, with
            // parentPoint (100,50), arrStart (10,0), width 60, height 30 and direction 3, the box
            // spans (50,20)-(110,50) and text starts at (50,20).
            foreach (markControl.mrakControlCFG markCFG in markCFGCollection)
            {
                // A null entry ends drawing at once. Later entries are skipped and mark.bmp is not
                // written on that call.
                if (markCFG == null) return;

                //初始化位置
                switch (markCFG.direction)
                {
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
                        // Any other direction leaves the box points as the previous mark set them,
                        // or at (0,0) for the first mark.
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
                    // Lines are drawn from the text origin and step down by fontHeight each. For
                    // example, with fontHeight 14 and the origin at y = 20, the lines start at 20,
                    // 34 and 48.
                    gImage.DrawString(markCFG.txtList[i].ToString(), new Font("Arial", 8), new Pen(Color.Red, 5f).Brush, lin5_start.X, (lin5_start.Y + i * markCFG.fontHeight));
                }

            }
            //释放资源
            imgSrc.Dispose();

            // imgSrc is released first because Image.FromFile keeps tmp.bmp open while the image
            // lives. mark.bmp is then written in BMP format from the scaled copy.
            newImage.Save(Path.Combine(Application.StartupPath, "mark.bmp"), ImageFormat.Bmp);

            //释放资源
            newImage.Dispose();
            gImage.Dispose();
        }

        /// <summary>
        /// 恢复鼠标状态设置
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // The cursor is reset to the default. markButtonClick is called here without setting
            // isMark first, unlike the other callers in this file.
            this.Cursor = Cursors.Default;
            markButtonClick();
        }

        #endregion

        #region 修改按钮

        #endregion

        #region 84按钮

        private void picInquery_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed look shows Source2 and releasing restores Source1. picExport and picSet
            // only have the release half handled here.
            picInquery.Image = picInquerySource2;
        }

        private void picInquery_MouseUp(object sender, MouseEventArgs e)
        {
            picInquery.Image = picInquerySource1;
        }

        private void picExport_MouseUp(object sender, MouseEventArgs e)
        {
            picExport.Image = picExportSource1;
        }

        private void picSet_MouseUp(object sender, MouseEventArgs e)
        {
            picSet.Image = picSetSource1;
        }

        #endregion     
    }
}
