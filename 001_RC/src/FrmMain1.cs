/*
 * Declares the state that the other members of the FrmMain1 partial class share: a gdi32 BitBlt
 * import, fields for curve drawing and paging, fields for dragging marks, and paired button
 * bitmaps. No field is assigned here beyond its initializer, so any value other than these
 * defaults comes from other members of the class. Most fields start as false, zero, null or an
 * empty string, so code that reads them must handle those values until they are set.
 */
#region 外部引用
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System;
using System.Runtime.InteropServices;
using MarkControl;
using System.Security.Cryptography;
using System.Xml.Serialization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using TORBENIA.Properties;

#endregion
namespace RC
{
    public partial class FrmMain1 : System.Windows.Forms.Form
    {
        #region 变量声明
        #region 外部dll
        /// <summary>
        /// Win32 block transfer. It copies an nWidth by nHeight rectangle from the source device
        /// context at (nXSrc, nYSrc) to the destination at (nXDest, nYDest), combines the pixels by
        /// the raster-operation code in dwRop, and returns false on failure.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        #endregion

        #region 其他变量
        public float linesPerPage = 0.0F;        //每页所包含的行数

        private int cur_x = 0;                   //坐标轴x值
        private bool frmdataload = false;        //刷新标志


        public string FirstDTTempUnit = "";       //首次数据温度单位

        Bitmap bmp_Frame;                        //绘制背景图
        private int immediateY;                  //实时值Y
        public FrmProgress frmPro;               //进度条
        delProcess progressCallback;             //进度操作
        private FrmQuery frmquery = null;        //查询窗体
        private string drawImmediatelyValue = null; //曲线实时模式设置值

        private bool DrawTem = false;            //绘制曲线选择按钮标识





        #region 绘制曲线通道标识
        /// <summary>
        /// Channels 2 to 10 each start unselected. They are instance fields, so a channel's state
        /// carries over between redraws of the same form instance.
        /// </summary>
        bool drawLog2 = false;  //通道2绘制标识
        bool drawLog3 = false;  //通道3绘制标识
        bool drawLog4 = false;  //通道4绘制标识
        bool drawLog5 = false;  //通道5绘制标识
        bool drawLog6 = false;  //通道6绘制标识
        bool drawLog7 = false;  //通道7绘制标识
        bool drawLog8 = false;  //通道8绘制标识
        bool drawLog9 = false;  //通道9绘制标识
        bool drawLog10 = false;  //通道10绘制标识

        #endregion
        System.Drawing.Point downPoint;
        /// <summary>
        /// Page count for dgvPaging, whose rows hold four ID/Time/T column groups side by side.
        /// </summary>
        int countPage;                       //数据分页页数
        DataRow[] dispalyRow;                //当前页数据行
        int chkDisplayIndex;                 //表格头列数
        private int packetLenLast;
        private int readParNow;              // 当前读取的参数包序号
        bool MouseIsDown = false;            //曲线页面鼠标按下标识
        #endregion


        #region 标记相关变量
        System.Windows.Forms.Panel pnl_MarkFrom;
        markControl markObject;//标记用户控件
        private int markCount = 0;//记录标记次数
        private Point markControlStart=new Point();//用于记录开始移动的鼠标位置，这是相对于 markControl的位置
        /// <summary>
        /// Set by pnl_MarkFrom_MouseUp to the drag direction handed to markControl: 0 right-down,
        /// 1 left-down, 2 right-up, 3 left-up from the drag start.
        /// </summary>
        private int direction=0;//0表示没有横向移动，1表示向右横向移动，-1表示向左横向移动。
        Boolean isMark;//记录是否点击了标记按钮
        #endregion

        #region 曲线相关变量
        Curve DrawCurve;                          //绘制曲线类
        int curveXAsixStyle = 0;                  //横坐标样式

        #region PNG图片格式变量
        /// <summary>
        /// Most of these come as Source1/Source2 pairs that match picture boxes the designer wires
        /// with both MouseDown and MouseUp handlers. picHelp and picAbout get only Click handlers
        /// and have one bitmap each.
        /// </summary>
        private Bitmap picSummarySource2;
        private Bitmap picGraphSource1;
        private Bitmap picGraphSource2;
        private Bitmap picTableSource1;
        private Bitmap picTableSource2;
        private Bitmap picUpLoadSource1;
        private Bitmap picUpLoadSource2;
        private Bitmap picSaveDataSource1;
        private Bitmap picSaveDataSource2;
        private Bitmap picInquerySource1;
        private Bitmap picInquerySource2;
        private Bitmap picExportSource1;
        private Bitmap picExportSource2;
        private Bitmap picSetSource1;
        private Bitmap picSetSource2;
        private Bitmap picStopSource1;
        private Bitmap picStopSource2;
        private Bitmap picMarkSource1;
        private Bitmap picMarkSource2;
        private Bitmap picSaveMarkSource1;
        private Bitmap picSaveMarkSource2;
        private Bitmap picFirstSource1;
        private Bitmap picFirstSource2;
        private Bitmap picPrevSource1;
        private Bitmap picPrevSource2;
        private Bitmap picNextSource1;
        private Bitmap picNextSource2;
        private Bitmap picEndSource1;
        private Bitmap picEndSource2;
        private Bitmap picGoSource1;
        private Bitmap picGoSource2;
        private Bitmap picHelpSource;
        private Bitmap picAboutSource;
        #endregion

        #endregion
        /// <summary>
        /// Unlike the designer controls, it is not created in InitializeComponent and not added to
        /// components, so the Dispose override does not reach it.
        /// </summary>
        private ToolTip toolTip1; 
        #endregion
    }
}
