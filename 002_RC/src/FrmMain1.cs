using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using NPOI.HSSF.UserModel;   //NPOI
using System.Drawing.Printing;
using DAL;
using MarkControl;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;



namespace RC
{
    public partial class FrmMain1 : Form
    {
        /// <summary>
        /// Set from the auto-sync check box; decides whether records are sent on without a user
        /// action.
        /// </summary>
        bool AutoSyncFlag;

        private ToolTip tip = new ToolTip();
        /// <summary>
        /// Per-channel extremes gathered for the summary view; the two lists are filled and cleared
        /// together.
        /// </summary>
        private List<StatisticsBE> _MaxList = new List<StatisticsBE>();
        private List<StatisticsBE> _MinList = new List<StatisticsBE>();

        /// <summary>
        /// Guards against re-entering the grid refresh while the grid is being filled.
        /// </summary>
        private bool dgvfresh = false;

        public System.Drawing.Graphics graph_pic;
        public System.Drawing.Graphics graph_Curve;
        public System.Drawing.Graphics graph_Frame;
        private System.Drawing.Bitmap bmp_Frame;
        private int cur_x = 0;
        /// <summary>
        /// Stays false until a curve bitmap exists, so paint and mouse handlers skip drawing before
        /// data is loaded.
        /// </summary>
        private bool Pic_Load = false;
        public float linesPerPage = 0;
        private bool frmdataload = false;
        public string FirstDTTempUnit;
        /// <summary>
        /// Cursor position for the value read-out drawn beside the curve; only used while DrawTem
        /// is true.
        /// </summary>
        int immediateX = 0;
        int immediateY = 0;
        bool DrawTem = false;

        public FrmProgress frmPro;
        private FrmQuery frmquery;
        private string drawImmediatelyValue;

        /// <summary>
        /// One flag per logger channel button; they follow allowDrawCurve, which holds the same
        /// choice by index.
        /// </summary>
        private bool drawLog1 = false;
        private bool drawLog2 = false;
        private bool drawLog3 = false;
        private bool drawLog4 = false;
        private bool drawLog5 = false;
        private bool drawLog6 = false;
        private bool drawLog7 = false;
        private bool drawLog8 = false;
        private bool drawLog9 = false;
        private bool drawLog10 = false;

        Point downPoint = new Point();
        private string immediateTem = string.Empty;
        private string immediateTime = string.Empty;
        private string immediateNum = string.Empty;

        public event delProcess processEvent;
        private bool pic_line = true;
        private bool Pic_NoMoving = true;
        private Point e_mouse_down = new Point(0, 0);
        private Pen pen_xuxian = new Pen(Color.FromArgb(255, 185, 185, 185), 1);
        private System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
        private System.Globalization.DateTimeFormatInfo dtfi =
                System.Globalization.DateTimeFormatInfo.InvariantInfo;
        private Pen pen_AlarmLineUP = new Pen(Communal.AlarmTUp_color, 1.5f);
        private Pen pen_AlarmLineDown = new Pen(Communal.AlarmTDown_color, 1.5f);
        private Pen LineT = new Pen(Communal.Curve1_color, 6);
        private Pen LineH = new Pen(Communal.Curve1_color, 3);
        int countPage = 0;
        private DataRow[] dispalyRow;
        private int chkDisplayIndex = 0;

        /// <summary>
        /// Readings are split into packets of this many values; packetLenLast holds the size of the
        /// final, shorter packet.
        /// </summary>
        private int packetLen = 6;
        private int packetLenLast = 0;
        private byte[] ReadParameter = new byte[64];
        /// <summary>
        /// One read command per settings block. ReasParState and readParResult are indexed the same
        /// way, and readParNow points at the block now in flight.
        /// </summary>
        private List<byte[]> ReadParCommandList = new List<byte[]>(10);
        private List<short> ReasParState = new List<short>(10);
        private List<byte[]> readParResult = new List<byte[]>(10);
        private int readParNow = 0;
        /// <summary>
        /// Set once a reply is expected, so HID data arriving at other times is not taken as
        /// settings.
        /// </summary>
        private bool readAllow = false;
        List<report> RC12UpData = new List<report>();

