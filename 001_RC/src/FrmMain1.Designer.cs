namespace RC
{
    partial class FrmMain1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.pnl_Form = new System.Windows.Forms.Panel();
            this.pnl_Parameter = new System.Windows.Forms.Panel();
            this.pnlSingle = new System.Windows.Forms.Panel();
            this.lb_Title1 = new System.Windows.Forms.Label();
            this.pic_Belsavia = new System.Windows.Forms.PictureBox();
            this.lb_ModelV = new System.Windows.Forms.Label();
            this.Lb_Serial = new System.Windows.Forms.Label();
            this.Lb_SerialV = new System.Windows.Forms.Label();
            this.Lb_StartDelay = new System.Windows.Forms.Label();
            this.Lb_StartDelayV = new System.Windows.Forms.Label();
            this.Lb_Interval = new System.Windows.Forms.Label();
            this.Lb_IntervalV = new System.Windows.Forms.Label();
            this.lb_StartMode = new System.Windows.Forms.Label();
            this.lb_StartModeV = new System.Windows.Forms.Label();
            this.lb_StopModeSet = new System.Windows.Forms.Label();
            this.lb_StopModeSetV = new System.Windows.Forms.Label();
            this.Lb_TimeZone = new System.Windows.Forms.Label();
            this.Lb_TimeZoneV = new System.Windows.Forms.Label();
            this.Lb_ContinuousWork = new System.Windows.Forms.Label();
            this.Lb_ContinuousWorkV = new System.Windows.Forms.Label();
            this.Lb_ProbeModeT = new System.Windows.Forms.Label();
            this.Lb_ProbeModeTV = new System.Windows.Forms.Label();
            this.lb_TravelIDT = new System.Windows.Forms.Label();
            this.lb_TravelIDV = new System.Windows.Forms.Label();
            this.lb_TravelDSCT = new System.Windows.Forms.Label();
            this.lb_TravelDSCV = new System.Windows.Forms.Label();
            this.lb_batteryT = new System.Windows.Forms.Label();
            this.lb_TemporaryPDF = new System.Windows.Forms.Label();
            this.txt_batteryForce = new System.Windows.Forms.TextBox();
            this.txt_batteryBack = new System.Windows.Forms.TextBox();
            this.lb_batteryT1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_Title2 = new System.Windows.Forms.Label();
            this.Lb_MaxT = new System.Windows.Forms.Label();
            this.Lb_MaxVT = new System.Windows.Forms.Label();
            this.Lb_MinT = new System.Windows.Forms.Label();
            this.Lb_MinVT = new System.Windows.Forms.Label();
            this.Lb_AverageT = new System.Windows.Forms.Label();
            this.Lb_AverageVT = new System.Windows.Forms.Label();
            this.lb_MTK = new System.Windows.Forms.Label();
            this.lb_MTKV = new System.Windows.Forms.Label();
            this.Lb_Begin = new System.Windows.Forms.Label();
            this.Lb_BeginV = new System.Windows.Forms.Label();
            this.Lb_End = new System.Windows.Forms.Label();
            this.Lb_EndV = new System.Windows.Forms.Label();
            this.Lb_DataSum = new System.Windows.Forms.Label();
            this.Lb_DataSumV = new System.Windows.Forms.Label();
            this.Lb_ElapsedTime = new System.Windows.Forms.Label();
            this.Lb_ElapsedTimeV = new System.Windows.Forms.Label();
            this.lb_StopModeActual = new System.Windows.Forms.Label();
            this.lb_StopModeActualV = new System.Windows.Forms.Label();
            this.lb_FirstAlarmTimeT = new System.Windows.Forms.Label();
            this.lb_FirstAlarmTimeV = new System.Windows.Forms.Label();
            this.lb_Title3 = new System.Windows.Forms.Label();
            this.Lb_AlarmDelay = new System.Windows.Forms.Label();
            this.lb_Title5 = new System.Windows.Forms.Label();
            this.lb_Title4 = new System.Windows.Forms.Label();
            this.lb_Title6 = new System.Windows.Forms.Label();
            this.lb_Title7 = new System.Windows.Forms.Label();
            this.pnl_AlarmUp2 = new System.Windows.Forms.Panel();
            this.Lb_LimtUpT3 = new System.Windows.Forms.Label();
            this.Lb_LimtUpTV3 = new System.Windows.Forms.Label();
            this.Lb_AlarmDelayUp3 = new System.Windows.Forms.Label();
            this.lb_TotalTUP3 = new System.Windows.Forms.Label();
            this.lb_AlarmEventUp3 = new System.Windows.Forms.Label();
            this.lb_TiggeredUp3 = new System.Windows.Forms.Label();
            this.lb_AlarmStatusUp3 = new System.Windows.Forms.Label();
            this.Lb_LimtUpT2 = new System.Windows.Forms.Label();
            this.Lb_LimtUpTV2 = new System.Windows.Forms.Label();
            this.Lb_AlarmDelayUp2 = new System.Windows.Forms.Label();
            this.lb_TotalTUP2 = new System.Windows.Forms.Label();
            this.lb_AlarmEventUp2 = new System.Windows.Forms.Label();
            this.lb_TiggeredUp2 = new System.Windows.Forms.Label();
            this.lb_AlarmStatusUp2 = new System.Windows.Forms.Label();
            this.pnl_AlarmUp1 = new System.Windows.Forms.Panel();
            this.Lb_LimtUpT1 = new System.Windows.Forms.Label();
            this.Lb_LimtUpTV1 = new System.Windows.Forms.Label();
            this.Lb_AlarmDelayUp1 = new System.Windows.Forms.Label();
            this.lb_TotalTUP1 = new System.Windows.Forms.Label();
            this.lb_AlarmEventUp1 = new System.Windows.Forms.Label();
            this.lb_TiggeredUp1 = new System.Windows.Forms.Label();
            this.lb_AlarmStatusUp1 = new System.Windows.Forms.Label();
            this.lb_SZ = new System.Windows.Forms.Label();
            this.lb_SZ1 = new System.Windows.Forms.Label();
            this.lb_SZAlarmDelay = new System.Windows.Forms.Label();
            this.lb_SZTotalTime = new System.Windows.Forms.Label();
            this.lb_szStatus = new System.Windows.Forms.Label();
            this.pnl_AlarmDown1 = new System.Windows.Forms.Panel();
            this.Lb_LimtDownT1 = new System.Windows.Forms.Label();
            this.Lb_LimtDownTV1 = new System.Windows.Forms.Label();
            this.Lb_AlarmDelayDown1 = new System.Windows.Forms.Label();
            this.lb_TotalDown1 = new System.Windows.Forms.Label();
            this.lb_AlarmEventDown1 = new System.Windows.Forms.Label();
            this.lb_TiggeredDown1 = new System.Windows.Forms.Label();
            this.lb_AlarmStatusDown1 = new System.Windows.Forms.Label();
            this.pnl_AlarmDown2 = new System.Windows.Forms.Panel();
            this.Lb_LimtDownT2 = new System.Windows.Forms.Label();
            this.Lb_LimtDownTV2 = new System.Windows.Forms.Label();
            this.Lb_AlarmDelayDown2 = new System.Windows.Forms.Label();
            this.lb_TotalDown2 = new System.Windows.Forms.Label();
            this.lb_AlarmEventDown2 = new System.Windows.Forms.Label();
            this.lb_TiggeredDown2 = new System.Windows.Forms.Label();
            this.lb_AlarmStatusDown2 = new System.Windows.Forms.Label();
            this.lb_Mark1 = new System.Windows.Forms.Label();
            this.lb_Mark2 = new System.Windows.Forms.Label();
            this.lb_Mark3 = new System.Windows.Forms.Label();
            this.lb_Mark4 = new System.Windows.Forms.Label();
            this.lb_Mark5 = new System.Windows.Forms.Label();
            this.lb_Mark6 = new System.Windows.Forms.Label();
            this.lb_Mark7 = new System.Windows.Forms.Label();
            this.lb_Mark8 = new System.Windows.Forms.Label();
            this.lb_Mark9 = new System.Windows.Forms.Label();
            this.lb_Mark10 = new System.Windows.Forms.Label();
            this.pnlComplex = new System.Windows.Forms.Panel();
            this.dgv_ComplexPar = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_Curve = new System.Windows.Forms.Panel();
            this.TLP_Curve = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_CurveHead = new System.Windows.Forms.Panel();
            this.pic_XStretch = new System.Windows.Forms.PictureBox();
            this.pic_XCompress = new System.Windows.Forms.PictureBox();
            this.pic_Largen = new System.Windows.Forms.PictureBox();
            this.pic_Diminish = new System.Windows.Forms.PictureBox();
            this.pic_Restore = new System.Windows.Forms.PictureBox();
            this.rbtnTime = new System.Windows.Forms.RadioButton();
            this.rbtnID = new System.Windows.Forms.RadioButton();
            this.pic_Mark = new System.Windows.Forms.PictureBox();
            this.pic_SaveMark = new System.Windows.Forms.PictureBox();
            this.pic_modfiy = new System.Windows.Forms.PictureBox();
            this.chk30Day = new System.Windows.Forms.CheckBox();
            this.pnlCurve = new System.Windows.Forms.Panel();
            this.picCurve = new System.Windows.Forms.PictureBox();
            this.pnl_CurveSelect = new System.Windows.Forms.Panel();
            this.btn_Log1 = new System.Windows.Forms.Button();
            this.btn_Log2 = new System.Windows.Forms.Button();
            this.btn_Log3 = new System.Windows.Forms.Button();
            this.btn_Log4 = new System.Windows.Forms.Button();
            this.btn_Log5 = new System.Windows.Forms.Button();
            this.btn_Log6 = new System.Windows.Forms.Button();
            this.btn_Log7 = new System.Windows.Forms.Button();
            this.btn_Log8 = new System.Windows.Forms.Button();
            this.btn_Log9 = new System.Windows.Forms.Button();
            this.btn_Log10 = new System.Windows.Forms.Button();
            this.btn_SpecialEvent = new System.Windows.Forms.Button();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pnl_DataDetail = new System.Windows.Forms.Panel();
            this.sc_DetailedData = new System.Windows.Forms.SplitContainer();
            this.dgvPaging = new System.Windows.Forms.DataGridView();
            this.ColID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTime1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTem1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTime2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTem2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColID3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTime3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTem3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColID4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTime4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTem4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_End = new System.Windows.Forms.Panel();
            this.pbFirst = new System.Windows.Forms.PictureBox();
            this.pbPrev = new System.Windows.Forms.PictureBox();
            this.pbNext = new System.Windows.Forms.PictureBox();
            this.pbEnd = new System.Windows.Forms.PictureBox();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.pbGo = new System.Windows.Forms.PictureBox();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.lblSept = new System.Windows.Forms.Label();
            this.lblPageCount = new System.Windows.Forms.Label();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.lb_showDeviceID = new System.Windows.Forms.Label();
            this.pnl_LeftTool = new System.Windows.Forms.Panel();
            this.picUpLoad = new System.Windows.Forms.PictureBox();
            this.picInquery = new System.Windows.Forms.PictureBox();
            this.picExport = new System.Windows.Forms.PictureBox();
            this.picSet = new System.Windows.Forms.PictureBox();
            this.pboxSendToCloud = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.picAbout = new System.Windows.Forms.PictureBox();
            this.picSaveData = new System.Windows.Forms.PictureBox();
            this.pic_Stop = new System.Windows.Forms.PictureBox();
            this.pic_ParFrm = new System.Windows.Forms.PictureBox();
            this.pic_CurveFrm = new System.Windows.Forms.PictureBox();
            this.pic_DataFrm = new System.Windows.Forms.PictureBox();
            this.chkAutoSync = new System.Windows.Forms.CheckBox();
            this.lblAutoSyncMessage = new System.Windows.Forms.Label();
            this.pic_Min = new System.Windows.Forms.PictureBox();
            this.pic_Close = new System.Windows.Forms.PictureBox();
            this.tim_UsbComm = new System.Windows.Forms.Timer(this.components);
            this.tim_Cruve = new System.Windows.Forms.Timer(this.components);
            this.tim_CurveRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnl_Form.SuspendLayout();
            this.pnl_Parameter.SuspendLayout();
            this.pnlSingle.SuspendLayout();
            this.pnl_AlarmUp2.SuspendLayout();
            this.pnl_AlarmUp1.SuspendLayout();
            this.pnl_AlarmDown1.SuspendLayout();
            this.pnl_AlarmDown2.SuspendLayout();
            this.pnlComplex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ComplexPar)).BeginInit();
            this.pnl_Curve.SuspendLayout();
            this.TLP_Curve.SuspendLayout();
            this.pnl_CurveHead.SuspendLayout();
            this.pnlCurve.SuspendLayout();
            this.pnl_CurveSelect.SuspendLayout();
            this.pnlChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.pnl_DataDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc_DetailedData)).BeginInit();
            this.sc_DetailedData.Panel1.SuspendLayout();
            this.sc_DetailedData.Panel2.SuspendLayout();
            this.sc_DetailedData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaging)).BeginInit();
            this.pnl_End.SuspendLayout();
            this.pnl_LeftTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Form
            // 
            this.pnl_Form.Controls.Add(this.pnl_Parameter);
            this.pnl_Form.Controls.Add(this.pnl_Curve);
            this.pnl_Form.Controls.Add(this.pnl_DataDetail);
            this.pnl_Form.Location = new System.Drawing.Point(0, 130);
            this.pnl_Form.Name = "pnl_Form";
            this.pnl_Form.Size = new System.Drawing.Size(1024, 570);
            // 
            // pnl_Parameter
            // 
            this.pnl_Parameter.Controls.Add(this.pnlSingle);
            this.pnl_Parameter.Controls.Add(this.pnlComplex);
            this.pnl_Parameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Parameter.Location = new System.Drawing.Point(0, 0);
            this.pnl_Parameter.Name = "pnl_Parameter";
            this.pnl_Parameter.Size = new System.Drawing.Size(1024, 570);
            // 
            // pnlSingle
            // 
            this.pnlSingle.Controls.Add(this.lb_Title1);
            this.pnlSingle.Controls.Add(this.pic_Belsavia);
            this.pnlSingle.Controls.Add(this.lb_ModelV);
            this.pnlSingle.Controls.Add(this.Lb_Serial);
            this.pnlSingle.Controls.Add(this.Lb_SerialV);
            this.pnlSingle.Controls.Add(this.Lb_StartDelay);
            this.pnlSingle.Controls.Add(this.Lb_StartDelayV);
            this.pnlSingle.Controls.Add(this.Lb_Interval);
            this.pnlSingle.Controls.Add(this.Lb_IntervalV);
            this.pnlSingle.Controls.Add(this.lb_StartMode);
            this.pnlSingle.Controls.Add(this.lb_StartModeV);
            this.pnlSingle.Controls.Add(this.lb_StopModeSet);
            this.pnlSingle.Controls.Add(this.lb_StopModeSetV);
            this.pnlSingle.Controls.Add(this.Lb_TimeZone);
            this.pnlSingle.Controls.Add(this.Lb_TimeZoneV);
            this.pnlSingle.Controls.Add(this.Lb_ContinuousWork);
            this.pnlSingle.Controls.Add(this.Lb_ContinuousWorkV);
            this.pnlSingle.Controls.Add(this.Lb_ProbeModeT);
            this.pnlSingle.Controls.Add(this.Lb_ProbeModeTV);
            this.pnlSingle.Controls.Add(this.lb_TravelIDT);
            this.pnlSingle.Controls.Add(this.lb_TravelIDV);
            this.pnlSingle.Controls.Add(this.lb_TravelDSCT);
            this.pnlSingle.Controls.Add(this.lb_TravelDSCV);
            this.pnlSingle.Controls.Add(this.lb_batteryT);
            this.pnlSingle.Controls.Add(this.lb_TemporaryPDF);
            this.pnlSingle.Controls.Add(this.txt_batteryForce);
            this.pnlSingle.Controls.Add(this.txt_batteryBack);
            this.pnlSingle.Controls.Add(this.lb_batteryT1);
            this.pnlSingle.Controls.Add(this.label3);
            this.pnlSingle.Controls.Add(this.lb_Title2);
            this.pnlSingle.Controls.Add(this.Lb_MaxT);
            this.pnlSingle.Controls.Add(this.Lb_MaxVT);
            this.pnlSingle.Controls.Add(this.Lb_MinT);
            this.pnlSingle.Controls.Add(this.Lb_MinVT);
            this.pnlSingle.Controls.Add(this.Lb_AverageT);
            this.pnlSingle.Controls.Add(this.Lb_AverageVT);
            this.pnlSingle.Controls.Add(this.lb_MTK);
            this.pnlSingle.Controls.Add(this.lb_MTKV);
            this.pnlSingle.Controls.Add(this.Lb_Begin);
            this.pnlSingle.Controls.Add(this.Lb_BeginV);
            this.pnlSingle.Controls.Add(this.Lb_End);
            this.pnlSingle.Controls.Add(this.Lb_EndV);
            this.pnlSingle.Controls.Add(this.Lb_DataSum);
            this.pnlSingle.Controls.Add(this.Lb_DataSumV);
            this.pnlSingle.Controls.Add(this.Lb_ElapsedTime);
            this.pnlSingle.Controls.Add(this.Lb_ElapsedTimeV);
            this.pnlSingle.Controls.Add(this.lb_StopModeActual);
            this.pnlSingle.Controls.Add(this.lb_StopModeActualV);
            this.pnlSingle.Controls.Add(this.lb_FirstAlarmTimeT);
            this.pnlSingle.Controls.Add(this.lb_FirstAlarmTimeV);
            this.pnlSingle.Controls.Add(this.lb_Title3);
            this.pnlSingle.Controls.Add(this.Lb_AlarmDelay);
            this.pnlSingle.Controls.Add(this.lb_Title5);
            this.pnlSingle.Controls.Add(this.lb_Title4);
            this.pnlSingle.Controls.Add(this.lb_Title6);
            this.pnlSingle.Controls.Add(this.lb_Title7);
            this.pnlSingle.Controls.Add(this.pnl_AlarmUp2);
            this.pnlSingle.Controls.Add(this.pnl_AlarmUp1);
            this.pnlSingle.Controls.Add(this.pnl_AlarmDown1);
            this.pnlSingle.Controls.Add(this.pnl_AlarmDown2);
            this.pnlSingle.Controls.Add(this.lb_Mark1);
            this.pnlSingle.Controls.Add(this.lb_Mark2);
            this.pnlSingle.Controls.Add(this.lb_Mark3);
            this.pnlSingle.Controls.Add(this.lb_Mark4);
            this.pnlSingle.Controls.Add(this.lb_Mark5);
            this.pnlSingle.Controls.Add(this.lb_Mark6);
            this.pnlSingle.Controls.Add(this.lb_Mark7);
            this.pnlSingle.Controls.Add(this.lb_Mark8);
            this.pnlSingle.Controls.Add(this.lb_Mark9);
            this.pnlSingle.Controls.Add(this.lb_Mark10);
            this.pnlSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSingle.Location = new System.Drawing.Point(0, 0);
            this.pnlSingle.Name = "pnlSingle";
            this.pnlSingle.Size = new System.Drawing.Size(1024, 570);
            // 
            // lb_Title1
            // 
            this.lb_Title1.Location = new System.Drawing.Point(10, 5);
            this.lb_Title1.Name = "lb_Title1";
            this.lb_Title1.Size = new System.Drawing.Size(300, 20);
            // 
            // pic_Belsavia
            // 
            this.pic_Belsavia.Location = new System.Drawing.Point(880, 5);
            this.pic_Belsavia.Name = "pic_Belsavia";
            this.pic_Belsavia.Size = new System.Drawing.Size(130, 40);
            this.pic_Belsavia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lb_ModelV
            // 
            this.lb_ModelV.Location = new System.Drawing.Point(880, 50);
            this.lb_ModelV.Name = "lb_ModelV";
            this.lb_ModelV.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_Serial
            // 
            this.Lb_Serial.Location = new System.Drawing.Point(10, 30);
            this.Lb_Serial.Name = "Lb_Serial";
            this.Lb_Serial.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_SerialV
            // 
            this.Lb_SerialV.Location = new System.Drawing.Point(140, 30);
            this.Lb_SerialV.Name = "Lb_SerialV";
            this.Lb_SerialV.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_StartDelay
            // 
            this.Lb_StartDelay.Location = new System.Drawing.Point(300, 30);
            this.Lb_StartDelay.Name = "Lb_StartDelay";
            this.Lb_StartDelay.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_StartDelayV
            // 
            this.Lb_StartDelayV.Location = new System.Drawing.Point(430, 30);
            this.Lb_StartDelayV.Name = "Lb_StartDelayV";
            this.Lb_StartDelayV.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_Interval
            // 
            this.Lb_Interval.Location = new System.Drawing.Point(590, 30);
            this.Lb_Interval.Name = "Lb_Interval";
            this.Lb_Interval.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_IntervalV
            // 
            this.Lb_IntervalV.Location = new System.Drawing.Point(720, 30);
            this.Lb_IntervalV.Name = "Lb_IntervalV";
            this.Lb_IntervalV.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_StartMode
            // 
            this.lb_StartMode.Location = new System.Drawing.Point(10, 50);
            this.lb_StartMode.Name = "lb_StartMode";
            this.lb_StartMode.Size = new System.Drawing.Size(130, 20);
            // 
            // lb_StartModeV
            // 
            this.lb_StartModeV.Location = new System.Drawing.Point(140, 50);
            this.lb_StartModeV.Name = "lb_StartModeV";
            this.lb_StartModeV.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_StopModeSet
            // 
            this.lb_StopModeSet.Location = new System.Drawing.Point(300, 50);
            this.lb_StopModeSet.Name = "lb_StopModeSet";
            this.lb_StopModeSet.Size = new System.Drawing.Size(130, 20);
            // 
            // lb_StopModeSetV
            // 
            this.lb_StopModeSetV.Location = new System.Drawing.Point(430, 50);
            this.lb_StopModeSetV.Name = "lb_StopModeSetV";
            this.lb_StopModeSetV.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_TimeZone
            // 
            this.Lb_TimeZone.Location = new System.Drawing.Point(590, 50);
            this.Lb_TimeZone.Name = "Lb_TimeZone";
            this.Lb_TimeZone.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_TimeZoneV
            // 
            this.Lb_TimeZoneV.Location = new System.Drawing.Point(720, 50);
            this.Lb_TimeZoneV.Name = "Lb_TimeZoneV";
            this.Lb_TimeZoneV.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_ContinuousWork
            // 
            this.Lb_ContinuousWork.Location = new System.Drawing.Point(10, 70);
            this.Lb_ContinuousWork.Name = "Lb_ContinuousWork";
            this.Lb_ContinuousWork.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_ContinuousWorkV
            // 
            this.Lb_ContinuousWorkV.Location = new System.Drawing.Point(140, 70);
            this.Lb_ContinuousWorkV.Name = "Lb_ContinuousWorkV";
            this.Lb_ContinuousWorkV.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_ProbeModeT
            // 
            this.Lb_ProbeModeT.Location = new System.Drawing.Point(300, 70);
            this.Lb_ProbeModeT.Name = "Lb_ProbeModeT";
            this.Lb_ProbeModeT.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_ProbeModeTV
            // 
            this.Lb_ProbeModeTV.Location = new System.Drawing.Point(430, 70);
            this.Lb_ProbeModeTV.Name = "Lb_ProbeModeTV";
            this.Lb_ProbeModeTV.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_TravelIDT
            // 
            this.lb_TravelIDT.Location = new System.Drawing.Point(590, 70);
            this.lb_TravelIDT.Name = "lb_TravelIDT";
            this.lb_TravelIDT.Size = new System.Drawing.Size(130, 20);
            // 
            // lb_TravelIDV
            // 
            this.lb_TravelIDV.Location = new System.Drawing.Point(720, 70);
            this.lb_TravelIDV.Name = "lb_TravelIDV";
            this.lb_TravelIDV.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_TravelDSCT
            // 
            this.lb_TravelDSCT.Location = new System.Drawing.Point(10, 90);
            this.lb_TravelDSCT.Name = "lb_TravelDSCT";
            this.lb_TravelDSCT.Size = new System.Drawing.Size(130, 20);
            // 
            // lb_TravelDSCV
            // 
            this.lb_TravelDSCV.Location = new System.Drawing.Point(140, 90);
            this.lb_TravelDSCV.Name = "lb_TravelDSCV";
            this.lb_TravelDSCV.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_batteryT
            // 
            this.lb_batteryT.Location = new System.Drawing.Point(300, 90);
            this.lb_batteryT.Name = "lb_batteryT";
            this.lb_batteryT.Size = new System.Drawing.Size(130, 20);
            // 
            // lb_TemporaryPDF
            // 
            this.lb_TemporaryPDF.Location = new System.Drawing.Point(590, 90);
            this.lb_TemporaryPDF.Name = "lb_TemporaryPDF";
            this.lb_TemporaryPDF.Size = new System.Drawing.Size(130, 20);
            // 
            // txt_batteryForce
            // 
            this.txt_batteryForce.Location = new System.Drawing.Point(430, 90);
            this.txt_batteryForce.Name = "txt_batteryForce";
            this.txt_batteryForce.ReadOnly = true;
            this.txt_batteryForce.Size = new System.Drawing.Size(60, 20);
            this.txt_batteryForce.TabStop = false;
            // 
            // txt_batteryBack
            // 
            this.txt_batteryBack.Location = new System.Drawing.Point(430, 90);
            this.txt_batteryBack.Name = "txt_batteryBack";
            this.txt_batteryBack.ReadOnly = true;
            this.txt_batteryBack.Size = new System.Drawing.Size(60, 20);
            this.txt_batteryBack.TabStop = false;
            // 
            // lb_batteryT1
            // 
            this.lb_batteryT1.Location = new System.Drawing.Point(495, 90);
            this.lb_batteryT1.Name = "lb_batteryT1";
            this.lb_batteryT1.Size = new System.Drawing.Size(60, 20);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(560, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 20);
            // 
            // lb_Title2
            // 
            this.lb_Title2.Location = new System.Drawing.Point(10, 120);
            this.lb_Title2.Name = "lb_Title2";
            this.lb_Title2.Size = new System.Drawing.Size(300, 20);
            // 
            // Lb_MaxT
            // 
            this.Lb_MaxT.Location = new System.Drawing.Point(10, 145);
            this.Lb_MaxT.Name = "Lb_MaxT";
            this.Lb_MaxT.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_MaxVT
            // 
            this.Lb_MaxVT.Location = new System.Drawing.Point(140, 145);
            this.Lb_MaxVT.Name = "Lb_MaxVT";
            this.Lb_MaxVT.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_MinT
            // 
            this.Lb_MinT.Location = new System.Drawing.Point(300, 145);
            this.Lb_MinT.Name = "Lb_MinT";
            this.Lb_MinT.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_MinVT
            // 
            this.Lb_MinVT.Location = new System.Drawing.Point(430, 145);
            this.Lb_MinVT.Name = "Lb_MinVT";
            this.Lb_MinVT.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_AverageT
            // 
            this.Lb_AverageT.Location = new System.Drawing.Point(590, 145);
            this.Lb_AverageT.Name = "Lb_AverageT";
            this.Lb_AverageT.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_AverageVT
            // 
            this.Lb_AverageVT.Location = new System.Drawing.Point(720, 145);
            this.Lb_AverageVT.Name = "Lb_AverageVT";
            this.Lb_AverageVT.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_MTK
            // 
            this.lb_MTK.Location = new System.Drawing.Point(10, 165);
            this.lb_MTK.Name = "lb_MTK";
            this.lb_MTK.Size = new System.Drawing.Size(130, 20);
            // 
            // lb_MTKV
            // 
            this.lb_MTKV.Location = new System.Drawing.Point(140, 165);
            this.lb_MTKV.Name = "lb_MTKV";
            this.lb_MTKV.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_Begin
            // 
            this.Lb_Begin.Location = new System.Drawing.Point(300, 165);
            this.Lb_Begin.Name = "Lb_Begin";
            this.Lb_Begin.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_BeginV
            // 
            this.Lb_BeginV.Location = new System.Drawing.Point(430, 165);
            this.Lb_BeginV.Name = "Lb_BeginV";
            this.Lb_BeginV.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_End
            // 
            this.Lb_End.Location = new System.Drawing.Point(590, 165);
            this.Lb_End.Name = "Lb_End";
            this.Lb_End.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_EndV
            // 
            this.Lb_EndV.Location = new System.Drawing.Point(720, 165);
            this.Lb_EndV.Name = "Lb_EndV";
            this.Lb_EndV.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_DataSum
            // 
            this.Lb_DataSum.Location = new System.Drawing.Point(10, 185);
            this.Lb_DataSum.Name = "Lb_DataSum";
            this.Lb_DataSum.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_DataSumV
            // 
            this.Lb_DataSumV.Location = new System.Drawing.Point(140, 185);
            this.Lb_DataSumV.Name = "Lb_DataSumV";
            this.Lb_DataSumV.Size = new System.Drawing.Size(150, 20);
            // 
            // Lb_ElapsedTime
            // 
            this.Lb_ElapsedTime.Location = new System.Drawing.Point(300, 185);
            this.Lb_ElapsedTime.Name = "Lb_ElapsedTime";
            this.Lb_ElapsedTime.Size = new System.Drawing.Size(130, 20);
            // 
            // Lb_ElapsedTimeV
            // 
            this.Lb_ElapsedTimeV.Location = new System.Drawing.Point(430, 185);
            this.Lb_ElapsedTimeV.Name = "Lb_ElapsedTimeV";
            this.Lb_ElapsedTimeV.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_StopModeActual
            // 
            this.lb_StopModeActual.Location = new System.Drawing.Point(590, 185);
            this.lb_StopModeActual.Name = "lb_StopModeActual";
            this.lb_StopModeActual.Size = new System.Drawing.Size(130, 20);
            // 
            // lb_StopModeActualV
            // 
            this.lb_StopModeActualV.Location = new System.Drawing.Point(720, 185);
            this.lb_StopModeActualV.Name = "lb_StopModeActualV";
            this.lb_StopModeActualV.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_FirstAlarmTimeT
            // 
            this.lb_FirstAlarmTimeT.Location = new System.Drawing.Point(10, 205);
            this.lb_FirstAlarmTimeT.Name = "lb_FirstAlarmTimeT";
            this.lb_FirstAlarmTimeT.Size = new System.Drawing.Size(130, 20);
            // 
            // lb_FirstAlarmTimeV
            // 
            this.lb_FirstAlarmTimeV.Location = new System.Drawing.Point(140, 205);
            this.lb_FirstAlarmTimeV.Name = "lb_FirstAlarmTimeV";
            this.lb_FirstAlarmTimeV.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_Title3
            // 
            this.lb_Title3.Location = new System.Drawing.Point(10, 235);
            this.lb_Title3.Name = "lb_Title3";
            this.lb_Title3.Size = new System.Drawing.Size(220, 20);
            // 
            // Lb_AlarmDelay
            // 
            this.Lb_AlarmDelay.Location = new System.Drawing.Point(230, 235);
            this.Lb_AlarmDelay.Name = "Lb_AlarmDelay";
            this.Lb_AlarmDelay.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_Title5
            // 
            this.lb_Title5.Location = new System.Drawing.Point(420, 235);
            this.lb_Title5.Name = "lb_Title5";
            this.lb_Title5.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_Title4
            // 
            this.lb_Title4.Location = new System.Drawing.Point(570, 235);
            this.lb_Title4.Name = "lb_Title4";
            this.lb_Title4.Size = new System.Drawing.Size(80, 20);
            // 
            // lb_Title6
            // 
            this.lb_Title6.Location = new System.Drawing.Point(650, 235);
            this.lb_Title6.Name = "lb_Title6";
            this.lb_Title6.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_Title7
            // 
            this.lb_Title7.Location = new System.Drawing.Point(840, 235);
            this.lb_Title7.Name = "lb_Title7";
            this.lb_Title7.Size = new System.Drawing.Size(160, 20);
            // 
            // pnl_AlarmUp2
            // 
            this.pnl_AlarmUp2.Controls.Add(this.Lb_LimtUpT3);
            this.pnl_AlarmUp2.Controls.Add(this.Lb_LimtUpTV3);
            this.pnl_AlarmUp2.Controls.Add(this.Lb_AlarmDelayUp3);
            this.pnl_AlarmUp2.Controls.Add(this.lb_TotalTUP3);
            this.pnl_AlarmUp2.Controls.Add(this.lb_AlarmEventUp3);
            this.pnl_AlarmUp2.Controls.Add(this.lb_TiggeredUp3);
            this.pnl_AlarmUp2.Controls.Add(this.lb_AlarmStatusUp3);
            this.pnl_AlarmUp2.Controls.Add(this.Lb_LimtUpT2);
            this.pnl_AlarmUp2.Controls.Add(this.Lb_LimtUpTV2);
            this.pnl_AlarmUp2.Controls.Add(this.Lb_AlarmDelayUp2);
            this.pnl_AlarmUp2.Controls.Add(this.lb_TotalTUP2);
            this.pnl_AlarmUp2.Controls.Add(this.lb_AlarmEventUp2);
            this.pnl_AlarmUp2.Controls.Add(this.lb_TiggeredUp2);
            this.pnl_AlarmUp2.Controls.Add(this.lb_AlarmStatusUp2);
            this.pnl_AlarmUp2.Location = new System.Drawing.Point(0, 260);
            this.pnl_AlarmUp2.Name = "pnl_AlarmUp2";
            this.pnl_AlarmUp2.Size = new System.Drawing.Size(1010, 40);
            // 
            // Lb_LimtUpT3
            // 
            this.Lb_LimtUpT3.Location = new System.Drawing.Point(10, 0);
            this.Lb_LimtUpT3.Name = "Lb_LimtUpT3";
            this.Lb_LimtUpT3.Size = new System.Drawing.Size(120, 20);
            // 
            // Lb_LimtUpTV3
            // 
            this.Lb_LimtUpTV3.Location = new System.Drawing.Point(130, 0);
            this.Lb_LimtUpTV3.Name = "Lb_LimtUpTV3";
            this.Lb_LimtUpTV3.Size = new System.Drawing.Size(100, 20);
            // 
            // Lb_AlarmDelayUp3
            // 
            this.Lb_AlarmDelayUp3.Location = new System.Drawing.Point(230, 0);
            this.Lb_AlarmDelayUp3.Name = "Lb_AlarmDelayUp3";
            this.Lb_AlarmDelayUp3.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_TotalTUP3
            // 
            this.lb_TotalTUP3.Location = new System.Drawing.Point(420, 0);
            this.lb_TotalTUP3.Name = "lb_TotalTUP3";
            this.lb_TotalTUP3.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_AlarmEventUp3
            // 
            this.lb_AlarmEventUp3.Location = new System.Drawing.Point(570, 0);
            this.lb_AlarmEventUp3.Name = "lb_AlarmEventUp3";
            this.lb_AlarmEventUp3.Size = new System.Drawing.Size(80, 20);
            // 
            // lb_TiggeredUp3
            // 
            this.lb_TiggeredUp3.Location = new System.Drawing.Point(650, 0);
            this.lb_TiggeredUp3.Name = "lb_TiggeredUp3";
            this.lb_TiggeredUp3.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_AlarmStatusUp3
            // 
            this.lb_AlarmStatusUp3.Location = new System.Drawing.Point(840, 0);
            this.lb_AlarmStatusUp3.Name = "lb_AlarmStatusUp3";
            this.lb_AlarmStatusUp3.Size = new System.Drawing.Size(160, 20);
            // 
            // Lb_LimtUpT2
            // 
            this.Lb_LimtUpT2.Location = new System.Drawing.Point(10, 20);
            this.Lb_LimtUpT2.Name = "Lb_LimtUpT2";
            this.Lb_LimtUpT2.Size = new System.Drawing.Size(120, 20);
            // 
            // Lb_LimtUpTV2
            // 
            this.Lb_LimtUpTV2.Location = new System.Drawing.Point(130, 20);
            this.Lb_LimtUpTV2.Name = "Lb_LimtUpTV2";
            this.Lb_LimtUpTV2.Size = new System.Drawing.Size(100, 20);
            // 
            // Lb_AlarmDelayUp2
            // 
            this.Lb_AlarmDelayUp2.Location = new System.Drawing.Point(230, 20);
            this.Lb_AlarmDelayUp2.Name = "Lb_AlarmDelayUp2";
            this.Lb_AlarmDelayUp2.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_TotalTUP2
            // 
            this.lb_TotalTUP2.Location = new System.Drawing.Point(420, 20);
            this.lb_TotalTUP2.Name = "lb_TotalTUP2";
            this.lb_TotalTUP2.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_AlarmEventUp2
            // 
            this.lb_AlarmEventUp2.Location = new System.Drawing.Point(570, 20);
            this.lb_AlarmEventUp2.Name = "lb_AlarmEventUp2";
            this.lb_AlarmEventUp2.Size = new System.Drawing.Size(80, 20);
            // 
            // lb_TiggeredUp2
            // 
            this.lb_TiggeredUp2.Location = new System.Drawing.Point(650, 20);
            this.lb_TiggeredUp2.Name = "lb_TiggeredUp2";
            this.lb_TiggeredUp2.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_AlarmStatusUp2
            // 
            this.lb_AlarmStatusUp2.Location = new System.Drawing.Point(840, 20);
            this.lb_AlarmStatusUp2.Name = "lb_AlarmStatusUp2";
            this.lb_AlarmStatusUp2.Size = new System.Drawing.Size(160, 20);
            // 
            // pnl_AlarmUp1
            // 
            this.pnl_AlarmUp1.Controls.Add(this.Lb_LimtUpT1);
            this.pnl_AlarmUp1.Controls.Add(this.Lb_LimtUpTV1);
            this.pnl_AlarmUp1.Controls.Add(this.Lb_AlarmDelayUp1);
            this.pnl_AlarmUp1.Controls.Add(this.lb_TotalTUP1);
            this.pnl_AlarmUp1.Controls.Add(this.lb_AlarmEventUp1);
            this.pnl_AlarmUp1.Controls.Add(this.lb_TiggeredUp1);
            this.pnl_AlarmUp1.Controls.Add(this.lb_AlarmStatusUp1);
            this.pnl_AlarmUp1.Controls.Add(this.lb_SZ);
            this.pnl_AlarmUp1.Controls.Add(this.lb_SZ1);
            this.pnl_AlarmUp1.Controls.Add(this.lb_SZAlarmDelay);
            this.pnl_AlarmUp1.Controls.Add(this.lb_SZTotalTime);
            this.pnl_AlarmUp1.Controls.Add(this.lb_szStatus);
            this.pnl_AlarmUp1.Location = new System.Drawing.Point(0, 300);
            this.pnl_AlarmUp1.Name = "pnl_AlarmUp1";
            this.pnl_AlarmUp1.Size = new System.Drawing.Size(1010, 40);
            // 
            // Lb_LimtUpT1
            // 
            this.Lb_LimtUpT1.Location = new System.Drawing.Point(10, 0);
            this.Lb_LimtUpT1.Name = "Lb_LimtUpT1";
            this.Lb_LimtUpT1.Size = new System.Drawing.Size(120, 20);
            // 
            // Lb_LimtUpTV1
            // 
            this.Lb_LimtUpTV1.Location = new System.Drawing.Point(130, 0);
            this.Lb_LimtUpTV1.Name = "Lb_LimtUpTV1";
            this.Lb_LimtUpTV1.Size = new System.Drawing.Size(100, 20);
            // 
            // Lb_AlarmDelayUp1
            // 
            this.Lb_AlarmDelayUp1.Location = new System.Drawing.Point(230, 0);
            this.Lb_AlarmDelayUp1.Name = "Lb_AlarmDelayUp1";
            this.Lb_AlarmDelayUp1.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_TotalTUP1
            // 
            this.lb_TotalTUP1.Location = new System.Drawing.Point(420, 0);
            this.lb_TotalTUP1.Name = "lb_TotalTUP1";
            this.lb_TotalTUP1.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_AlarmEventUp1
            // 
            this.lb_AlarmEventUp1.Location = new System.Drawing.Point(570, 0);
            this.lb_AlarmEventUp1.Name = "lb_AlarmEventUp1";
            this.lb_AlarmEventUp1.Size = new System.Drawing.Size(80, 20);
            // 
            // lb_TiggeredUp1
            // 
            this.lb_TiggeredUp1.Location = new System.Drawing.Point(650, 0);
            this.lb_TiggeredUp1.Name = "lb_TiggeredUp1";
            this.lb_TiggeredUp1.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_AlarmStatusUp1
            // 
            this.lb_AlarmStatusUp1.Location = new System.Drawing.Point(840, 0);
            this.lb_AlarmStatusUp1.Name = "lb_AlarmStatusUp1";
            this.lb_AlarmStatusUp1.Size = new System.Drawing.Size(160, 20);
            // 
            // lb_SZ
            // 
            this.lb_SZ.Location = new System.Drawing.Point(10, 20);
            this.lb_SZ.Name = "lb_SZ";
            this.lb_SZ.Size = new System.Drawing.Size(120, 20);
            // 
            // lb_SZ1
            // 
            this.lb_SZ1.Location = new System.Drawing.Point(130, 20);
            this.lb_SZ1.Name = "lb_SZ1";
            this.lb_SZ1.Size = new System.Drawing.Size(100, 20);
            // 
            // lb_SZAlarmDelay
            // 
            this.lb_SZAlarmDelay.Location = new System.Drawing.Point(230, 20);
            this.lb_SZAlarmDelay.Name = "lb_SZAlarmDelay";
            this.lb_SZAlarmDelay.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_SZTotalTime
            // 
            this.lb_SZTotalTime.Location = new System.Drawing.Point(420, 20);
            this.lb_SZTotalTime.Name = "lb_SZTotalTime";
            this.lb_SZTotalTime.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_szStatus
            // 
            this.lb_szStatus.Location = new System.Drawing.Point(840, 20);
            this.lb_szStatus.Name = "lb_szStatus";
            this.lb_szStatus.Size = new System.Drawing.Size(160, 20);
            // 
            // pnl_AlarmDown1
            // 
            this.pnl_AlarmDown1.Controls.Add(this.Lb_LimtDownT1);
            this.pnl_AlarmDown1.Controls.Add(this.Lb_LimtDownTV1);
            this.pnl_AlarmDown1.Controls.Add(this.Lb_AlarmDelayDown1);
            this.pnl_AlarmDown1.Controls.Add(this.lb_TotalDown1);
            this.pnl_AlarmDown1.Controls.Add(this.lb_AlarmEventDown1);
            this.pnl_AlarmDown1.Controls.Add(this.lb_TiggeredDown1);
            this.pnl_AlarmDown1.Controls.Add(this.lb_AlarmStatusDown1);
            this.pnl_AlarmDown1.Location = new System.Drawing.Point(0, 340);
            this.pnl_AlarmDown1.Name = "pnl_AlarmDown1";
            this.pnl_AlarmDown1.Size = new System.Drawing.Size(1010, 20);
            // 
            // Lb_LimtDownT1
            // 
            this.Lb_LimtDownT1.Location = new System.Drawing.Point(10, 0);
            this.Lb_LimtDownT1.Name = "Lb_LimtDownT1";
            this.Lb_LimtDownT1.Size = new System.Drawing.Size(120, 20);
            // 
            // Lb_LimtDownTV1
            // 
            this.Lb_LimtDownTV1.Location = new System.Drawing.Point(130, 0);
            this.Lb_LimtDownTV1.Name = "Lb_LimtDownTV1";
            this.Lb_LimtDownTV1.Size = new System.Drawing.Size(100, 20);
            // 
            // Lb_AlarmDelayDown1
            // 
            this.Lb_AlarmDelayDown1.Location = new System.Drawing.Point(230, 0);
            this.Lb_AlarmDelayDown1.Name = "Lb_AlarmDelayDown1";
            this.Lb_AlarmDelayDown1.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_TotalDown1
            // 
            this.lb_TotalDown1.Location = new System.Drawing.Point(420, 0);
            this.lb_TotalDown1.Name = "lb_TotalDown1";
            this.lb_TotalDown1.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_AlarmEventDown1
            // 
            this.lb_AlarmEventDown1.Location = new System.Drawing.Point(570, 0);
            this.lb_AlarmEventDown1.Name = "lb_AlarmEventDown1";
            this.lb_AlarmEventDown1.Size = new System.Drawing.Size(80, 20);
            // 
            // lb_TiggeredDown1
            // 
            this.lb_TiggeredDown1.Location = new System.Drawing.Point(650, 0);
            this.lb_TiggeredDown1.Name = "lb_TiggeredDown1";
            this.lb_TiggeredDown1.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_AlarmStatusDown1
            // 
            this.lb_AlarmStatusDown1.Location = new System.Drawing.Point(840, 0);
            this.lb_AlarmStatusDown1.Name = "lb_AlarmStatusDown1";
            this.lb_AlarmStatusDown1.Size = new System.Drawing.Size(160, 20);
            // 
            // pnl_AlarmDown2
            // 
            this.pnl_AlarmDown2.Controls.Add(this.Lb_LimtDownT2);
            this.pnl_AlarmDown2.Controls.Add(this.Lb_LimtDownTV2);
            this.pnl_AlarmDown2.Controls.Add(this.Lb_AlarmDelayDown2);
            this.pnl_AlarmDown2.Controls.Add(this.lb_TotalDown2);
            this.pnl_AlarmDown2.Controls.Add(this.lb_AlarmEventDown2);
            this.pnl_AlarmDown2.Controls.Add(this.lb_TiggeredDown2);
            this.pnl_AlarmDown2.Controls.Add(this.lb_AlarmStatusDown2);
            this.pnl_AlarmDown2.Location = new System.Drawing.Point(0, 360);
            this.pnl_AlarmDown2.Name = "pnl_AlarmDown2";
            this.pnl_AlarmDown2.Size = new System.Drawing.Size(1010, 20);
            // 
            // Lb_LimtDownT2
            // 
            this.Lb_LimtDownT2.Location = new System.Drawing.Point(10, 0);
            this.Lb_LimtDownT2.Name = "Lb_LimtDownT2";
            this.Lb_LimtDownT2.Size = new System.Drawing.Size(120, 20);
            // 
            // Lb_LimtDownTV2
            // 
            this.Lb_LimtDownTV2.Location = new System.Drawing.Point(130, 0);
            this.Lb_LimtDownTV2.Name = "Lb_LimtDownTV2";
            this.Lb_LimtDownTV2.Size = new System.Drawing.Size(100, 20);
            // 
            // Lb_AlarmDelayDown2
            // 
            this.Lb_AlarmDelayDown2.Location = new System.Drawing.Point(230, 0);
            this.Lb_AlarmDelayDown2.Name = "Lb_AlarmDelayDown2";
            this.Lb_AlarmDelayDown2.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_TotalDown2
            // 
            this.lb_TotalDown2.Location = new System.Drawing.Point(420, 0);
            this.lb_TotalDown2.Name = "lb_TotalDown2";
            this.lb_TotalDown2.Size = new System.Drawing.Size(150, 20);
            // 
            // lb_AlarmEventDown2
            // 
            this.lb_AlarmEventDown2.Location = new System.Drawing.Point(570, 0);
            this.lb_AlarmEventDown2.Name = "lb_AlarmEventDown2";
            this.lb_AlarmEventDown2.Size = new System.Drawing.Size(80, 20);
            // 
            // lb_TiggeredDown2
            // 
            this.lb_TiggeredDown2.Location = new System.Drawing.Point(650, 0);
            this.lb_TiggeredDown2.Name = "lb_TiggeredDown2";
            this.lb_TiggeredDown2.Size = new System.Drawing.Size(190, 20);
            // 
            // lb_AlarmStatusDown2
            // 
            this.lb_AlarmStatusDown2.Location = new System.Drawing.Point(840, 0);
            this.lb_AlarmStatusDown2.Name = "lb_AlarmStatusDown2";
            this.lb_AlarmStatusDown2.Size = new System.Drawing.Size(160, 20);
            // 
            // lb_Mark1
            // 
            this.lb_Mark1.Location = new System.Drawing.Point(10, 400);
            this.lb_Mark1.Name = "lb_Mark1";
            this.lb_Mark1.Size = new System.Drawing.Size(490, 20);
            // 
            // lb_Mark2
            // 
            this.lb_Mark2.Location = new System.Drawing.Point(10, 420);
            this.lb_Mark2.Name = "lb_Mark2";
            this.lb_Mark2.Size = new System.Drawing.Size(490, 20);
            // 
            // lb_Mark3
            // 
            this.lb_Mark3.Location = new System.Drawing.Point(10, 440);
            this.lb_Mark3.Name = "lb_Mark3";
            this.lb_Mark3.Size = new System.Drawing.Size(490, 20);
            // 
            // lb_Mark4
            // 
            this.lb_Mark4.Location = new System.Drawing.Point(10, 460);
            this.lb_Mark4.Name = "lb_Mark4";
            this.lb_Mark4.Size = new System.Drawing.Size(490, 20);
            // 
            // lb_Mark5
            // 
            this.lb_Mark5.Location = new System.Drawing.Point(10, 480);
            this.lb_Mark5.Name = "lb_Mark5";
            this.lb_Mark5.Size = new System.Drawing.Size(490, 20);
            // 
            // lb_Mark6
            // 
            this.lb_Mark6.Location = new System.Drawing.Point(510, 400);
            this.lb_Mark6.Name = "lb_Mark6";
            this.lb_Mark6.Size = new System.Drawing.Size(490, 20);
            // 
            // lb_Mark7
            // 
            this.lb_Mark7.Location = new System.Drawing.Point(510, 420);
            this.lb_Mark7.Name = "lb_Mark7";
            this.lb_Mark7.Size = new System.Drawing.Size(490, 20);
            // 
            // lb_Mark8
            // 
            this.lb_Mark8.Location = new System.Drawing.Point(510, 440);
            this.lb_Mark8.Name = "lb_Mark8";
            this.lb_Mark8.Size = new System.Drawing.Size(490, 20);
            // 
            // lb_Mark9
            // 
            this.lb_Mark9.Location = new System.Drawing.Point(510, 460);
            this.lb_Mark9.Name = "lb_Mark9";
            this.lb_Mark9.Size = new System.Drawing.Size(490, 20);
            // 
            // lb_Mark10
            // 
            this.lb_Mark10.Location = new System.Drawing.Point(510, 480);
            this.lb_Mark10.Name = "lb_Mark10";
            this.lb_Mark10.Size = new System.Drawing.Size(490, 20);
            // 
            // pnlComplex
            // 
            this.pnlComplex.Controls.Add(this.dgv_ComplexPar);
            this.pnlComplex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComplex.Location = new System.Drawing.Point(0, 0);
            this.pnlComplex.Name = "pnlComplex";
            this.pnlComplex.Size = new System.Drawing.Size(1024, 570);
            this.pnlComplex.Visible = false;
            // 
            // dgv_ComplexPar
            // 
            this.dgv_ComplexPar.AllowUserToAddRows = false;
            this.dgv_ComplexPar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgv_ComplexPar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_ComplexPar.Location = new System.Drawing.Point(0, 0);
            this.dgv_ComplexPar.Name = "dgv_ComplexPar";
            this.dgv_ComplexPar.ReadOnly = true;
            this.dgv_ComplexPar.Size = new System.Drawing.Size(1024, 570);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // pnl_Curve
            // 
            this.pnl_Curve.Controls.Add(this.TLP_Curve);
            this.pnl_Curve.Controls.Add(this.pnlChart);
            this.pnl_Curve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Curve.Location = new System.Drawing.Point(0, 0);
            this.pnl_Curve.Name = "pnl_Curve";
            this.pnl_Curve.Size = new System.Drawing.Size(1024, 570);
            // 
            // TLP_Curve
            // 
            this.TLP_Curve.ColumnCount = 1;
            this.TLP_Curve.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Curve.Controls.Add(this.pnl_CurveHead, 0, 0);
            this.TLP_Curve.Controls.Add(this.pnlCurve, 0, 1);
            this.TLP_Curve.Controls.Add(this.pnl_CurveSelect, 0, 2);
            this.TLP_Curve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Curve.Location = new System.Drawing.Point(0, 0);
            this.TLP_Curve.Name = "TLP_Curve";
            this.TLP_Curve.RowCount = 3;
            this.TLP_Curve.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLP_Curve.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Curve.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLP_Curve.Size = new System.Drawing.Size(1024, 570);
            // 
            // pnl_CurveHead
            // 
            this.pnl_CurveHead.Controls.Add(this.pic_XStretch);
            this.pnl_CurveHead.Controls.Add(this.pic_XCompress);
            this.pnl_CurveHead.Controls.Add(this.pic_Largen);
            this.pnl_CurveHead.Controls.Add(this.pic_Diminish);
            this.pnl_CurveHead.Controls.Add(this.pic_Restore);
            this.pnl_CurveHead.Controls.Add(this.rbtnTime);
            this.pnl_CurveHead.Controls.Add(this.rbtnID);
            this.pnl_CurveHead.Controls.Add(this.pic_Mark);
            this.pnl_CurveHead.Controls.Add(this.pic_SaveMark);
            this.pnl_CurveHead.Controls.Add(this.pic_modfiy);
            this.pnl_CurveHead.Controls.Add(this.chk30Day);
            this.pnl_CurveHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_CurveHead.Location = new System.Drawing.Point(0, 0);
            this.pnl_CurveHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_CurveHead.Name = "pnl_CurveHead";
            this.pnl_CurveHead.Size = new System.Drawing.Size(1024, 40);
            // 
            // pic_XStretch
            // 
            this.pic_XStretch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_XStretch.Location = new System.Drawing.Point(5, 5);
            this.pic_XStretch.Name = "pic_XStretch";
            this.pic_XStretch.Size = new System.Drawing.Size(30, 30);
            this.pic_XStretch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_XStretch.Click += new System.EventHandler(this.pic_XStretch_Click);
            this.pic_XStretch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_XStretch_MouseDown);
            this.pic_XStretch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_XStretch_MouseUp);
            // 
            // pic_XCompress
            // 
            this.pic_XCompress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_XCompress.Location = new System.Drawing.Point(40, 5);
            this.pic_XCompress.Name = "pic_XCompress";
            this.pic_XCompress.Size = new System.Drawing.Size(30, 30);
            this.pic_XCompress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_XCompress.Click += new System.EventHandler(this.pic_XCompress_Click);
            this.pic_XCompress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_XCompress_MouseDown);
            this.pic_XCompress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_XCompress_MouseUp);
            // 
            // pic_Largen
            // 
            this.pic_Largen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Largen.Location = new System.Drawing.Point(75, 5);
            this.pic_Largen.Name = "pic_Largen";
            this.pic_Largen.Size = new System.Drawing.Size(30, 30);
            this.pic_Largen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Largen.Click += new System.EventHandler(this.pic_Largen_Click);
            this.pic_Largen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Largen_MouseDown);
            this.pic_Largen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Largen_MouseUp);
            // 
            // pic_Diminish
            // 
            this.pic_Diminish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Diminish.Location = new System.Drawing.Point(110, 5);
            this.pic_Diminish.Name = "pic_Diminish";
            this.pic_Diminish.Size = new System.Drawing.Size(30, 30);
            this.pic_Diminish.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Diminish.Click += new System.EventHandler(this.pic_Diminish_Click);
            this.pic_Diminish.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Diminish_MouseDown);
            this.pic_Diminish.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Diminish_MouseUp);
            // 
            // pic_Restore
            // 
            this.pic_Restore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Restore.Location = new System.Drawing.Point(145, 5);
            this.pic_Restore.Name = "pic_Restore";
            this.pic_Restore.Size = new System.Drawing.Size(30, 30);
            this.pic_Restore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Restore.Click += new System.EventHandler(this.pic_Restore_Click);
            this.pic_Restore.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Restore_MouseDown);
            this.pic_Restore.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Restore_MouseUp);
            // 
            // rbtnTime
            // 
            this.rbtnTime.Checked = true;
            this.rbtnTime.Location = new System.Drawing.Point(190, 10);
            this.rbtnTime.Name = "rbtnTime";
            this.rbtnTime.Size = new System.Drawing.Size(80, 20);
            this.rbtnTime.TabStop = true;
            this.rbtnTime.CheckedChanged += new System.EventHandler(this.rbtnTime_CheckedChanged);
            // 
            // rbtnID
            // 
            this.rbtnID.Location = new System.Drawing.Point(270, 10);
            this.rbtnID.Name = "rbtnID";
            this.rbtnID.Size = new System.Drawing.Size(80, 20);
            this.rbtnID.CheckedChanged += new System.EventHandler(this.rbtnID_CheckedChanged);
            // 
            // pic_Mark
            // 
            this.pic_Mark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Mark.Location = new System.Drawing.Point(360, 5);
            this.pic_Mark.Name = "pic_Mark";
            this.pic_Mark.Size = new System.Drawing.Size(80, 30);
            this.pic_Mark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Mark.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pic_SaveMark
            // 
            this.pic_SaveMark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_SaveMark.Location = new System.Drawing.Point(445, 5);
            this.pic_SaveMark.Name = "pic_SaveMark";
            this.pic_SaveMark.Size = new System.Drawing.Size(80, 30);
            this.pic_SaveMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_SaveMark.Click += new System.EventHandler(this.pic_SaveMark_Click);
            this.pic_SaveMark.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_SaveMark_MouseDown);
            this.pic_SaveMark.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_SaveMark_MouseUp);
            // 
            // pic_modfiy
            // 
            this.pic_modfiy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_modfiy.Location = new System.Drawing.Point(530, 5);
            this.pic_modfiy.Name = "pic_modfiy";
            this.pic_modfiy.Size = new System.Drawing.Size(80, 30);
            this.pic_modfiy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_modfiy.Visible = false;
            this.pic_modfiy.Click += new System.EventHandler(this.pic_modfiy_Click);
            this.pic_modfiy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_modfiy_MouseDown);
            this.pic_modfiy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_modfiy_MouseUp);
            // 
            // chk30Day
            // 
            this.chk30Day.Location = new System.Drawing.Point(620, 10);
            this.chk30Day.Name = "chk30Day";
            this.chk30Day.Size = new System.Drawing.Size(200, 20);
            this.chk30Day.CheckedChanged += new System.EventHandler(this.chk30Day_CheckedChanged);
            // 
            // pnlCurve
            // 
            this.pnlCurve.Controls.Add(this.picCurve);
            this.pnlCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCurve.Location = new System.Drawing.Point(0, 40);
            this.pnlCurve.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCurve.Name = "pnlCurve";
            this.pnlCurve.Size = new System.Drawing.Size(1024, 490);
            // 
            // picCurve
            // 
            this.picCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCurve.Location = new System.Drawing.Point(0, 0);
            this.picCurve.Name = "picCurve";
            this.picCurve.Size = new System.Drawing.Size(1024, 490);
            this.picCurve.Click += new System.EventHandler(this.picCurve_Click);
            this.picCurve.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picCurve_MouseClick);
            this.picCurve.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCurve_MouseDown);
            this.picCurve.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCurve_MouseMove);
            this.picCurve.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picCurve_MouseUp);
            // 
            // pnl_CurveSelect
            // 
            this.pnl_CurveSelect.Controls.Add(this.btn_Log1);
            this.pnl_CurveSelect.Controls.Add(this.btn_Log2);
            this.pnl_CurveSelect.Controls.Add(this.btn_Log3);
            this.pnl_CurveSelect.Controls.Add(this.btn_Log4);
            this.pnl_CurveSelect.Controls.Add(this.btn_Log5);
            this.pnl_CurveSelect.Controls.Add(this.btn_Log6);
            this.pnl_CurveSelect.Controls.Add(this.btn_Log7);
            this.pnl_CurveSelect.Controls.Add(this.btn_Log8);
            this.pnl_CurveSelect.Controls.Add(this.btn_Log9);
            this.pnl_CurveSelect.Controls.Add(this.btn_Log10);
            this.pnl_CurveSelect.Controls.Add(this.btn_SpecialEvent);
            this.pnl_CurveSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_CurveSelect.Location = new System.Drawing.Point(0, 530);
            this.pnl_CurveSelect.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_CurveSelect.Name = "pnl_CurveSelect";
            this.pnl_CurveSelect.Size = new System.Drawing.Size(1024, 40);
            // 
            // btn_Log1
            // 
            this.btn_Log1.Location = new System.Drawing.Point(5, 5);
            this.btn_Log1.Name = "btn_Log1";
            this.btn_Log1.Size = new System.Drawing.Size(85, 30);
            this.btn_Log1.Visible = false;
            // 
            // btn_Log2
            // 
            this.btn_Log2.Location = new System.Drawing.Point(95, 5);
            this.btn_Log2.Name = "btn_Log2";
            this.btn_Log2.Size = new System.Drawing.Size(85, 30);
            this.btn_Log2.Visible = false;
            // 
            // btn_Log3
            // 
            this.btn_Log3.Location = new System.Drawing.Point(185, 5);
            this.btn_Log3.Name = "btn_Log3";
            this.btn_Log3.Size = new System.Drawing.Size(85, 30);
            this.btn_Log3.Visible = false;
            // 
            // btn_Log4
            // 
            this.btn_Log4.Location = new System.Drawing.Point(275, 5);
            this.btn_Log4.Name = "btn_Log4";
            this.btn_Log4.Size = new System.Drawing.Size(85, 30);
            this.btn_Log4.Visible = false;
            // 
            // btn_Log5
            // 
            this.btn_Log5.Location = new System.Drawing.Point(365, 5);
            this.btn_Log5.Name = "btn_Log5";
            this.btn_Log5.Size = new System.Drawing.Size(85, 30);
            this.btn_Log5.Visible = false;
            // 
            // btn_Log6
            // 
            this.btn_Log6.Location = new System.Drawing.Point(455, 5);
            this.btn_Log6.Name = "btn_Log6";
            this.btn_Log6.Size = new System.Drawing.Size(85, 30);
            this.btn_Log6.Visible = false;
            // 
            // btn_Log7
            // 
            this.btn_Log7.Location = new System.Drawing.Point(545, 5);
            this.btn_Log7.Name = "btn_Log7";
            this.btn_Log7.Size = new System.Drawing.Size(85, 30);
            this.btn_Log7.Visible = false;
            // 
            // btn_Log8
            // 
            this.btn_Log8.Location = new System.Drawing.Point(635, 5);
            this.btn_Log8.Name = "btn_Log8";
            this.btn_Log8.Size = new System.Drawing.Size(85, 30);
            this.btn_Log8.Visible = false;
            // 
            // btn_Log9
            // 
            this.btn_Log9.Location = new System.Drawing.Point(725, 5);
            this.btn_Log9.Name = "btn_Log9";
            this.btn_Log9.Size = new System.Drawing.Size(85, 30);
            this.btn_Log9.Visible = false;
            // 
            // btn_Log10
            // 
            this.btn_Log10.Location = new System.Drawing.Point(815, 5);
            this.btn_Log10.Name = "btn_Log10";
            this.btn_Log10.Size = new System.Drawing.Size(85, 30);
            this.btn_Log10.Visible = false;
            // 
            // btn_SpecialEvent
            // 
            this.btn_SpecialEvent.Location = new System.Drawing.Point(905, 5);
            this.btn_SpecialEvent.Name = "btn_SpecialEvent";
            this.btn_SpecialEvent.Size = new System.Drawing.Size(110, 30);
            this.btn_SpecialEvent.Visible = false;
            // 
            // pnlChart
            // 
            this.pnlChart.Controls.Add(this.chart1);
            this.pnlChart.Location = new System.Drawing.Point(0, 40);
            this.pnlChart.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(1024, 490);
            this.pnlChart.Visible = false;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(1024, 490);
            // 
            // pnl_DataDetail
            // 
            this.pnl_DataDetail.Controls.Add(this.sc_DetailedData);
            this.pnl_DataDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_DataDetail.Location = new System.Drawing.Point(0, 0);
            this.pnl_DataDetail.Name = "pnl_DataDetail";
            this.pnl_DataDetail.Size = new System.Drawing.Size(1024, 570);
            // 
            // sc_DetailedData
            // 
            this.sc_DetailedData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_DetailedData.Location = new System.Drawing.Point(0, 0);
            this.sc_DetailedData.Name = "sc_DetailedData";
            this.sc_DetailedData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sc_DetailedData.Panel1.Controls.Add(this.dgvPaging);
            this.sc_DetailedData.Panel2.Controls.Add(this.pnl_End);
            this.sc_DetailedData.Size = new System.Drawing.Size(1024, 570);
            this.sc_DetailedData.SplitterDistance = 542;
            this.sc_DetailedData.SplitterWidth = 1;
            // 
            // dgvPaging
            // 
            this.dgvPaging.AllowUserToAddRows = false;
            this.dgvPaging.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID1,
            this.ColTime1,
            this.ColTem1,
            this.ColID2,
            this.ColTime2,
            this.ColTem2,
            this.ColID3,
            this.ColTime3,
            this.ColTem3,
            this.ColID4,
            this.ColTime4,
            this.ColTem4});
            this.dgvPaging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPaging.Location = new System.Drawing.Point(0, 0);
            this.dgvPaging.Name = "dgvPaging";
            this.dgvPaging.ReadOnly = true;
            this.dgvPaging.Size = new System.Drawing.Size(1024, 542);
            // 
            // ColID1
            // 
            this.ColID1.HeaderText = "ID";
            this.ColID1.Name = "colID1";
            // 
            // ColTime1
            // 
            this.ColTime1.HeaderText = "Time";
            this.ColTime1.Name = "colTime1";
            // 
            // ColTem1
            // 
            this.ColTem1.HeaderText = "T";
            this.ColTem1.Name = "colTem1";
            // 
            // ColID2
            // 
            this.ColID2.HeaderText = "ID";
            this.ColID2.Name = "colID2";
            // 
            // ColTime2
            // 
            this.ColTime2.HeaderText = "Time";
            this.ColTime2.Name = "colTime2";
            // 
            // ColTem2
            // 
            this.ColTem2.HeaderText = "T";
            this.ColTem2.Name = "colTem2";
            // 
            // ColID3
            // 
            this.ColID3.HeaderText = "ID";
            this.ColID3.Name = "colID3";
            // 
            // ColTime3
            // 
            this.ColTime3.HeaderText = "Time";
            this.ColTime3.Name = "colTime3";
            // 
            // ColTem3
            // 
            this.ColTem3.HeaderText = "T";
            this.ColTem3.Name = "colTem3";
            // 
            // ColID4
            // 
            this.ColID4.HeaderText = "ID";
            this.ColID4.Name = "colID4";
            // 
            // ColTime4
            // 
            this.ColTime4.HeaderText = "Time";
            this.ColTime4.Name = "colTime4";
            // 
            // ColTem4
            // 
            this.ColTem4.HeaderText = "T";
            this.ColTem4.Name = "colTem4";
            // 
            // pnl_End
            // 
            this.pnl_End.Controls.Add(this.pbFirst);
            this.pnl_End.Controls.Add(this.pbPrev);
            this.pnl_End.Controls.Add(this.pbNext);
            this.pnl_End.Controls.Add(this.pbEnd);
            this.pnl_End.Controls.Add(this.txtPageNum);
            this.pnl_End.Controls.Add(this.pbGo);
            this.pnl_End.Controls.Add(this.lblCurrentPage);
            this.pnl_End.Controls.Add(this.lblSept);
            this.pnl_End.Controls.Add(this.lblPageCount);
            this.pnl_End.Controls.Add(this.lblTotalCount);
            this.pnl_End.Controls.Add(this.lb_showDeviceID);
            this.pnl_End.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_End.Location = new System.Drawing.Point(0, 0);
            this.pnl_End.Name = "pnl_End";
            this.pnl_End.Size = new System.Drawing.Size(1024, 27);
            // 
            // pbFirst
            // 
            this.pbFirst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFirst.Location = new System.Drawing.Point(10, 0);
            this.pbFirst.Name = "pbFirst";
            this.pbFirst.Size = new System.Drawing.Size(60, 28);
            this.pbFirst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFirst.Click += new System.EventHandler(this.pbFirst_Click);
            this.pbFirst.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbFirst_MouseDown);
            this.pbFirst.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbFirst_MouseUp);
            // 
            // pbPrev
            // 
            this.pbPrev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPrev.Location = new System.Drawing.Point(75, 0);
            this.pbPrev.Name = "pbPrev";
            this.pbPrev.Size = new System.Drawing.Size(60, 28);
            this.pbPrev.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPrev.Click += new System.EventHandler(this.pbPrev_Click);
            this.pbPrev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPrev_MouseDown);
            this.pbPrev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPrev_MouseUp);
            // 
            // pbNext
            // 
            this.pbNext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbNext.Location = new System.Drawing.Point(140, 0);
            this.pbNext.Name = "pbNext";
            this.pbNext.Size = new System.Drawing.Size(60, 28);
            this.pbNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNext.Click += new System.EventHandler(this.pbNext_Click);
            this.pbNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbNext_MouseDown);
            this.pbNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbNext_MouseUp);
            // 
            // pbEnd
            // 
            this.pbEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbEnd.Location = new System.Drawing.Point(205, 0);
            this.pbEnd.Name = "pbEnd";
            this.pbEnd.Size = new System.Drawing.Size(60, 28);
            this.pbEnd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEnd.Click += new System.EventHandler(this.pbEnd_Click);
            this.pbEnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbEnd_MouseDown);
            this.pbEnd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbEnd_MouseUp);
            // 
            // txtPageNum
            // 
            this.txtPageNum.Location = new System.Drawing.Point(280, 3);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(50, 20);
            this.txtPageNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageNum_KeyPress);
            this.txtPageNum.TextChanged += new System.EventHandler(this.txtPageNum_TextChanged);
            // 
            // pbGo
            // 
            this.pbGo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbGo.Location = new System.Drawing.Point(335, 0);
            this.pbGo.Name = "pbGo";
            this.pbGo.Size = new System.Drawing.Size(60, 28);
            this.pbGo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGo.Click += new System.EventHandler(this.pbGo_Click);
            this.pbGo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbGo_MouseDown);
            this.pbGo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbGo_MouseUp);
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Location = new System.Drawing.Point(420, 5);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(40, 20);
            // 
            // lblSept
            // 
            this.lblSept.Location = new System.Drawing.Point(460, 5);
            this.lblSept.Name = "lblSept";
            this.lblSept.Size = new System.Drawing.Size(12, 20);
            this.lblSept.Text = "/";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Location = new System.Drawing.Point(475, 5);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(40, 20);
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Location = new System.Drawing.Point(540, 5);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(80, 20);
            // 
            // lb_showDeviceID
            // 
            this.lb_showDeviceID.Location = new System.Drawing.Point(640, 5);
            this.lb_showDeviceID.Name = "lb_showDeviceID";
            this.lb_showDeviceID.Size = new System.Drawing.Size(200, 20);
            // 
            // pnl_LeftTool
            // 
            this.pnl_LeftTool.Controls.Add(this.picUpLoad);
            this.pnl_LeftTool.Controls.Add(this.picInquery);
            this.pnl_LeftTool.Controls.Add(this.picExport);
            this.pnl_LeftTool.Controls.Add(this.picSet);
            this.pnl_LeftTool.Controls.Add(this.pboxSendToCloud);
            this.pnl_LeftTool.Controls.Add(this.pictureBox1);
            this.pnl_LeftTool.Controls.Add(this.picHelp);
            this.pnl_LeftTool.Controls.Add(this.picAbout);
            this.pnl_LeftTool.Location = new System.Drawing.Point(0, 30);
            this.pnl_LeftTool.Name = "pnl_LeftTool";
            this.pnl_LeftTool.Size = new System.Drawing.Size(800, 60);
            // 
            // picUpLoad
            // 
            this.picUpLoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picUpLoad.Location = new System.Drawing.Point(5, 5);
            this.picUpLoad.Name = "picUpLoad";
            this.picUpLoad.Size = new System.Drawing.Size(90, 50);
            this.picUpLoad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picUpLoad.Click += new System.EventHandler(this.picUpLoad_Click);
            this.picUpLoad.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picUpLoad_MouseDown);
            this.picUpLoad.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picUpLoad_MouseUp);
            // 
            // picInquery
            // 
            this.picInquery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picInquery.Location = new System.Drawing.Point(100, 5);
            this.picInquery.Name = "picInquery";
            this.picInquery.Size = new System.Drawing.Size(90, 50);
            this.picInquery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInquery.Click += new System.EventHandler(this.picInquery_Click);
            this.picInquery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picInquery_MouseDown);
            this.picInquery.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picInquery_MouseUp);
            // 
            // picExport
            // 
            this.picExport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picExport.Location = new System.Drawing.Point(195, 5);
            this.picExport.Name = "picExport";
            this.picExport.Size = new System.Drawing.Size(90, 50);
            this.picExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picExport.Click += new System.EventHandler(this.picExport_Click);
            this.picExport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picExport_MouseDown);
            this.picExport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picExport_MouseUp);
            // 
            // picSet
            // 
            this.picSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSet.Location = new System.Drawing.Point(290, 5);
            this.picSet.Name = "picSet";
            this.picSet.Size = new System.Drawing.Size(90, 50);
            this.picSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSet.Click += new System.EventHandler(this.picSet_Click);
            this.picSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSet_MouseDown);
            this.picSet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSet_MouseUp);
            // 
            // pboxSendToCloud
            // 
            this.pboxSendToCloud.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxSendToCloud.Location = new System.Drawing.Point(385, 5);
            this.pboxSendToCloud.Name = "pboxSendToCloud";
            this.pboxSendToCloud.Size = new System.Drawing.Size(90, 50);
            this.pboxSendToCloud.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxSendToCloud.Click += new System.EventHandler(this.pboxSendToCloud_Click);
            this.pboxSendToCloud.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pboxSendToCloud_MouseDown);
            this.pboxSendToCloud.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pboxSendToCloud_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(480, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // picHelp
            // 
            this.picHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHelp.Location = new System.Drawing.Point(575, 5);
            this.picHelp.Name = "picHelp";
            this.picHelp.Size = new System.Drawing.Size(90, 50);
            this.picHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            // 
            // picAbout
            // 
            this.picAbout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAbout.Location = new System.Drawing.Point(670, 5);
            this.picAbout.Name = "picAbout";
            this.picAbout.Size = new System.Drawing.Size(90, 50);
            this.picAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAbout.Click += new System.EventHandler(this.picAbout_Click);
            // 
            // picSaveData
            // 
            this.picSaveData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSaveData.Location = new System.Drawing.Point(805, 35);
            this.picSaveData.Name = "picSaveData";
            this.picSaveData.Size = new System.Drawing.Size(90, 50);
            this.picSaveData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSaveData.Click += new System.EventHandler(this.picSaveData_Click);
            this.picSaveData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSaveData_MouseDown);
            this.picSaveData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSaveData_MouseUp);
            // 
            // pic_Stop
            // 
            this.pic_Stop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Stop.Location = new System.Drawing.Point(900, 35);
            this.pic_Stop.Name = "pic_Stop";
            this.pic_Stop.Size = new System.Drawing.Size(90, 50);
            this.pic_Stop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Stop.Click += new System.EventHandler(this.pic_Stop_Click);
            this.pic_Stop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Stop_MouseDown);
            this.pic_Stop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Stop_MouseUp);
            // 
            // pic_ParFrm
            // 
            this.pic_ParFrm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_ParFrm.Location = new System.Drawing.Point(5, 95);
            this.pic_ParFrm.Name = "pic_ParFrm";
            this.pic_ParFrm.Size = new System.Drawing.Size(100, 30);
            this.pic_ParFrm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ParFrm.Click += new System.EventHandler(this.pic_ParFrm_Click);
            // 
            // pic_CurveFrm
            // 
            this.pic_CurveFrm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_CurveFrm.Location = new System.Drawing.Point(110, 95);
            this.pic_CurveFrm.Name = "pic_CurveFrm";
            this.pic_CurveFrm.Size = new System.Drawing.Size(100, 30);
            this.pic_CurveFrm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_CurveFrm.Click += new System.EventHandler(this.pic_CurveFrm_Click);
            // 
            // pic_DataFrm
            // 
            this.pic_DataFrm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_DataFrm.Location = new System.Drawing.Point(215, 95);
            this.pic_DataFrm.Name = "pic_DataFrm";
            this.pic_DataFrm.Size = new System.Drawing.Size(100, 30);
            this.pic_DataFrm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_DataFrm.Click += new System.EventHandler(this.pic_DataFrm_Click);
            // 
            // chkAutoSync
            // 
            this.chkAutoSync.Location = new System.Drawing.Point(400, 100);
            this.chkAutoSync.Name = "chkAutoSync";
            this.chkAutoSync.Size = new System.Drawing.Size(220, 20);
            this.chkAutoSync.CheckedChanged += new System.EventHandler(this.chkAutoSync_CheckedChanged);
            // 
            // lblAutoSyncMessage
            // 
            this.lblAutoSyncMessage.Location = new System.Drawing.Point(630, 100);
            this.lblAutoSyncMessage.Name = "lblAutoSyncMessage";
            this.lblAutoSyncMessage.Size = new System.Drawing.Size(390, 20);
            // 
            // pic_Min
            // 
            this.pic_Min.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Min.Image = global::TORBENIA.Properties.Resources.Min1;
            this.pic_Min.Location = new System.Drawing.Point(968, 4);
            this.pic_Min.Name = "pic_Min";
            this.pic_Min.Size = new System.Drawing.Size(24, 22);
            this.pic_Min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Min.Click += new System.EventHandler(this.pic_Min_Click);
            // 
            // pic_Close
            // 
            this.pic_Close.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Close.Image = global::TORBENIA.Properties.Resources.close1;
            this.pic_Close.Location = new System.Drawing.Point(996, 4);
            this.pic_Close.Name = "pic_Close";
            this.pic_Close.Size = new System.Drawing.Size(24, 22);
            this.pic_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            // 
            // tim_UsbComm
            // 
            this.tim_UsbComm.Interval = 1000;
            this.tim_UsbComm.Tick += new System.EventHandler(this.tim_UsbComm_Tick);
            // 
            // tim_Cruve
            // 
            this.tim_Cruve.Interval = 200;
            this.tim_Cruve.Tick += new System.EventHandler(this.tim_Cruve_Tick);
            // 
            // tim_CurveRefresh
            // 
            this.tim_CurveRefresh.Interval = 200;
            this.tim_CurveRefresh.Tick += new System.EventHandler(this.tim_CurveRefresh_Tick);
            // 
            // FrmMain1
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.pnl_Form);
            this.Controls.Add(this.pnl_LeftTool);
            this.Controls.Add(this.picSaveData);
            this.Controls.Add(this.pic_Stop);
            this.Controls.Add(this.pic_ParFrm);
            this.Controls.Add(this.pic_CurveFrm);
            this.Controls.Add(this.pic_DataFrm);
            this.Controls.Add(this.chkAutoSync);
            this.Controls.Add(this.lblAutoSyncMessage);
            this.Controls.Add(this.pic_Min);
            this.Controls.Add(this.pic_Close);
            this.Name = "FrmMain1";
            this.Text = "TORBENIA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain1_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain1_MouseMove);
            this.pnl_Form.ResumeLayout(false);
            this.pnl_Parameter.ResumeLayout(false);
            this.pnlSingle.ResumeLayout(false);
            this.pnlSingle.PerformLayout();
            this.pnl_AlarmUp2.ResumeLayout(false);
            this.pnl_AlarmUp1.ResumeLayout(false);
            this.pnl_AlarmDown1.ResumeLayout(false);
            this.pnl_AlarmDown2.ResumeLayout(false);
            this.pnlComplex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ComplexPar)).EndInit();
            this.pnl_Curve.ResumeLayout(false);
            this.TLP_Curve.ResumeLayout(false);
            this.pnl_CurveHead.ResumeLayout(false);
            this.pnl_CurveHead.PerformLayout();
            this.pnlCurve.ResumeLayout(false);
            this.pnl_CurveSelect.ResumeLayout(false);
            this.pnlChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.pnl_DataDetail.ResumeLayout(false);
            this.sc_DetailedData.Panel1.ResumeLayout(false);
            this.sc_DetailedData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc_DetailedData)).EndInit();
            this.sc_DetailedData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaging)).EndInit();
            this.pnl_End.ResumeLayout(false);
            this.pnl_End.PerformLayout();
            this.pnl_LeftTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Drawing.Graphics graph_pic;                    //坐标轴画布
        public System.Drawing.Graphics graph_Curve;                  //曲线画布
        public System.Drawing.Graphics graph_Frame;                  //实时曲线画布



        private System.Windows.Forms.PictureBox pic_Close;           //退出
        private System.Windows.Forms.PictureBox pic_Min;             //最小化
        private System.Windows.Forms.PictureBox pic_MainLog;         //主页

        private System.Windows.Forms.PictureBox pic_ParFrm;
        private System.Windows.Forms.PictureBox pic_CurveFrm;
        private System.Windows.Forms.PictureBox pic_DataFrm;
        private System.Windows.Forms.Panel pnl_Form;
        private System.Windows.Forms.Panel pnl_Parameter;

        private System.Windows.Forms.Panel pnlSingle;
        private System.Windows.Forms.Panel pnlComplex;
        private System.Windows.Forms.DataGridView dgv_ComplexPar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;

        private System.Windows.Forms.Panel pnl_AlarmDown1;
        internal System.Windows.Forms.Label lb_AlarmStatusDown1;
        internal System.Windows.Forms.Label lb_TiggeredDown1;
        internal System.Windows.Forms.Label lb_TotalDown1;
        internal System.Windows.Forms.Label lb_AlarmEventDown1;
        internal System.Windows.Forms.Label Lb_LimtDownTV1;
        internal System.Windows.Forms.Label Lb_LimtDownT1;

        private System.Windows.Forms.Panel pnl_AlarmDown2;
        internal System.Windows.Forms.Label lb_AlarmStatusDown2;
        internal System.Windows.Forms.Label lb_TiggeredDown2;
        internal System.Windows.Forms.Label lb_TotalDown2;
        internal System.Windows.Forms.Label lb_AlarmEventDown2;
        internal System.Windows.Forms.Label Lb_LimtDownTV2;
        internal System.Windows.Forms.Label Lb_LimtDownT2;

        private System.Windows.Forms.Panel pnl_AlarmUp2;
        internal System.Windows.Forms.Label lb_AlarmStatusUp3;
        internal System.Windows.Forms.Label lb_AlarmStatusUp2;
        internal System.Windows.Forms.Label lb_TiggeredUp3;
        internal System.Windows.Forms.Label lb_TotalTUP3;
        internal System.Windows.Forms.Label lb_AlarmEventUp3;
        internal System.Windows.Forms.Label lb_TiggeredUp2;
        internal System.Windows.Forms.Label lb_TotalTUP2;
        internal System.Windows.Forms.Label lb_AlarmEventUp2;
        internal System.Windows.Forms.Label Lb_LimtUpTV3;
        internal System.Windows.Forms.Label Lb_LimtUpT3;
        internal System.Windows.Forms.Label Lb_LimtUpTV2;
        internal System.Windows.Forms.Label Lb_LimtUpT2;

        private System.Windows.Forms.Panel pnl_AlarmUp1;
        internal System.Windows.Forms.Label lb_AlarmStatusUp1;
        internal System.Windows.Forms.Label lb_TiggeredUp1;
        internal System.Windows.Forms.Label lb_TotalTUP1;
        internal System.Windows.Forms.Label lb_AlarmEventUp1;
        internal System.Windows.Forms.Label Lb_LimtUpTV1;
        internal System.Windows.Forms.Label Lb_LimtUpT1;

        internal System.Windows.Forms.Label Lb_ProbeModeTV;
        internal System.Windows.Forms.Label Lb_ProbeModeT;   

        internal System.Windows.Forms.Label Lb_TimeZoneV;
        internal System.Windows.Forms.Label Lb_TimeZone;
        internal System.Windows.Forms.Label Lb_ContinuousWorkV;
        internal System.Windows.Forms.Label Lb_ContinuousWork;
        internal System.Windows.Forms.Label lb_StartModeV;
        internal System.Windows.Forms.Label lb_StartMode;

        private System.Windows.Forms.PictureBox pic_Belsavia;

        internal System.Windows.Forms.Label lb_MTKV;
        internal System.Windows.Forms.Label lb_MTK;
        private System.Windows.Forms.Label lb_Title7;
        private System.Windows.Forms.Label lb_Title6;
        private System.Windows.Forms.Label lb_Title5;
        private System.Windows.Forms.Label lb_Title4;
        private System.Windows.Forms.Label lb_Title3;
        private System.Windows.Forms.Label lb_Title2;
        private System.Windows.Forms.Label lbl_line2;
        private System.Windows.Forms.Label lb_Title1;
        private System.Windows.Forms.Label lbl_line1;
        internal System.Windows.Forms.Label lb_StopModeActualV;
        internal System.Windows.Forms.Label lb_StopModeActual;
        private System.Windows.Forms.Label Lb_SerialV;
        internal System.Windows.Forms.Label Lb_AlarmDelayUp1;
        internal System.Windows.Forms.Label Lb_AlarmDelay;
        internal System.Windows.Forms.Label Lb_ElapsedTimeV;
        internal System.Windows.Forms.Label Lb_ElapsedTime;
        internal System.Windows.Forms.Label Lb_EndV;
        internal System.Windows.Forms.Label Lb_End;
        internal System.Windows.Forms.Label Lb_BeginV;
        internal System.Windows.Forms.Label Lb_Begin;
        internal System.Windows.Forms.Label Lb_MinVT;
        internal System.Windows.Forms.Label Lb_MinT;
        internal System.Windows.Forms.Label Lb_MaxVT;
        internal System.Windows.Forms.Label Lb_MaxT;
        internal System.Windows.Forms.Label Lb_AverageVT;
        internal System.Windows.Forms.Label Lb_AverageT;
        internal System.Windows.Forms.Label Lb_DataSumV;
        internal System.Windows.Forms.Label Lb_DataSum;
        internal System.Windows.Forms.Label Lb_IntervalV;
        internal System.Windows.Forms.Label Lb_Interval;
        internal System.Windows.Forms.Label Lb_StartDelayV;
        internal System.Windows.Forms.Label Lb_StartDelay;
        internal System.Windows.Forms.Label Lb_Serial;
        private System.Windows.Forms.Panel pnl_DataDetail;
        private System.Windows.Forms.Panel pnl_Curve;
        private System.Windows.Forms.TableLayoutPanel TLP_Curve;
        private System.Windows.Forms.Panel pnl_CurveHead;
        private System.Windows.Forms.PictureBox pic_Restore;
        private System.Windows.Forms.PictureBox pic_Diminish;
        private System.Windows.Forms.PictureBox pic_Largen;
        private System.Windows.Forms.PictureBox pic_XCompress;
        private System.Windows.Forms.PictureBox pic_XStretch;
        private System.Windows.Forms.Timer tim_CurveRefresh;
        private System.Windows.Forms.Timer tim_Cruve;
        private System.Windows.Forms.Timer tim_UsbComm;
        private System.Windows.Forms.Panel pnl_LeftTool;
        private System.Windows.Forms.PictureBox picSet;
        private System.Windows.Forms.PictureBox picExport;
        private System.Windows.Forms.PictureBox picAbout;
        private System.Windows.Forms.PictureBox picInquery;
        private System.Windows.Forms.PictureBox picUpLoad;
        private System.Windows.Forms.SplitContainer sc_DetailedData;


        private System.Windows.Forms.Panel pnl_End;
        private System.Windows.Forms.PictureBox pbEnd;
        private System.Windows.Forms.PictureBox pbNext;
        private System.Windows.Forms.PictureBox pbPrev;
        private System.Windows.Forms.PictureBox pbFirst;
        private System.Windows.Forms.PictureBox pbGo;
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.Label lblPageCount;
        private System.Windows.Forms.Label lblSept;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.Label lblMsg2;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.DataGridView dgvPaging;
        private System.Windows.Forms.PictureBox picCurve;
        private System.Windows.Forms.Panel pnl_CurveSelect;
        private System.Windows.Forms.Button btn_SpecialEvent;
        private System.Windows.Forms.Button btn_Log6;
        private System.Windows.Forms.Button btn_Log5;
        private System.Windows.Forms.Button btn_Log4;
        private System.Windows.Forms.Button btn_Log3;
        private System.Windows.Forms.Button btn_Log2;
        private System.Windows.Forms.Button btn_Log1;
        internal System.Windows.Forms.Label lb_TravelDSCV;
        internal System.Windows.Forms.Label lb_TravelDSCT;
        internal System.Windows.Forms.Label lb_TravelIDV;
        internal System.Windows.Forms.Label lb_TravelIDT;
        internal System.Windows.Forms.Label Lb_AlarmDelayDown1;
        internal System.Windows.Forms.Label Lb_AlarmDelayDown2;
        internal System.Windows.Forms.Label Lb_AlarmDelayUp3;
        internal System.Windows.Forms.Label Lb_AlarmDelayUp2;
        internal System.Windows.Forms.Label lb_SZTotalTime;
        internal System.Windows.Forms.Label lb_SZ1;
        internal System.Windows.Forms.Label lb_SZ;
        internal System.Windows.Forms.Label lb_SZAlarmDelay;
        private System.Windows.Forms.Label lb_showDeviceID;
        internal System.Windows.Forms.Label lb_ModelV;
        internal System.Windows.Forms.Label lb_TemporaryPDF;
        internal System.Windows.Forms.Label lb_StopModeSetV;
        internal System.Windows.Forms.Label lb_StopModeSet;

        private System.Windows.Forms.PictureBox pic_Mark;
		private System.Windows.Forms.PictureBox pic_modfiy;
        private System.Windows.Forms.PictureBox pic_SaveMark;
        private System.Windows.Forms.PictureBox picSaveData;
        internal System.Windows.Forms.Label lb_batteryV;
        internal System.Windows.Forms.Label lb_batteryT;
        internal System.Windows.Forms.Label lb_szStatus;
        private System.Windows.Forms.Label lb_Mark5;
        private System.Windows.Forms.Label lb_Mark2;
        private System.Windows.Forms.Label lb_Mark3;
        private System.Windows.Forms.Label lb_Mark4;
        private System.Windows.Forms.Label lb_Mark1;
        private System.Windows.Forms.Label lb_Mark10;
        private System.Windows.Forms.Label lb_Mark7;
        private System.Windows.Forms.Label lb_Mark8;
        private System.Windows.Forms.Label lb_Mark9;
        private System.Windows.Forms.Label lb_Mark6;
        private System.Windows.Forms.PictureBox picHelp;
        private System.Windows.Forms.RadioButton rbtnTime;
        private System.Windows.Forms.RadioButton rbtnID;
        internal System.Windows.Forms.Label lb_FirstAlarmTimeV;
        internal System.Windows.Forms.Label lb_FirstAlarmTimeT;
        internal System.Windows.Forms.Label Lb_TemUnitV;
        internal System.Windows.Forms.Label Lb_TemUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTime1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTime2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTem2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTime3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTem3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTime4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTem4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Log10;
        private System.Windows.Forms.Button btn_Log9;
        private System.Windows.Forms.Button btn_Log8;
        private System.Windows.Forms.Button btn_Log7;
        private System.Windows.Forms.PictureBox pic_Stop;
    }
}
