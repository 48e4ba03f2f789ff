namespace RC
{
    partial class FrmParamete
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pic_MainLog = new System.Windows.Forms.PictureBox();
            this.pic_SecondLog = new System.Windows.Forms.PictureBox();
            this.pic_Min = new System.Windows.Forms.PictureBox();
            this.pic_Close = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pnl_Parameter = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb_Number = new System.Windows.Forms.Label();
            this.txt_Serial = new System.Windows.Forms.TextBox();
            this.lb_trvalIDT = new System.Windows.Forms.Label();
            this.txt_trvalIDV = new System.Windows.Forms.TextBox();
            this.lb_travelDSCT = new System.Windows.Forms.Label();
            this.txt_lb_travelDSCV = new System.Windows.Forms.TextBox();
            this.lb_Mes4 = new System.Windows.Forms.Label();
            this.lb_Interval = new System.Windows.Forms.Label();
            this.cbo_IntervalH = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cbo_IntervalMin = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cbo_IntervalS = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.lb_Cycle = new System.Windows.Forms.Label();
            this.txt_CycelValue = new System.Windows.Forms.TextBox();
            this.lb_StartMode = new System.Windows.Forms.Label();
            this.cbo_StartMode = new System.Windows.Forms.ComboBox();
            this.lb_StartDelay = new System.Windows.Forms.Label();
            this.pnl_Par1 = new System.Windows.Forms.Panel();
            this.cbo_StartDelayH = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cbo_StartDelayM = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.lb_StartTime = new System.Windows.Forms.Label();
            this.pnl_Par2 = new System.Windows.Forms.Panel();
            this.cbo_StartTimeY = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cbo_StartTimeM = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cbo_StartTimeD = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.cbo_StartTimeH = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cbo_StartTimeMin = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cbo_StartTimeS = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.lb_TimeZone = new System.Windows.Forms.Label();
            this.cbo_TimeZone = new System.Windows.Forms.ComboBox();
            this.lb_StopSet = new System.Windows.Forms.Label();
            this.cbo_StopSet = new System.Windows.Forms.ComboBox();
            this.lb_ContinuousWork = new System.Windows.Forms.Label();
            this.cbo_ContionousWork = new System.Windows.Forms.ComboBox();
            this.lb_ProbeMode = new System.Windows.Forms.Label();
            this.cbo_ProbeMode = new System.Windows.Forms.ComboBox();
            this.lb_temType = new System.Windows.Forms.Label();
            this.cbo_temType = new System.Windows.Forms.ComboBox();
            this.lb_RegulateT = new System.Windows.Forms.Label();
            this.Num_RegulateT = new System.Windows.Forms.NumericUpDown();
            this.pic_Regulate = new System.Windows.Forms.PictureBox();
            this.lb_batteryT = new System.Windows.Forms.Label();
            this.txt_batteryForce = new System.Windows.Forms.TextBox();
            this.txt_batteryBack = new System.Windows.Forms.TextBox();
            this.lb_BatteryV = new System.Windows.Forms.Label();
            this.lb_StopAllow = new System.Windows.Forms.Label();
            this.cbo_PauseAllow = new System.Windows.Forms.ComboBox();
            this.lb_DisplayTime = new System.Windows.Forms.Label();
            this.cbo_DisplayTime = new System.Windows.Forms.ComboBox();
            this.lb_Password = new System.Windows.Forms.Label();
            this.cbo_Password = new System.Windows.Forms.ComboBox();
            this.lb_PasswordT = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.lb_TemporaryPDF = new System.Windows.Forms.Label();
            this.cbo_PDF = new System.Windows.Forms.ComboBox();
            this.lb_Language = new System.Windows.Forms.Label();
            this.cbo_Language = new System.Windows.Forms.ComboBox();
            this.rb_NoAlarm = new System.Windows.Forms.RadioButton();
            this.rb_MultipleAlarm = new System.Windows.Forms.RadioButton();
            this.gbx_Alarm2 = new System.Windows.Forms.GroupBox();
            this.lb_AlarmZones2 = new System.Windows.Forms.Label();
            this.lb_Tem2 = new System.Windows.Forms.Label();
            this.lb_AlarmType2 = new System.Windows.Forms.Label();
            this.lb_AlarmDelay2 = new System.Windows.Forms.Label();
            this.chk_H4 = new System.Windows.Forms.CheckBox();
            this.lb_High4 = new System.Windows.Forms.Label();
            this.txt_AlarmUp4 = new System.Windows.Forms.TextBox();
            this.lb_TemUnit5 = new System.Windows.Forms.Label();
            this.cbo_AlarmTypeUp4 = new System.Windows.Forms.ComboBox();
            this.cbo_AlarmDelayUpH4 = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayUpM4 = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayUpS4 = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.chk_H3 = new System.Windows.Forms.CheckBox();
            this.lb_High3 = new System.Windows.Forms.Label();
            this.txt_AlarmUp3 = new System.Windows.Forms.TextBox();
            this.lb_TemUnit4 = new System.Windows.Forms.Label();
            this.cbo_AlarmTypeUp3 = new System.Windows.Forms.ComboBox();
            this.cbo_AlarmDelayUpH3 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayUpM3 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayUpS3 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.lb_High2 = new System.Windows.Forms.Label();
            this.txt_AlarmUp2 = new System.Windows.Forms.TextBox();
            this.lb_TemUnit3 = new System.Windows.Forms.Label();
            this.cbo_AlarmTypeUp2 = new System.Windows.Forms.ComboBox();
            this.cbo_AlarmDelayUpH2 = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayUpM2 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayUpS2 = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.lb_Low2 = new System.Windows.Forms.Label();
            this.txt_AlarmDown2 = new System.Windows.Forms.TextBox();
            this.lb_TemUnit6 = new System.Windows.Forms.Label();
            this.cbo_AlarmTypeDown2 = new System.Windows.Forms.ComboBox();
            this.cbo_AlarmDelayDownH2 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayDownM2 = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayDownS2 = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.chk_L3 = new System.Windows.Forms.CheckBox();
            this.lb_Low3 = new System.Windows.Forms.Label();
            this.txt_AlarmDown3 = new System.Windows.Forms.TextBox();
            this.lb_TemUnit7 = new System.Windows.Forms.Label();
            this.cbo_AlarmTypeDown3 = new System.Windows.Forms.ComboBox();
            this.cbo_AlarmDelayDownH3 = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayDownM3 = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cbo_AlarmDelayDownS3 = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.lb_Mes1 = new System.Windows.Forms.Label();
            this.lb_Mes2 = new System.Windows.Forms.Label();
            this.lb_Mes3 = new System.Windows.Forms.Label();
            this.pic_Export = new System.Windows.Forms.PictureBox();
            this.pic_Insert = new System.Windows.Forms.PictureBox();
            this.pic_Save = new System.Windows.Forms.PictureBox();
            this.pic_Back = new System.Windows.Forms.PictureBox();
            this.tim_USB = new System.Windows.Forms.Timer(this.components);
            this.pnl_Parameter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl_Par1.SuspendLayout();
            this.pnl_Par2.SuspendLayout();
            this.gbx_Alarm2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_RegulateT)).BeginInit();
            this.SuspendLayout();
            // 
            // title
            // 
            this.pic_MainLog.BackColor = System.Drawing.Color.Transparent;
            this.pic_MainLog.Image = global::TORBENIA.Properties.Resources.LogoSmall;
            this.pic_MainLog.Location = new System.Drawing.Point(10, 8);
            this.pic_MainLog.Size = new System.Drawing.Size(94, 20);
            this.pic_MainLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_SecondLog.BackColor = System.Drawing.Color.Transparent;
            this.pic_SecondLog.Image = global::TORBENIA.Properties.Resources.Log2_S;
            this.pic_SecondLog.Location = new System.Drawing.Point(10, 30);
            this.pic_SecondLog.Size = new System.Drawing.Size(83, 12);
            this.pic_SecondLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Min.BackColor = System.Drawing.Color.Transparent;
            this.pic_Min.Image = global::TORBENIA.Properties.Resources.Min1;
            this.pic_Min.Location = new System.Drawing.Point(850, 8);
            this.pic_Min.Size = new System.Drawing.Size(20, 20);
            this.pic_Min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Min.Click += new System.EventHandler(this.pic_Min_Click);
            this.pic_Close.BackColor = System.Drawing.Color.Transparent;
            this.pic_Close.Image = global::TORBENIA.Properties.Resources.close1;
            this.pic_Close.Location = new System.Drawing.Point(880, 8);
            this.pic_Close.Size = new System.Drawing.Size(20, 20);
            this.pic_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(10, 46);
            this.label15.Size = new System.Drawing.Size(890, 2);
            // 
            // pnl_Parameter
            // 
            this.pnl_Parameter.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox1, this.lb_Interval, this.cbo_IntervalH, this.label34, this.cbo_IntervalMin, this.label35,
            this.cbo_IntervalS, this.label36, this.lb_Cycle, this.txt_CycelValue, this.lb_StartMode,
            this.cbo_StartMode, this.lb_StartDelay, this.pnl_Par1, this.lb_StartTime, this.pnl_Par2,
            this.lb_TimeZone, this.cbo_TimeZone, this.lb_StopSet, this.cbo_StopSet, this.lb_ContinuousWork,
            this.cbo_ContionousWork, this.lb_ProbeMode, this.cbo_ProbeMode, this.lb_temType, this.cbo_temType,
            this.lb_RegulateT, this.Num_RegulateT, this.pic_Regulate, this.lb_batteryT, this.txt_batteryForce,
            this.txt_batteryBack, this.lb_BatteryV, this.lb_StopAllow, this.cbo_PauseAllow, this.lb_DisplayTime,
            this.cbo_DisplayTime, this.lb_Password, this.cbo_Password, this.lb_PasswordT, this.txt_Password,
            this.lb_TemporaryPDF, this.cbo_PDF, this.lb_Language, this.cbo_Language, this.rb_NoAlarm,
            this.rb_MultipleAlarm, this.gbx_Alarm2});
            this.pnl_Parameter.Location = new System.Drawing.Point(10, 55);
            this.pnl_Parameter.Size = new System.Drawing.Size(890, 495);
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lb_Number, this.txt_Serial, this.lb_trvalIDT, this.txt_trvalIDV, this.lb_travelDSCT,
            this.txt_lb_travelDSCV, this.lb_Mes4});
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Size = new System.Drawing.Size(400, 120);
            this.lb_Number.AutoSize = true;
            this.lb_Number.Location = new System.Drawing.Point(8, 22);
            this.txt_Serial.Location = new System.Drawing.Point(130, 18);
            this.txt_Serial.MaxLength = 12;
            this.txt_Serial.Size = new System.Drawing.Size(150, 21);
            this.txt_Serial.Click += new System.EventHandler(this.txt_Serial_Click);
            this.txt_Serial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Serial_KeyPress);
            this.lb_trvalIDT.AutoSize = true;
            this.lb_trvalIDT.Location = new System.Drawing.Point(8, 49);
            this.txt_trvalIDV.Location = new System.Drawing.Point(130, 45);
            this.txt_trvalIDV.MaxLength = 10;
            this.txt_trvalIDV.Size = new System.Drawing.Size(150, 21);
            this.txt_trvalIDV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_trvalIDV_KeyPress);
            this.txt_trvalIDV.Click += new System.EventHandler(this.txt_trvalIDV_Click);
            this.txt_trvalIDV.Leave += new System.EventHandler(this.txt_trvalIDV_Leave);
            this.lb_travelDSCT.AutoSize = true;
            this.lb_travelDSCT.Location = new System.Drawing.Point(8, 76);
            this.txt_lb_travelDSCV.Location = new System.Drawing.Point(130, 72);
            this.txt_lb_travelDSCV.MaxLength = 100;
            this.txt_lb_travelDSCV.Size = new System.Drawing.Size(260, 21);
            this.txt_lb_travelDSCV.TextChanged += new System.EventHandler(this.txt_lb_travelDSCV_TextChanged);
            this.txt_lb_travelDSCV.Click += new System.EventHandler(this.txt_lb_travelDSCV_Click);
            this.txt_lb_travelDSCV.Leave += new System.EventHandler(this.txt_lb_travelDSCV_Leave);
            this.lb_Mes4.AutoSize = true;
            this.lb_Mes4.Location = new System.Drawing.Point(130, 98);
            // 
            // left column
            // 
            this.lb_Interval.AutoSize = true;
            this.lb_Interval.Location = new System.Drawing.Point(8, 133);
            this.cbo_IntervalH.Location = new System.Drawing.Point(130, 129);
            this.cbo_IntervalH.Size = new System.Drawing.Size(45, 23);
            this.cbo_IntervalH.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23"});
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(177, 133);
            this.label34.Text = "H";
            this.cbo_IntervalMin.Location = new System.Drawing.Point(195, 129);
            this.cbo_IntervalMin.Size = new System.Drawing.Size(45, 23);
            this.cbo_IntervalMin.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32",
            "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
            "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(242, 133);
            this.label35.Text = "M";
            this.cbo_IntervalS.Location = new System.Drawing.Point(260, 129);
            this.cbo_IntervalS.Size = new System.Drawing.Size(45, 23);
            this.cbo_IntervalS.Items.AddRange(new object[] {
            "0", "10", "20", "30", "40", "50"});
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(307, 133);
            this.label36.Text = "S";
            this.lb_Cycle.AutoSize = true;
            this.lb_Cycle.Location = new System.Drawing.Point(8, 161);
            this.txt_CycelValue.Location = new System.Drawing.Point(130, 157);
            this.txt_CycelValue.ReadOnly = true;
            this.txt_CycelValue.Size = new System.Drawing.Size(175, 21);
            this.lb_StartMode.AutoSize = true;
            this.lb_StartMode.Location = new System.Drawing.Point(8, 189);
            this.cbo_StartMode.Location = new System.Drawing.Point(130, 185);
            this.cbo_StartMode.Size = new System.Drawing.Size(175, 23);
            this.cbo_StartMode.SelectedIndexChanged += new System.EventHandler(this.cbo_StartMode_SelectedIndexChanged);
            this.lb_StartDelay.AutoSize = true;
            this.lb_StartDelay.Location = new System.Drawing.Point(8, 217);
            this.pnl_Par1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cbo_StartDelayH, this.label40, this.cbo_StartDelayM, this.label42});
            this.pnl_Par1.Location = new System.Drawing.Point(130, 213);
            this.pnl_Par1.Size = new System.Drawing.Size(200, 24);
            this.cbo_StartDelayH.Location = new System.Drawing.Point(0, 0);
            this.cbo_StartDelayH.Size = new System.Drawing.Size(45, 23);
            this.cbo_StartDelayH.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23"});
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(47, 4);
            this.label40.Text = "H";
            this.cbo_StartDelayM.Location = new System.Drawing.Point(65, 0);
            this.cbo_StartDelayM.Size = new System.Drawing.Size(45, 23);
            this.cbo_StartDelayM.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32",
            "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
            "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(112, 4);
            this.label42.Text = "M";
            this.lb_StartTime.AutoSize = true;
            this.lb_StartTime.Location = new System.Drawing.Point(8, 245);
            this.pnl_Par2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cbo_StartTimeY, this.label56, this.cbo_StartTimeM, this.label57, this.cbo_StartTimeD,
            this.label58, this.cbo_StartTimeH, this.label53, this.cbo_StartTimeMin, this.label54,
            this.cbo_StartTimeS, this.label55});
            this.pnl_Par2.Location = new System.Drawing.Point(130, 241);
            this.pnl_Par2.Size = new System.Drawing.Size(260, 52);
            this.cbo_StartTimeY.Location = new System.Drawing.Point(0, 0);
            this.cbo_StartTimeY.Size = new System.Drawing.Size(55, 23);
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(57, 4);
            this.label56.Text = "Y";
            this.cbo_StartTimeM.Location = new System.Drawing.Point(75, 0);
            this.cbo_StartTimeM.Size = new System.Drawing.Size(45, 23);
            this.cbo_StartTimeM.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"});
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(122, 4);
            this.label57.Text = "M";
            this.cbo_StartTimeD.Location = new System.Drawing.Point(140, 0);
            this.cbo_StartTimeD.Size = new System.Drawing.Size(45, 23);
            this.cbo_StartTimeD.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17",
            "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31"});
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(187, 4);
            this.label58.Text = "D";
            this.cbo_StartTimeH.Location = new System.Drawing.Point(0, 28);
            this.cbo_StartTimeH.Size = new System.Drawing.Size(45, 23);
            this.cbo_StartTimeH.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23"});
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(47, 32);
            this.label53.Text = "H";
            this.cbo_StartTimeMin.Location = new System.Drawing.Point(75, 28);
            this.cbo_StartTimeMin.Size = new System.Drawing.Size(45, 23);
            this.cbo_StartTimeMin.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32",
            "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
            "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(122, 32);
            this.label54.Text = "M";
            this.cbo_StartTimeS.Location = new System.Drawing.Point(140, 28);
            this.cbo_StartTimeS.Size = new System.Drawing.Size(45, 23);
            this.cbo_StartTimeS.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32",
            "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
            "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(187, 32);
            this.label55.Text = "S";
            this.lb_TimeZone.AutoSize = true;
            this.lb_TimeZone.Location = new System.Drawing.Point(8, 301);
            this.cbo_TimeZone.Location = new System.Drawing.Point(130, 297);
            this.cbo_TimeZone.Size = new System.Drawing.Size(175, 23);
            this.cbo_TimeZone.Items.AddRange(new object[] {
            Language.LNG_UTC + " +00:00", Language.LNG_UTC + " +01:00", Language.LNG_UTC + " +02:00",
            Language.LNG_UTC + " +03:00", Language.LNG_UTC + " +04:00", Language.LNG_UTC + " +05:00",
            Language.LNG_UTC + " +06:00", Language.LNG_UTC + " +07:00", Language.LNG_UTC + " +08:00",
            Language.LNG_UTC + " +09:00", Language.LNG_UTC + " +10:00", Language.LNG_UTC + " +11:00",
            Language.LNG_UTC + " +12:00", Language.LNG_UTC + " -11:00", Language.LNG_UTC + " -10:00",
            Language.LNG_UTC + " -09:00", Language.LNG_UTC + " -08:00", Language.LNG_UTC + " -07:00",
            Language.LNG_UTC + " -06:00", Language.LNG_UTC + " -05:00", Language.LNG_UTC + " -04:00",
            Language.LNG_UTC + " -03:00", Language.LNG_UTC + " -02:00", Language.LNG_UTC + " -01:00"});
            this.cbo_TimeZone.SelectedIndexChanged += new System.EventHandler(this.cbo_TimeZone_SelectedIndexChanged);
            this.lb_StopSet.AutoSize = true;
            this.lb_StopSet.Location = new System.Drawing.Point(8, 329);
            this.cbo_StopSet.Location = new System.Drawing.Point(130, 325);
            this.cbo_StopSet.Size = new System.Drawing.Size(175, 23);
            this.lb_ContinuousWork.AutoSize = true;
            this.lb_ContinuousWork.Location = new System.Drawing.Point(8, 357);
            this.cbo_ContionousWork.Location = new System.Drawing.Point(130, 353);
            this.cbo_ContionousWork.Size = new System.Drawing.Size(175, 23);
            this.lb_ProbeMode.AutoSize = true;
            this.lb_ProbeMode.Location = new System.Drawing.Point(8, 385);
            this.cbo_ProbeMode.Location = new System.Drawing.Point(130, 381);
            this.cbo_ProbeMode.Size = new System.Drawing.Size(175, 23);
            this.cbo_ProbeMode.SelectedIndexChanged += new System.EventHandler(this.cbo_ProbeMode_SelectedIndexChanged);
            this.lb_temType.AutoSize = true;
            this.lb_temType.Location = new System.Drawing.Point(8, 413);
            this.cbo_temType.Location = new System.Drawing.Point(130, 409);
            this.cbo_temType.Size = new System.Drawing.Size(80, 23);
            this.cbo_temType.Items.AddRange(new object[] {
            "°C", "°F"});
            this.cbo_temType.SelectedIndexChanged += new System.EventHandler(this.cbo_temType_SelectedIndexChanged);
            this.lb_RegulateT.AutoSize = true;
            this.lb_RegulateT.Location = new System.Drawing.Point(8, 441);
            this.Num_RegulateT.DecimalPlaces = 1;
            this.Num_RegulateT.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.Num_RegulateT.Location = new System.Drawing.Point(130, 437);
            this.Num_RegulateT.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.Num_RegulateT.Minimum = new decimal(new int[] { 5, 0, 0, -2147483648 });
            this.Num_RegulateT.Size = new System.Drawing.Size(80, 21);
            this.pic_Regulate.BackColor = System.Drawing.Color.Transparent;
            this.pic_Regulate.Location = new System.Drawing.Point(220, 433);
            this.pic_Regulate.Size = new System.Drawing.Size(90, 30);
            this.pic_Regulate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Regulate.Click += new System.EventHandler(this.pic_Regulate_Click);
            this.pic_Regulate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Regulate_MouseDown);
            this.pic_Regulate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Regulate_MouseUp);
            this.lb_batteryT.AutoSize = true;
            this.lb_batteryT.Location = new System.Drawing.Point(8, 469);
            this.txt_batteryForce.Location = new System.Drawing.Point(130, 465);
            this.txt_batteryForce.ReadOnly = true;
            this.txt_batteryForce.Size = new System.Drawing.Size(100, 21);
            this.txt_batteryBack.Location = new System.Drawing.Point(130, 465);
            this.txt_batteryBack.ReadOnly = true;
            this.txt_batteryBack.Size = new System.Drawing.Size(100, 21);
            this.lb_BatteryV.AutoSize = true;
            this.lb_BatteryV.Location = new System.Drawing.Point(240, 469);
            // 
            // right column
            // 
            this.lb_StopAllow.AutoSize = true;
            this.lb_StopAllow.Location = new System.Drawing.Point(410, 9);
            this.cbo_PauseAllow.Location = new System.Drawing.Point(550, 5);
            this.cbo_PauseAllow.Size = new System.Drawing.Size(175, 23);
            this.cbo_PauseAllow.Items.AddRange(new object[] {
            Language.LNG_Disable, Language.LNG_Enable});
            this.lb_DisplayTime.AutoSize = true;
            this.lb_DisplayTime.Location = new System.Drawing.Point(410, 37);
            this.cbo_DisplayTime.Location = new System.Drawing.Point(550, 33);
            this.cbo_DisplayTime.Size = new System.Drawing.Size(175, 23);
            this.cbo_DisplayTime.Items.AddRange(new object[] {
            "0", "15", Language.LNG_Forever});
            this.lb_Password.AutoSize = true;
            this.lb_Password.Location = new System.Drawing.Point(410, 65);
            this.cbo_Password.Location = new System.Drawing.Point(550, 61);
            this.cbo_Password.Size = new System.Drawing.Size(175, 23);
            this.cbo_Password.Items.AddRange(new object[] {
            Language.LNG_NoPassword, Language.LNG_Password});
            this.cbo_Password.SelectedIndexChanged += new System.EventHandler(this.cbo_Password_SelectedIndexChanged);
            this.lb_PasswordT.AutoSize = true;
            this.lb_PasswordT.Location = new System.Drawing.Point(410, 93);
            this.txt_Password.Location = new System.Drawing.Point(550, 89);
            this.txt_Password.MaxLength = 6;
            this.txt_Password.Size = new System.Drawing.Size(175, 21);
            this.txt_Password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Password_KeyPress);
            this.txt_Password.Leave += new System.EventHandler(this.txt_Password_Leave);
            this.txt_Password.Click += new System.EventHandler(this.txt_Password_Click);
            this.lb_TemporaryPDF.AutoSize = true;
            this.lb_TemporaryPDF.Location = new System.Drawing.Point(410, 121);
            this.cbo_PDF.Location = new System.Drawing.Point(550, 117);
            this.cbo_PDF.Size = new System.Drawing.Size(175, 23);
            this.cbo_PDF.Items.AddRange(new object[] {
            Language.LNG_Disable, Language.LNG_Enable});
            this.lb_Language.AutoSize = true;
            this.lb_Language.Location = new System.Drawing.Point(410, 149);
            this.cbo_Language.Location = new System.Drawing.Point(550, 145);
            this.cbo_Language.Size = new System.Drawing.Size(175, 23);
            this.rb_NoAlarm.AutoSize = true;
            this.rb_NoAlarm.Location = new System.Drawing.Point(410, 178);
            this.rb_NoAlarm.CheckedChanged += new System.EventHandler(this.rb_NoAlarm_CheckedChanged);
            this.rb_MultipleAlarm.AutoSize = true;
            this.rb_MultipleAlarm.Location = new System.Drawing.Point(550, 178);
            this.rb_MultipleAlarm.CheckedChanged += new System.EventHandler(this.rb_MultipleAlarm_CheckedChanged);
            // 
            // gbx_Alarm2
            // 
            this.gbx_Alarm2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lb_AlarmZones2, this.lb_Tem2, this.lb_AlarmType2, this.lb_AlarmDelay2, this.chk_H4, this.lb_High4,
            this.txt_AlarmUp4, this.lb_TemUnit5, this.cbo_AlarmTypeUp4, this.cbo_AlarmDelayUpH4, this.label37,
            this.cbo_AlarmDelayUpM4, this.label38, this.cbo_AlarmDelayUpS4, this.label39, this.chk_H3,
            this.lb_High3, this.txt_AlarmUp3, this.lb_TemUnit4, this.cbo_AlarmTypeUp3, this.cbo_AlarmDelayUpH3,
            this.label19, this.cbo_AlarmDelayUpM3, this.label20, this.cbo_AlarmDelayUpS3, this.label33,
            this.lb_High2, this.txt_AlarmUp2, this.lb_TemUnit3, this.cbo_AlarmTypeUp2, this.cbo_AlarmDelayUpH2,
            this.label41, this.cbo_AlarmDelayUpM2, this.label43, this.cbo_AlarmDelayUpS2, this.label44,
            this.lb_Low2, this.txt_AlarmDown2, this.lb_TemUnit6, this.cbo_AlarmTypeDown2,
            this.cbo_AlarmDelayDownH2, this.label45, this.cbo_AlarmDelayDownM2, this.label46,
            this.cbo_AlarmDelayDownS2, this.label47, this.chk_L3, this.lb_Low3, this.txt_AlarmDown3,
            this.lb_TemUnit7, this.cbo_AlarmTypeDown3, this.cbo_AlarmDelayDownH3, this.label48,
            this.cbo_AlarmDelayDownM3, this.label49, this.cbo_AlarmDelayDownS3, this.label50});
            this.gbx_Alarm2.Location = new System.Drawing.Point(410, 205);
            this.gbx_Alarm2.Size = new System.Drawing.Size(480, 200);
            this.lb_AlarmZones2.AutoSize = true;
            this.lb_AlarmZones2.Location = new System.Drawing.Point(10, 20);
            this.lb_Tem2.AutoSize = true;
            this.lb_Tem2.Location = new System.Drawing.Point(110, 20);
            this.lb_AlarmType2.AutoSize = true;
            this.lb_AlarmType2.Location = new System.Drawing.Point(205, 20);
            this.lb_AlarmDelay2.AutoSize = true;
            this.lb_AlarmDelay2.Location = new System.Drawing.Point(310, 20);
            this.chk_H4.AutoSize = true;
            this.chk_H4.Location = new System.Drawing.Point(10, 48);
            this.chk_H4.Name = "chk_H4";
            this.chk_H4.Size = new System.Drawing.Size(15, 14);
            this.lb_High4.AutoSize = true;
            this.lb_High4.Location = new System.Drawing.Point(28, 48);
            this.txt_AlarmUp4.Location = new System.Drawing.Point(110, 44);
            this.txt_AlarmUp4.Size = new System.Drawing.Size(50, 21);
            this.lb_TemUnit5.AutoSize = true;
            this.lb_TemUnit5.Location = new System.Drawing.Point(162, 48);
            this.cbo_AlarmTypeUp4.Location = new System.Drawing.Point(205, 44);
            this.cbo_AlarmTypeUp4.Size = new System.Drawing.Size(90, 23);
            this.cbo_AlarmDelayUpH4.Location = new System.Drawing.Point(310, 44);
            this.cbo_AlarmDelayUpH4.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayUpH4.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23"});
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(352, 48);
            this.label37.Text = "H";
            this.cbo_AlarmDelayUpM4.Location = new System.Drawing.Point(366, 44);
            this.cbo_AlarmDelayUpM4.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayUpM4.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32",
            "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
            "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(408, 48);
            this.label38.Text = "M";
            this.cbo_AlarmDelayUpS4.Location = new System.Drawing.Point(422, 44);
            this.cbo_AlarmDelayUpS4.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayUpS4.Items.AddRange(new object[] {
            "0", "10", "20", "30", "40", "50"});
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(464, 48);
            this.label39.Text = "S";
            this.chk_H3.AutoSize = true;
            this.chk_H3.Location = new System.Drawing.Point(10, 78);
            this.chk_H3.Name = "chk_H3";
            this.chk_H3.Size = new System.Drawing.Size(15, 14);
            this.lb_High3.AutoSize = true;
            this.lb_High3.Location = new System.Drawing.Point(28, 78);
            this.txt_AlarmUp3.Location = new System.Drawing.Point(110, 74);
            this.txt_AlarmUp3.Size = new System.Drawing.Size(50, 21);
            this.lb_TemUnit4.AutoSize = true;
            this.lb_TemUnit4.Location = new System.Drawing.Point(162, 78);
            this.cbo_AlarmTypeUp3.Location = new System.Drawing.Point(205, 74);
            this.cbo_AlarmTypeUp3.Size = new System.Drawing.Size(90, 23);
            this.cbo_AlarmDelayUpH3.Location = new System.Drawing.Point(310, 74);
            this.cbo_AlarmDelayUpH3.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayUpH3.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23"});
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(352, 78);
            this.label19.Text = "H";
            this.cbo_AlarmDelayUpM3.Location = new System.Drawing.Point(366, 74);
            this.cbo_AlarmDelayUpM3.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayUpM3.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32",
            "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
            "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(408, 78);
            this.label20.Text = "M";
            this.cbo_AlarmDelayUpS3.Location = new System.Drawing.Point(422, 74);
            this.cbo_AlarmDelayUpS3.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayUpS3.Items.AddRange(new object[] {
            "0", "10", "20", "30", "40", "50"});
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(464, 78);
            this.label33.Text = "S";
            this.lb_High2.AutoSize = true;
            this.lb_High2.Location = new System.Drawing.Point(28, 108);
            this.txt_AlarmUp2.Location = new System.Drawing.Point(110, 104);
            this.txt_AlarmUp2.Size = new System.Drawing.Size(50, 21);
            this.lb_TemUnit3.AutoSize = true;
            this.lb_TemUnit3.Location = new System.Drawing.Point(162, 108);
            this.cbo_AlarmTypeUp2.Location = new System.Drawing.Point(205, 104);
            this.cbo_AlarmTypeUp2.Size = new System.Drawing.Size(90, 23);
            this.cbo_AlarmDelayUpH2.Location = new System.Drawing.Point(310, 104);
            this.cbo_AlarmDelayUpH2.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayUpH2.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23"});
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(352, 108);
            this.label41.Text = "H";
            this.cbo_AlarmDelayUpM2.Location = new System.Drawing.Point(366, 104);
            this.cbo_AlarmDelayUpM2.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayUpM2.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32",
            "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
            "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(408, 108);
            this.label43.Text = "M";
            this.cbo_AlarmDelayUpS2.Location = new System.Drawing.Point(422, 104);
            this.cbo_AlarmDelayUpS2.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayUpS2.Items.AddRange(new object[] {
            "0", "10", "20", "30", "40", "50"});
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(464, 108);
            this.label44.Text = "S";
            this.lb_Low2.AutoSize = true;
            this.lb_Low2.Location = new System.Drawing.Point(28, 138);
            this.txt_AlarmDown2.Location = new System.Drawing.Point(110, 134);
            this.txt_AlarmDown2.Size = new System.Drawing.Size(50, 21);
            this.lb_TemUnit6.AutoSize = true;
            this.lb_TemUnit6.Location = new System.Drawing.Point(162, 138);
            this.cbo_AlarmTypeDown2.Location = new System.Drawing.Point(205, 134);
            this.cbo_AlarmTypeDown2.Size = new System.Drawing.Size(90, 23);
            this.cbo_AlarmDelayDownH2.Location = new System.Drawing.Point(310, 134);
            this.cbo_AlarmDelayDownH2.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayDownH2.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23"});
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(352, 138);
            this.label45.Text = "H";
            this.cbo_AlarmDelayDownM2.Location = new System.Drawing.Point(366, 134);
            this.cbo_AlarmDelayDownM2.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayDownM2.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32",
            "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
            "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(408, 138);
            this.label46.Text = "M";
            this.cbo_AlarmDelayDownS2.Location = new System.Drawing.Point(422, 134);
            this.cbo_AlarmDelayDownS2.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayDownS2.Items.AddRange(new object[] {
            "0", "10", "20", "30", "40", "50"});
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(464, 138);
            this.label47.Text = "S";
            this.chk_L3.AutoSize = true;
            this.chk_L3.Location = new System.Drawing.Point(10, 168);
            this.chk_L3.Name = "chk_L3";
            this.chk_L3.Size = new System.Drawing.Size(15, 14);
            this.lb_Low3.AutoSize = true;
            this.lb_Low3.Location = new System.Drawing.Point(28, 168);
            this.txt_AlarmDown3.Location = new System.Drawing.Point(110, 164);
            this.txt_AlarmDown3.Size = new System.Drawing.Size(50, 21);
            this.lb_TemUnit7.AutoSize = true;
            this.lb_TemUnit7.Location = new System.Drawing.Point(162, 168);
            this.cbo_AlarmTypeDown3.Location = new System.Drawing.Point(205, 164);
            this.cbo_AlarmTypeDown3.Size = new System.Drawing.Size(90, 23);
            this.cbo_AlarmDelayDownH3.Location = new System.Drawing.Point(310, 164);
            this.cbo_AlarmDelayDownH3.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayDownH3.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23"});
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(352, 168);
            this.label48.Text = "H";
            this.cbo_AlarmDelayDownM3.Location = new System.Drawing.Point(366, 164);
            this.cbo_AlarmDelayDownM3.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayDownM3.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16",
            "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31", "32",
            "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
            "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59"});
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(408, 168);
            this.label49.Text = "M";
            this.cbo_AlarmDelayDownS3.Location = new System.Drawing.Point(422, 164);
            this.cbo_AlarmDelayDownS3.Size = new System.Drawing.Size(40, 23);
            this.cbo_AlarmDelayDownS3.Items.AddRange(new object[] {
            "0", "10", "20", "30", "40", "50"});
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(464, 168);
            this.label50.Text = "S";
            // 
            // bottom
            // 
            this.lb_Mes1.AutoSize = true;
            this.lb_Mes1.Location = new System.Drawing.Point(10, 555);
            this.lb_Mes2.AutoSize = true;
            this.lb_Mes2.Location = new System.Drawing.Point(10, 575);
            this.lb_Mes3.AutoSize = true;
            this.lb_Mes3.Location = new System.Drawing.Point(10, 595);
            this.pic_Export.BackColor = System.Drawing.Color.Transparent;
            this.pic_Export.Location = new System.Drawing.Point(470, 560);
            this.pic_Export.Size = new System.Drawing.Size(100, 35);
            this.pic_Export.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Insert.BackColor = System.Drawing.Color.Transparent;
            this.pic_Insert.Location = new System.Drawing.Point(580, 560);
            this.pic_Insert.Size = new System.Drawing.Size(100, 35);
            this.pic_Insert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Save.BackColor = System.Drawing.Color.Transparent;
            this.pic_Save.Location = new System.Drawing.Point(690, 560);
            this.pic_Save.Size = new System.Drawing.Size(100, 35);
            this.pic_Save.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Save.Click += new System.EventHandler(this.pic_Save_Click);
            this.pic_Save.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Save_MouseDown);
            this.pic_Save.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Save_MouseUp);
            this.pic_Back.BackColor = System.Drawing.Color.Transparent;
            this.pic_Back.Location = new System.Drawing.Point(800, 560);
            this.pic_Back.Size = new System.Drawing.Size(100, 35);
            this.pic_Back.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Back.Click += new System.EventHandler(this.pic_Back_Click);
            this.pic_Back.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Back_MouseDown);
            this.pic_Back.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Back_MouseUp);
            this.tim_USB.Enabled = true;
            this.tim_USB.Interval = 1000;
            this.tim_USB.Tick += new System.EventHandler(this.tim_USB_Tick);
            // 
            // FrmParamete
            // 
            this.ClientSize = new System.Drawing.Size(910, 620);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pic_MainLog, this.pic_SecondLog, this.pic_Min, this.pic_Close, this.label15, this.pnl_Parameter,
            this.lb_Mes1, this.lb_Mes2, this.lb_Mes3, this.pic_Export, this.pic_Insert, this.pic_Save,
            this.pic_Back});
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmParamete";
            this.Text = "LoggerSetup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmParamete_FormClosed);
            this.Load += new System.EventHandler(this.FrmParamete_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmParamete_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmParamete_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.Num_RegulateT)).EndInit();
            this.gbx_Alarm2.ResumeLayout(false);
            this.gbx_Alarm2.PerformLayout();
            this.pnl_Par2.ResumeLayout(false);
            this.pnl_Par2.PerformLayout();
            this.pnl_Par1.ResumeLayout(false);
            this.pnl_Par1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnl_Parameter.ResumeLayout(false);
            this.pnl_Parameter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Parameter;
        private System.Windows.Forms.RadioButton rb_MultipleAlarm;
        private System.Windows.Forms.RadioButton rb_NoAlarm;
        private System.Windows.Forms.PictureBox pic_Save;
        private System.Windows.Forms.PictureBox pic_Back;
        private System.Windows.Forms.GroupBox gbx_Alarm2;
        private System.Windows.Forms.Label lb_Low3;
        private System.Windows.Forms.Label lb_Low2;
        private System.Windows.Forms.Label lb_High4;
        private System.Windows.Forms.Label lb_High3;
        private System.Windows.Forms.Label lb_High2;
        private System.Windows.Forms.Label lb_TemUnit7;
        private System.Windows.Forms.Label lb_TemUnit6;
        private System.Windows.Forms.Label lb_TemUnit5;
        private System.Windows.Forms.Label lb_TemUnit4;
        private System.Windows.Forms.Label lb_TemUnit3;
        private System.Windows.Forms.TextBox txt_AlarmDown3;
        private System.Windows.Forms.TextBox txt_AlarmDown2;
        private System.Windows.Forms.TextBox txt_AlarmUp4;
        private System.Windows.Forms.TextBox txt_AlarmUp3;
        private System.Windows.Forms.TextBox txt_AlarmUp2;
        private System.Windows.Forms.PictureBox pic_Close;
        private System.Windows.Forms.PictureBox pic_Min;
        private System.Windows.Forms.PictureBox pic_MainLog;
        private System.Windows.Forms.PictureBox pic_SecondLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lb_PasswordT;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.ComboBox cbo_Password;
        private System.Windows.Forms.Label lb_Password;
        private System.Windows.Forms.Panel pnl_Par2;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.ComboBox cbo_StartTimeD;
        private System.Windows.Forms.ComboBox cbo_StartTimeM;
        private System.Windows.Forms.ComboBox cbo_StartTimeY;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ComboBox cbo_StartTimeS;
        private System.Windows.Forms.ComboBox cbo_StartTimeMin;
        private System.Windows.Forms.ComboBox cbo_StartTimeH;
        private System.Windows.Forms.Label lb_StartTime;
        private System.Windows.Forms.Panel pnl_Par1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cbo_StartDelayM;
        private System.Windows.Forms.ComboBox cbo_StartDelayH;
        private System.Windows.Forms.Label lb_StartDelay;
        private System.Windows.Forms.ComboBox cbo_ContionousWork;
        private System.Windows.Forms.Label lb_ContinuousWork;
        private System.Windows.Forms.ComboBox cbo_ProbeMode;
        private System.Windows.Forms.Label lb_ProbeMode;
        private System.Windows.Forms.ComboBox cbo_PauseAllow;
        private System.Windows.Forms.Label lb_StopAllow;
        private System.Windows.Forms.ComboBox cbo_TimeZone;
        private System.Windows.Forms.Label lb_TimeZone;
        private System.Windows.Forms.ComboBox cbo_StartMode;
        private System.Windows.Forms.Label lb_StartMode;
        private System.Windows.Forms.Label lb_Cycle;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cbo_IntervalS;
        private System.Windows.Forms.ComboBox cbo_IntervalMin;
        private System.Windows.Forms.ComboBox cbo_IntervalH;
        private System.Windows.Forms.Label lb_Interval;
        private System.Windows.Forms.Label lb_Number;
        private System.Windows.Forms.TextBox txt_lb_travelDSCV;
        private System.Windows.Forms.Label lb_travelDSCT;
        private System.Windows.Forms.TextBox txt_trvalIDV;
        private System.Windows.Forms.Label lb_trvalIDT;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayDownS3;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayDownM3;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayDownH3;
        private System.Windows.Forms.ComboBox cbo_AlarmTypeDown3;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayDownS2;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayDownM2;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayDownH2;
        private System.Windows.Forms.ComboBox cbo_AlarmTypeDown2;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayUpS2;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayUpM2;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayUpH2;
        private System.Windows.Forms.ComboBox cbo_AlarmTypeUp2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayUpS3;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayUpM3;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayUpH3;
        private System.Windows.Forms.ComboBox cbo_AlarmTypeUp3;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayUpS4;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayUpM4;
        private System.Windows.Forms.ComboBox cbo_AlarmTypeUp4;
        private System.Windows.Forms.Label lb_AlarmDelay2;
        private System.Windows.Forms.Label lb_AlarmType2;
        private System.Windows.Forms.Label lb_Tem2;
        private System.Windows.Forms.Label lb_AlarmZones2;
        private System.Windows.Forms.TextBox txt_CycelValue;
        private System.Windows.Forms.ComboBox cbo_StopSet;
        private System.Windows.Forms.Label lb_StopSet;
        private System.Windows.Forms.ComboBox cbo_PDF;
        private System.Windows.Forms.Label lb_TemporaryPDF;
        private System.Windows.Forms.Label lb_Mes2;
        private System.Windows.Forms.Label lb_Mes3;
        private System.Windows.Forms.TextBox txt_Serial;
        private System.Windows.Forms.Label lb_Mes1;
        private System.Windows.Forms.Timer tim_USB;
        private System.Windows.Forms.Label lb_batteryT;
        private System.Windows.Forms.ComboBox cbo_DisplayTime;
        private System.Windows.Forms.TextBox txt_batteryBack;
        private System.Windows.Forms.TextBox txt_batteryForce;
        private System.Windows.Forms.Label lb_DisplayTime;
        private System.Windows.Forms.Label lb_BatteryV;
        private System.Windows.Forms.Label label15;
        internal System.Windows.Forms.NumericUpDown Num_RegulateT;
        internal System.Windows.Forms.Label lb_RegulateT;
        private System.Windows.Forms.CheckBox chk_H4;
        private System.Windows.Forms.CheckBox chk_L3;
        private System.Windows.Forms.CheckBox chk_H3;
        private System.Windows.Forms.ComboBox cbo_temType;
        private System.Windows.Forms.Label lb_temType;
        private System.Windows.Forms.ComboBox cbo_Language;
        private System.Windows.Forms.Label lb_Language;
        private System.Windows.Forms.PictureBox pic_Export;
        private System.Windows.Forms.PictureBox pic_Insert;
        private System.Windows.Forms.PictureBox pic_Regulate;
        private System.Windows.Forms.ComboBox cbo_AlarmDelayUpH4;
        private System.Windows.Forms.Label lb_Mes4;
    }
}