        private bool MouseIsDown = false;
        Rectangle MouseRect = new Rectangle();
        private Panel pnl_MarkFrom = null;
        private MarkControl.markControl markObject;
        private int markCount = 0;
        private Point markControlStart = new Point();
        private int direction;
        private bool isMark;
        private byte[] UpLoadCommand = new byte[64];
        /// <summary>
        /// Counts failed exchanges with the logger so repeated errors can stop the transfer instead
        /// of retrying forever.
        /// </summary>
        private int communicationErrorCount = 0;
        /// <summary>
        /// Packet numbers already stored, used to drop duplicates when the logger sends a packet
        /// again.
        /// </summary>
        private List<int> receivedNumber = new List<int>();
        private Curve DrawCurve;
        private int curveXAsixStyle;

        #region 記
        private List<MarkControl.markControl.mrakControlCFG> markCollection = new List<MarkControl.markControl.mrakControlCFG>();
        /// <summary>
        /// Index 0 is channel 1, which is shown by default; the other nine start hidden.
        /// </summary>
        private bool[] allowDrawCurve = { true, false, false, false, false, false, false, false, false, false };
        private Color blackRed = Color.FromArgb(255, 255, 89, 0);
        private bool drawSpecialEvent = true;
        /// <summary>
        /// Records per grid page. It must equal totalColumn times the visible row count (4 x 25 =
        /// 100), or rows are left empty or cut off.
        /// </summary>
        private int pageSize = 100;
        private int currentPage = 1; //记录当前页数
        /// <summary>
        /// The grid shows four ID/time/temperature column groups side by side, so one page runs
        /// across the columns.
        /// </summary>
        private int totalColumn = 4; //DGV结点总列数
        private int totalRow = 25; //DGV结点总行数
        private Font font1 = new Font("Arial", 9);
        private Font font2 = new Font("Arial", 9, FontStyle.Bold);
        private Font fontTitle = new Font("Arial", 10, FontStyle.Bold);
        #endregion 

        private ToolTip toolTip1;
        /// <summary>
        /// Each toolbar button keeps two images, normal and highlighted, and swaps them on mouse
        /// enter and leave.
        /// </summary>
        private Bitmap picSummarySource1;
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
        private Bitmap pboxSendToCloud1;
        private Bitmap pboxSendToCloud2;
        private int _setParamCount;

