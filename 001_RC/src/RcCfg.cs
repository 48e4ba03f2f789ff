/*
 * Holds one set of recorder configuration values as plain fields behind get/set properties, with
 * no checks, conversion or logic of its own. Numeric-looking settings such as the interval, delays
 * and alarm limits are kept as strings, while mode and option settings are ints, and callers do
 * any conversion. Until they are set, the string fields are null, the ints are 0 and StartTime is
 * DateTime.MinValue.
 */
using System;

namespace RC
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly.
    /// </summary>
    class RcCfg//从机配置信息 
    {                                              
        /// <summary>
        /// Stored exactly as the text given, not parsed; the same holds for every string setting
        /// below.
        /// </summary>
        private string interval;
        private int probeType;
        private int passwordAllow;
        private string password;
        private int startMode;
        private string startDelay;
        /// <summary>
        /// The only DateTime field; until set it stays at DateTime.MinValue, since it cannot be
        /// null.
        /// </summary>
        private DateTime startTime;

        private string travelID;
        private string travelDSC;
        private int multipleStartAllow;
        private int pauseAllow;
        private int temporaryPDF;
        private string timeZone;
        private int displayTime;
        private int stopSet;
        private string temeratureUnit;
        private string battery;
        private string regulate;
        private int alarmMode;
        /// <summary>
        /// Alarm settings come in parallel groups, three upper (Up1 to Up3) and two lower (Down1,
        /// Down2), each with a value string, an int type and a delay string that share the same
        /// suffix.
        /// </summary>
        private string alarmValueUp1;
        private string alarmValueUp2;
        private string alarmValueUp3;
        private string alarmValueDown1;
        private string alarmValueDown2;
        private int alarmTypeUp1;
        private int alarmTypeUp2;
        private int alarmTypeUp3;
        private int alarmTypeDown1;
        private int alarmTypeDown2;
        private string alarmDelayUp1;
        private string alarmDelayUp2;
        private string alarmDelayUp3;
        private string alarmDelayDown1;
        private string alarmDelayDown2;
        /// <summary>
        /// The check strings follow the same three-and-two split, declared from H3 down to L2.
        /// </summary>
        private string alarmCheckH3;
        private string alarmCheckH2;
        private string alarmCheckH1;
        private string alarmCheckL1;
        private string alarmCheckL2;
        private int    pdfLanguage;

        //设定界面用到的控件
        public string Interval { get { return interval; } set { interval = value; } }
        public int ProbeType { get { return probeType; } set { probeType = value; } }
        public int PasswordAllow { get { return passwordAllow; } set { passwordAllow = value; } }
        public string Password { get { return password; } set { password = value; } }
        public int StartMode { get { return startMode; } set { startMode = value; } }
        public string StartDelay { get { return startDelay; } set { startDelay = value; } }
        public DateTime StartTime { get { return startTime; } set { startTime = value; } }

        public string TravelID { get { return travelID; } set { travelID = value; } }
        public string TravelDSC { get { return travelDSC; } set { travelDSC = value; } }
        public int MultipleStartAllow { get { return multipleStartAllow; } set { multipleStartAllow = value; } }
        public int PauseAllow { get { return pauseAllow; } set { pauseAllow = value; } }
        public int TemporaryPDF { get { return temporaryPDF; } set { temporaryPDF = value; } }
        public string TimeZone { get { return timeZone; } set { timeZone = value; } }
        public int DisplayTime { get { return displayTime; } set { displayTime = value; } }
        public int StopSet { get { return stopSet; } set { stopSet = value; } }
        /// <summary>
        /// The property keeps the field's spelling, so any code that refers to it by name must use
        /// TemeratureUnit.
        /// </summary>
        public string TemeratureUnit { get { return temeratureUnit; } set { temeratureUnit = value; } }
        public string Battery { get { return battery; } set { battery = value; } }
        public string Regulate { get { return regulate; } set { regulate = value; } }
        public int AlarmMode { get { return alarmMode; } set { alarmMode = value; } }
        public string AlarmValueUp1 { get { return alarmValueUp1; } set { alarmValueUp1 = value; } }
        public string AlarmValueUp2 { get { return alarmValueUp2; } set { alarmValueUp2 = value; } }
        public string AlarmValueUp3 { get { return alarmValueUp3; } set { alarmValueUp3 = value; } }
        public string AlarmValueDown1 { get { return alarmValueDown1; } set { alarmValueDown1 = value; } }
        public string AlarmValueDown2 { get { return alarmValueDown2; } set { alarmValueDown2 = value; } }
        public int AlarmTypeUp1 { get { return alarmTypeUp1; } set { alarmTypeUp1 = value; } }
        public int AlarmTypeUp2 { get { return alarmTypeUp2; } set { alarmTypeUp2 = value; } }
        public int AlarmTypeUp3 { get { return alarmTypeUp3; } set { alarmTypeUp3 = value; } }
        public int AlarmTypeDown1 { get { return alarmTypeDown1; } set { alarmTypeDown1 = value; } }
        public int AlarmTypeDown2 { get { return alarmTypeDown2; } set { alarmTypeDown2 = value; } }
        public string AlarmDelayUp1 { get { return alarmDelayUp1; } set { alarmDelayUp1 = value; } }
        public string AlarmDelayUp2 { get { return alarmDelayUp2; } set { alarmDelayUp2 = value; } }
        public string AlarmDelayUp3 { get { return alarmDelayUp3; } set { alarmDelayUp3 = value; } }
        public string AlarmDelayDown1 { get { return alarmDelayDown1; } set { alarmDelayDown1 = value; } }
        public string AlarmDelayDown2 { get { return alarmDelayDown2; } set { alarmDelayDown2 = value; } }
        public string AlarmCheckH3 { get { return alarmCheckH3; } set { alarmCheckH3 = value; } }
        public string AlarmCheckH2 { get { return alarmCheckH2; } set { alarmCheckH2 = value; } }
        public string AlarmCheckH1 { get { return alarmCheckH1; } set { alarmCheckH1 = value; } }
        /// <summary>
        /// AlarmCheckL2 is declared before AlarmCheckL1 here; the order has no effect on behaviour.
        /// </summary>
        public string AlarmCheckL2 { get { return alarmCheckL2; } set { alarmCheckL2 = value; } }
        public string AlarmCheckL1 { get { return alarmCheckL1; } set { alarmCheckL1 = value; } }
        /// <summary>
        /// Stored as an int like the other option settings; no range is enforced.
        /// </summary>
        public int PdfLanguage { get { return pdfLanguage; } set { pdfLanguage = value; } }

    }
}
