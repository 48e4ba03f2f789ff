/*
 * Runs the main form's chart-side UI: toolbar pictures swap images on press and release, the save
 * button writes the current record through Communal.ManualSave, and the help button opens a PDF
 * manual. Checking rbtnID redraws the curve bitmap with X-axis style 1. Checking chk30Day swaps
 * the curve panel for a chart panel. InitChart prepares chart1's axes and hooks its mouse events,
 * SetChartValue fills a max and a min series from two parallel lists, and chart1_MouseDown shows
 * both values for the clicked date. The tooltip handler finds the two series by index, so it
 * depends on SetChartValue having added Max then Min to an empty Series collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HIDReport = RC.report;
using System.Diagnostics;
using System.Data.SqlServerCe;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net.NetworkInformation;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HPSF;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using MarkControl;
namespace RC
{
    /// <summary>
    /// 主窗体类
    /// </summary>
    public partial class FrmMain1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// MouseUp handlers in this group put back the first image of each pair, and MouseDown
        /// handlers show the second image of a pair.
        /// </summary>
        private void pic_XStretch_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_XStretch.Image = global::TORBENIA.Properties.Resources.Stretch1;
        }

        private void pic_XCompress_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_XCompress.Image = global::TORBENIA.Properties.Resources.Compress1;
        }

        private void pic_Diminish_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_Diminish.Image = global::TORBENIA.Properties.Resources.Diminish1;
        }

        private void pic_Restore_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_Restore.Image = global::TORBENIA.Properties.Resources.PRestore1;
        }

        private void pbFirst_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbFirst.Image = picFirstSource2;
        }

        private void pbFirst_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbFirst.Image = picFirstSource1;
        }

        private void pbNext_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbNext.Image = picNextSource1;
        }

        private void pbEnd_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbEnd.Image = picEndSource2;
        }

        #region 翻页
        #endregion
        #region 修改

        private void pic_modfiy_MouseUp(object sender, MouseEventArgs e)
        {
        }
        #endregion
        #region GO
        private void pbGo_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbGo.Image = picGoSource2;
        }

        #endregion
        #region 手动保存
        private void picSaveData_MouseDown(object sender, MouseEventArgs e)
        {
            this.picSaveData.Image = picSaveDataSource2;
        }

        private void picSaveData_MouseUp(object sender, MouseEventArgs e)
        {
            this.picSaveData.Image = picSaveDataSource1;
        }
        private void picSaveData_Click(object sender, System.EventArgs e)
        {
            // isMark is set before markButtonClick runs, so that call sees it as true.
            isMark = true;
            this.markButtonClick();

            // The non-short-circuit | evaluates both comparisons; the result matches ||. Saving
            // only happens while the current work state is upload-data or insert.
            if (Communal.nowWork == Language.LNG_UploadData | Communal.nowWork == Language.LNG_Insert)
            {
                // This reads entry 0 of CurrDicInformation, so at least one entry must exist. A
                // record count of zero means there is nothing to save.
                if (Communal.CurrDicInformation[0].ActualNumber == 0)
                {
                    MessageBox.Show(Language.LNG_NoData);
                    return;
                }
                // xlfn ends up as the serial number whichever way the TravelNum test goes.
                string xlfn;
                if (Communal.CurrDicInformation[0].TravelNum.Trim() == "")
                {
                    xlfn = Communal.CurrDicInformation[0].SerialNum;
                }
                else
                {
                    xlfn = Communal.CurrDicInformation[0].SerialNum;
                }
                Communal.ManualSave(xlfn);
            }
            else
            {
                MessageBox.Show(Language.LNG_NoData);
            }
        }
        #endregion

        private void picHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is chosen by language and must sit next to the executable. Mono's
                // Process.Start does not hand a document to the desktop's viewer, so xdg-open does;
                // if it fails, for example when xdg-open is not installed, the error is shown.
                if (Language.LNG_Language == "CN")
                {
                    Process.Start("xdg-open", Path.Combine(Application.StartupPath, "IxridexCN.pdf"));
                }
                else
                {
                    Process.Start("xdg-open", Path.Combine(Application.StartupPath, "IxridexEN.pdf"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //切换序号
        private void rbtnID_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the radio button is unchecked; only the newly checked
            // state redraws.
            if (this.rbtnID.Checked)
            {
                // The style is stored on the form and on DrawCurve before getGraph runs, so the
                // new bitmap is built with sequence-number X labels.
                this.curveXAsixStyle = 1;
                DrawCurve.XAxisStyle = 1;
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve, drawSpecialEvent);
                // The previous Graphics from CreateGraphics is disposed before a new one replaces
                // it.
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = this.picCurve.CreateGraphics();
                // Drawing through CreateGraphics does not persist; a later repaint of picCurve can
                // erase it.
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
        }
        #region 绘制图表表头

        /// <summary>
        /// Custom-paints the header cells only. The column header row (RowIndex -1) gets a
        /// white-to-LightSteelBlue vertical gradient, and row headers (ColumnIndex -1) get solid
        /// dim gray. The top-left corner has both indexes at -1 and takes the first branch.
        /// Ordinary cells fall through to default painting.
        /// </summary>
        private void CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            StringFormat sf = new StringFormat();

            // DrawRectangle outlines Width+1 by Height+1 pixels. For a cell at X=10 and Width=50,
            // the outline spans 9..59, so the right and bottom edges stay inside the cell, while
            // the left edge overlaps the neighbour by one pixel.
            Rectangle borderRect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height - 1);
            LinearGradientBrush linearGradientBrush = null;
            try
            {
                if (e.RowIndex == -1)
                {
                    linearGradientBrush = new LinearGradientBrush(borderRect, Color.White, Color.LightSteelBlue, LinearGradientMode.Vertical);
                }
                else if (e.ColumnIndex == -1)
                {
                    linearGradientBrush = new LinearGradientBrush(borderRect, Color.DimGray, Color.DimGray, LinearGradientMode.Vertical);
                }

                if (e.RowIndex == -1 || e.ColumnIndex == -1)
                {
                    e.Graphics.FillRectangle(linearGradientBrush, borderRect);

                    Pen pen = new Pen(dgv.GridColor);
                    e.Graphics.DrawRectangle(pen, borderRect);
                    pen.Dispose();
                    //重新画单元格边框、内容
                    //不需要text参数
                    e.PaintContent(e.CellBounds);
                    // Handled stops the grid's default header painting, which would otherwise
                    // paint over the gradient.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            sf.Dispose();
            // The brush stays null for non-header cells, hence the check.
            if (linearGradientBrush != null) linearGradientBrush.Dispose();
        }
        #endregion
        #region 停止记录

        #endregion
        private void picCurve_Click(object sender, EventArgs e)
        {

        }
        
        #region switch
        private void chk30Day_CheckedChanged(object sender, EventArgs e)
        {
            // pnlChart is added to TLP_Curve when checked and removed when unchecked. Each check
            // adds it once, and each uncheck takes it away again.
            if (chk30Day.Checked)
            {
                this.pnlCurve.Visible = false;
                this.pnlCurve.Dock = DockStyle.None;
                VisibleButton(false);
                this.pnlChart.Visible = true;
                TLP_Curve.Controls.Add(this.pnlChart);
                this.pnlChart.Dock = DockStyle.Fill;
            }
            else
            {
                this.pnlChart.Visible = false;
                this.pnlChart.Dock = DockStyle.None;
                this.TLP_Curve.Controls.Remove(this.pnlChart);
                this.pnlCurve.Visible = true;
                this.pnlCurve.Dock = DockStyle.Fill;
                VisibleButton(true);
            }
        }
        /// <summary>
        /// This method adds MouseMove and MouseDown handlers each time it runs. Calling it more
        /// than once would make every click raise the tooltip repeatedly.
        /// </summary>
        private void InitChart()
        {
            chart1.ChartAreas[0].BorderColor = Color.Black;
            chart1.ChartAreas[0].BorderWidth = 1;
            chart1.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            // A user-enabled X cursor moves to the clicked position, and chart1_MouseDown reads
            // CursorX.Position from it.
            chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
            tip.SetToolTip(chart1, "");
            // A zero width on the X major grid hides the vertical grid lines, while horizontal
            // dotted gray lines stay.
            chart1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
            chart1.ChartAreas[0].AxisX2.MajorGrid.LineWidth = 1;
            chart1.ChartAreas[0].AxisY2.MajorGrid.LineWidth = 1;

            chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart1.ChartAreas[0].AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisX2.MajorGrid.LineColor = Color.LightGray;
            chart1.ChartAreas[0].AxisY2.MajorGrid.LineColor = Color.LightGray;

            chart1.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chart1.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chart1.ChartAreas[0].AxisX2.MajorTickMark.Enabled = false;
            chart1.ChartAreas[0].AxisY2.MajorTickMark.Enabled = false;

            chart1.ChartAreas[0].AxisX.LabelStyle.Enabled = true;
            chart1.ChartAreas[0].AxisY.LabelStyle.Enabled = true;
            chart1.ChartAreas[0].AxisX2.LabelStyle.Enabled = false;
            chart1.ChartAreas[0].AxisY2.LabelStyle.Enabled = false;

            chart1.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            chart1.ChartAreas[0].AxisY.Enabled = AxisEnabled.True;
            chart1.ChartAreas[0].AxisX2.Enabled = AxisEnabled.False;
            chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.False;

            chart1.MouseMove += new MouseEventHandler(chart1_MouseMove);
            chart1.MouseDown += new MouseEventHandler(chart1_MouseDown);
        }
        /// <summary>
        /// MaxList and MinList are walked with the same index, so MinList must hold at least as
        /// many items as MaxList. Both series are added every call, and the tooltip looks them up
        /// as Series[0] and Series[1], so chart1.Series should be empty beforehand.
        /// </summary>
        private void SetChartValue(List<StatisticsBE> MaxList, List<StatisticsBE> MinList)
        {
            //注册曲线
            Series seriesMax = new Series(Language.LNG_Max);
            Series seriesMin = new Series(Language.LNG_Min);
            //图形样式
            seriesMax.Color = Color.OrangeRed;
            seriesMax.ChartType = SeriesChartType.Line;
            seriesMax.BorderWidth = 3;
            seriesMax.EmptyPointStyle.Color = Color.Gray;
            seriesMax.EmptyPointStyle.BorderDashStyle = ChartDashStyle.Dot;
            seriesMax.EmptyPointStyle.BorderWidth = 3;

            seriesMin.Color = Color.DeepSkyBlue;
            seriesMin.ChartType = SeriesChartType.Line;
            seriesMin.BorderWidth = 3;
            seriesMin.EmptyPointStyle.Color = Color.Gray;
            seriesMin.EmptyPointStyle.BorderDashStyle = ChartDashStyle.Dot;
            seriesMin.EmptyPointStyle.BorderWidth = 3;

            chart1.Series.Add(seriesMax);
            chart1.Series.Add(seriesMin);
            //添加数据点
            for (int i = 0; i < MaxList.Count; i++)
            {
                // An Id of 0 marks a real reading. Any other Id becomes an empty point, which the
                // chart draws as a gray dotted gap using EmptyPointStyle.
                if (MaxList[i].Id == 0)
                {
                    seriesMax.Points.AddXY(MaxList[i].Date, MaxList[i].Temp.ToString());
                }
                else
                {
                    DataPoint dp = new DataPoint();//不显示曲线
                    dp.IsEmpty = true;
                    // Empty points still carry their date as an X value, so the day keeps its slot
                    // on the axis and point indexes stay aligned with the lists.
                    dp.XValue = MaxList[i].Date.ToOADate() ;
                    seriesMax.Points.Add(dp);
                }
                if (MinList[i].Id == 0)
                {
                    seriesMin.Points.AddXY(MinList[i].Date, MinList[i].Temp.ToString());
                }
                else
                {
                    DataPoint dp = new DataPoint();//不显示曲线
                    dp.IsEmpty = true;
                    dp.XValue = MinList[i].Date.ToOADate();
                    seriesMin.Points.Add(dp);
                }
            }
            // Markers are set in a second pass once both series are filled: dark gray for empty
            // points and light green for real ones.
            for (int i = 0; i < MaxList.Count; i++)
            {
                seriesMax.Points[i].MarkerStyle = MarkerStyle.Circle;
                seriesMax.Points[i].MarkerSize = 6;
                if (seriesMax.Points[i].IsEmpty)
                {
                    seriesMax.Points[i].MarkerColor = Color.DarkGray;
                }
                else
                {
                    seriesMax.Points[i].MarkerColor = Color.LightGreen;
                }


                seriesMin.Points[i].MarkerStyle = MarkerStyle.Circle;
                seriesMin.Points[i].MarkerSize = 6;
                if (seriesMin.Points[i].IsEmpty)
                {
                    seriesMin.Points[i].MarkerColor = Color.DarkGray;
                }
                else
                {
                    seriesMin.Points[i].MarkerColor = Color.LightGreen;
                }
            }
            //设置坐标轴参数

            chart1.ChartAreas[0].AxisX.Maximum = MaxList.Max(date => date.Date).ToOADate() + 1;
            chart1.ChartAreas[0].AxisX.Minimum = MinList.Min(date => date.Date).ToOADate() - 1;

            //最高温与最低温加减一作为坐标轴边界值，增加绘图边距
            chart1.ChartAreas[0].AxisY.Maximum = (int)MaxList.Max(max => max.Temp) + 1;
            chart1.ChartAreas[0].AxisY.Minimum = (int)MinList.Min(min => min.Temp) - 1;
            //根据图表绘制范围决定X轴间距
            double spacing = (chart1.ChartAreas[0].AxisX.Maximum - chart1.ChartAreas[0].AxisX.Minimum) / 5;
            
            if (spacing < 1)
            {
                   spacing = 1;
            }
            else if (spacing < 2)
            {
                spacing = 2;
            }
            else if (spacing < 3)
            {
                spacing = 3;
            }
            else if (spacing < 4)
            {
                spacing = 4;
            }
            else
            {
                spacing = 5;
            }

            //根据图表绘制范围决定Y轴间距
            double Yspacing = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / 5;
            // The interval is counted in days and labels use the shared date format from
            // Communal.datetype.
            chart1.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Days;
            chart1.ChartAreas[0].AxisX.LabelStyle.Interval = spacing;
            chart1.ChartAreas[0].AxisX.LabelStyle.Format = Communal.datetype;
        }
        #endregion

        #region 鼠标点击图表上点时显示设置的tooltip属性值
        /// <summary>
        /// The clicked cursor position must equal a point's XValue exactly. If no point matches,
        /// First throws, and the empty catch drops the click without a tooltip.
        /// </summary>
        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // .Date drops any time part, so only the day is shown.
                DateTime ptime = DateTime.FromOADate(chart1.ChartAreas[0].CursorX.Position).Date;
                DataPoint dataPointMax = chart1.Series[0].Points.Where(item => item.XValue == chart1.ChartAreas[0].CursorX.Position).First();
                DataPoint dataPointMin = chart1.Series[1].Points.Where(item => item.XValue == chart1.ChartAreas[0].CursorX.Position).First();
                string maxText, minText;
                // A gap point shows the pause text instead of a temperature.
                if (dataPointMax.IsEmpty)
                {
                    maxText = Language.LNG_Pause;
                }
                else
                {
                    // The decimal point is swapped for Communal.temptype and the unit appended;
                    // with temptype "," a value of 23.5 reads "23,5" plus the unit.
                    maxText = dataPointMax.YValues[0].ToString().Replace(".", Communal.temptype) + Communal.TemUnit;
                }
                if (dataPointMin.IsEmpty)
                {
                    minText = Language.LNG_Pause;
                }
                else
                {
                    minText = dataPointMin.YValues[0].ToString().Replace(".", Communal.temptype) + Communal.TemUnit;
                }
                string temstr = Language.LNG_RecordDate + "：" + ptime.ToString(Communal.datetype) + "\n" + Language.LNG_Max + "：" + maxText + "\n" + Language.LNG_Min + "：" + minText + "";

                // The tooltip appears at the mouse position and hides after 2000 ms.
                tip.Show(temstr, chart1, e.X, e.Y, 2000);
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