        private System.ComponentModel.IContainer components;
        private PictureBox pic_Close;
        private PictureBox pic_Min;
        private PictureBox pic_ParFrm;
        private PictureBox pic_CurveFrm;
        private PictureBox pic_DataFrm;
        private Panel pnl_Form;
        private Panel pnl_Parameter;
        private Panel pnlSingle;
        private Panel pnlComplex;
        private DataGridView dgv_ComplexPar;
        private DataGridViewTextBoxColumn Column1;
        internal Label lb_AlarmStatusDown1;
        internal Label lb_TiggeredDown1;
        internal Label Lb_LimtDownT1;
        private Panel pnl_AlarmUp1;
        internal Label lb_AlarmStatusUp1;
        internal Label lb_TiggeredUp1;
        internal Label Lb_LimtUpT1;
        internal Label Lb_ProbeModeTV;
        internal Label Lb_ProbeModeT;
        internal Label lb_StartModeV;
        internal Label lb_StartMode;
        private PictureBox pic_Belsavia;
        private Label lb_Title7;
        private Label lb_Title6;
        private Label lb_Title3;
        private Label lb_Title2;
        private Label lbl_line2;
        private Label lb_Title1;
        private Label lbl_line1;
        private Label Lb_SerialV;
        internal Label Lb_BeginV;
        internal Label Lb_Begin;
        internal Label Lb_DataSumV;
        internal Label Lb_DataSum;
        internal Label Lb_IntervalV;
        internal Label Lb_Interval;
        internal Label Lb_StartDelayV;
        internal Label Lb_StartDelay;
        internal Label Lb_Serial;
        private Panel pnl_DataDetail;
        private Panel pnl_Curve;
        private TableLayoutPanel TLP_Curve;
        private Panel pnl_CurveHead;
        private PictureBox pic_Restore;
        private PictureBox pic_Diminish;
        private PictureBox pic_Largen;
        private PictureBox pic_XCompress;
        private PictureBox pic_XStretch;
        private System.Windows.Forms.Timer tim_CurveRefresh;
        private System.Windows.Forms.Timer tim_Cruve;
        private System.Windows.Forms.Timer tim_UsbComm;
        private Panel pnl_LeftTool;
        private PictureBox picSet;
        private PictureBox picExport;
        private PictureBox picInquery;
        private PictureBox picUpLoad;
        private SplitContainer sc_DetailedData;
        private Panel pnl_End;
        private PictureBox pbEnd;
        private PictureBox pbNext;
        private PictureBox pbPrev;
        private PictureBox pbFirst;
        private PictureBox pbGo;
        private TextBox txtPageNum;
        private Label lblPageCount;
        private Label lblSept;
        private Label lblTotalCount;
        private Label lblMsg2;
        private Label lblCurrentPage;
        private DataGridView dgvPaging;
        private PictureBox picCurve;
        private Panel pnl_CurveSelect;
        private Button btn_SpecialEvent;
        private Button btn_Log6;
        private Button btn_Log5;
        private Button btn_Log4;
        private Button btn_Log3;
        private Button btn_Log2;
        private Button btn_Log1;
        private Label lb_showDeviceID;
        internal Label lb_TemporaryPDF;
        private PictureBox picSaveData;
        internal Label lb_batteryV;
        internal Label lb_batteryT1;
        private Label lb_Mark5;
        private Label lb_Mark2;
        private Label lb_Mark3;
        private Label lb_Mark4;
        private Label lb_Mark1;
        private Label lb_Mark10;
        private Label lb_Mark7;
        private Label lb_Mark8;
        private Label lb_Mark9;
        private Label lb_Mark6;
        private RadioButton rbtnTime;
        private RadioButton rbtnID;
        internal Label Lb_TemUnitV;
        internal Label Lb_TemUnit;
        private DataGridViewTextBoxColumn ColID1;
        private DataGridViewTextBoxColumn ColTime1;
        private DataGridViewTextBoxColumn ColTem1;
        private DataGridViewTextBoxColumn ColID2;
        private DataGridViewTextBoxColumn ColTime2;
        private DataGridViewTextBoxColumn ColTem2;
        private DataGridViewTextBoxColumn ColID3;
        private DataGridViewTextBoxColumn ColTime3;
        private DataGridViewTextBoxColumn ColTem3;
        private DataGridViewTextBoxColumn ColID4;
        private DataGridViewTextBoxColumn ColTime4;
        private DataGridViewTextBoxColumn ColTem4;
        private Label label1;
        private Label label2;
        private Button btn_Log10;
        private Button btn_Log9;
        private Button btn_Log8;
        private Button btn_Log7;
        private PictureBox picHelp;
        private PictureBox picAbout;
        private CheckBox chk30Day;
        private Panel pnlChart;
        private Chart chart1;
        private Panel pnlCurve;
        private Label label3;
        private TextBox txt_batteryForce;
        private TextBox txt_batteryBack;
        private Label lb_batteryT;
        private CheckBox chkAutoSync;
        internal Label lblAutoSyncMessage;
        private PictureBox pboxSendToCloud;
        private PictureBox pictureBox1;

