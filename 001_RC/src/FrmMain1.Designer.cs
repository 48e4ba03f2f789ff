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
