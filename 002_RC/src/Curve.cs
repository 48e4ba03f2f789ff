/*
 * Renders data-logger records as curves on bitmaps sized to a PictureBox, and supports panning,
 * zooming and reading the value under a pointer. The records are the Temp and Hum columns of
 * DataTables held in RC12Parameter objects. getGraph first runs getCruveParamete, which derives
 * the axis extents, centres and scale intervals from the data. It then calls drawGraph, which
 * rebuilds both bitmaps: drawFrame paints border, legend, alarm band, grid and axis labels onto
 * the frame, drawCurve plots each enabled series onto a separate curve layer, and that layer's
 * plot area is copied onto the returned frame. The pan and zoom methods only change the shared
 * centre and interval fields and redraw, so they depend on getGraph having run, and a later
 * getGraph call resets them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.VisualBasic;


namespace RC
{
    /// <summary>
    /// Drawing uses a logical grid rather than pixels. Vertically the bitmap is 100 units tall, a
    /// value v sits at (50 + (middle - v) / interval) units, and the plot band runs from 10 to 90
    /// units, so it shows middle ± 40 intervals. Horizontally the bitmap is XWidth units wide, with
    /// the view centre at XWidth/2 and x_invertal seconds or IDs per unit. Example: middle 20,
    /// interval 0.25 and a 400 px tall bitmap put 30 at 10 units (pixel 40) and 10 at 90 units
    /// (pixel 360).
    /// </summary>
    internal  class Curve
    {

        /// <summary>
        /// Transparent layer holding only curves and mark lines; drawGraph replaces it on every
        /// redraw and copies its plot rectangle onto bmp_Frame as the last step.
        /// </summary>
        private Bitmap bmp_Curve;
        /// <summary>
        /// Bitmap handed back by every public drawing method: white background, frame, legend,
        /// grid, labels and finally the merged curves. A new one is created on each redraw; the pan
        /// and zoom methods return the existing one when they refuse to change the view or hit an
        /// exception.
        /// </summary>
        private Bitmap bmp_Frame;
        /// <summary>
        /// drawGraph disposes and recreates both Graphics objects, so a reference kept from before
        /// a redraw points at a disposed object.
        /// </summary>
        public Graphics graph_Curve;
        public Graphics graph_Frame;
        //V/pixel in y
        private float y_Interval_T;
        //V/pixel in y
        private float y_Interval_H;
        //sec/pixel in X
        private float x_invertal;

        //Y middle value
        private float middle_Y_T;
        //Y middle value
        private float middle_Y_H;

        /// <summary>
        /// Sensor range set by limitTem in the constructor. drawCurve and firstPointValue treat
        /// temperatures above limitUpT or below limitDownT like paused rows: such rows are drawn as
        /// dotted error runs instead of curve segments.
        /// </summary>
        private float limitUpT;
        private float limitDownT;
#pragma warning disable 0414
        /// <summary>
        /// No code in the class assigns limitDownH, so it stays 0. With limitUpH at 100, humidity
        /// readings from 0 to 100 are plotted and any outside that range join an error run.
        /// </summary>
        private float limitDownH;
#pragma warning restore
        private float limitUpH = 100;

        /// <summary>
        /// Value shown at the horizontal centre of the bitmap: a time in time style, an ID in ID
        /// style. getCruveParamete sets it to the middle of the data and curveMove shifts it.
        /// </summary>
        private DateTime xAxis_centre_Time;
        private int xAxis_centre_ID;
        //画布比例
        private float XScaleValue;
        //显示的宽度 x轴对称
        private float XWidth;
        
        //X轴上数据点数量
        private int x_record_count;
        /// <summary>
        /// Extent of all series together, found by getCruveParamete from the first and last row of
        /// each table. curveXCompress and curveDiminish stop widening once 20 x units would exceed
        /// this span.
        /// </summary>
        private DateTime xAxis_Time_Min;
        private DateTime xAxis_Time_Max;
        /// <summary>
        /// In ID style the minimum is always 0 and the maximum is the largest row count of any
        /// series.
        /// </summary>
        private int xAxis_ID_Min;
        private int xAxis_ID_Max;
        /// <summary>
        /// In time style this is the smallest logging interval of all series, and the axis label
        /// slots are xAxis_Time_Min plus multiples of it. In ID style it starts at 1 and only
        /// decreases, so it is at most 1.
        /// </summary>
        private int xAxis_Interval_Min;//Interval in sec for quick access
        //Color of border
        private Color frameColor = Color.FromArgb(77, 77, 77);//Dark Gray
        //Color of X Y scale
        private Color fontColor = Color.Black;

        //error line
        Pen ErrorPen = new Pen(ErrorColor, 2);

        //Pen for the vertical and horizontal line
        System.Drawing.Pen pen_xuxian = new Pen(Color.Gray, 1);
        #region restore the max and the min value
        //Max value
        private float y_MaxV_T;
        //Min value
        private float y_MinV_T;
        //Max value
        private float y_MaxV_H;
        //Min value
        private float y_MinV_H;
        /// <summary>
        /// Average over all series, set only when getCruveParamete runs with curveShowType 1. The
        /// public properties below expose these results and also let a caller overwrite them.
        /// </summary>
        private float statisticalAverageT = 0;
        //引用其他对象时使用
        public float StatisticalMaxT
        {
            set { y_MaxV_T = value; }
            get { return this.y_MaxV_T; }
        }
        public float StatisticalMinT
        {
            set { y_MinV_T = value; }
            get { return this.y_MinV_T; }
        }
        public float StatisticalAverageV
        {
            set { statisticalAverageT = value; }
            get { return this.statisticalAverageT; }
        }
        /// <summary>
        /// Time and the "SerialNum_TravelNum" label of the series holding the overall maximum and
        /// minimum. These keep their initial values until getCruveParamete runs with curveShowType
        /// 1.
        /// </summary>
        private DateTime statisticalMaxTimeT = new DateTime(2001,1,1,1,1,1);
        private DateTime statisticalMinTimeT = new DateTime(2001,1,1,1,1,1);
        private string statisticalMaxSerialT = string.Empty;
        private string statisticalMinSerialT = string.Empty;
        public DateTime StatisticalMaxTimeT
        {
            set { statisticalMaxTimeT = value; }
            get { return this.statisticalMaxTimeT; }
        }
        public DateTime StatisticalMinTimeT
        {
            set { statisticalMinTimeT = value; }
            get { return this.statisticalMinTimeT; }
        }
        public string StatisticalMaxSerialT
        {
            set { statisticalMaxSerialT = value; }
            get { return this.statisticalMaxSerialT; }
        }
        public string StatisticalMinSerialT
        {
            set { statisticalMinSerialT = value; }
            get { return this.statisticalMinSerialT; }
        }
        #endregion
        //Colors of serial curve
        private static Color normal_color_T = Color.Black;
        /// <summary>
        /// With one record, normal_color_T and normal_color_H draw temperature and humidity, and
        /// the alarm colors mark limit breaches. With several records each series gets one color
        /// for all its pens: index 0 normal_color_T, index 1 normal_color_H, and curve3_color to
        /// curve10_color for indices 2 to 9.
        /// </summary>
        private static Color normal_color_H = Color.Green;
        private static Color curve3_color = Color.SteelBlue;//钢青色
        private static Color curve4_color = Color.YellowGreen;//黄绿色
        private static Color curve5_color = Color.Purple;
        private static Color curve6_color = Color.Brown;//褐色
        private static Color curve7_color = Color.LightSalmon;
        private static Color curve8_color = Color.BlueViolet;
        private static Color curve9_color = Color.Olive;//橄榄色
        private static Color curve10_color = Color.Khaki;
        /// <summary>
        /// Used for special event marks in drawCurve and for the matching legend swatch.
        /// </summary>
        private static Color specialEvent_color = Color.LimeGreen;
        private static Color pause_color = Color.DarkGray;
        private static Color alarmUp_color_T = Color.Red;
        private static Color alarmDown_color_T = Color.DodgerBlue;
        private static Color alarmUp_color_H = Color.DarkRed;
        private static Color alarmDown_color_H = Color.DarkBlue;
        private static Color alarmLine_color = Color.Red;
        /// <summary>
        /// Color of ErrorPen, the dotted line drawn across error runs, and of the three-dash legend
        /// swatch.
        /// </summary>
        private static Color ErrorColor = Color.DarkGray;
        //Pens
        Pen pen_AlarmLineUP = new Pen(Color.Red, 2);
        /// <summary>
        /// drawFrame passes pen_AlarmLineUP and pen_AlarmLineDown to drawLmitLine, which sets both
        /// to dashed before drawing limit lines with them.
        /// </summary>
        Pen pen_AlarmLineDown = new Pen(alarmDown_color_T, 2);
        /// <summary>
        /// Six pixels wide and used only for the short legend swatches, not for curves.
        /// </summary>
        Pen LineT = new Pen(normal_color_T, 6);
        Pen LineH = new Pen(normal_color_H, 6);
        
        /// <summary>
        /// Replaced by the PictureBox given to the constructor. Its current Width and Height size
        /// both bitmaps on each redraw and enter every pixel calculation.
        /// </summary>
        System.Windows.Forms.PictureBox pictureForm = new System.Windows.Forms.PictureBox();

        //The number of the serial curve
        private bool[] allowDrawCurve = new bool[] { true, false, false, false, false, false };
        /// <summary>
        /// In combined temperature and humidity mode, this many dashed lines split the plot band
        /// into 7 equal parts, each labelled on both sides.
        /// </summary>
        private int Y_SeparateNumbre_TRH = 6;
        //Restore the data base from LogPar
        private Dictionary<int, RC12Parameter> logPar = new Dictionary<int, RC12Parameter>();
        /// <summary>
        /// Read by getCruveParamete, drawGraph, firstPointValue and immediateData to decide whether
        /// x positions come from the Time column or the Id column.
        /// </summary>
        private int xAxisStyle;//0:Time Or 1:ID
        /// <summary>
        /// Time Style Or ID Style
        /// </summary>
        public int XAxisStyle
        {
            get { return this.xAxisStyle; }
            set { xAxisStyle = value; }
        }
        /// <summary>
        /// Running mark counter in drawCurve. It starts at the record's MarkRecord.Count minus
        /// MarkCount and each marked row raises it by one; the number is printed and also fixes the
        /// label's x position.
        /// </summary>
        private int markNumber;
        private int curveShowType;//0:TRH;1:T;2:RH
        /// <summary>
        /// 0:T&RH;1:T;2:H
        /// </summary>
        public int ChannelType
        {
            get { return this.curveShowType; }
            set { this.curveShowType = value; }
        }
        /// <summary>
        /// Format strings for the date and time lines under each x axis label; immediateData uses
        /// Communal's formats instead.
        /// </summary>
        private string dateFormat = Communal.datetype;
        public string DateFormat
        {
            get { return this.dateFormat; }
            set { dateFormat = value; }
        }
        private string timeFormat = Communal.timetype;
        public string TimeFormat
        {
            get { return this.timeFormat; }
            set { timeFormat = value; }
        }
        /// <summary>
        /// Outputs of immediateData: cleared at its start and filled only when a record is found.
        /// </summary>
        private string immediateTem = string.Empty;
        private string immediateTime = string.Empty;
        private string immediateNum = string.Empty;
        public string ImmediateTem
        {
            get { return this.immediateTem; }
            set { this.immediateTem = value; }
        }
        public string ImmediateTime
        {
            get { return this.immediateTime; }
            set { this.immediateTime = value; }
        }
        public string ImmediateNum
        {
            get { return this.immediateNum; }
            set { this.immediateNum = value; }
        }
        public int CurveShowType
        {
            get { return curveShowType; }
            set { curveShowType = value; }
        }
        /// <summary>
        /// Set by getGraph. drawCurve draws special event marks only when this or Communal.export
        /// is true, and only for a single record.
        /// </summary>
        private bool drawSpecialEvent = true;
        /// <summary>
        /// Copy of the initial view, taken at the end of getCruveParamete.
        /// </summary>
        private DateTime original_X_Middle_Time;
        private int original_X_Middle_ID;
        private float original_Y_Middle;
        private float original_X_Interval;
        private float original_Y_Interval;
        //Change some curve data
        public Dictionary<int, RC12Parameter> LogPar
        {
            // The getter returns the live dictionary, so changes made through it show on the next
            // redraw.
            get { return logPar; }
            // Setting a new dictionary does not rerun limitTem, so limitUpT and limitDownT still
            // come from the constructor's first record. Drawing code indexes logPar[0] to
            // logPar[Count - 1], so the keys must run from 0.
            set { logPar = value; }
        }

        /// <summary>
        /// Copies Par into logPar under keys 0 to Count - 1 and takes the temperature sensor range
        /// from the first record. Par must be keyed by those same positions, otherwise Par[i]
        /// throws KeyNotFoundException, and an empty Par makes logPar[0] throw. No drawing happens
        /// here; getGraph does the first draw.
        /// </summary>
        public Curve(PictureBox Pic, Dictionary<int, RC12Parameter> Par, int channelT,
            string dType, string tType, int XStyle)
        {
            logPar.Clear();
            dateFormat = dType;
            timeFormat = tType;
            pictureForm = Pic;
            xAxisStyle = XStyle;
            curveShowType = channelT;
            for (int i = 0; i < Par.Count; i++)
                logPar.Add(i, Par[i]);
            // Only the first record's unit and probe mode decide the range used for every series.
            limitTem(logPar[0].TemType, logPar[0].ProbeModeTText, ref limitUpT, ref limitDownT);
        }

        //Return the Frams
        public Bitmap getGraph(bool[] allowDrawC, bool diplaySpecialEvent)
        {
            // Stored first because drawCurve reads it during drawGraph.
            drawSpecialEvent = diplaySpecialEvent;
            // Recomputes extents, centres and intervals from the data, which also undoes any
            // earlier pan or zoom. drawGraph needs these values, so this call must come first.
            getCruveParamete(1, xAxisStyle);
            drawGraph(allowDrawC, xAxisStyle);
            return bmp_Frame;
        }

        public Bitmap curveMove(int X, bool[] allowDrawC, System.Drawing.Point point_change)
        {
            // Pans by converting a drag in pixels into data units: the drag's share of the width
            // or height, times 100 units, times the current interval. Example: width 800,
            // point_change.X 80 and x_invertal 100 move the centre by 80 / 800 * 100 * 100 = 1000
            // seconds in time style, or 1000 IDs in ID style. A positive Y lowers both middle
            // values, which moves every curve up on screen.
            try
            {
                //X axis style
                if (xAxisStyle == 0) 
                    xAxis_centre_Time = xAxis_centre_Time.AddSeconds((int)(point_change.X / (float)pictureForm.Width * 100 * x_invertal));
                else
                    xAxis_centre_ID += (int)(point_change.X / (float)pictureForm.Width * 100 * x_invertal);
                //Y axis
                middle_Y_T -= point_change.Y / (float)pictureForm.Height * 100 * y_Interval_T;
                // Both channel centres move by the same share of the plot, each in its own units,
                // so the two channels shift by the same number of screen units.
                middle_Y_H -= point_change.Y / (float)pictureForm.Height * 100 * y_Interval_H;
                // Redraws without calling getCruveParamete, so the pan is kept.
                drawGraph(allowDrawC, xAxisStyle);
                return bmp_Frame;
            }
            catch (Exception)
            {
                // On an exception, for example AddSeconds leaving the DateTime range, the bitmap
                // from the last draw is returned.
                return bmp_Frame;
            }
        }

        //Stretch
        public Bitmap curveXStretch(int X, bool[] allowDrawC)
        {
            // Zooms the x axis in by a factor of 1.5 around the same centre, leaving y unchanged.
            try
            {
                // Stops when the 100-unit width would cover fewer than three of the shortest
                // logging intervals. Example: xAxis_Interval_Min 60 and x_invertal 1.9 give 190,
                // which is not below 180, so it stretches to about 1.27; then 127 < 180 refuses
                // the next call.
                if (x_invertal * 100 < 3 * xAxis_Interval_Min)
                    return bmp_Frame;
                x_invertal /= 1.5f;
                drawGraph(allowDrawC, xAxisStyle);
                return bmp_Frame;
            }
            catch (Exception) { return bmp_Frame; }
        }
        //Compress
        public Bitmap curveXCompress(int X, bool[] allowDrawC)
        {
            try
            {
                // Zooms x out by 1.5, but only while 20 x units still span no more than the whole
                // data range: seconds from first to last time, or the ID range. Example: span
                // 86400 s and x_invertal 4000 give 80000, so it widens to 6000; then 120000
                // exceeds the span and the next call is refused.
                if (xAxisStyle == 0)
                {
                    if (x_invertal * 20 > DateAndTime.DateDiff(
                    DateInterval.Second, xAxis_Time_Min, xAxis_Time_Max,
                    Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1))
                        return bmp_Frame;
                }
                else
                {
                    if (x_invertal * 20 > (xAxis_ID_Max - xAxis_ID_Min))
                        return bmp_Frame ;
                }
                x_invertal *= 1.5f;
                drawGraph(allowDrawC, xAxisStyle);
                return bmp_Frame;
            }
            catch (Exception)
            { return bmp_Frame; }
        }
        //Large
        public Bitmap curveLargen(int X, bool[] allowDrawC)
        {
            try
            {
                // Zooms both axes in by 1.5 around the current centres. The first guard uses the
                // displayed channel's interval (humidity for type 2, otherwise temperature) and
                // stops once the 80-unit band would show less than 2 value units. The second guard
                // stops once 100 x units would cover less than one logging interval.
                if ((curveShowType == 2 ? y_Interval_H : y_Interval_T) * 80 < 2)
                    return bmp_Frame;
                // Both branches apply the same x test.
                if (xAxisStyle == 0)
                {
                    if (x_invertal * 100 < xAxis_Interval_Min)
                        return bmp_Frame;
                }
                else
                {
                    if (x_invertal * 100 < xAxis_Interval_Min)
                        return bmp_Frame;
                }

                // All three intervals shrink together, so each axis then shows two thirds of its
                // previous span.
                x_invertal /= 1.5f;
                y_Interval_T /= 1.5f;
                y_Interval_H /= 1.5f;
                drawGraph(allowDrawC, xAxisStyle);
                return bmp_Frame;
            }
            catch (Exception)
            {
                return bmp_Frame;
            }
        }
        
        //Diminish
        public Bitmap curveDiminish(int X, bool[] allowDrawC)
        {
            try
            {
                // Stops once the displayed channel's band, truncated, already spans more than 110
                // value units. Example: y_Interval_T 1.2 gives 96, so it widens to 1.8, giving
                // 144, after which the next call is refused.
                if (Math.Truncate((curveShowType == 2 ? y_Interval_H : y_Interval_T) * 80) > 110)
                    return bmp_Frame;
                // The x test matches curveXCompress: 20 units must not exceed the data span.
                if (xAxisStyle == 0)
                {
                    if (x_invertal * 20 > DateAndTime.DateDiff(
                        DateInterval.Second, xAxis_Time_Min, xAxis_Time_Max,
                        Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)
                     )
                        return bmp_Frame;
                }
                else
                {
                    if (x_invertal * 20 > (xAxis_ID_Max - xAxis_ID_Min))
                        return bmp_Frame;
                }
                // Reverses curveLargen: each interval grows by 1.5, so each axis shows 1.5 times
                // its previous span.
                x_invertal *= 1.5f;
                y_Interval_T *= 1.5f;
                y_Interval_H *= 1.5f;
                drawGraph(allowDrawC, xAxisStyle);
                return bmp_Frame;

            }
            catch (Exception)
            {
                return bmp_Frame;
            }
        }

        //Draw Graph
        private void drawGraph(bool[] allowDrawC, int xStyle)
        {
            //image frame dash style
            ErrorPen.DashStyle = DashStyle.Dot;

            //new graph and another graph
            // The previous canvases and curve layer are used by nothing else. The previous
            // bmp_Frame is not disposed: the caller may still show it.
            if (graph_Curve != null) graph_Curve.Dispose();
            if (graph_Frame != null) graph_Frame.Dispose();
            if (bmp_Curve != null) bmp_Curve.Dispose();
            // Bitmaps take the picture's current size, so a resized PictureBox takes effect on the
            // next redraw.
            bmp_Curve = new Bitmap(pictureForm.Width, pictureForm.Height);
            bmp_Frame = new Bitmap(pictureForm.Width, pictureForm.Height);
//------------------------------Begin to draw-------------------------------------------------
            //curve graph
            graph_Curve = Graphics.FromImage(bmp_Curve);
            //Frame graph
            graph_Frame = Graphics.FromImage(bmp_Frame);
            graph_Frame.SmoothingMode = SmoothingMode.AntiAlias;
            graph_Curve.SmoothingMode = SmoothingMode.AntiAlias;
            // Only the frame gets a white background. The curve layer stays transparent, so the
            // merge below lays curves over the frame's grid without hiding it.
            graph_Frame.Clear(Color.White);
            try
            {
                // With | both operands are evaluated, so a null RecordDT throws and lands in the
                // catch below instead of returning here. Either way the caller gets a blank white
                // frame.
                if (logPar[0].RecordDT == null | logPar[0].RecordDT.Rows.Count == 0)
                {
                    return;
                }
                ///Draw Frame
                drawFrame(xStyle);
                //Draw curve
                if (logPar.Count == 1)//single record file
                {
                    // A single record uses separate colors for temperature and humidity plus four
                    // alarm colors. Communal.export forces the curve even when it is unchecked.
                    if (allowDrawC[0] | Communal.export)
                        drawCurve(logPar[0], curveShowType, 
                            new Pen(normal_color_T, 1), new Pen(normal_color_H, 1),
                            new Pen(alarmUp_color_T, 1), new Pen(alarmDown_color_T, 1),
                            new Pen(alarmUp_color_H, 1), new Pen(alarmDown_color_H, 1),
                            ErrorPen, xStyle);
                }
                else if (logPar.Count > 1)//multiple record serial
                {
                    // With several records each enabled series is drawn in its own color, the same
                    // for all six pens, so alarm breaches get no separate color. Only indices 0 to
                    // 9 have a case; later series are not drawn. allowDrawC needs an entry for
                    // each index reached; otherwise the exception ends drawGraph before the merge,
                    // leaving the frame without curves.
                    for (int i = 0; i < logPar.Count; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                // With & both sides are evaluated, so allowDrawC[i] is read even
                                // during export; continue moves on to the next series.
                                if (!allowDrawC[0] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType,
                                    new Pen(normal_color_T, 1), new Pen(normal_color_T, 1),
                                    new Pen(normal_color_T, 1), new Pen(normal_color_T, 1),
                                    new Pen(normal_color_T, 1), new Pen(normal_color_T, 1),
                                    ErrorPen, xStyle);
                                break;
                            case 1:
                                if (!allowDrawC[1] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType, 
                                    new Pen(normal_color_H, 1), new Pen(normal_color_H, 1),
                                    new Pen(normal_color_H, 1), new Pen(normal_color_H, 1),
                                    new Pen(normal_color_H, 1), new Pen(normal_color_H, 1),
                                    ErrorPen, xStyle);
                                break;
                            case 2:
                                if (!allowDrawC[2] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType, 
                                    new Pen(curve3_color, 1), new Pen(curve3_color, 1),
                                    new Pen(curve3_color, 1), new Pen(curve3_color, 1),
                                    new Pen(curve3_color, 1), new Pen(curve3_color, 1),
                                    ErrorPen, xStyle);
                                break;
                            case 3:
                                if (!allowDrawC[3] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType, 
                                    new Pen(curve4_color, 1), new Pen(curve4_color, 1),
                                    new Pen(curve4_color, 1), new Pen(curve4_color, 1),
                                    new Pen(curve4_color, 1), new Pen(curve4_color, 1),
                                    ErrorPen, xStyle);
                                break;
                            case 4:
                                if (!allowDrawC[4] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType, 
                                    new Pen(curve5_color, 1), new Pen(curve5_color, 1),
                                    new Pen(curve5_color, 1), new Pen(curve5_color, 1),
                                    new Pen(curve5_color, 1), new Pen(curve5_color, 1),
                                    ErrorPen, xStyle);
                                break;
                            case 5:
                                if (!allowDrawC[5] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType, 
                                    new Pen(curve6_color, 1), new Pen(curve6_color, 1),
                                    new Pen(curve6_color, 1), new Pen(curve6_color, 1),
                                    new Pen(curve6_color, 1), new Pen(curve6_color, 1),
                                    ErrorPen, xStyle);
                                break;
                            case 6:
                                if (!allowDrawC[6] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType, 
                                    new Pen(curve7_color, 1), new Pen(curve7_color, 1),
                                    new Pen(curve7_color, 1), new Pen(curve7_color, 1),
                                    new Pen(curve7_color, 1), new Pen(curve7_color, 1),
                                    ErrorPen, xStyle);
                                break;
                            case 7:
                                if (!allowDrawC[7] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType, 
                                    new Pen(curve8_color, 1), new Pen(curve8_color, 1),
                                    new Pen(curve8_color, 1), new Pen(curve8_color, 1),
                                    new Pen(curve8_color, 1), new Pen(curve8_color, 1),
                                    ErrorPen, xStyle);
                                break;
                            case 8:
                                if (!allowDrawC[8] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType, 
                                    new Pen(curve9_color, 1), new Pen(curve9_color, 1),
                                    new Pen(curve9_color, 1), new Pen(curve9_color, 1),
                                    new Pen(curve9_color, 1), new Pen(curve9_color, 1),
                                    ErrorPen, xStyle);
                                break;
                            case 9:
                                if (!allowDrawC[9] & !Communal.export) continue;
                                drawCurve(logPar[i], curveShowType, 
                                    new Pen(curve10_color, 1), new Pen(curve10_color, 1),
                                    new Pen(curve10_color, 1), new Pen(curve10_color, 1),
                                    new Pen(curve10_color, 1), new Pen(curve10_color, 1),
                                    ErrorPen, xStyle);
                                break;
                        }
                    }
                }
                //Merge two graphs together
                Rectangle renew = new Rectangle((int)(pictureForm.Width * 0.05 + 1),
                    (int)(pictureForm.Height * 0.1 - 3), (int)(Math.Truncate(pictureForm.Width * 0.9) - 1),
                   (int)(Math.Truncate(pictureForm.Height * 0.8) + 5));
                // Source and destination rectangles are identical, so the curve layer is copied
                // one to one, but only inside the plot box; segments reaching outside the view are
                // cut off there. Example: 800 by 400 px gives x 41, y 37, width 719, height 325,
                // just inside the border lines at x 40 and 760 and y 35 and 365.
                Rectangle old = new Rectangle((int)(pictureForm.Width * 0.05 + 1),
                    (int)(pictureForm.Height * 0.1 - 3), (int)(Math.Truncate(pictureForm.Width * 0.9) - 1),
                    (int)(Math.Truncate(pictureForm.Height * 0.8) + 5));
                graph_Frame.DrawImage(bmp_Curve, renew, old, GraphicsUnit.Pixel);
            }
            catch (Exception) { }
        }


        //Draw Frame
        public void drawFrame(int XStyle)
        {
            // Paints every non-curve element onto graph_Frame in a fixed order: border, legend
            // with alarm band and limit lines, grid lines with y labels, then x labels.
            // graph_Frame must already exist, as drawGraph creates it. Any exception silently ends
            // the rest of the frame.
            try
            {
                // kedu is the step between labelled grid lines in the single-channel modes, picked
                // from the displayed channel's visible span S * 80: above 80 gives 20, above 40
                // gives 10, above 10 gives 5, above 4 gives 1, otherwise 0.5. Example: span 30
                // gives 5. getCruveParamete and the zoom methods keep y_Interval_T positive, so
                // the guard on it normally passes.
                float kedu = 0;
                //画象限线
                graph_Frame.DrawLine(new Pen(frameColor, 2.5F),
                    (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.1) - 5,
                    (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.9) + 5);
                // The border sits at 5% and 95% of the width and 5 px outside the 10% and 90%
                // heights, enclosing the whole plot band.
                graph_Frame.DrawLine(new Pen(frameColor, 2.5F),
                    (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.1) - 5,
                    (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.1) - 5);
                graph_Frame.DrawLine(new Pen(frameColor, 2.5F),
                    (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.9) + 5,
                    (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.9) + 5);
                graph_Frame.DrawLine(new Pen(frameColor, 2.5F),
                    (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.1) - 5,
                    (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.9) + 5);

                double showT, showR;
                float S;
                //Read Y axis for drawGra()
                #region get the interval and kedu
                if (curveShowType == 2)
                { S = y_Interval_H; }
                else
                { S = y_Interval_T; }
                if (y_Interval_T > 0)
                {
                    if (S * 80 > 80)
                    {
                        kedu = 20;
                    }
                    else if (S * 80 > 40)
                    {
                        kedu = 10;
                    }
                    else if (S * 80 > 10)
                    {
                        kedu = 5;
                    }
                    else if (S * 80 > 4)
                    {
                        kedu = 1;
                    }
                    else
                    {
                        kedu = 0.5f;
                    }
                }
                #endregion
                //字体 div
                pen_xuxian.DashStyle = DashStyle.Dash;
                // Labels use a right-to-left StringFormat, so a string drawn at x ends at x. Y
                // labels at 4% width therefore end at the axis, and each legend text ends where
                // its swatch starts.
                Font f = new Font("Arial", 8);
                Pen bulckp = new Pen(fontColor, 5);
                StringFormat sf = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                //Line appearance
                if (logPar.Count == 1)//single record file
                {
                    // The legend for one record depends on the channel mode. The single-channel
                    // modes also draw the limit lines and the shaded band through drawLmitLine.
                    if (curveShowType == 0)
                    {
                        graph_Frame.DrawString(Language.LNG_Temperature + logPar[0].TemType, f, bulckp.Brush, (int)(pictureForm.Width * 0.05) + 50, 3, sf);
                        graph_Frame.DrawLine(LineT, (int)(pictureForm.Width * 0.05) + 60, 10, (int)(pictureForm.Width * 0.05) + 70, 10);

                        graph_Frame.DrawString(Language.LNG_Humidity + logPar[0].HumType, f, bulckp.Brush, (int)(pictureForm.Width * 0.9), 3, sf);
                        graph_Frame.DrawLine(LineH, (int)(pictureForm.Width * 0.9) + 10, 10, (int)(pictureForm.Width * 0.9) + 20, 10);
                    }
                    else if (curveShowType == 1)
                    {
                        string normal = Language.LNG_Normal.Trim();
                        string over = Language.LNG_Over.Trim();
                        string below = Language.LNG_below.Trim();
                        string error = Language.LNG_Error.Trim();
                        // starX advances by the text's length in characters plus 70 pixels between
                        // entries; each swatch begins just right of its right-aligned text.
                        int starX = (int)(pictureForm.Width * 0.05) + 50;
                        graph_Frame.DrawString(normal, f, bulckp.Brush, starX, 3, sf);
                        graph_Frame.DrawLine(LineT, starX += normal.Length, 10, starX + 10, 10);

                        graph_Frame.DrawString(over, f, bulckp.Brush, starX+=70, 3, sf);
                        graph_Frame.DrawLine(new Pen(alarmUp_color_T, 6), starX += over.Length, 10, starX + 10, 10);

                        graph_Frame.DrawString(below, f, bulckp.Brush, starX += 70, 3, sf);
                        graph_Frame.DrawLine(new Pen(alarmDown_color_T, 6), starX += below.Length, 10, starX + 10, 10);

                        graph_Frame.DrawString(error, f, bulckp.Brush, starX +=70, 3, sf);
                        // The error swatch is three 2 px dashes, 2 px apart, matching the look of
                        // the dotted ErrorPen.
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), starX + error.Length, 10, starX + error.Length + 2, 10);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), starX + error.Length + 4, 10, starX + error.Length + 6, 10);
                        graph_Frame.DrawLine(new Pen(ErrorColor, 6), starX + error.Length + 8, 10, starX + error.Length + 10, 10);
                       
                        //Limit line
                        drawLmitLine(logPar[0], logPar[0].UpLimitT, logPar[0].DownLimitT, middle_Y_T, y_Interval_T, pen_AlarmLineUP, pen_AlarmLineDown, kedu);
                    }
                    else 
                    {                        
                        // Humidity mode shows the over and below swatches in the temperature alarm
                        // colors, plus a special event swatch, all at fixed offsets from the left
                        // border.
                        graph_Frame.DrawString(Language.LNG_Humidity + logPar[0].HumType, f, bulckp.Brush, (int)(pictureForm.Width * 0.05) + 50, 3, sf);
                        graph_Frame.DrawLine(LineH, (int)(pictureForm.Width * 0.05) + 60, 10, (int)(pictureForm.Width * 0.05) + 70, 10);

                        graph_Frame.DrawString(Language.LNG_Over, f, bulckp.Brush, (int)(pictureForm.Width * 0.05) + 100, 3, sf);
                        graph_Frame.DrawLine(new Pen(alarmUp_color_T, 6), (int)(pictureForm.Width * 0.05) + 110, 10, (int)(pictureForm.Width * 0.05) + 120, 10);

                        graph_Frame.DrawString(Language.LNG_below, f, bulckp.Brush, (int)(pictureForm.Width * 0.05) + 160, 3, sf);
                        graph_Frame.DrawLine(new Pen(alarmDown_color_T, 6), (int)(pictureForm.Width * 0.05) + 170, 10, (int)(pictureForm.Width * 0.05) + 180, 10);

                        graph_Frame.DrawString(Language.LNG_Special, f, bulckp.Brush, (int)(pictureForm.Width * 0.05) + 260, 3, sf);
                        graph_Frame.DrawLine(new Pen(specialEvent_color, 6), (int)(pictureForm.Width * 0.05) + 270, 10, (int)(pictureForm.Width * 0.05) + 280, 10);
                       
                        //Limit line
                        drawLmitLine(logPar[0], logPar[0].UpLimitH, logPar[0].DownLimitH, middle_Y_H, y_Interval_H, pen_AlarmLineUP, pen_AlarmLineDown, kedu);
                    }
                }
                else
                {
                    // With several records only the channel title is drawn, using the first
                    // record's unit; there is no per-series legend or limit line.
                    if (curveShowType == 2)
                        graph_Frame.DrawString(Language.LNG_Humidity + logPar[0].HumType, f, bulckp.Brush, (int)(pictureForm.Width * 0.05) + 50, 3, sf);
                    else
                        graph_Frame.DrawString(Language.LNG_Temperature + logPar[0].TemType, f, bulckp.Brush, (int)(pictureForm.Width * 0.05) + 50, 3, sf);

                }
#region Draw the divider lines
                //L1
                if (curveShowType == 0)
                {
                    // Grid for combined mode: 6 lines dividing the band into 7 equal parts, each
                    // with short ticks outside both borders. These labels do not follow kedu. Each
                    // is the top value minus i sevenths of the 80-unit span, temperature on the
                    // left and humidity on the right.
                    for (int i = 1; i <= Y_SeparateNumbre_TRH; i++)
                    {
                        graph_Frame.DrawLine(pen_xuxian, (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1),
                            (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1));
                        graph_Frame.DrawLine(Pens.Black, (int)(pictureForm.Width * 0.04), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1),
                            (int)(pictureForm.Width * 0.05), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1));
                        graph_Frame.DrawLine(Pens.Black, (int)(pictureForm.Width * 0.95), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1),
                            (int)(pictureForm.Width * 0.96), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1));
                        //写左，右边轴  文本
                        float EachVTem = ((middle_Y_T + 40 * y_Interval_T) - (middle_Y_T - 40 * y_Interval_T)) / 7;
                        float EachVHum = ((middle_Y_H + 40 * y_Interval_H) - (middle_Y_H - 40 * y_Interval_H)) / 7;

                        showT = middle_Y_T + 40 * y_Interval_T - EachVTem * i;
                        showR = middle_Y_H + 40 * y_Interval_H - EachVHum * i;
                        if (showT >= 0)
                        {
                            graph_Frame.DrawString(showT.ToString("0.0"),
                                 f, bulckp.Brush, (int)(pictureForm.Width * 0.04), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1) - 5, sf);
                        }
                        else
                        {
                            // Negative values are written as digits followed by '-'. With the
                            // right-to-left format the trailing minus is laid out on the left, so
                            // the label reads as an ordinary negative number.
                            string showTnum = Math.Abs(showT).ToString("0.0") + "-";
                            graph_Frame.DrawString(showTnum,
                                 f, bulckp.Brush, (int)(pictureForm.Width * 0.04), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1) - 5, sf);
                        }
                        // Humidity labels end at 99% of the width, placing them outside the right
                        // border.
                        if (showR >= 0)
                        {
                            graph_Frame.DrawString(showR.ToString("0.0"),
                                 f, bulckp.Brush, (int)(pictureForm.Width * 0.99), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1) - 5, sf);
                        }
                        else
                        {
                            string showRnum = Math.Abs(showR).ToString("0.0") + "-";
                            graph_Frame.DrawString(showRnum,
                              f, bulckp.Brush, (int)(pictureForm.Width * 0.99), (int)(pictureForm.Height * 0.8 / (Y_SeparateNumbre_TRH + 1) * i + pictureForm.Height * 0.1) - 5, sf);
                        }
                    }
                }
                else
                {
                    // Single-channel grid: a dashed line at each multiple of kedu inside the
                    // visible band, with a tick and a label left of the axis.
                    if (curveShowType == 1)
                    {
                        // The first candidate is the band bottom divided by kedu, truncated toward
                        // zero, times kedu; the two factors of 10 cancel. Example: bottom 7.3 with
                        // kedu 5 gives 5, which the bottom check skips before 10 is drawn; bottom
                        // -7.3 gives -5, already inside.
                        float showItemT = (float)Math.Truncate(10 * (middle_Y_T - 40 * y_Interval_T) / (10 * kedu)) * kedu;
                        while (showItemT <= middle_Y_T + 40 * y_Interval_T)
                        {
                            // Pixel row from the logical grid. Example: middle 20, interval 0.25,
                            // height 400 and value 15 give (50 + 5 / 0.25) * 4 = 280.
                            int LineY = (int)((50 + (middle_Y_T - showItemT) / y_Interval_T) * bmp_Frame.Height / 100);
                            // The loop condition already keeps values at or below the top, so only
                            // this bottom check filters; values below it advance without drawing.
                            if (showItemT >= (middle_Y_T - 40 * y_Interval_T))
                            {
                                if (showItemT <= (middle_Y_T + 40 * y_Interval_T))
                                {
                                    graph_Frame.DrawLine(pen_xuxian, (int)(pictureForm.Width * 0.05), LineY, (int)(pictureForm.Width * 0.95), LineY);
                                    graph_Frame.DrawLine(Pens.Black,
                                        (int)(pictureForm.Width * 0.04), LineY, (int)(pictureForm.Width * 0.05), LineY);
                                }
                                if (showItemT >= 0)
                                {
                                    graph_Frame.DrawString(showItemT.ToString("0.0"),
                                        f, bulckp.Brush, (int)(pictureForm.Width * 0.04), LineY - 5, sf);
                                }
                                else
                                {
                                    string showTnum = Math.Abs(showItemT).ToString("0.0") + "-";
                                    graph_Frame.DrawString(showTnum,
                                        f, bulckp.Brush, (int)(pictureForm.Width * 0.04), LineY - 5, sf);
                                }
                            }
                            showItemT += kedu;
                        }

                    }
                    else if (curveShowType == 2)
                    {
                        // Same as the temperature grid, using the humidity centre and interval.
                        float showItemH = (float)Math.Truncate(10 * (middle_Y_H - 40 * y_Interval_H) / (10 * kedu)) * kedu;
                        while (showItemH <= middle_Y_H + 40 * y_Interval_H)
                        {
                            int LineY = (int)((50 + (middle_Y_H - showItemH) / y_Interval_H) * bmp_Frame.Height / 100);
                            if (showItemH >= (middle_Y_H - 40 * y_Interval_H))
                            {
                                if (showItemH <= (middle_Y_H + 40 * y_Interval_H))
                                {
                                    graph_Frame.DrawLine(pen_xuxian, (int)(pictureForm.Width * 0.05), LineY, (int)(pictureForm.Width * 0.95), LineY);
                                    graph_Frame.DrawLine(Pens.Black,
                                        (int)(pictureForm.Width * 0.04), LineY, (int)(pictureForm.Width * 0.05), LineY);
                                }
                                if (showItemH >= 0)
                                {
                                    graph_Frame.DrawString(showItemH.ToString("0.0"),
                                        f, bulckp.Brush, (int)(pictureForm.Width * 0.04), LineY - 5, sf);
                                }
                                else
                                {
                                    string showTnum = Math.Abs(showItemH).ToString("0.0") + "-";
                                    graph_Frame.DrawString(showTnum,
                                        f, bulckp.Brush, (int)(pictureForm.Width * 0.04), LineY - 5, sf);
                                }
                            }
                            showItemH += kedu;
                        }

                    }                  
                }
                //L2；
                if (XStyle == 0)
                {
                    // Visible time window: the centre minus and plus half of XScaleValue units,
                    // the span between the 5% and 95% borders. Example: XScaleValue 90 and
                    // x_invertal 100 give 4500 seconds on each side.
                    DateTime start = xAxis_centre_Time.AddSeconds(-(int)(XScaleValue * x_invertal) / 2);//选取像素起点==中点-半宽的时间
                    DateTime end = xAxis_centre_Time.AddSeconds((int)(XScaleValue * x_invertal) / 2);
                    graph_Frame.DrawString(Language.LNG_Time, f, bulckp.Brush, (int)(pictureForm.Width * 0.95) + 40, (int)(pictureForm.Height * 0.9), sf);
                    // Labels sit on slots xAxis_Time_Min + i * xAxis_Interval_Min. This pass
                    // counts the slots in view and finds the last slot at or before the centre.
                    int inView = 0;
                    int temp_middle_point = 0;
                    for (int i = 0; i < x_record_count; i++)
                    {
                        if (xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min) >= start & xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min) <= end)
                        { inView++; }
                        if (xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min) <= xAxis_centre_Time)
                        { temp_middle_point = i; }
                    }
                    // Limits the labels to about ten: with more than 10 slots in view, only every
                    // (inView / 10)-th slot gets one. Example: 45 slots give a stride of 4.
                    int limit = 0;
                    if (inView > 10)
                    { limit = inView / 10; }
                    else
                    { limit = 1; }

                    int temSum = 0;
                    // Starting at temp_middle_point % limit puts the centre slot on the stride, so
                    // the labels stay anchored to the centre while panning. Example: centre slot
                    // 22 with stride 4 starts at 2, giving 2, 6, ..., 22.
                    for (int i = temp_middle_point % limit; i < x_record_count; i += limit)
                    {
                        // Same mapping as the curves. Example: XWidth 100, width 800, x_invertal
                        // 100 and a slot 2250 s after the centre give (50 + 22.5) * 8 = 580 px.
                        int drawMark = (int)(((XWidth / 2 + DateAndTime.DateDiff(DateInterval.Second, xAxis_centre_Time,
                            xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min), Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) / x_invertal) * (pictureForm.Width) / XWidth));
                        // A slot is labelled only inside the border and more than 60 px right of
                        // the previous label; a temSum of 0 means no label has been drawn yet.
                        if (drawMark >= (int)Math.Truncate(pictureForm.Width * 0.05) &
                            drawMark <= (int)(pictureForm.Width * 0.95) && ((drawMark - temSum) > 60 | temSum == 0))
                        {
                            // temSum is updated before the strict inner check, so a slot exactly
                            // on a border still blocks the next 60 px.
                            temSum = drawMark;
                            if (drawMark > pictureForm.Width * 0.05 & drawMark < Math.Truncate(pictureForm.Width * 0.95))
                            {
                                //1. Draw time strip
                                graph_Frame.DrawLine(Pens.Black, drawMark,
                                  (int)(pictureForm.Height * 0.9) + 5, drawMark, (int)(pictureForm.Height * 0.905) + 5);
                                // The date goes on one line and the time below it, both starting
                                // 30 px left of the tick, using dateFormat and timeFormat.
                                graph_Frame.DrawString(xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min).ToString(dateFormat), f, bulckp.Brush, drawMark - 30,
                                    (int)(pictureForm.Height * 0.91) + 2, new StringFormat(StringFormatFlags.DisplayFormatControl));
                                graph_Frame.DrawString(xAxis_Time_Min.AddSeconds(i * xAxis_Interval_Min).ToString(timeFormat), f, bulckp.Brush, drawMark - 30,
                                       (int)(pictureForm.Height * 0.94) + 2, new StringFormat(StringFormatFlags.DisplayFormatControl));
                            }
                        }
                    }
                }
                else if (XStyle == 1)//ID
                {
                    // ID style works like time style with IDs: the window is the centre ± half of
                    // XScaleValue units, with slots xAxis_ID_Min + i * xAxis_Interval_Min and the
                    // same thinning and 60 px spacing. Convert.ToInt32 rounds the float bounds to
                    // the nearest integer.
                    int start = Convert.ToInt32(xAxis_centre_ID - XScaleValue * x_invertal / 2);//选取像素起点==中点-半宽的ID
                    int end = Convert.ToInt32(xAxis_centre_ID + XScaleValue * x_invertal / 2);
                    graph_Frame.DrawString(Language.LNG_HeaderTextID, f, bulckp.Brush, (int)(pictureForm.Width * 0.95) + 40, (int)(pictureForm.Height * 0.9), sf);
                    int inView = 0;
                    int temp_middle_point = 0;
                    for (int i = 0; i < x_record_count; i++)
                    {
                        if (xAxis_ID_Min + i * xAxis_Interval_Min >= start & xAxis_ID_Min + i * xAxis_Interval_Min <= end)
                        { inView++; }
                        if ((xAxis_ID_Min + i * xAxis_Interval_Min) <= xAxis_centre_ID)
                        { temp_middle_point = i; }
                    }
                    int limit = 0;
                    if (inView > 10)
                    { limit = inView / 10; }
                    else
                    { limit = 1; }

                    int temSum = 0;
                    for (int i = temp_middle_point % limit; i < x_record_count; i += limit)
                    {
                        int drawMark = (int)((XWidth / 2 + (xAxis_ID_Min + i * xAxis_Interval_Min - xAxis_centre_ID) / x_invertal) * (pictureForm.Width) / XWidth);
                        if (drawMark >= (int)Math.Truncate(pictureForm.Width * 0.05) &
                            drawMark <= (int)(pictureForm.Width * 0.95) && ((drawMark - temSum) > 60 | temSum == 0))
                        {
                            temSum = drawMark;
                            if (drawMark > pictureForm.Width * 0.05 & drawMark < Math.Truncate(pictureForm.Width * 0.95))
                            {
                                //1. Draw id strip
                                graph_Frame.DrawLine(Pens.Black, drawMark, (int)(pictureForm.Height * 0.9) + 5, drawMark, (int)(pictureForm.Height * 0.905) + 5);
                                // Moves the label left by an amount that grows with the ID's digit
                                // count, so it sits roughly centred on its tick.
                                int showMarkX = xAxisValue(xAxis_ID_Min + i * xAxis_Interval_Min, drawMark);
                                graph_Frame.DrawString((xAxis_ID_Min + i * xAxis_Interval_Min).ToString(), f, bulckp.Brush, showMarkX,
                                    (int)(pictureForm.Height * 0.91) + 2, new StringFormat(StringFormatFlags.DisplayFormatControl));
                            }
                        }
                    }
                }
#endregion
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Returns oldAxis minus 17, 12, 7 or 5 pixels for IDs of at least 10000, at least 1000, at
        /// least 100, or smaller. Example: ID 2500 at tick 300 gives 288.
        /// </summary>
        private int xAxisValue(int ID, int oldAxis)
        {
            try
            {
                int moveX;
                if (ID >= 10000)
                {
                    moveX = oldAxis - 17;
                }
                else if (ID >= 1000)
                {
                    moveX = oldAxis - 12;
                }
                else if (ID >= 100)
                {
                    moveX = oldAxis - 7;
                }
                else if (ID >= 10)
                {
                    moveX = oldAxis - 5;
                }
                else
                {
                    moveX = oldAxis - 5;
                }
                return moveX;
            }
            catch (Exception) { return oldAxis; }
        }

        //Draw curve
        public void drawCurve(RC12Parameter recordPar, int channelT,
            Pen p_normalT, Pen p_normalH, Pen p_alarmTUp, Pen p_alarmTDown, Pen p_alarmHUp, Pen p_alarmHDown, Pen p_wrong, int xStyle)
        {
            // Plots one record. Each row becomes a segment from the previous point to its own
            // point, and rows that are paused or outside the sensor range are folded into dotted
            // error runs by drawPoint1toPoint2. from_* holds the previous point and to_* the
            // current one. The *_OldPoint pairs hold the start and end of the current error run,
            // and error_T and error_H how many rows it has.
            markNumber = recordPar.MarkRecord.Count - recordPar.MarkCount;
            DataTable dt = recordPar.RecordDT;
            System.Drawing.Point from_T = new System.Drawing.Point();
            System.Drawing.Point to_T = new System.Drawing.Point();
            System.Drawing.Point from_H = new System.Drawing.Point();
            System.Drawing.Point to_H = new System.Drawing.Point();
            //Root Value
            System.Drawing.Point T_OldPoint = new System.Drawing.Point(0, 0);
            System.Drawing.Point T_OldPoint2 = new System.Drawing.Point(0, 0);
            System.Drawing.Point H_OldPoint = new System.Drawing.Point(0, 0);
            System.Drawing.Point H_OldPoint2 = new System.Drawing.Point(0, 0);
            int error_T = 0;
            int error_H = 0;
            //Read the First step of data
            try
            {
                // The starting point comes from firstPointValue: row 0's x with the first valid
                // value's height. If row 0 is itself invalid, an error run opens at that point
                // with count 1, so all rows before the first valid one join one dotted run.
                if (channelT == 0)
                {
                   from_T = firstPointValue(limitUpT, limitDownT, dt, "Temp", middle_Y_T, y_Interval_T);
                    // Same validity test as drawPoint1toPoint2: above limitUpT, below limitDownT,
                    // or paused.
                    if (Convert.ToSingle(dt.Rows[0]["Temp"]) > limitUpT | Convert.ToSingle(dt.Rows[0]["Temp"]) < limitDownT | (bool)dt.Rows[0]["Pause"])
                    {
                        T_OldPoint = from_T;                       
                        error_T += 1;
                    }
                    // Humidity is tested against limitUpH (100) and limitDownH (0).
                    from_H = firstPointValue(limitUpH, limitDownH, dt, "Hum", middle_Y_H, y_Interval_H);
                    if (Convert.ToSingle(dt.Rows[0]["Hum"]) > limitUpH | Convert.ToSingle(dt.Rows[0]["Hum"]) < limitDownH | (bool)dt.Rows[0]["Pause"])
                    {
                        H_OldPoint = from_H;                        
                        error_H += 1;
                    }
                }
                else if (channelT == 1)
                {
                    from_T = firstPointValue(limitUpT, limitDownT, dt, "Temp", middle_Y_T, y_Interval_T);
                    if (Convert.ToSingle(dt.Rows[0]["Temp"]) > limitUpT | Convert.ToSingle(dt.Rows[0]["Temp"]) < limitDownT | (bool)dt.Rows[0]["Pause"])
                    {
                        T_OldPoint = from_T;
                        error_T += 1;
                    }
                }
                else if (channelT == 2)
                {
                    from_H = firstPointValue(limitUpH, limitDownH, dt, "Hum", middle_Y_H, y_Interval_H);
                    if (Convert.ToSingle(dt.Rows[0]["Hum"]) > limitUpH | Convert.ToSingle(dt.Rows[0]["Hum"]) < limitDownH | (bool)dt.Rows[0]["Pause"])
                    {
                        H_OldPoint = from_H;
                        error_H += 1;
                    }
                }
            }
            catch (System.Exception)
            {
                // If the first row cannot be read, both starting points fall back to the
                // bottom-left corner of the plot band.
                from_T.X = (int)(bmp_Curve.Width * 0.05);
                from_T.Y = (int)(0.9 * bmp_Curve.Height);
                from_H.X = from_T.X;
                from_H.Y = from_T.Y;
            }
            
            //And then read the data next
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
#region Calculate the second     //X:Time Or ID
                // Each row's x comes from the same mapping as the axis labels, so curves and
                // labels line up.
                if (xStyle == 0)//X with time
                {
                    to_T.X = (int)((XWidth / 2 + DateAndTime.DateDiff(DateInterval.Second, xAxis_centre_Time,
                    (DateTime)dt.Rows[i]["Time"], Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) / x_invertal) * (bmp_Curve.Width) / XWidth);
                }
                else//X with ID
                {
                    // Unboxing with (int) requires the Id column to hold Int32 values.
                    to_T.X = (int)((XWidth / 2 + ((int)dt.Rows[i]["Id"] - xAxis_centre_ID) / x_invertal) * (bmp_Curve.Width) / XWidth);
                }
                // Both channels share an x; only their heights differ.
                to_H.X = to_T.X;
#endregion
                // Unboxing with (float) requires Single columns. A row that fails here skips its
                // segment, but from_* still moves to to_* below, so the next segment starts at
                // this row's x with the last computed heights.
                try
                { 
                    //Y metrix positon
                    to_T.Y = (int)((50 + (middle_Y_T - (float)dt.Rows[i]["Temp"]) / y_Interval_T) * bmp_Curve.Height / 100);
                    if (channelT == 0|channelT==2)
                    {
                        // A DBNull humidity leaves to_H.Y at the previous row's height.
                        if (dt.Rows[i]["Hum"].GetType() != typeof(DBNull))
                        {
                            to_H.Y = (int)((50 + (middle_Y_H - (float)dt.Rows[i]["Hum"]) / y_Interval_H) * bmp_Curve.Height / 100);
                        }
                    }
                    else
                        to_H.Y = to_T.Y;
                    // In combined mode the up and down pens are the normal pens; only the
                    // single-channel modes pass alarm pens here.
                    if (channelT == 0)
                    {
                        drawPoint1toPoint2(recordPar, i, "Temp", limitUpT, limitDownT, ref from_T, ref to_T, ref T_OldPoint, ref T_OldPoint2, ref error_T,
                            p_normalT, p_normalT, p_normalT, p_wrong);
                        drawPoint1toPoint2(recordPar, i, "Hum", limitUpH, limitDownH, ref from_H, ref to_H, ref H_OldPoint, ref H_OldPoint2, ref error_H,
                           p_normalH, p_normalH, p_normalH, p_wrong);
                    }
                    else if (channelT == 1)
                    {
                        drawPoint1toPoint2(recordPar, i, "Temp", limitUpT, limitDownT, ref from_T, ref to_T, ref T_OldPoint, ref T_OldPoint2, ref error_T,
                            p_normalT, p_alarmTUp, p_alarmTDown, p_wrong);
                    }
                    else if (channelT == 2)
                    {
                        drawPoint1toPoint2(recordPar, i, "Hum", limitUpH, limitDownH, ref from_H, ref to_H, ref H_OldPoint, ref H_OldPoint2, ref error_H,
                           p_normalH, p_alarmHUp, p_alarmHDown, p_wrong);
                    }

                    //画imark 仅测试一个文件时
                    if (logPar.Count == 1)
                    {
                        // Marks are drawn only for single-record charts. A DBNull Mark gives an
                        // empty string, so && skips the (bool) cast for it.
                        if (drawSpecialEvent | Communal.export)
                        {
                            if (!string.IsNullOrEmpty(dt.Rows[i]["Mark"].ToString()) && ((bool)dt.Rows[i]["Mark"]))
                            {
                                markNumber += 1;
                                // Only marks inside the plot width are drawn, but markNumber
                                // counts every mark, so the numbering follows row order.
                                if (to_T.X < pictureForm.Width * 0.95 & to_T.X > pictureForm.Width * 0.05)
                                {
                                    // The number is placed at 9% of the width times markNumber, at
                                    // a fixed height above the band, independent of the mark's
                                    // time. Example: width 800 and mark 3 put the number ending at
                                    // x 216. A slanted line on the frame then joins it to the top
                                    // of the vertical mark line.
                                    graph_Frame.DrawString(markNumber.ToString(),
                                        new Font("Arial", 9, FontStyle.Bold), new Pen(specialEvent_color, 5).Brush,
                                       (int)(pictureForm.Width * 0.9 / 10 * markNumber),
                                        15, new StringFormat(StringFormatFlags.DirectionRightToLeft));
                                    // The vertical line goes on the curve layer, so the merge
                                    // clips it to the plot box; the number and its connector go
                                    // straight onto the frame.
                                    graph_Curve.DrawLine(new Pen(specialEvent_color, 1),
                                       to_T.X, (int)(pictureForm.Height * 0.1) - 5,
                                       to_T.X, (int)(pictureForm.Height * 0.9) + 5);
                                    graph_Frame.DrawLine(new Pen(specialEvent_color, 1),
                                   (int)(pictureForm.Width * 0.9 / 10 * markNumber) - 5, 22,
                                   to_T.X, (int)(pictureForm.Height * 0.1) - 5);
                                }
                            }
                        }
                    }
                }
                catch (Exception) { }
                // Runs even after an exception, so the next segment always starts at this row's x.
                from_T.X = to_T.X;
                from_T.Y = to_T.Y;
                from_H.X = to_H.X;
                from_H.Y = to_H.Y;
            }
        }

        
        /// <summary>
        ///  DrawPoint1ToPoint2
        /// </summary>
        private void drawPoint1toPoint2(RC12Parameter par, int rowNumber, string columnName, float limitUp, float limitDown, ref System.Drawing.Point Point1, ref System.Drawing.Point Point2,
    ref System.Drawing.Point errorStart, ref System.Drawing.Point errorStop, ref int erroeCount, Pen penNormal, Pen penUp, Pen penDown, Pen penError)
        {
            // A row is invalid when its value is above limitUp, below limitDown, or the row is
            // paused. An invalid row is flattened: Point2.Y becomes Point1.Y through ref, so the
            // caller's current point, and therefore the next from point, keeps the last valid
            // height. errorStop moves to it, and the run is drawn as one dotted line when a valid
            // row ends it or the table ends.
            if ((float)(par.RecordDT.Rows[rowNumber][columnName]) > limitUp |
                (float)(par.RecordDT.Rows[rowNumber][columnName]) < limitDown | (bool)(par.RecordDT.Rows[rowNumber]["Pause"]))
            {
                Point2.Y = Point1.Y;//ignore the heigh
                errorStop = Point2;
                erroeCount += 1;
                // On the last row an open run is drawn at once, since no valid row will close it.
                if (rowNumber == (par.RecordDT.Rows.Count - 1))
                {
                    erroeCount = 0;
                    graph_Curve.DrawLine(penError, errorStart, errorStop);
                }
            }
            else
            {
                // Worked run: valid point (0,100), paused rows at x 10 and 20, then a valid row at
                // (30,120). The paused rows move errorStop to (20,100). The valid row draws the
                // dotted line (0,100)-(20,100), resets start and stop to (30,120), then draws the
                // solid segment (20,100)-(30,120).
                if (erroeCount > 0)
                {
                    erroeCount = 0;
                    graph_Curve.DrawLine(penError, errorStart, errorStop);
                    errorStart = Point2;
                    errorStop = Point2;
                }
                else
                {
                    // With no open run, the start follows the latest valid point, so the next run
                    // begins there.
                    errorStart = Point2;
                }
                //Draw normal curve
                if (columnName == "Hum" ? par.AlarmModeH != Language.LNG_Single : par.AlarmModeTText == Language.LNG_NoAlarm)
                {
                    // Pen choice: for humidity, an AlarmModeH other than LNG_Single means the
                    // normal pen; for temperature, an AlarmModeTText equal to LNG_NoAlarm means
                    // the normal pen. Otherwise a value above the first upper limit picks penUp,
                    // one below the first lower limit picks penDown, and anything else penNormal.
                    // The color follows the row at the segment's end.
                    graph_Curve.DrawLine(penNormal, Point1, Point2);
                }
                else if ((float)(par.RecordDT.Rows[rowNumber][columnName]) > (columnName == "Hum" ? par.UpLimitH[0] : par.UpLimitT[0]))
                {
                    graph_Curve.DrawLine(penUp, Point1, Point2);
                }
                else if ((float)(par.RecordDT.Rows[rowNumber][columnName]) < (columnName == "Hum" ? par.DownLimitH[0] : par.DownLimitT[0]))
                {
                    graph_Curve.DrawLine(penDown, Point1, Point2);
                }
                else
                {
                    graph_Curve.DrawLine(penNormal, Point1, Point2);
                }
            }
        }

        /// <summary>
        /// Read the first valid value
        /// </summary>
        /// <param name="limitUp"></param>
        /// <param name="limitDown"></param>
        /// <param name="DT"></param>
        /// <param name="columnsName"></param>
        /// <param name="middle_Y"></param>
        /// <returns></returns>
        private System.Drawing.Point firstPointValue(float limitUp, float limitDown, DataTable DT, string columnsName, float middle_Y, float y_Interval)
        {
            // Returns the pixel point where a curve starts: row 0's x, with row 0's y when that
            // row is valid. If row 0 is paused or out of range, y comes from the first valid row,
            // or from middle_Y (the band centre) when there is none. Example: rows paused, above
            // limitUp, then 21.5 give row 0's x with the height of 21.5.
            System.Drawing.Point point_T = new System.Drawing.Point();
            
            //X mapping
            if (xAxisStyle == 0)//X with time
            {
                point_T.X = (int)((XWidth / 2 + DateAndTime.DateDiff(DateInterval.Second, xAxis_centre_Time,
                (DateTime)DT.Rows[0]["Time"], Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) / x_invertal) * (bmp_Curve.Width) / XWidth);
            }
            else
            {
                point_T.X = (int)((XWidth / 2 + ((int)DT.Rows[0]["Id"] - xAxis_centre_ID) / x_invertal) * (bmp_Curve.Width) / XWidth);
            }
            //Y  metrix
            if (Convert.ToSingle(DT.Rows[0][columnsName]) > limitUp |
                Convert.ToSingle(DT.Rows[0][columnsName]) < limitDown |
                (bool)(DT.Rows[0]["Pause"]))
            {
                int firstIndex = 0;
                float firstValue = 0;
                for (int n = 0; n < DT.Rows.Count; n++)
                {
                    if (Convert.ToSingle(DT.Rows[n][columnsName]) < limitUp &
                        Convert.ToSingle(DT.Rows[n][columnsName]) > limitDown &
                        !(bool)(DT.Rows[n]["Pause"]))
                    {
                        firstIndex = n;
                        break;
                    }
                }
                // If the loop found nothing, firstIndex stays 0, which fails this test again and
                // falls back to middle_Y.
                if (Convert.ToSingle(DT.Rows[firstIndex][columnsName]) > limitUp |
                    Convert.ToSingle(DT.Rows[firstIndex][columnsName]) < limitDown | (bool)(DT.Rows[firstIndex]["Pause"]))
                {
                    firstValue = middle_Y;
                }
                else
                {
                    firstValue = (float)DT.Rows[firstIndex][columnsName];                    
                }
                point_T.Y = (int)((50 + (middle_Y - firstValue) / y_Interval) * bmp_Curve.Height / 100);
            }
            else
            {
                point_T.Y = (int)((50 + (middle_Y - (float)DT.Rows[0][columnsName]) / y_Interval) * bmp_Curve.Height / 100);
            }
            return point_T;
        }


        /// <summary>
        ///   Draw the temperature alarm line
        /// </summary>
        /// <param name="RcPar"></param>
        private void drawLmitLine(RC12Parameter RcPar, float[] alarmUp, float[] alarmDown, float middle_Y, float y_Interval, Pen pen_Up, Pen pen_Down, float kedu)
        {
            // Draws each upper and lower alarm limit inside the visible band as a dashed line
            // across the plot, labelled right of the border, then shades the area between the
            // first upper and first lower limit in slate gray. Entries equal to 300 are skipped.
            // The dash styles are set on the class pens, which drawFrame passes in as pen_Up and
            // pen_Down.
            pen_AlarmLineUP.DashStyle = DashStyle.Dash;
            pen_AlarmLineDown.DashStyle = DashStyle.Dash;
            Font f = new Font("Arial", 8); 
            Pen bulckp = new Pen(Color.Black, 5);
            StringFormat sf = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            //Draw error area
            int colorX = (int)(pictureForm.Width * 0.05);
            // colorY and colorH describe the shaded rectangle: its top at the first upper limit
            // and its height down to the first lower limit, each pinned to a border edge when
            // outside the view.
            int colorY = 0;
            int colorW = (int)(pictureForm.Width * 0.9);
            int colorH = 0;
            //Alarm line and display line and calculate the graphics
            for (int i = 0; i < alarmUp.Length; i++)
            {
                if (alarmUp[i] != 300)
                {
                    // Bounds are strict, so a limit exactly on the band edge gets no line.
                    if (alarmUp[i] > (middle_Y - 40 * y_Interval) & alarmUp[i] < middle_Y + 40 * y_Interval)
                    {
                        // Example: middle 20, interval 0.25, 400 px and limit 25 give (50 - 20) *
                        // 4 = 120 px.
                        int alarmLineUp = (int)((50 + (middle_Y - alarmUp[i]) / y_Interval) * bmp_Frame.Height / 100);
                        graph_Frame.DrawLine(pen_Up, (int)(pictureForm.Width * 0.05), alarmLineUp, (int)(pictureForm.Width * 0.95), alarmLineUp);
                        // Negative limits use the digits-then-minus form, drawn at 95% width plus
                        // 42 px instead of 40.
                        if (alarmUp[i] >= 0)
                        {
                            graph_Frame.DrawString(alarmUp[i].ToString("0.0"),
                                          f, bulckp.Brush, (int)(pictureForm.Width * 0.95 + 40), alarmLineUp - 5, sf);
                        }
                        else if (alarmUp[i] < 0)
                        {
                            string dwT = Math.Abs(alarmUp[i]).ToString("0.0") + "-";
                            graph_Frame.DrawString(dwT,
                                        f, bulckp.Brush, (int)(pictureForm.Width * 0.95 + 42), alarmLineUp - 5, sf);
                        }
                    }
                    // Only the first upper limit sets the top of the shaded band; a limit above
                    // the view pins it to the top border, one below the view to the bottom border.
                    if (i == 0)
                    {
                        if (alarmUp[i] >= (middle_Y - 40 * y_Interval) &
                            alarmUp[i] <= middle_Y + 40 * y_Interval)
                        {
                            colorY = (int)((50 + (middle_Y - alarmUp[i]) / y_Interval) * bmp_Frame.Height / 100);
                        }
                        else if (alarmUp[i] < (middle_Y - 40 * y_Interval))
                        {
                            colorY = (int)(pictureForm.Height * 0.90) + 5;
                        }
                        else if (alarmUp[i] > middle_Y + 40 * y_Interval)
                        {
                            colorY = (int)(pictureForm.Height * 0.10) - 5;
                        }
                    }
                }
            }
            //Draw lower lingit line
            for (int i = 0; i < alarmDown.Length; i++)
            {
                if (alarmDown[i] != 300)
                {
                    if (alarmDown[i] > (middle_Y - 40 * y_Interval) &
                        alarmDown[i] < middle_Y + 40 * y_Interval)
                    {
                        // display line
                        int alarmdom = (int)((50 + (middle_Y - alarmDown[i]) / y_Interval) * bmp_Frame.Height / 100);
                        graph_Frame.DrawLine(pen_Down, (int)(pictureForm.Width * 0.05), alarmdom, (int)(pictureForm.Width * 0.95), alarmdom);
                        if (alarmDown[i] >= 0)
                        {
                            graph_Frame.DrawString(alarmDown[i].ToString("0.0"),
                                      f, bulckp.Brush, (int)(pictureForm.Width * 0.95 + 40), alarmdom - 5, sf);
                        }
                        else if (alarmDown[i] < 0)
                        {
                            string dwT = Math.Abs(alarmDown[i]).ToString("0.0") + "-";
                            graph_Frame.DrawString(dwT,
                                        f, bulckp.Brush, (int)(pictureForm.Width * 0.95 + 42), alarmdom - 5, sf);
                        }

                    }
                    //Draw alarm area
                    if (i == 0)
                    {
                        // Height is the first lower limit's row minus colorY, pinned the same way,
                        // so it is positive when the upper limit lies above the lower one.
                        if (alarmDown[i] > (middle_Y - 40 * y_Interval) &
                            alarmDown[i] < middle_Y + 40 * y_Interval)
                        {
                            colorH = ((int)((50 + (middle_Y - alarmDown[i]) / y_Interval) * bmp_Frame.Height / 100)) - colorY;
                        }
                        else if (alarmDown[i] < (middle_Y - 40 * y_Interval))
                        {
                            colorH = ((int)(pictureForm.Height * 0.90) + 5) - colorY;
                        }
                        else if (alarmDown[i] > middle_Y + 40 * y_Interval)
                        {
                            colorH = ((int)(pictureForm.Height * 0.10) - 5) - colorY;
                        }
                    }
                }
            }
            // The fill is drawn before drawFrame adds the grid lines and before the curve layer is
            // merged, so both appear on top of the band.
            graph_Frame.FillRectangle(new SolidBrush(Color.SlateGray), colorX, colorY, colorW, colorH);
        }


        /// <summary>
        /// Limit the value of temperature
        /// </summary>
        /// <param name="tem"></param>
        /// <param name="probeType"></param>
        /// <param name="maxT"></param>
        /// <param name="minT"></param>
        public void limitTem(string tem, string probeType, ref float maxT, ref float minT)
        {
            // Sets the sensor range by unit and probe: internal probes -30 to 70 °C, others -40 to
            // 85 °C. Any other unit string gets the same limits in Fahrenheit: 70 °C = 158 °F, -30
            // °C = -22 °F, 85 °C = 185 °F, and -40 is the same in both.
            if (tem == "°C")
            {
                if (probeType == Language.LNG_Internal)
                {
                    maxT = 70;
                    minT = -30;
                }
                else
                {
                    maxT = 85;
                    minT = -40;
                }
            }
            else
            {
                if (probeType == Language.LNG_Internal)
                {
                    maxT = 158;
                    minT = -22;
                }
                else
                {
                    maxT = 185;
                    minT = -40;
                }
            }
        }

        #region a variety of drawings and manipulation

        //Return the max and min value of the temperature
        //Return max and min time and timemark
        private void getCruveParamete(int X, int XStyle)
        {
            // Derives the initial view from the data: the x extent, centre and scale, and for the
            // shown channels the y centre and interval that make the data range fill the 80-unit
            // band. Results go straight into the shared fields read by drawFrame, drawCurve and
            // the zoom methods. An exception stops midway and leaves the later fields as they
            // were.
            try
            {
                if (logPar.Count == 0)
                { return; }
                //maxT 和 minT 计算
                float maxT = -300, minT = 300, statisticTotalT = 0;
                int statisticCountSampleT = 0;
                //X and Y axes one by one
                if (XStyle == 0)
                {
                    // Each table is taken as ordered by time, so its first and last rows give that
                    // series' start and end.
                    xAxis_Time_Min = (DateTime)logPar[0].RecordDT.Rows[0]["Time"];
                    xAxis_Time_Max = (DateTime)logPar[0].RecordDT.Rows[logPar[0].RecordDT.Rows.Count - 1]["Time"];
                    xAxis_Interval_Min = logPar[0].Interval;
                    for (int i = 0; i < logPar.Count; i++)
                    {
                        if (xAxis_Time_Min > (DateTime)logPar[i].RecordDT.Rows[0]["Time"])
                        {
                            xAxis_Time_Min = (DateTime)logPar[i].RecordDT.Rows[0]["Time"];
                        }
                        if (xAxis_Time_Max < (DateTime)logPar[i].RecordDT.Rows[logPar[i].RecordDT.Rows.Count - 1]["Time"])
                        { xAxis_Time_Max = (DateTime)logPar[i].RecordDT.Rows[logPar[i].RecordDT.Rows.Count - 1]["Time"]; }
                        if (xAxis_Interval_Min > logPar[i].Interval)
                        { xAxis_Interval_Min = logPar[i].Interval; }
                    }
                    // Number of shortest-interval slots from the first to the last time. DateDiff
                    // returns whole seconds as a long, so the division truncates. Example: 86400 s
                    // at 60 s gives 1440.
                    x_record_count = System.Convert.ToInt32(DateAndTime.DateDiff(
                        DateInterval.Second, xAxis_Time_Min, xAxis_Time_Max,
                        Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) / xAxis_Interval_Min);
                    int totalSecond = (int)DateAndTime.DateDiff(
                      DateInterval.Second, xAxis_Time_Min, xAxis_Time_Max,
                        Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);

                    #region Choose scale period and mark the horizon axis of value
                    // When all data falls at one instant, the centre is that instant and the
                    // interval a fixed 0.1 s per unit; XScaleValue and XWidth keep their previous
                    // values.
                    if (totalSecond == 0)
                    {
                        xAxis_centre_Time = xAxis_Time_Min;
                        x_invertal = 0.1f;
                    }
                    else
                    {
                        // Scale pairs by record count: 90/100 below 1000, 360/400 from 1000,
                        // 720/800 from 10000. Each pair keeps XScaleValue at 90% of XWidth,
                        // matching the plot between the 5% and 95% borders, so the whole range
                        // fills the plot at first. Example: 1440 slots over 86400 s pick 360/400
                        // and x_invertal 240 s per unit.
                        if (x_record_count >= 10000)
                        {
                            XScaleValue = 720;//画布比例
                            XWidth = 800;//显示的宽度 x轴对称
                        }
                        else if (x_record_count >= 1000)
                        {
                            XScaleValue = 360;//画布比例
                            XWidth = 400;//显示的宽度 x轴对称
                        }
                        else
                        {
                            XScaleValue = 90;//画布比例
                            XWidth = 100;//显示的宽度 x轴对称
                        }
                        //计算横轴 中点值
                        xAxis_centre_Time = xAxis_Time_Min.AddSeconds(totalSecond / 2);
                        //计算横轴最小分割单位
                        x_invertal = (float)Math.Round(totalSecond / XScaleValue, 2);
                    }
                    #endregion
                }//获取Time 起始值 结束值 中点 间隔
                else if (XStyle == 1)
                {
                    // In ID style, IDs are treated as row positions from 0 to the largest row
                    // count; xAxis_Interval_Min starts at 1 and can only go lower.
                    xAxis_ID_Min = 0;
                    xAxis_ID_Max = logPar[0].RecordDT.Rows.Count;
                    xAxis_Interval_Min = 1;
                    for (int i = 0; i < logPar.Count; i++)
                    {
                        if (xAxis_ID_Max < logPar[i].RecordDT.Rows.Count)
                        { xAxis_ID_Max = logPar[i].RecordDT.Rows.Count; }
                        if (xAxis_Interval_Min > logPar[i].Interval)
                        { xAxis_Interval_Min = logPar[i].Interval; }
                    }
                    // Example: 500 rows pick 90/100, centre 250 and x_invertal round(500 / 90, 2)
                    // = 5.56 IDs per unit.
                    x_record_count = xAxis_ID_Max;

                    if (x_record_count >= 10000)
                    {
                        XScaleValue = 720;//画布比例
                        XWidth = 800;//显示的宽度 x轴对称
                    }
                    else if (x_record_count >= 1000)
                    {
                        XScaleValue = 360;//画布比例
                        XWidth = 400;//显示的宽度 x轴对称
                    }
                    else
                    {
                        XScaleValue = 90;//画布比例
                        XWidth = 100;//显示的宽度 x轴对称
                    }
                    //计算横轴 中点值
                    xAxis_centre_ID = x_record_count / 2;
                    //计算横轴最小分割单位
                    x_invertal = (float)Math.Round(x_record_count / XScaleValue, 2);
                }//获取ID 起始值 结束值 中点 间隔

                // Combined mode scales both channels from the first record only. The middle is the
                // midpoint of min and max and the interval is the span over 80, so the max lands
                // on the 10% line and the min on the 90% line. Example: 10 to 30 gives middle 20
                // and interval 0.25.
                if (curveShowType == 0)
                {
                    y_MaxV_T = logPar[0].DT_MaxT;
                    y_MinV_T = logPar[0].DT_MinT;
                    middle_Y_T = (y_MaxV_T + y_MinV_T) / 2;
                    y_Interval_T = (y_MaxV_T - y_MinV_T) / 80;

                    y_MaxV_H = logPar[0].MaxH;
                    y_MinV_H = logPar[0].MinH;
                    middle_Y_H = (y_MaxV_H + y_MinV_H) / 2;
                    y_Interval_H = (y_MaxV_H - y_MinV_H) / 80;

                }
                else if (curveShowType == 1)
                {
                    // Temperature mode takes the overall max and min of all series, recording the
                    // time and serial label of each, and sums valid values and counts for the
                    // average.
                    for (int i = 0; i < logPar.Count; i++)
                    {
                        if (maxT < logPar[i].DT_MaxT)
                        {
                            maxT = logPar[i].DT_MaxT;
                            statisticalMaxTimeT = logPar[i].DT_MaxVTime;
                            this.statisticalMaxSerialT = logPar[i].SerialNum + "_" + logPar[i].TravelNum;
                        }
                        if (minT > logPar[i].DT_MinT)
                        {
                            minT = logPar[i].DT_MinT;
                            statisticalMinTimeT = logPar[i].DT_MinVTime;
                            this.statisticalMinSerialT = logPar[i].SerialNum + "_" + logPar[i].TravelNum;
                        }
                        statisticTotalT += logPar[i].ValidTemSum;
                        statisticCountSampleT += logPar[i].ValidTemCount;
                        //Restore the comparison resutls
                        y_MaxV_T = maxT;
                        y_MinV_T = minT;
                    }
                    // Float division: with no valid samples the result is NaN or infinity rather
                    // than an exception.
                    statisticalAverageT = statisticTotalT / statisticCountSampleT;
                    middle_Y_T = (y_MaxV_T + y_MinV_T) / 2;
                    y_Interval_T = (y_MaxV_T - y_MinV_T) / 80;//1% to 3% can better reflect smoothness of the circuit
                }
                else if (curveShowType == 2)
                {
                    // Humidity mode considers only series whose ChannelType is "RH". If none
                    // qualifies, the seeds -300 and 300 remain, the span is negative, and the
                    // clamp below replaces the interval.
                    for (int i = 0; i < logPar.Count; i++)
                    {
                        if (logPar[i].ChannelType == "RH")
                        {
                            if (maxT < logPar[i].MaxH)
                            {
                                maxT = logPar[i].MaxH;
                            }
                            if (minT > logPar[i].MinH)
                            {
                                minT = logPar[i].MinH;
                            }
                        }
                    }
                    y_MaxV_H = maxT;
                    y_MinV_H = minT;
                    middle_Y_H = (y_MaxV_H + y_MinV_H) / 2;
                    y_Interval_H = (y_MaxV_H - y_MinV_H) / 80;//1% to 3% can better reflect smoothness of the circuit

                }
                #region conpare
                // A span under 2 units, including one repeated value or a negative span, gets
                // interval 0.025, a 2-unit band around the centre. Example: readings all at 20.0
                // show 19 to 21.
                if (y_Interval_T * 80 < 2)//To avoid the same value and set up a range of
                {
                    y_Interval_T = 0.025f;
                }
                if (y_Interval_H * 80 < 2)//To avoid the same value and set up a range of
                {
                    y_Interval_H = 0.025f;
                }
                #endregion
                #region Back up data
                // Snapshot of the initial centre and intervals; for y only temperature is kept.
                original_X_Middle_Time = xAxis_centre_Time;
                original_X_Middle_ID = xAxis_centre_ID;
                original_Y_Middle = middle_Y_T;
                original_X_Interval = x_invertal;
                original_Y_Interval = y_Interval_T;
                #endregion
            }
            catch (Exception) { }

        }
        //获取指定位置数据
        public void immediateData(int XPoint)
        {
            // Finds the record under pixel column XPoint of a single-record chart and fills the
            // three immediate strings; with several records they stay empty.
            this.immediateNum = string.Empty;
            this.immediateTime = string.Empty;
            this.immediateTem = string.Empty;
            //single
            if (logPar.Count == 1)
            {
                int down = 0;
                int up = logPar[0].RecordDT.Rows.Count - 1;
                int middle = (int)Math.Truncate((down + up) / 2.0);
                // Inverse of the x mapping, rounded to whole seconds or IDs. Example: width 800,
                // XWidth 100, XPoint 600 and x_invertal 100 give (75 - 50) * 100 = 2500 after the
                // centre.
                int move = (int)Math.Round((XWidth * XPoint / pictureForm.Width - XWidth / 2) * x_invertal, 0);
                if (xAxisStyle == 0)
                {
                    DateTime nowPoint = xAxis_centre_Time.AddSeconds(move);
                    // With two rows the second is chosen only on an exact time match, otherwise
                    // the first; a one-row table skips the search and reports row 0. Neither case
                    // checks whether the pointer lies inside the data.
                    if (logPar[0].RecordDT.Rows.Count == 2)
                    {
                        if (nowPoint == (DateTime)logPar[0].RecordDT.Rows[up]["Time"])
                        {
                            down = 1;
                        }
                        else
                        {
                            down = 0;
                        }
                    }
                    else
                    {
                        // Binary search narrowing down and up until they are adjacent, or ending
                        // early through down = up on an exact match at up. The result is the row
                        // at or just before the pointer, not the nearest one.
                        while (down + 1 < up)
                        {

                            // A pointer before the first row or after the last returns with the
                            // strings left empty.
                            if (nowPoint < (DateTime)logPar[0].RecordDT.Rows[0]["Time"] | nowPoint > (DateTime)logPar[0].RecordDT.Rows[logPar[0].RecordDT.Rows.Count - 1]["Time"])
                            { return; }
                            middle = (down + up) / 2;
                            if (nowPoint > (DateTime)logPar[0].RecordDT.Rows[middle]["Time"])
                            { down = middle; }
                            else
                            { up = middle; }
                            if (nowPoint == (DateTime)logPar[0].RecordDT.Rows[up]["Time"])
                            { down = up; }
                        }
                    }
                }
                else
                {
                    // ID style runs the same search on the Id column.
                    int nowPointID = xAxis_centre_ID + move;
                    if (logPar[0].RecordDT.Rows.Count == 2)
                    {
                        if (nowPointID == (int)logPar[0].RecordDT.Rows[up]["Id"])
                        {
                            down = 1;
                        }
                        else
                        {
                            down = 0;
                        }
                    }
                    else
                    {
                        while (down + 1 < up)
                        {
                            if (nowPointID < (int)logPar[0].RecordDT.Rows[0]["Id"] |
                                nowPointID > (int)logPar[0].RecordDT.Rows[logPar[0].RecordDT.Rows.Count - 1]["Id"])
                            { return; }
                            middle = (down + up) / 2;
                            if (nowPointID > (int)logPar[0].RecordDT.Rows[middle]["Id"])
                            { down = middle; }
                            else
                            { up = middle; }
                            if (nowPointID == (int)logPar[0].RecordDT.Rows[up]["Id"])
                            { down = up; }
                        }
                    }
                }

                // Application.DoEvents processes pending window messages before the strings are
                // filled.
                System.Windows.Forms.Application.DoEvents();
                immediateNum = "ID " + logPar[0].RecordDT.Rows[down]["Id"].ToString();
                // The timestamp uses Communal's formats, not this instance's DateFormat and
                // TimeFormat.
                immediateTime = Convert.ToDateTime(logPar[0].RecordDT.Rows[down]["Time"]).ToString(Communal.datetype + " " + Communal.timetype);
                // The decimal point of the stored value is replaced by Communal.temptype. Column
                // lookup by name ignores case when no exact match exists, so "temp" finds the Temp
                // column.
                immediateTem = logPar[0].RecordDT.Rows[down]["temp"].ToString().Replace(".", Communal.temptype);
                // Pause takes precedence. Otherwise the formatted text is compared as a string
                // with the ErrorTemp and USBTemp settings, and only ordinary values get the unit
                // appended.
                if ((bool)logPar[0].RecordDT.Rows[down]["Pause"])
                {
                    immediateTem = Language.LNG_Pause;
                }
                else if (immediateTem == TORBENIA.Properties.Settings.Default.ErrorTemp.ToString())
                {
                    immediateTem = Language.LNG_NC;
                }
                else if (immediateTem == TORBENIA.Properties.Settings.Default.USBTemp.ToString())
                {
                    immediateTem = Language.LNG_USB;
                }
                else
                { immediateTem += Communal.TemUnit; }
            }
        }
        #endregion
    }
}
