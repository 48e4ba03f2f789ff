/*
 * Builds the main window's fixed state and runs its startup sequence. The constructor enables
 * double-buffered painting, creates the USB HID device in Comm.usbHid, routes the mark buttons and
 * both grids' cell painting to shared handlers, and shows the parameter panel first. The Load
 * handler then stacks the data, parameter and curve panels in pnl_Form, opens the database,
 * prepares the grids and read commands, and sets toolbar images. Its last steps enable the USB
 * timer and build the chart. The fields below hold the drawing pens, paging fonts, curve switches
 * and mark list used by the other parts of this partial class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using MarkControl;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        #region 常量变量

        #region 12协议相关常量

        delegate void Disp(byte[] ss); 

        delegate void DisplyCallback(System.String text);

        #region byte[] 型全局变量
        // 立即记录时记录参数
        private string immediateTem = string.Empty;
        private string immediateTime = string.Empty;
        private string immediateNum = string.Empty;

        /// <summary>
        /// Fixed 64-byte buffer, allocated once with the form and reused rather than reallocated
        /// per use.
        /// </summary>
        private byte[] ReadParameter = new byte[64];
        
        /// <summary>
        /// Collects the report objects of type report, the same type that the usbHid DataReceived
        /// event carries.
        /// </summary>
        private List<report> RC12UpData = new List<report>();
        private byte[] UpLoadCommand = new byte[64];
        #endregion

        #region Color相关变量
        private bool pic_line = true; //为true时线条绘制在图上

        private Color blackRed = Color.FromArgb(255, 255, 89, 0);

        private bool drawSpecialEvent = true;   //为true时开启标记点


        private bool Pic_NoMoving = true;
        #endregion

        #region Point-RC12曲线变量
        private Point e_mouse_down = new Point(0, 0); //鼠标点下的位置
        #endregion

        #region Pen-RC12曲线变量
        /// <summary>
        /// Pens copy the Communal colors when the form is constructed, so later changes to those
        /// colors do not reach these pens unless they are recreated.
        /// </summary>
        Pen pen_xuxian = new Pen(Color.FromArgb(255, 185, 185, 185), 1);
        Pen pen_AlarmLineUP = new Pen(Communal.AlarmTUp_color, 1.5f);
        Pen pen_AlarmLineDown = new Pen(Communal.AlarmTDown_color, 1.5f);
        /// <summary>
        /// LineT and LineH share Curve1_color and differ only in width, 6 against 3.
        /// </summary>
        Pen LineT = new Pen(Communal.Curve1_color, 6f);
        Pen LineH = new Pen(Communal.Curve1_color, 3f);
        #endregion

        #region PrintDocument-RC12曲线变量
        System.Drawing.Printing.PrintDocument pd = new PrintDocument();
        #endregion

        #region 分页显示相关常量
        /// <summary>
        /// Paging starts at page 1; totalRow holds 25.
        /// </summary>
        int currentPage = 1;
        int totalRow = 25;
        Font font1 = new Font("Arial", 9);
        Font font2 = new Font("Arial", 9, FontStyle.Bold);
        Font fontTitle = new Font("Arial", 10, FontStyle.Bold);
        #endregion

        #region 参数界面相关常量
        // 复合数据界面
        List<byte[]> ReadParCommandList = new List<byte[]>(10);
        List<short> ReasParState = new List<short>(10);
        List<byte[]> readParResult = new List<byte[]>(10);
        #endregion

        #endregion

        #region 标签相关变量

        MarkControl.markControl MrC = new markControl();
        private Rectangle MouseRect = Rectangle.Empty;
        /// <summary>
        /// 保存标签的集合
        /// </summary>
        List<MarkControl.markControl.mrakControlCFG> markCollection = new List<MarkControl.markControl.mrakControlCFG>();
        #endregion

        #region 日期时间相关
        /// <summary>
        /// Invariant culture info keeps date and time text the same whatever the machine's regional
        /// settings are.
        /// </summary>
        System.Globalization.DateTimeFormatInfo dtfi = System.Globalization.DateTimeFormatInfo.InvariantInfo;
        #endregion

        #region 委托

        public event delProcess processEvent;

        #endregion

        #region 曲线相关变量
        //通过开关控制绘制哪几条曲线
        private bool[] allowDrawCurve = { true,  // 温度曲线  Default 绘制温度曲线
                                          false, // 湿度曲线
                                          false,  // 电压曲线
                                          false,  // 声光强度曲线
                                          false, // 温度1曲线
                                          false, // 温度2曲线
                                          false,  // 温度3曲线
                                          false, // 温度4曲线
                                          false,  // 湿度1曲线
                                          false  // 湿度2曲线             
                                          };
        #endregion
        #endregion

        #region 界面相关
        /// <summary>
        /// 设置界面样式
        /// </summary>
        public FrmMain1()
        {

            // Set before InitializeComponent so the form paints itself through an off-screen
            // buffer, which avoids flicker when curves are redrawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();  //加载控件
            // The instance is discarded; only the work done by the Language constructor matters
            // here.
            new Language();         //语言初始化
            // The device must exist before its DataReceived and de_CloseDevice events are
            // subscribed below.
            Comm.usbHid = new hid();

            #region Mark Button相关
            // All eleven buttons share one handler, so chk_CheckedChanged has to tell them apart
            // by its sender.
            btn_Log1.Click += new EventHandler(chk_CheckedChanged);
            btn_Log2.Click += new EventHandler(chk_CheckedChanged);
            btn_Log3.Click += new EventHandler(chk_CheckedChanged);
            btn_Log4.Click += new EventHandler(chk_CheckedChanged);
            btn_Log5.Click += new EventHandler(chk_CheckedChanged);
            btn_Log6.Click += new EventHandler(chk_CheckedChanged);
            btn_Log7.Click += new EventHandler(chk_CheckedChanged);
            btn_Log8.Click += new EventHandler(chk_CheckedChanged);
            btn_Log9.Click += new EventHandler(chk_CheckedChanged);
            btn_Log10.Click += new EventHandler(chk_CheckedChanged);
            btn_SpecialEvent.Click += new EventHandler(chk_CheckedChanged);
            #endregion

            Comm.usbHid.DataReceived += new EventHandler<report>(usb_DataReceived);
            Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);

            // Both grids use the same custom cell-painting handler.
            dgvPaging.CellPainting += new DataGridViewCellPaintingEventHandler(CellPainting);
            dgv_ComplexPar.CellPainting += new DataGridViewCellPaintingEventHandler(CellPainting);


            //下方显示窗口初始化
            pnl_DataDetail.Visible = false;
            // Only the parameter panel is visible at start; the three panels later share pnl_Form,
            // and visibility decides which one shows.
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;


            // Runs last so that it sees the handlers and panel visibility set above.
            InitializeFrm();

        }

        /// <summary>
        /// 窗口初始化操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain1_Load(object sender, EventArgs e)
        {
            // Any exception during loading is caught and passed only to Communal.writeTxt("0"), so
            // the form still opens.
            try
            {
                this.Icon = TORBENIA.Properties.Resources.DataRecord;

                Environment.GetLogicalDrives();

                // The Graphics object is bound to picCurve's current window handle.
                graph_pic = picCurve.CreateGraphics();
                this.BackgroundImage = TORBENIA.Properties.Resources.MainFrm;
                BackgroundImageLayout = ImageLayout.Stretch;

                #region 窗体组件父子关系处理并设置相关属性
                pnl_DataDetail.Dock = DockStyle.Fill;  //填充整个父容器
                pnl_DataDetail.Parent = pnl_Form;
                // Gives the grid half of the split the full panel height minus the height of the
                // paging button; for example, a height of 500 and pbFirst at 30 put the splitter
                // at 470.
                sc_DetailedData.SplitterDistance = pnl_DataDetail.Height - pbFirst.Height;//让容器sc_DetailedData中的内容占pnl_DataDetail整个面板的 total - alam  
                dgvPaging.Parent = sc_DetailedData.Panel1; //dgvPaging为sc_DetailedData的子控件
                dgvPaging.Dock = DockStyle.Fill;  //填充整个父容器
                pnl_End.BackColor = Color.White;

                pnl_Parameter.Dock = DockStyle.Fill;    //填充整个父容器
                pnl_Parameter.Parent = pnl_Form;        //设置父容器

                pnl_Curve.Dock = DockStyle.Fill; //填充整个父容器
                pnl_Curve.Parent = pnl_Form;     //设置父容器

                pnlComplex.Dock = DockStyle.Fill;
                // The composite-parameter panel is nested inside the parameter panel instead of
                // directly in pnl_Form.
                pnlComplex.Parent = pnl_Parameter;
                #endregion

                #region 初始化数据库链接
                // Result 1 shows the error, deletes the database, sets dataBaseError and exits;
                // result 2 does the same without deleting; any other value continues startup.
                switch (Communal.ConnDataBase())
                {
                    case 1:
                        MessageBox.Show(Language.LNG_OpenDateError);
                        Communal.DeleteDB();
                        Communal.dataBaseError = true;
                        Application.Exit();
                        break;
                    case 2:
                        MessageBox.Show(Language.LNG_OpenDateError);
                        Communal.dataBaseError = true;
                        Application.Exit();
                        break;
                    default:
                        break;
                }
                #endregion

                #region 初始化DataGridView
                DGVInitialize();
                #endregion

                #region 初始化相关变量
                // Replaces the presized empty list with the parameter-read commands built by
                // Communal.
                ReadParCommandList = Communal.ReadParameterCommand();
                #endregion

                #region  初始化控件图片
                // 上部工具栏初始化
                picUpLoad.Image = picUpLoadSource1;
                picInquery.Image = picInquerySource1;
                picExport.Image = picExportSource1;
                picSet.Image = picSetSource1;
                picAbout.Image = picAboutSource;
                picHelp.Image = picHelpSource;
                pboxSendToCloud.Image = picSendToCloudSource1;

                pic_XStretch.Image = TORBENIA.Properties.Resources.Stretch1;
                pic_XCompress.Image = TORBENIA.Properties.Resources.Compress1;
                pic_Largen.Image = TORBENIA.Properties.Resources.Largen1;
                pic_Diminish.Image = TORBENIA.Properties.Resources.Diminish1;
                pic_Restore.Image = TORBENIA.Properties.Resources.PRestore1;


                // 下部按钮初始化
                picSaveData.Image = picSaveDataSource1;
                pic_Stop.Image = picStopSource1;
                pbFirst.Image = picFirstSource1;
                pbPrev.Image = picPrevSource1;
                pbNext.Image = picNextSource1;
                pbEnd.Image = picEndSource1;
                pic_Mark.Image = picMarkSource1;
                pic_SaveMark.Image = picSaveMarkSource1;
                pbGo.Image = picGoSource1;
                pic_ParFrm.Image = picSummarySource1;
                pic_CurveFrm.Image = picGraphSource2;
                pic_DataFrm.Image = picTableSource2;

                // 下部标签初始化

                lb_Mark1.Font = new Font("Arial", 8);
                lb_Mark2.Font = new Font("Arial", 8);
                lb_Mark3.Font = new Font("Arial", 8);
                lb_Mark4.Font = new Font("Arial", 8);
                lb_Mark5.Font = new Font("Arial", 8);
                lb_Mark6.Font = new Font("Arial", 8);
                lb_Mark7.Font = new Font("Arial", 8);
                lb_Mark8.Font = new Font("Arial", 8);
                lb_Mark9.Font = new Font("Arial", 8);
                lb_Mark10.Font = new Font("Arial", 8);

                #endregion

                // The USB polling timer is enabled only after the database, grids and command list
                // have been prepared above.
                tim_UsbComm.Enabled = true;
                rbtnTime.Text = Language.LNG_Time;
                rbtnID.Text = Language.LNG_HeaderTextID;

                // The chart is built last, after the curve panel has been docked into pnl_Form.
                InitChart();
            }
            catch (Exception)
            {
                Communal.writeTxt("0");
            }
        }


        #endregion;
    }
}
