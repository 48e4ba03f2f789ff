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

        private byte[] ReadParameter = new byte[64];
        
        private List<report> RC12UpData = new List<report>();
        private byte[] UpLoadCommand = new byte[64];
        private List<int> receivedNumber = new List<int>();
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
        /// The colours are taken from Communal when the form is built. Later changes to those
        /// colours do not reach these pens.
        /// </summary>
        Pen pen_xuxian = new Pen(Color.FromArgb(255, 185, 185, 185), 1);
        Pen pen_AlarmLineUP = new Pen(Communal.AlarmTUp_color, 1.5f);
        Pen pen_AlarmLineDown = new Pen(Communal.AlarmTDown_color, 1.5f);
        Pen LineT = new Pen(Communal.Curve1_color, 6f);
        Pen LineH = new Pen(Communal.Curve1_color, 3f);
        #endregion

        #region PrintDocument-RC12曲线变量
        System.Drawing.Printing.PrintDocument pd = new PrintDocument();
        #endregion

        #region 分页显示相关常量
        // 分页显示数据详情
        int pageSize = 100;
        /// <summary>
        /// Pages are counted from 1.
        /// </summary>
        int currentPage = 1;
        /// <summary>
        /// totalColumn × totalRow = 4 × 25 = pageSize 100, so these three values have to change
        /// together.
        /// </summary>
        int totalColumn = 4;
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

        // 数据数据解析
        int packetLen = 6;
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
        /// Dates formatted or parsed with this do not depend on the user's regional settings.
        /// </summary>
        System.Globalization.DateTimeFormatInfo dtfi = System.Globalization.DateTimeFormatInfo.InvariantInfo;
        #endregion

        #region 委托

        public delegate void delProcess(int k, int total);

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

            // OptimizedDoubleBuffer only takes effect together with UserPaint and
            // AllPaintingInWmPaint, which is why all three are set.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();  //加载控件
            // Created before InitializeFrm below, which reads the Language.LNG_ texts.
            new Language();         //语言初始化
            // Created before the DataReceived and de_CloseDevice handlers are attached further
            // down.
            Comm.usbHid = new hid();

            #region Mark Button相关
            // Every mark button and btn_SpecialEvent share chk_CheckedChanged, so that handler has
            // to tell them apart by sender.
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

            // Both grids share one CellPainting handler, which receives the painting grid as
            // sender.
            dgvPaging.CellPainting += new DataGridViewCellPaintingEventHandler(CellPainting);
            dgv_ComplexPar.CellPainting += new DataGridViewCellPaintingEventHandler(CellPainting);


            //下方显示窗口初始化
            pnl_DataDetail.Visible = false;
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;


            // Fills the picXxxSource fields for the current language. FrmMain1_Load later assigns
            // these fields to the controls, so this call has to stay in the constructor, which
            // runs before Load.
            InitializeFrm();

        }

        /// <summary>
        /// 窗口初始化操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain1_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = global::RC.Properties.Resources.DataRecord;

                Environment.GetLogicalDrives();

                // A Graphics from CreateGraphics draws straight onto the control. Anything drawn
                // through it is lost when picCurve repaints, and the Graphics stays tied to the
                // control's handle as it is now.
                graph_pic = picCurve.CreateGraphics();
                BackgroundImage = global::RC.Properties.Resources.MainFrm;
                BackgroundImageLayout = ImageLayout.Stretch;

                #region 窗体组件父子关系处理并设置相关属性
                pnl_DataDetail.Dock = DockStyle.Fill;  //填充整个父容器
                pnl_DataDetail.Parent = pnl_Form;
                // The split leaves the height of the paging buttons (pbFirst) for the lower panel.
                // For example, a 600-pixel panel with 40-pixel buttons puts the splitter at 560.
                // The height is read after Dock and Parent are set, so it is the docked height.
                sc_DetailedData.SplitterDistance = pnl_DataDetail.Height - pbFirst.Height;//让容器sc_DetailedData中的内容占pnl_DataDetail整个面板的 total - alam  
                dgvPaging.Parent = sc_DetailedData.Panel1; //dgvPaging为sc_DetailedData的子控件
                dgvPaging.Dock = DockStyle.Fill;  //填充整个父容器
                pnl_End.BackColor = blackRed;

                pnl_Parameter.Dock = DockStyle.Fill;    //填充整个父容器
                pnl_Parameter.Parent = pnl_Form;        //设置父容器

                pnl_Curve.Dock = DockStyle.Fill; //填充整个父容器
                pnl_Curve.Parent = pnl_Form;     //设置父容器

                pnlComplex.Dock = DockStyle.Fill;
                // Nested in pnl_Parameter, so it is shown and hidden along with that panel.
                pnlComplex.Parent = pnl_Parameter;
                #endregion

                #region 初始化数据库链接
                // Return code 1 deletes the database through Communal.DeleteDB before exiting,
                // code 2 exits and keeps it, and any other value carries on. Application.Exit does
                // not leave this method, so the steps below still run. Communal.dataBaseError
                // records the failure.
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
                // Runs after the grid has been docked and parented above, because the column
                // widths and row heights are taken from the grid's size at this moment.
                DGVInitialize();
                #endregion

                #region 初始化相关变量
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

                pic_XStretch.Image = global::RC.Properties.Resources.Stretch1;
                pic_XCompress.Image = global::RC.Properties.Resources.Compress1;
                pic_Largen.Image = global::RC.Properties.Resources.Largen1;
                pic_Diminish.Image = global::RC.Properties.Resources.Diminish1;
                pic_Restore.Image = global::RC.Properties.Resources.PRestore1;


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
                // The summary button gets the "1" image and the curve and table buttons get the
                // "2" image. This matches the parameter panel being the one visible at start.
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

                // Enabled last. If anything above throws, the catch skips this line and the USB
                // timer stays off.
                tim_UsbComm.Enabled = true;
                rbtnTime.Text = Language.LNG_Time;
                rbtnID.Text = Language.LNG_HeaderTextID;
            }
            catch (Exception)
            {
                // Any failure ends the rest of the load, and only "0" is written through
                // Communal.writeTxt.
                Communal.writeTxt("0");
            }
        }

        /// <summary>
        /// 初始化分页列表
        /// </summary>
        private void DGVInitialize()
        {
            dgvPaging.RowHeadersVisible = false;//取消显示原始表头
            dgvPaging.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgvPaging.ColumnHeadersHeight = 30;
            dgvPaging.Font = font1;
            dgvPaging.BackgroundColor = Color.Black;
            dgvPaging.DefaultCellStyle.BackColor = Color.FromArgb(0, 0, 0);
            dgvPaging.GridColor = Color.Gray;
            dgvPaging.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // 设置列宽
            dgvPaging.Columns["colID1"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);
            dgvPaging.Columns["colTime1"].Width = Convert.ToInt32(dgvPaging.Width * 0.146);
            dgvPaging.Columns["colTem1"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);

            dgvPaging.Columns["colID2"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);
            dgvPaging.Columns["colTime2"].Width = Convert.ToInt32(dgvPaging.Width * 0.146);
            dgvPaging.Columns["colTem2"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);

            dgvPaging.Columns["colID3"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);
            dgvPaging.Columns["colTime3"].Width = Convert.ToInt32(dgvPaging.Width * 0.146);
            dgvPaging.Columns["colTem3"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);

            dgvPaging.Columns["colID4"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);
            dgvPaging.Columns["colTime4"].Width = Convert.ToInt32(dgvPaging.Width * 0.146);
            dgvPaging.Columns["colTem4"].Width = Convert.ToInt32(dgvPaging.Width * 0.06);


            // 设置格式
            dgvPaging.Columns["colID1"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colID2"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colID3"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colID4"].HeaderText = Language.LNG_HeaderTextID;

            dgvPaging.Columns["colTime1"].HeaderText = Language.LNG_Time;
            dgvPaging.Columns["colTime2"].HeaderText = Language.LNG_Time;
            dgvPaging.Columns["colTime3"].HeaderText = Language.LNG_Time;
            dgvPaging.Columns["colTime4"].HeaderText = Language.LNG_Time;

            // The format only applies when the cell holds a DateTime. A value stored as text is
            // shown unchanged.
            dgvPaging.Columns["colTime1"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;
            dgvPaging.Columns["colTime2"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;
            dgvPaging.Columns["colTime3"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;
            dgvPaging.Columns["colTime4"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;


            // The unit is read once here. The headers do not follow a later change of
            // Communal.TemUnit unless this method runs again.
            dgvPaging.Columns["colTem1"].HeaderText = "T" + Communal.TemUnit;
            dgvPaging.Columns["colTem2"].HeaderText = "T" + Communal.TemUnit;
            dgvPaging.Columns["colTem3"].HeaderText = "T" + Communal.TemUnit;
            dgvPaging.Columns["colTem4"].HeaderText = "T" + Communal.TemUnit;
            // Replaces the 30 set earlier. The row-height formula below relies on this value.
            dgvPaging.ColumnHeadersHeight = 35;

            // Without this, the header colours and fonts set on the header cells are ignored under
            // Windows visual styles.
            dgvPaging.EnableHeadersVisualStyles = false;
            // pageSize / totalColumn = 100 / 4 = 25 rows. Each row holds four readings side by
            // side, one per column group, so a page shows 100 readings.
            dgvPaging.Rows.Add(pageSize / totalColumn);

            foreach (DataGridViewRow row in dgvPaging.Rows)
            {
                // The 35-pixel header is subtracted and the rest is split over 25 rows. For
                // example, a 535-pixel grid gives 500 / 25 = 20 pixels per row. The 35 must match
                // the ColumnHeadersHeight set above, and the 25 must match the row count.
                row.Height = (dgvPaging.Height - 35) / 25;
            }

            for (int i = 0; i < dgvPaging.Columns.Count; i++)
            {
                // Sorting stays off because a row holds four separate readings. Sorting on one
                // column would move the other three groups with it.
                dgvPaging.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;  //暂时禁用自动排序功能
                dgvPaging.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                dgvPaging.Columns[i].HeaderCell.Style.ForeColor = Color.White;
                dgvPaging.Columns[i].HeaderCell.Style.Font = fontTitle;
            }
        }


        /// <summary>
        /// 初始化窗口大小及语言模块
        /// </summary> 
        private void InitializeFrm()
        {
            #region 语言
            // The catch below swallows every error. A failure partway through leaves the later
            // labels, the grid rows and all images unset.
            try
            {
                // With FormBorderStyle.None there is no title bar, so the window can only be moved
                // or closed through the form's own controls.
                WindowState = FormWindowState.Normal;
                FormBorderStyle = FormBorderStyle.None;
                Lb_Serial.Text = Language.LNG_Number;
                lb_TravelIDT.Text = Language.LNG_TravelID;
                lb_TravelDSCT.Text = Language.LNG_TravelDSC;
                Lb_StartDelay.Text = Language.LNG_DelayTime;
                Lb_Interval.Text = Language.LNG_Interval;
                Lb_DataSum.Text = Language.LNG_DataPoint;
                Lb_AverageT.Text = Language.LNG_Average;
                Lb_MaxT.Text = Language.LNG_HighestTem;
                Lb_MinT.Text = Language.LNG_LowTemp;
                Lb_Begin.Text = Language.LNG_BeginTime;
                Lb_End.Text = Language.LNG_EndTime;
                Lb_AlarmDelay.Text = Language.LNG_AlarmDelay;
                Lb_ElapsedTime.Text = Language.LNG_ElapsedTime;
                lb_StopModeActual.Text = Language.LNG_StopModeActual;
                lb_StopModeSet.Text = Language.LNG_StopModeSet;
                lb_MTK.Text =  Language.LNG_MKT;
                lb_Title1.Text = Language.LNG_DeviceInfo;
                lb_Title2.Text = Language.LNG_LogSummary;
                lb_Title3.Text = Language.LNG_AlarmSetting ;
                lb_Title4.Text = Language.LNG_AlarmEvents ;
                lb_Title5.Text = Language.LNG_TotalTime ;
                lb_Title6.Text = Language.LNG_FirstTiggered ;
                lb_Title7.Text = Language.LNG_AlarmStatus ;

                Lb_LimtUpT1.Text = Language.LNG_Up1 + Language.LNG_HOver;
                Lb_LimtUpT2.Text = Language.LNG_Up2 + Language.LNG_HOver;
                Lb_LimtUpT3.Text = Language.LNG_Up3 + Language.LNG_HOver;

                Lb_LimtDownT1.Text = Language.LNG_Below1 + Language.LNG_LBelow;
                Lb_LimtDownT2.Text = Language.LNG_Below2 + Language.LNG_LBelow;

                lb_SZ.Text = Language.LNG_SZ;
                lb_FirstAlarmTimeT.Text = Language.LNG_FirstTiggered;
                lb_StartMode.Text = Language.LNG_StartMode;

                Lb_TimeZone.Text = Language.LNG_TimeZone;
                lb_TemporaryPDF.Text = Language.LNG_TemporaryPdf;
                Lb_ContinuousWork.Text = Language.LNG_MultipleSS;
                Lb_ProbeModeT.Text = Language.LNG_ProbeMode;


                // 初始化参数界面显示的数据
                dgv_ComplexPar.Rows.Add(48);

                // The row labels live in the row headers, so this width has to fit the longest
                // translated label.
                dgv_ComplexPar.RowHeadersWidth = 160;

                dgv_ComplexPar.Rows[0].HeaderCell.Value = Language.LNG_DeviceInfo;
                dgv_ComplexPar.Rows[0].HeaderCell.Style.Font = new Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[0].HeaderCell.Style.BackColor = Color.DarkGreen;

                dgv_ComplexPar.Rows[1].HeaderCell.Value = Language.LNG_Number;
                dgv_ComplexPar.Rows[2].HeaderCell.Value = Language.LNG_MultipleSS;
                dgv_ComplexPar.Rows[3].HeaderCell.Value = Language.LNG_Interval;
                dgv_ComplexPar.Rows[4].HeaderCell.Value = Language.LNG_StartMode;
                dgv_ComplexPar.Rows[5].HeaderCell.Value = Language.LNG_DelayStart;
                dgv_ComplexPar.Rows[6].HeaderCell.Value = Language.LNG_StopModeSet;
                dgv_ComplexPar.Rows[7].HeaderCell.Value = Language.LNG_TimeZone;
                dgv_ComplexPar.Rows[8].HeaderCell.Value = Language.LNG_TemUnit;

                dgv_ComplexPar.Rows[9].HeaderCell.Value = Language.LNG_TravelInformation;
                dgv_ComplexPar.Rows[9].HeaderCell.Style.Font = new Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[9].HeaderCell.Style.BackColor = Color.DarkGreen;

                dgv_ComplexPar.Rows[10].HeaderCell.Value = Language.LNG_TravelID;
                dgv_ComplexPar.Rows[11].HeaderCell.Value = Language.LNG_TravelDSC;

                dgv_ComplexPar.Rows[12].HeaderCell.Value = Language.LNG_LogSummary;
                dgv_ComplexPar.Rows[12].HeaderCell.Style.Font = new Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[12].HeaderCell.Style.BackColor = Color.DarkGreen;

                dgv_ComplexPar.Rows[13].HeaderCell.Value = Language.LNG_Max;
                dgv_ComplexPar.Rows[14].HeaderCell.Value = Language.LNG_Min;
                dgv_ComplexPar.Rows[15].HeaderCell.Value = Language.LNG_Average;
                dgv_ComplexPar.Rows[16].HeaderCell.Value = Language.LNG_MKT;
                dgv_ComplexPar.Rows[17].HeaderCell.Value = Language.LNG_StartTime;
                dgv_ComplexPar.Rows[18].HeaderCell.Value = Language.LNG_EndTime;
                dgv_ComplexPar.Rows[19].HeaderCell.Value = Language.LNG_DataPoint;
                dgv_ComplexPar.Rows[20].HeaderCell.Value = Language.LNG_ElapsedTime;
                dgv_ComplexPar.Rows[21].HeaderCell.Value = Language.LNG_FirstTiggered;

                dgv_ComplexPar.Rows[22].HeaderCell.Value = Language.LNG_AlarmSetting;
                dgv_ComplexPar.Rows[22].HeaderCell.Style.Font = new Font("Arial", 9, FontStyle.Bold);
                dgv_ComplexPar.Rows[22].HeaderCell.Style.BackColor = Color.DarkGreen;


                dgv_ComplexPar.Rows[23].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_HOver;
                dgv_ComplexPar.Rows[24].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[25].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[26].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[27].HeaderCell.Value = Language.LNG_Up3 + Language.LNG_AlarmStatus;

                dgv_ComplexPar.Rows[28].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_HOver;
                dgv_ComplexPar.Rows[29].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[30].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[31].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[32].HeaderCell.Value = Language.LNG_Up2 + Language.LNG_AlarmStatus;

                dgv_ComplexPar.Rows[33].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_HOver;
                dgv_ComplexPar.Rows[34].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[35].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[36].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[37].HeaderCell.Value = Language.LNG_Up1 + Language.LNG_AlarmStatus;

                dgv_ComplexPar.Rows[38].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_below;
                dgv_ComplexPar.Rows[39].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[40].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[41].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[42].HeaderCell.Value = Language.LNG_Below1 + Language.LNG_AlarmStatus;

                dgv_ComplexPar.Rows[43].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_below;
                dgv_ComplexPar.Rows[44].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_AlarmDelay;
                dgv_ComplexPar.Rows[45].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_TotalTime;
                dgv_ComplexPar.Rows[46].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_AlarmEvents;
                dgv_ComplexPar.Rows[47].HeaderCell.Value = Language.LNG_Below2 + Language.LNG_AlarmStatus;

                // As with the paging grid, this is needed for the row header colours below to
                // show.
                dgv_ComplexPar.EnableHeadersVisualStyles = false;
                dgv_ComplexPar.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                dgv_ComplexPar.BackgroundColor = Color.Black;
                dgv_ComplexPar.DefaultCellStyle.BackColor = Color.FromArgb(0, 0, 0);
                dgv_ComplexPar.DefaultCellStyle.ForeColor = Color.White;
                #endregion 语言

                #region 图片
                // Only "EN" and "CN" are handled. For any other value, neither branch assigns the
                // image fields.
                if (Language.LNG_Language == "EN")
                {
                    picSummarySource1 = RC.Properties.Resources.EN_Summary1;
                    picSummarySource2 = RC.Properties.Resources.EN_Summary2;
                    picGraphSource1 = RC.Properties.Resources.EN_Graph1;
                    picGraphSource2 = RC.Properties.Resources.EN_Graph2;
                    picTableSource1 = RC.Properties.Resources.EN_Table1;
                    picTableSource2 = RC.Properties.Resources.EN_Table2;
                    picAboutSource = RC.Properties.Resources.EN_About;
                    // picUpLoad
                    picUpLoadSource1 = RC.Properties.Resources.EN_Upload1;
                    picUpLoadSource2 = RC.Properties.Resources.EN_Upload2;
                    picSaveDataSource1 = RC.Properties.Resources.EN_DataSave1;
                    picSaveDataSource2 = RC.Properties.Resources.EN_DataSave2;
                    picInquerySource1 = RC.Properties.Resources.EN_DataBase1;
                    picInquerySource2 = RC.Properties.Resources.EN_DataBase2;
                    picExportSource1 = RC.Properties.Resources.EN_Export1;
                    picExportSource2 = RC.Properties.Resources.EN_Export2;
                    picSetSource1 = RC.Properties.Resources.EN_LoggerSetup1;
                    picSetSource2 = RC.Properties.Resources.EN_LoggerSetup2;
                    picStopSource1 = RC.Properties.Resources.EN_StopRecording1;
                    picStopSource2 = RC.Properties.Resources.EN_StopRecording2;
                    picMarkSource1 = RC.Properties.Resources.EN_Mark1;
                    picMarkSource2 = RC.Properties.Resources.EN_Mark2;
                    picSaveMarkSource1 = RC.Properties.Resources.EN_SaveSmall1;
                    picSaveMarkSource2 = RC.Properties.Resources.EN_SaveSmall2;
                    picFirstSource1 = RC.Properties.Resources.EN_First1;
                    picFirstSource2 = RC.Properties.Resources.EN_First2;
                    picPrevSource1 = RC.Properties.Resources.EN_Back1;
                    picPrevSource2 = RC.Properties.Resources.EN_Back2;
                    picNextSource1 = RC.Properties.Resources.EN_Next1;
                    picNextSource2 = RC.Properties.Resources.EN_Next1;
                    picEndSource1 = RC.Properties.Resources.EN_End1;
                    picEndSource2 = RC.Properties.Resources.EN_End2;
                    picGoSource1 = RC.Properties.Resources.EN_Go1;
                    picGoSource2 = RC.Properties.Resources.EN_Go2;
                    picHelpSource = RC.Properties.Resources.EN_Help;
                }
                else if (Language.LNG_Language == "CN")
                {
                    picSummarySource1 = RC.Properties.Resources.CN_Summary1;
                    picSummarySource2 = RC.Properties.Resources.CN_Summary2;
                    picGraphSource1 = RC.Properties.Resources.CN_Graph1;
                    picGraphSource2 = RC.Properties.Resources.CN_Graph2;
                    picTableSource1 = RC.Properties.Resources.CN_Table1;
                    picTableSource2 = RC.Properties.Resources.CN_Table2;
                    picAboutSource = RC.Properties.Resources.CN_About;
                    // picUpLoad
                    picUpLoadSource1 = RC.Properties.Resources.CN_Upload1;
                    picUpLoadSource2 = RC.Properties.Resources.CN_Upload2;
                    picSaveDataSource1 = RC.Properties.Resources.CN_DataSave1;
                    picSaveDataSource2 = RC.Properties.Resources.CN_DataSave2;
                    picInquerySource1 = RC.Properties.Resources.CN_DataBase1;
                    picInquerySource2 = RC.Properties.Resources.CN_DataBase2;
                    picExportSource1 = RC.Properties.Resources.CN_Export1;
                    picExportSource2 = RC.Properties.Resources.CN_Export2;
                    picSetSource1 = RC.Properties.Resources.CN_LoggerSetup1;
                    picSetSource2 = RC.Properties.Resources.CN_LoggerSetup2;
                    picStopSource1 = RC.Properties.Resources.CN_StopRecording1;
                    picStopSource2 = RC.Properties.Resources.CN_StopRecording2;
                    picMarkSource1 = RC.Properties.Resources.CN_Mark1;
                    picMarkSource2 = RC.Properties.Resources.CN_Mark2;
                    picSaveMarkSource1 = RC.Properties.Resources.CN_SaveSmall1;
                    picSaveMarkSource2 = RC.Properties.Resources.CN_SaveSmall2;
                    picFirstSource1 = RC.Properties.Resources.CN_First1;
                    picFirstSource2 = RC.Properties.Resources.CN_First2;
                    picPrevSource1 = RC.Properties.Resources.CN_Back1;
                    picPrevSource2 = RC.Properties.Resources.CN_Back2;
                    picNextSource1 = RC.Properties.Resources.CN_Next1;
                    picNextSource2 = RC.Properties.Resources.CN_Next1;
                    picEndSource1 = RC.Properties.Resources.CN_End1;
                    picEndSource2 = RC.Properties.Resources.CN_End2;
                    picGoSource1 = RC.Properties.Resources.CN_Go1;
                    picGoSource2 = RC.Properties.Resources.CN_Go2;
                    picHelpSource = RC.Properties.Resources.CN_Help;
                }
                #endregion
            }
            catch (Exception)
            {
            }

        }
        #endregion;
    }
}
