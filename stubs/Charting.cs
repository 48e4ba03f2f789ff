// Stand-in for the framework's charting assembly, System.Windows.Forms.DataVisualization, which Mono ships as a
// non-working stub (its ChartAreas.Add, Series.Add and Points.Add throw). It has only the types and members the
// program calls; they hold their values, and Chart paints the series plainly: lines, markers, point labels, the
// axes between Minimum and Maximum, the title and the legend.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Spline }

    public enum MarkerStyle { None, Circle }

    public enum ChartDashStyle { Solid, Dot }

    public enum AxisEnabled { Auto, True, False }

    public enum DateTimeIntervalType { Auto, Days }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// A plain list, unlike Microsoft's ChartAreaCollection, which can also be indexed by area
        /// name. Here only numeric indexes work, and only area 0 is ever drawn.
        /// </summary>
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public SeriesCollection Series { get; }
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Title> Titles { get; } = new List<Title>();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// A user-enabled cursor moves to the click before the MouseDown handlers run.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (ChartAreas.Count > 0)
            {
                foreach (Cursor c in new[] { ChartAreas[0].CursorX, ChartAreas[0].CursorY })
                {
                    if (c.IsUserEnabled)
                    {
                        c.SetCursorPixelPosition(e.Location, true);
                    }
                }
            }
            base.OnMouseDown(e);
            Invalidate();
        }

        // The MouseMove handlers change markers and labels.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float top = 5;
            foreach (Title t in Titles)
            {
                SizeF sz = g.MeasureString(t.Text, Font);
                g.DrawString(t.Text, Font, Brushes.Black, (Width - sz.Width) / 2, top);
                top += sz.Height;
            }
            if (ChartAreas.Count == 0)
            {
                return;
            }
            ChartArea a = ChartAreas[0];
            float legendWidth = Legends.Count == 0 ? 0 : Series.Select(s => g.MeasureString(s.Name, Font).Width + 30).DefaultIfEmpty(0).Max();
            a.plot = new RectangleF(60, top + 10, Width - 75 - legendWidth, Height - top - 40);
            for (int i = 0; i < Series.Count && Legends.Count > 0; i++)
            {
                float ly = a.plot.Top + i * (Font.Height + 4);
                using (Pen pen = new Pen(Series[i].Color, 3))
                {
                    g.DrawLine(pen, a.plot.Right + 8, ly + Font.Height / 2, a.plot.Right + 24, ly + Font.Height / 2);
                }
                g.DrawString(Series[i].Name, Font, Brushes.Black, a.plot.Right + 26, ly);
            }
            if (!(a.AxisX.Maximum > a.AxisX.Minimum) || !(a.AxisY.Maximum > a.AxisY.Minimum) || a.plot.Width <= 0 || a.plot.Height <= 0)
            {
                return;
            }
            bool dates = a.AxisX.LabelStyle.IntervalType == DateTimeIntervalType.Days || Series.Any(s => s.Points.dates);
            drawAxis(g, a, a.AxisX, true, dates);
            drawAxis(g, a, a.AxisY, false, false);
            if (a.BorderWidth > 0)
            {
                using (Pen pen = newPen(a.BorderColor, a.BorderWidth, a.BorderDashStyle))
                {
                    g.DrawRectangle(pen, a.plot.X, a.plot.Y, a.plot.Width, a.plot.Height);
                }
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Series s in Series)
            {
                PointF[] px = s.Points.Select((p, i) => a.ToPixel(p.XValue, yOf(s.Points, i))).ToArray();
                using (Pen pen = newPen(s.Color, s.BorderWidth, s.BorderDashStyle))
                using (Pen emptyPen = newPen(s.EmptyPointStyle.Color, s.EmptyPointStyle.BorderWidth, s.EmptyPointStyle.BorderDashStyle))
                {
                    if (s.ChartType == SeriesChartType.Spline && px.Length > 1 && !s.Points.Any(p => p.IsEmpty))
                    {
                        g.DrawCurve(pen, px);
                    }
                    else
                    {
                        for (int i = 1; i < px.Length; i++)
                        {
                            if (!float.IsNaN(px[i - 1].Y) && !float.IsNaN(px[i].Y))
                            {
                                g.DrawLine(s.Points[i - 1].IsEmpty || s.Points[i].IsEmpty ? emptyPen : pen, px[i - 1], px[i]);
                            }
                        }
                    }
                }
            }
            foreach (Series s in Series)
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    drawPoint(g, s, s.Points[i], a.ToPixel(s.Points[i].XValue, yOf(s.Points, i)));
                }
            }
        }

        // 网格线和刻度标签
        private void drawAxis(Graphics g, ChartArea a, Axis ax, bool isX, bool dates)
        {
            if (ax.Enabled == AxisEnabled.False)
            {
                return;
            }
            if (ax.MajorGrid.LineWidth > 0)
            {
                using (Pen pen = newPen(ax.MajorGrid.LineColor, ax.MajorGrid.LineWidth, ax.MajorGrid.LineDashStyle))
                {
                    foreach (double v in ticks(ax, ax.MajorGrid.Interval))
                    {
                        PointF p = a.ToPixel(v, v);
                        if (isX)
                        {
                            g.DrawLine(pen, p.X, a.plot.Top, p.X, a.plot.Bottom);
                        }
                        else
                        {
                            g.DrawLine(pen, a.plot.Left, p.Y, a.plot.Right, p.Y);
                        }
                    }
                }
            }
            if (!ax.LabelStyle.Enabled)
            {
                return;
            }
            foreach (double v in ticks(ax, ax.LabelStyle.Interval))
            {
                string text = dates ? DateTime.FromOADate(v).ToString(ax.LabelStyle.Format == "" ? "d" : ax.LabelStyle.Format) : v.ToString(ax.LabelStyle.Format);
                SizeF sz = g.MeasureString(text, Font);
                PointF p = a.ToPixel(v, v);
                if (isX)
                {
                    g.DrawString(text, Font, Brushes.Black, p.X - sz.Width / 2, a.plot.Bottom + 3);
                }
                else
                {
                    g.DrawString(text, Font, Brushes.Black, a.plot.Left - sz.Width - 3, p.Y - sz.Height / 2);
                }
            }
        }

        // 标记和标签
        private void drawPoint(Graphics g, Series s, DataPoint p, PointF q)
        {
            if (float.IsNaN(q.Y))
            {
                return;
            }
            if (p.MarkerStyle == MarkerStyle.Circle && p.MarkerSize > 0)
            {
                RectangleF m = new RectangleF(q.X - p.MarkerSize / 2f, q.Y - p.MarkerSize / 2f, p.MarkerSize, p.MarkerSize);
                using (Brush b = new SolidBrush(p.MarkerColor.IsEmpty ? s.Color : p.MarkerColor))
                {
                    g.FillEllipse(b, m);
                }
                if (p.MarkerBorderWidth > 0 && !p.MarkerBorderColor.IsEmpty)
                {
                    using (Pen pen = new Pen(p.MarkerBorderColor, p.MarkerBorderWidth))
                    {
                        g.DrawEllipse(pen, m);
                    }
                }
            }
            string text = p.Label != "" ? p.Label : p.IsValueShownAsLabel ? p.YValues[0].ToString() : null;
            if (text != null)
            {
                SizeF sz = g.MeasureString(text, Font);
                RectangleF r = new RectangleF(q.X - sz.Width / 2, q.Y - sz.Height - p.MarkerSize, sz.Width, sz.Height);
                if (!p.LabelBackColor.IsEmpty)
                {
                    using (Brush b = new SolidBrush(p.LabelBackColor))
                    {
                        g.FillRectangle(b, r);
                    }
                }
                if (p.LabelBorderWidth > 0 && !p.LabelBorderColor.IsEmpty)
                {
                    using (Pen pen = new Pen(p.LabelBorderColor, p.LabelBorderWidth))
                    {
                        g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    }
                }
                using (Brush b = new SolidBrush(p.LabelForeColor))
                {
                    g.DrawString(text, Font, b, r.Location);
                }
            }
        }

        // 空点取前后非空点的平均值
        private static double yOf(DataPointCollection points, int i)
        {
            int prev = i, next = i;
            while (prev >= 0 && points[prev].IsEmpty) prev--;
            while (next < points.Count && points[next].IsEmpty) next++;
            if (prev == i) return points[i].YValues[0];
            if (prev < 0 && next == points.Count) return double.NaN;
            if (prev < 0) return points[next].YValues[0];
            if (next == points.Count) return points[prev].YValues[0];
            return (points[prev].YValues[0] + points[next].YValues[0]) / 2;
        }

        // 间隔未设置时约取五格
        private static IEnumerable<double> ticks(Axis ax, double interval)
        {
            if (!(interval > 0))
            {
                double raw = (ax.Maximum - ax.Minimum) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                interval = mag * (raw <= mag ? 1 : raw <= 2 * mag ? 2 : raw <= 5 * mag ? 5 : 10);
            }
            for (double k = Math.Ceiling(ax.Minimum / interval); k * interval <= ax.Maximum; k++)
            {
                yield return k * interval;
            }
        }

        private static Pen newPen(Color color, int width, ChartDashStyle style)
        {
            return new Pen(color, width) { DashStyle = style == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid };
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class ChartArea
    {
        internal RectangleF plot;

        public ChartArea()
        {
            CursorX = new Cursor(this, true);
            CursorY = new Cursor(this, false);
        }

        public string Name { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
        public Cursor CursorX { get; }
        public Cursor CursorY { get; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        /// <summary>
        /// AxisX2 and AxisY2 only hold values here and are never drawn, whereas the real chart can
        /// show secondary axes.
        /// </summary>
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();

        internal PointF ToPixel(double x, double y)
        {
            return new PointF(plot.Left + (float)((x - AxisX.Minimum) / (AxisX.Maximum - AxisX.Minimum) * plot.Width),
                              plot.Bottom - (float)((y - AxisY.Minimum) / (AxisY.Maximum - AxisY.Minimum) * plot.Height));
        }
    }

    public class Cursor
    {
        private ChartArea area;
        private bool isX;

        internal Cursor(ChartArea area, bool isX)
        {
            this.area = area;
            this.isX = isX;
        }

        public bool IsUserEnabled { get; set; }
        public double Position { get; set; } = double.NaN;

        /// <summary>
        /// Puts the cursor at the axis value under the pixel; roundToBoundary rounds it to a whole interval (1).
        /// </summary>
        public void SetCursorPixelPosition(PointF point, bool roundToBoundary)
        {
            Axis ax = isX ? area.AxisX : area.AxisY;
            double f = isX ? (point.X - area.plot.Left) / area.plot.Width : (area.plot.Bottom - point.Y) / area.plot.Height;
            double v = ax.Minimum + f * (ax.Maximum - ax.Minimum);
            Position = roundToBoundary ? Math.Round(v) : v;
        }
    }

    public class Axis
    {
        /// <summary>
        /// Minimum and Maximum start as NaN, and OnPaint draws no axes or series until both are set
        /// on AxisX and AxisY. The real chart instead treats NaN as "compute the range from the
        /// data".
        /// </summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public AxisEnabled Enabled { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        /// <summary>
        /// Tick marks are never drawn in this stub, whatever Enabled says; the real chart draws
        /// major tick marks by default.
        /// </summary>
        public TickMark MajorTickMark { get; } = new TickMark();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class Grid
    {
        public int LineWidth { get; set; } = 1;
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
        public double Interval { get; set; } = double.NaN;
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public DateTimeIntervalType IntervalType { get; set; }
        public double Interval { get; set; } = double.NaN;
        public string Format { get; set; } = "";
    }

    public class DataPointCustomProperties
    {
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
    }

    public class Series : DataPointCustomProperties
    {
        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        /// <summary>
        /// ShadowOffset is stored but ignored when painting, whereas the real chart draws a shadow
        /// at that offset.
        /// </summary>
        public int ShadowOffset { get; set; }
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        // X值以日期加入
        internal bool dates;

        /// <summary>
        /// Adds a point; a DateTime X becomes its OLE Automation date, a string Y is parsed in the current culture.
        /// </summary>
        public void AddXY(object xValue, params object[] yValue)
        {
            dates |= xValue is DateTime;
            Add(new DataPoint
            {
                XValue = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue),
                YValues = yValue.Select(y => Convert.ToDouble(y)).ToArray()
            });
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public bool IsEmpty { get; set; }
        public string Label { get; set; } = "";
        public bool IsValueShownAsLabel { get; set; }
        /// <summary>
        /// ToolTip is stored but never shown, unlike the real chart, which shows it when the
        /// pointer is over the point.
        /// </summary>
        public string ToolTip { get; set; } = "";
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public Color MarkerColor { get; set; }
        public int MarkerBorderWidth { get; set; } = 1;
        public Color MarkerBorderColor { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelForeColor { get; set; } = Color.Black;
        public Color LabelBorderColor { get; set; }
        public int LabelBorderWidth { get; set; } = 1;

        public void ResetIsValueShownAsLabel()
        {
            IsValueShownAsLabel = false;
        }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Title
    {
        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }
}