        /// <summary>
        /// Copies a region of one device context to another. The fast copy is used when redrawing
        /// the curve from the offscreen frame bitmap.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// Opens the shared HID device and wires every handler before InitializeFrm runs, so no USB
        /// event can arrive unhandled.
        /// </summary>
        public FrmMain1()
        {
            // Double buffering with all painting in WM_PAINT stops flicker while the curve is
            // redrawn on every mouse move.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            Language lan = new Language();

            // Comm.usbHid is static and shared, so building a second main form would replace the
            // device object the other forms use.
            Comm.usbHid = new hid();
            // All channel buttons and the special-event button share one handler, which tells them
            // apart by the sender.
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
            Comm.usbHid.DataReceived += new EventHandler<report>(usb_DataReceived);
            // Called when the logger is unplugged, so the form can reset its view of the device.
            Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);

            dgvPaging.CellPainting += new DataGridViewCellPaintingEventHandler(CellPainting);
            dgv_ComplexPar.CellPainting += new DataGridViewCellPaintingEventHandler(CellPainting);

            // The summary panel is shown first. The data and curve panels are kept hidden until
            // chosen.
            pnl_DataDetail.Visible = false;
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;

            InitializeFrm();
        }

        /// <summary>
        /// If anything fails here the exception is swallowed and only a code is written to the log,
        /// so the form can open half set up.
        /// </summary>
        private void FrmMain1_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = TORBENIA.Properties.Resources.DataRecord;
                // Only warms up the drive list; the return value is ignored.
                System.Environment.GetLogicalDrives();
                // Graphics from CreateGraphics is not kept across resizes or repaints, so drawing
                // through graph_pic is not persistent.
                graph_pic = this.picCurve.CreateGraphics();
                this.BackgroundImage = TORBENIA.Properties.Resources.MainFrm;
                this.BackgroundImageLayout = ImageLayout.Stretch;
                pnl_DataDetail.Dock = DockStyle.Fill;
                pnl_DataDetail.Parent = pnl_Form;
                // Leaves exactly one paging-button strip's height below the grid.
                sc_DetailedData.SplitterDistance = pnl_DataDetail.Height - pbFirst.Height;
                dgvPaging.Parent = sc_DetailedData.Panel1;
                dgvPaging.Dock = DockStyle.Fill;
                pnl_End.BackColor = Color.White;
                pnl_Parameter.Dock = DockStyle.Fill;
                pnl_Parameter.Parent = pnl_Form;
                pnl_Curve.Dock = DockStyle.Fill;
                pnl_Curve.Parent = pnl_Form;
                pnlComplex.Dock = DockStyle.Fill;
                pnlComplex.Parent = pnl_Parameter;

                // Result 1 means the database file cannot be opened and is deleted. Result 2 exits
                // without deleting it. Any other value continues.
                switch (Communal.ConnDataBase())
                {
                    case 1:
                        MessageBox.Show(Language.LNG_OpenDateError);
                        Communal.DeleteDB();
                        Communal.dataBaseError = true;
                        // Application.Exit only posts the close request, so the rest of this
                        // method still runs against a failed database. Communal.dataBaseError lets
                        // later code check for that.
                        Application.Exit();
                        break;
                    case 2:
                        MessageBox.Show(Language.LNG_OpenDateError);
                        Communal.dataBaseError = true;
                        Application.Exit();
                        break;
                }

                // Column names and formats rely on the database settings, such as the date format
                // and temperature unit, so this runs after the connection.
                DGVInitialize();

                // The command list must be ready before the USB timer starts, because the timer
                // sends these commands.
                ReadParCommandList = Communal.ReadParameterCommand();

                //操作按钮
                picUpLoad.Image = picUpLoadSource1;
                picInquery.Image = picInquerySource1;
                picExport.Image = picExportSource1;
                picSet.Image = picSetSource1;

                pic_XStretch.Image = TORBENIA.Properties.Resources.Stretch1;
                pic_XCompress.Image = TORBENIA.Properties.Resources.Compress1;
                pic_Largen.Image = TORBENIA.Properties.Resources.Largen1;
                pic_Diminish.Image = TORBENIA.Properties.Resources.Diminish1;
                pic_Restore.Image = TORBENIA.Properties.Resources.PRestore1;

                picSaveData.Image = picSaveDataSource1;

                picAbout.Image = picAboutSource;
                picHelp.Image = picHelpSource;

