/*
 * Draws daily maximum and minimum temperatures as two spline series on a chart, and lets the user
 * inspect single days with the mouse. The data comes from the constructor, or from InitTestData
 * when MaxList is still empty at load time. FormTest_Load builds the series, axis ranges and grid
 * spacing, then attaches the mouse handlers. MaxList and MinList are shared by FormTest_Load and
 * chart1_MouseDown, and they must stay paired by index and by date. chart1_MouseMove snaps the X
 * cursor and highlights the points under it, while chart1_MouseDown reads the same cursor position
 * and shows both temperatures in a tooltip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace RC
{
    public partial class FormTest : Form
    {
        /// <summary>
        /// Starts with empty lists, so FormTest_Load falls back to the test data.
        /// </summary>
        public FormTest()
        {
            MaxList = new List<StatisticsBE>();
            MinList = new List<StatisticsBE>();
            InitializeComponent();
        }

        /// <summary>
        /// Daily maximum entries. FormTest_Load draws MaxList[i] and MinList[i] in the same pass,
        /// so MinList needs at least as many entries as MaxList. chart1_MouseDown looks entries up
        /// by date in both lists.
        /// </summary>
        List<StatisticsBE> MaxList;
        List<StatisticsBE> MinList;

        /// <summary>
        /// Keeps the caller's list references as they are. If maxList is empty, InitTestData later
        /// clears and refills both of these lists in place, so the caller sees those changes.
        /// </summary>
        public FormTest(List<StatisticsBE> maxList, List<StatisticsBE> minList)
        {
            MaxList = maxList;
            MinList = minList;
            InitializeComponent();
        }

        /// <summary>
        /// Puts the bitmap into pictureBox1. The lists start empty, so the chart beside it shows
        /// the test data.
        /// </summary>
        public FormTest(System.Drawing.Bitmap bitmap)
        {
            MaxList = new List<StatisticsBE>();
            MinList = new List<StatisticsBE>();
            InitializeComponent();
            pictureBox1.Image = bitmap;
        }

        /// <summary>
        /// Builds the whole chart once, when the form loads. The series are added before the mouse
        /// handlers are attached, because chart1_MouseMove reaches them through Series[0] and
        /// Series[1].
        /// </summary>
        private void FormTest_Load(object sender, EventArgs e)
        {
            // This must run before the axis limits are set, because Max and Min on an empty list
            // throw InvalidOperationException.
            // Lists given to the constructor are drawn as they are.
            if (MaxList.Count == 0)
                InitTestData();
            //添加Title
            System.Windows.Forms.DataVisualization.Charting.Title title = new System.Windows.Forms.DataVisualization.Charting.Title("30天温度极值统计");
            chart1.Titles.Add(title);
            //绘制图表区域边框
            chart1.ChartAreas[0].BorderColor = Color.Black;
            chart1.ChartAreas[0].BorderWidth = 1;
            chart1.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            //定义存储和显示点的容器
            Series seriesMax = new Series("max data");
            seriesMax.Color = Color.OrangeRed;
            seriesMax.ChartType = SeriesChartType.Spline;
            seriesMax.BorderWidth = 3;
            seriesMax.ShadowOffset = 2;

            Series seriesMin = new Series("min data");
            seriesMin.Color = Color.DeepSkyBlue;
            seriesMin.ChartType = SeriesChartType.Spline;
            seriesMin.BorderWidth = 3;
            seriesMin.ShadowOffset = 2;
            //循环添加点
            for (int i = 0; i < MaxList.Count; i++)
            {
                // The X value is a DateTime, which the chart keeps as an OLE Automation date
                // number. Both mouse handlers compare cursor positions with that number or convert
                // it back. The Y value is passed as the text of Temp.
                seriesMax.Points.AddXY(MaxList[i].Date, MaxList[i].Temp.ToString());
                seriesMin.Points.AddXY(MinList[i].Date, MinList[i].Temp.ToString());
            }
            //把点赋予图表
            chart1.Series.Add(seriesMax);
            // Because of the order of adding, Series[0] is the maximum line and Series[1] is the
            // minimum line, and chart1_MouseMove relies on this.
            chart1.Series.Add(seriesMin);

            //开启光标
            chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
            // CursorX.Position is the value that both mouse handlers read to find the day under
            // the mouse.
            chart1.ChartAreas[0].CursorY.IsUserEnabled = true;
            //设置图表显示样式
            /**********************************************************/
            chart1.ChartAreas[0].AxisX.Maximum = (MaxList.Max(date => date.Date)).ToOADate() + 1;

            // The X range is padded by one day on each side of the data. With thirty consecutive
            // days the data spans 29 days, so the axis spans 31.
            chart1.ChartAreas[0].AxisX.Minimum = (MinList.Min(date => date.Date)).ToOADate() - 1;
            // The cast truncates toward zero, so on negative values the padding is less than 1 but
            // the data still stays inside. With the test data, −5.3 − 1 = −6.3 becomes −6, and
            // 33.8 + 1 = 34.8 becomes 34.
            chart1.ChartAreas[0].AxisY.Minimum = (int)(MinList.Min(min => min.Temp) - 1);
            chart1.ChartAreas[0].AxisY.Maximum = (int)(MaxList.Max(max => max.Temp) + 1);
            // The handlers are attached only here, so before the form has loaded, mouse actions on
            // the chart do nothing.
            chart1.MouseMove += new MouseEventHandler(chart1_MouseMove);
            chart1.MouseDown += new MouseEventHandler(chart1_MouseDown);
            // Registers the chart with the shared ToolTip. chart1_MouseDown later shows its text
            // through this same instance.
            tip.SetToolTip(chart1, "");
            /**********************************************************/
            chart1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 0;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;

            chart1.ChartAreas[0].AxisX2.MajorGrid.LineWidth = 1;
            chart1.ChartAreas[0].AxisY2.MajorGrid.LineWidth = 1;

            chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

            chart1.ChartAreas[0].AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;

            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;

            chart1.ChartAreas[0].AxisX2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chart1.ChartAreas[0].AxisY2.MajorGrid.LineColor = System.Drawing.Color.LightGray;

            chart1.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chart1.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;

            chart1.ChartAreas[0].AxisX2.MajorTickMark.Enabled = false;
            chart1.ChartAreas[0].AxisY2.MajorTickMark.Enabled = false;

            chart1.ChartAreas[0].AxisX.LabelStyle.Enabled = true;
            chart1.ChartAreas[0].AxisY.LabelStyle.Enabled = true;

            chart1.ChartAreas[0].AxisX2.LabelStyle.Enabled = false;
            chart1.ChartAreas[0].AxisY2.LabelStyle.Enabled = false;

            //显示次刻度 
            double x = (chart1.ChartAreas[0].AxisX.Maximum - chart1.ChartAreas[0].AxisX.Minimum) / 5;
            // One fifth of the X span is rounded up to whole days and capped at 5. The test data
            // gives 31 / 5 = 6.2, so the value becomes 5, and a span of 7 days gives 1.4, which
            // becomes 2.
            if (x < 1)
            {
                x = 1;
            }
            else if (x < 2)
            {
                x = 2;
            }
            else if (x < 3)
            {
                x = 3;
            }
            else if (x < 4)
            {
                x = 4;
            }
            else
            {
                x = 5;
            }


            // The Y step is not rounded. The test data gives (34 − (−6)) / 5 = 8.
            double y = (chart1.ChartAreas[0].AxisY.Maximum - chart1.ChartAreas[0].AxisY.Minimum) / 5;


            // The secondary grids use half of the primary spacing, which is 2.5 and 4 with the
            // test data.
            chart1.ChartAreas[0].AxisX2.MajorGrid.Interval = x / 2;
            chart1.ChartAreas[0].AxisY2.MajorGrid.Interval = y / 2;

            chart1.ChartAreas[0].AxisX.MajorGrid.Interval = x;
            chart1.ChartAreas[0].AxisY.MajorGrid.Interval = y;

            chart1.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            chart1.ChartAreas[0].AxisY.Enabled = AxisEnabled.True;

            chart1.ChartAreas[0].AxisX2.Enabled = AxisEnabled.False;
            chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.False;


        }

        /// <summary>
        /// Holds the last tooltip text built by chart1_MouseDown.
        /// </summary>
        string msg;

        /// <summary>
        /// A single ToolTip instance is shared by FormTest_Load and chart1_MouseDown.
        /// </summary>
        ToolTip tip = new ToolTip();

        /// <summary>
        /// Turns the cursor's X number back into a DateTime and finds the entry for that calendar
        /// day in each list. A match needs the stored Date to carry no time of day. If no entry
        /// matches, First throws, the catch block absorbs it, and no tooltip appears.
        /// </summary>
        void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DateTime time = DateTime.FromOADate(chart1.ChartAreas[0].CursorX.Position);

                string maxTemp = MaxList.Where(item => item.Date == time.Date).First().Temp.ToString();
                string minTemp = MinList.Where(item => item.Date == time.Date).First().Temp.ToString();
                msg = "日期：" + time.Date.ToString(Communal.datetype) + "\n" + "最大温度：" + maxTemp + "\n" + "最小温度：" + minTemp ?? "";
                // The position is given relative to the form. This matches the chart's mouse
                // coordinates because chart1 sits at (0,0). The tooltip appears 20 px right of and
                // 30 px below the pointer, for 2000 ms.
                tip.Show(msg, this, e.X + 20, e.Y + 30, 2000);
            }
            catch (Exception tt)
            {
                
            }

        }

        /// <summary>
        /// Moves the X cursor to the mouse, clears the markers and labels on every point of both
        /// series, and then highlights the one point in each series at the cursor position. The
        /// clearing runs first, so at most one point per series stays highlighted after each move.
        /// </summary>
        void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //光标跟随鼠标移动
                chart1.ChartAreas[0].CursorX.SetCursorPixelPosition(new PointF(e.X, e.Y), true);

                //循环取消所有点突出显示
                foreach (DataPoint dp in chart1.Series[0].Points)
                {
                    //取消点突出显示并隐藏的点的Y值
                    dp.ResetIsValueShownAsLabel();
                    //去除隐藏点的边框
                    dp.MarkerBorderWidth = 0;
                    //去除隐藏点的大小
                    dp.MarkerSize = 0;
                }
                foreach (DataPoint dp in chart1.Series[1].Points)
                {
                    //取消点突出显示并隐藏的点的Y值
                    dp.ResetIsValueShownAsLabel();
                    //去除隐藏点的边框
                    dp.MarkerBorderWidth = 0;
                    //去除隐藏点的大小
                    dp.MarkerSize = 0;
                }
                //定位光标覆盖的点
                DataPoint dataPointMax = chart1.Series[0].Points.Where(item => item.XValue == chart1.ChartAreas[0].CursorX.Position).First();
                // Points are matched by exact equality, so one is found only when the cursor
                // position equals its X value. Otherwise First throws, and every marker stays
                // cleared from the loops above.
                DataPoint dataPointMin = chart1.Series[1].Points.Where(item => item.XValue == chart1.ChartAreas[0].CursorX.Position).First();
                //突出显示定位的点
                dataPointMax.MarkerStyle = MarkerStyle.Circle;
                dataPointMax.MarkerSize = 6;
                dataPointMax.MarkerColor = Color.LightYellow;
                dataPointMax.MarkerBorderWidth = 3;
                dataPointMax.MarkerBorderColor = Color.YellowGreen;
                // The point's own tooltip and its label both show its Y value, the label only
                // while IsValueShownAsLabel is true.
                dataPointMax.ToolTip = dataPointMax.YValues[0].ToString();
                dataPointMax.IsValueShownAsLabel = true;
                dataPointMax.LabelBackColor = Color.Azure;
                dataPointMax.LabelForeColor = Color.DarkSlateBlue;
                dataPointMax.LabelBorderColor = Color.LimeGreen;
                dataPointMax.LabelBorderWidth = 1;
                //"取消点突出显示并隐藏点的Y值"=>"显示点的Y值"，需要用到这个属性
                //显示图标背景色
                //显示文本颜色
                //显示文本边框颜色
                //显示文本边框的大小

                dataPointMin.MarkerStyle = MarkerStyle.Circle;
                dataPointMin.MarkerSize = 6;
                dataPointMin.MarkerColor = Color.LightYellow;
                dataPointMin.MarkerBorderWidth = 3;
                dataPointMin.MarkerBorderColor = Color.YellowGreen;
                dataPointMin.ToolTip = dataPointMin.YValues[0].ToString();
                dataPointMin.IsValueShownAsLabel = true;
                dataPointMin.LabelBackColor = Color.Azure;
                dataPointMin.LabelForeColor = Color.DarkSlateBlue;
                dataPointMin.LabelBorderColor = Color.LimeGreen;
                dataPointMin.LabelBorderWidth = 1;
            }
            catch (Exception tt)
            {
                
            }
            

        }

        /// <summary>
        /// Clears both lists and fills them with thirty consecutive days. The maxima repeat 32.5,
        /// 30.6, 33.8, 29.7, 32.1, and the minima repeat −3.5, −4.8, −1.1, −5.3, 1.5.
        /// </summary>
        void InitTestData()
        {
            MaxList.Clear();
            MinList.Clear();

            StatisticsBE item = new StatisticsBE(32.5f, new DateTime(2016, 3, 1));
            MaxList.Add(item);
            item = new StatisticsBE(30.6f, new DateTime(2016, 3, 2));
            MaxList.Add(item);
            item = new StatisticsBE(33.8f, new DateTime(2016, 3, 3));
            MaxList.Add(item);
            item = new StatisticsBE(29.7f, new DateTime(2016, 3, 4));
            MaxList.Add(item);
            item = new StatisticsBE(32.1f, new DateTime(2016, 3, 5));
            MaxList.Add(item);
            item = new StatisticsBE(32.5f, new DateTime(2016, 3, 6));
            MaxList.Add(item);
            item = new StatisticsBE(30.6f, new DateTime(2016, 3, 7));
            MaxList.Add(item);
            item = new StatisticsBE(33.8f, new DateTime(2016, 3, 8));
            MaxList.Add(item);
            item = new StatisticsBE(29.7f, new DateTime(2016, 3, 9));
            MaxList.Add(item);
            item = new StatisticsBE(32.1f, new DateTime(2016, 3, 10));
            MaxList.Add(item);
            item = new StatisticsBE(32.5f, new DateTime(2016, 3, 11));
            MaxList.Add(item);
            item = new StatisticsBE(30.6f, new DateTime(2016, 3, 12));
            MaxList.Add(item);
            item = new StatisticsBE(33.8f, new DateTime(2016, 3, 13));
            MaxList.Add(item);
            item = new StatisticsBE(29.7f, new DateTime(2016, 3, 14));
            MaxList.Add(item);
            item = new StatisticsBE(32.1f, new DateTime(2016, 3, 15));
            MaxList.Add(item);
            item = new StatisticsBE(32.5f, new DateTime(2016, 3, 16));
            MaxList.Add(item);
            item = new StatisticsBE(30.6f, new DateTime(2016, 3, 17));
            MaxList.Add(item);
            item = new StatisticsBE(33.8f, new DateTime(2016, 3, 18));
            MaxList.Add(item);
            item = new StatisticsBE(29.7f, new DateTime(2016, 3, 19));
            MaxList.Add(item);
            item = new StatisticsBE(32.1f, new DateTime(2016, 3, 20));
            MaxList.Add(item);
            item = new StatisticsBE(32.5f, new DateTime(2016, 3, 21));
            MaxList.Add(item);
            item = new StatisticsBE(30.6f, new DateTime(2016, 3, 22));
            MaxList.Add(item);
            item = new StatisticsBE(33.8f, new DateTime(2016, 3, 23));
            MaxList.Add(item);
            item = new StatisticsBE(29.7f, new DateTime(2016, 3, 24));
            MaxList.Add(item);
            item = new StatisticsBE(32.1f, new DateTime(2016, 3, 25));
            MaxList.Add(item);
            item = new StatisticsBE(32.5f, new DateTime(2016, 3, 26));
            MaxList.Add(item);
            item = new StatisticsBE(30.6f, new DateTime(2016, 3, 27));
            MaxList.Add(item);
            item = new StatisticsBE(33.8f, new DateTime(2016, 3, 28));
            MaxList.Add(item);
            item = new StatisticsBE(29.7f, new DateTime(2016, 3, 29));
            MaxList.Add(item);
            item = new StatisticsBE(32.1f, new DateTime(2016, 3, 30));
            MaxList.Add(item);

            // The minima use the same dates in the same order, so index i holds the same day in
            // both lists, as FormTest_Load and chart1_MouseDown require.
            item = new StatisticsBE(-3.5f, new DateTime(2016, 3, 1));
            MinList.Add(item);
            item = new StatisticsBE(-4.8f, new DateTime(2016, 3, 2));
            MinList.Add(item);
            item = new StatisticsBE(-1.1f, new DateTime(2016, 3, 3));
            MinList.Add(item);
            item = new StatisticsBE(-5.3f, new DateTime(2016, 3, 4));
            MinList.Add(item);
            item = new StatisticsBE(1.5f, new DateTime(2016, 3, 5));
            MinList.Add(item);
            item = new StatisticsBE(-3.5f, new DateTime(2016, 3, 6));
            MinList.Add(item);
            item = new StatisticsBE(-4.8f, new DateTime(2016, 3, 7));
            MinList.Add(item);
            item = new StatisticsBE(-1.1f, new DateTime(2016, 3, 8));
            MinList.Add(item);
            item = new StatisticsBE(-5.3f, new DateTime(2016, 3, 9));
            MinList.Add(item);
            item = new StatisticsBE(1.5f, new DateTime(2016, 3, 10));
            MinList.Add(item);
            item = new StatisticsBE(-3.5f, new DateTime(2016, 3, 11));
            MinList.Add(item);
            item = new StatisticsBE(-4.8f, new DateTime(2016, 3, 12));
            MinList.Add(item);
            item = new StatisticsBE(-1.1f, new DateTime(2016, 3, 13));
            MinList.Add(item);
            item = new StatisticsBE(-5.3f, new DateTime(2016, 3, 14));
            MinList.Add(item);
            item = new StatisticsBE(1.5f, new DateTime(2016, 3, 15));
            MinList.Add(item);
            item = new StatisticsBE(-3.5f, new DateTime(2016, 3, 16));
            MinList.Add(item);
            item = new StatisticsBE(-4.8f, new DateTime(2016, 3, 17));
            MinList.Add(item);
            item = new StatisticsBE(-1.1f, new DateTime(2016, 3, 18));
            MinList.Add(item);
            item = new StatisticsBE(-5.3f, new DateTime(2016, 3, 19));
            MinList.Add(item);
            item = new StatisticsBE(1.5f, new DateTime(2016, 3, 20));
            MinList.Add(item);
            item = new StatisticsBE(-3.5f, new DateTime(2016, 3, 21));
            MinList.Add(item);
            item = new StatisticsBE(-4.8f, new DateTime(2016, 3, 22));
            MinList.Add(item);
            item = new StatisticsBE(-1.1f, new DateTime(2016, 3, 23));
            MinList.Add(item);
            item = new StatisticsBE(-5.3f, new DateTime(2016, 3, 24));
            MinList.Add(item);
            item = new StatisticsBE(1.5f, new DateTime(2016, 3, 25));
            MinList.Add(item);
            item = new StatisticsBE(-3.5f, new DateTime(2016, 3, 26));
            MinList.Add(item);
            item = new StatisticsBE(-4.8f, new DateTime(2016, 3, 27));
            MinList.Add(item);
            item = new StatisticsBE(-1.1f, new DateTime(2016, 3, 28));
            MinList.Add(item);
            item = new StatisticsBE(-5.3f, new DateTime(2016, 3, 29));
            MinList.Add(item);
            item = new StatisticsBE(1.5f, new DateTime(2016, 3, 30));
            MinList.Add(item);
        }
    }
}
