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