                pboxSendToCloud.Image = pboxSendToCloud1;

                pbFirst.Image = picFirstSource1;
                pbPrev.Image = picPrevSource1;
                pbNext.Image = picNextSource1;
                pbEnd.Image = picEndSource1;
                pbGo.Image = picGoSource1;

                // The summary tab starts in its selected state and the other two tabs start
                // unselected.
                pic_ParFrm.Image = picSummarySource1;
                pic_CurveFrm.Image = picGraphSource2;
                pic_DataFrm.Image = picTableSource2;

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

                // Polling starts only after the form and commands are set up. Enabling it earlier
                // would let ticks touch uncreated controls.
                tim_UsbComm.Enabled = true;

                rbtnTime.Text = Language.LNG_Time;
                rbtnID.Text = Language.LNG_HeaderTextID;

                InitChart();
            }
            catch (Exception)
            {
                Communal.writeTxt("0");
            }
        }

        /// <summary>
        /// Builds the fixed 4 x 25 page layout once. Changing pageSize or totalColumn changes how
        /// many rows are made.
        /// </summary>
        private void DGVInitialize()
        {
            dgvPaging.RowHeadersVisible = false;
            dgvPaging.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvPaging.ColumnHeadersHeight = 30;
            
            dgvPaging.Font = font1;

            dgvPaging.BackgroundColor = Color.White;
            dgvPaging.DefaultCellStyle.BackColor = Color.White;
            dgvPaging.GridColor = Color.Gray;

            dgvPaging.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Widths are fractions of the grid width at call time: three groups of 0.05 + 0.146 +
            // 0.05 plus 0.05 + 0.146 + 0.06, about 1.0 in total. For a 1000 px grid the time
            // columns are 146 px.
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


            dgvPaging.Columns["colID1"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colID2"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colID3"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colID4"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colTime1"].HeaderText = Language.LNG_Time;
            dgvPaging.Columns["colTime2"].HeaderText = Language.LNG_Time;
            dgvPaging.Columns["colTime3"].HeaderText = Language.LNG_Time;
            dgvPaging.Columns["colTime4"].HeaderText = Language.LNG_Time;
            // The format string is built from the current date and time settings, so changing them
            // later needs this to run again.
            dgvPaging.Columns["colTime1"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;
            dgvPaging.Columns["colTime2"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;
            dgvPaging.Columns["colTime3"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;
            dgvPaging.Columns["colTime4"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;

            // The header shows T followed by the unit, for example "T°C", read once when the grid
            // is built.
            dgvPaging.Columns["colTem1"].HeaderText = "T" + Communal.TemUnit;
            dgvPaging.Columns["colTem2"].HeaderText = "T" + Communal.TemUnit;
            dgvPaging.Columns["colTem3"].HeaderText = "T" + Communal.TemUnit;
            dgvPaging.Columns["colTem4"].HeaderText = "T" + Communal.TemUnit;


            // This overrides the 30 set above. The row-height sum below subtracts the same 35.
            dgvPaging.ColumnHeadersHeight = 35;
            dgvPaging.EnableHeadersVisualStyles = false;


            // 100 / 4 = 25 rows. All rows are made empty up front and only their cell values
            // change from page to page.
            dgvPaging.Rows.Add(pageSize / totalColumn);
            foreach (DataGridViewRow dgvr in dgvPaging.Rows)
            {
                // Uses the literal 25 instead of totalRow. For a 535 px grid, (535 - 35) / 25 = 20
                // px per row. Integer division leaves a few pixels unused at the bottom.
                dgvr.Height = ((dgvPaging.Height - 35) / 25);
            }
            for (int i = 0; i < dgvPaging.Columns.Count; i++)
            {
                // Sorting is off because a page runs across columns, and sorting one column would
                // break that order.
                dgvPaging.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvPaging.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                dgvPaging.Columns[i].HeaderCell.Style.ForeColor = Color.Black;
                dgvPaging.Columns[i].HeaderCell.Style.Font = fontTitle;
            }


        }
    }
}
