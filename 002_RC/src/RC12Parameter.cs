/*
 * Decodes a temperature logger's ten raw reply blocks into typed settings and run statistics, and
 * turns the coded settings into localized display text. parameterValue, called directly or from
 * the list constructor, reads each field from a fixed byte position, mostly 11 bytes into each
 * block. It relies on byteToSingle for tenths values, AscIIToChr for text, UTC for the time zone,
 * timeStr for durations and fun_FirstAllowRecord for one packed sample. ComputePar later scans a
 * DataTable of samples for maximum, minimum and average temperature and, in upload mode, formats
 * mark entries through getMarkString. Both methods touch shared state in Communal: parameterValue
 * writes probeM, and the date formats and work mode are read from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace RC
{
    /// <summary>
    /// Serializable and cloneable. Clone replaces every array and container field, so a copy can be
    /// edited without changing this instance, while numbers, dates and strings come across through
    /// MemberwiseClone.
    /// </summary>
    [Serializable]
    public class RC12Parameter:ICloneable
    {
        /// <summary>
        /// Holds a single space, not an empty string, until parameterValue builds "RC-" plus a
        /// 16-bit number.
        /// </summary>
        private string model = " ";
        private string produceCode = string.Empty;
        /// <summary>
        /// parameterValue appends 13 decoded characters to this value and then removes NUL
        /// characters.
        /// </summary>
        private string serialNum = "";
        private string travelNum = "";
        private string travelDSC = "";
        /// <summary>
        /// Null until parameterValue sets "°C" or "°F"; getMarkString appends it to each
        /// temperature it prints.
        /// </summary>
        private string temType;//温度类型
        private string humType = "%RH";//湿度类型
        private string channelType = "T";//通道类型
        /// <summary>
        /// Element 0 is limit 1. A code of 0 means single and any other value means cumulative, as
        /// AlarmTypeUpTText renders it.
        /// </summary>
        private int[] alarmTypeUpT = new int[3] ;//三个上限的类型（积累、单次）
        private int[] alarmTypeDownT = new int[3];//三个下限的类型
        /// <summary>
        /// Element i holds limit i+1 after byteToSingle's divide-by-ten; parameterValue fills the
        /// upper limits from block 1 in reverse byte order.
        /// </summary>
        private float[] upLimitT = new float[3];//上限1~3
        private float[] downLimitT = new float[3];//下限1~3
        /// <summary>
        /// No method in this class writes the humidity limit arrays; they change only through their
        /// setters or through the arrays the getters return.
        /// </summary>
        private float[] upLimitH = new float[3];//上限1~3
        private float[] downLimitH = new float[3];//下限1~3
        private string timeZone = "";
        /// <summary>
        /// Decoded as a 16-bit count multiplied by 10.
        /// </summary>
        private int delayTime;//启动延迟
        private int startMode;
        private int[] upDelayAlarmT = new int[3];//上限报警延迟
        private int[] downDelayAlarmT = new int[3];//下限报警延迟
        private int delayAlarmUpH;//上限报警延迟
        private int delayAlarmDownH;//下限报警延迟
        private string stopAllow = "";
        /// <summary>
        /// Decoded as a 16-bit count multiplied by 10; AlarmPar multiplies its cumulative row count
        /// by this value before comparing it with the alarm delay.
        /// </summary>
        private int interval;//采样间隔
        private int cycle;
        private int totalRecord;//总共记录次数
        private int actualNumber;//已记录次数
        private int[] alarmEventUpNumber = new int[3];//上限报警计数
        private int[] alarmEventDownNumber = new int[3];//下限报警计数
        /// <summary>
        /// Each entry starts as the localized N/A text and is replaced by a timeStr string such as
        /// "0D 1H 0M 0S".
        /// </summary>
        private string[] totalTimeUp = new string [] { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };//超限总时间
        private string[] totalTimeDown = new string[] { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };
        private string reasonableTime = Language.LNG_NA;//合理使用时间
        /// <summary>
        /// Only reached through RecordDT and Clone; ComputePar works on the table passed to it
        /// instead.
        /// </summary>
        private DataTable recordDT;
        private string[] firstTiggeredUp = new string[] { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };//第一次触发上限报警时间
        private string[] firstTiggeredDown = new string[] { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };//第一次触发下限报警时间
        private string[] alarmStatusUp = new string[] { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };//上限报警状态
        private string[] alarmStatusDown = new string[] { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };//下限报警状态
        private string[] alarmStatusUpH = new string[] { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };//湿度上限报警状态
        private string[] alarmStatusDownH = new string[] { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };//湿度下限报警状态
        /// <summary>
        /// The dt_ values are set by ComputePar from the sample table, while the record_ values
        /// below come from the device summary in block 7.
        /// </summary>
        private float dt_maxT;//记录数据表中最高温度
        private float dt_minT;//记录数据表中最低温度
        private float dt_averageT;//记录数据表中平均温度
        private float record_maxT;//记录中最高温度
        private float record_minT;//记录中最低温度
        private float record_averageT;//记录中平均温度
        private float maxH;//记录中最高湿度
        private float minH;//记录中最低湿度
        private float averageH;//记录中平均湿度
        private string elapsedTime="";
        /// <summary>
        /// Static, so one value is shared by every instance and Clone does not copy it.
        /// </summary>
        public static string commandType;//系统命令模式
        private int dt_dataCount;//记录数据表方式温度记录点数量
        /// <summary>
        /// ComputePar writes this through the ValidTemSum property from its own local sum of valid
        /// readings.
        /// </summary>
        private float validTemSum = 0;//有效温度总和
        private int validTemCount = 0;//有效温度数量
        private DateTime dt_FirstTime;//数据表方式第一个采样点时间
        private DateTime dt_LastTime;//数据表方式最后一个采样点时间
        private DateTime recordBeginTime;//记录开始时间
        private DateTime recordEndTime;//记录结束时间
        private DateTime dt_maxVTime;//记录中最高温度所在的采样点时间
        private DateTime dt_minVTime;//记录中最低温度所在的采样点时间

        private float mkt;//动力学温度

        private int continuousWork;//继续记录
        private int pauseAllow;//是否允许暂停
        private int passwordAllow;//是否有密码权限
        private int probeModeT;//红外是否激活
        private string probeModeH = "";
        private int alarmModeT;//高低温报警设置
        private string alarmModeH = "";
        private string alarmUpTypeH = "";
        private string alarmDownTypeH = "";
        /// <summary>
        /// 0 stands for an unrecognised device code; StateText returns an empty string for it.
        /// </summary>
        private int state;//状态
        private string battery;//电池使用情况
        private int stopModeSet;//设置终止方式
        private int stopModeActual;//实际终止方式
        private DateTime setTime;//设置时间
        private DateTime timingStart;//定时启动时间
        private DateTime timingStop;//定时终止时间
        private string password;//密码
        private int temporaryPdf;//是否允许生成临时性能报告
        private string displayTime = "";//液晶显示时间
        private string displayMode = "";//显示模式
        private int markCount = 0;//点击数量
        /// <summary>
        /// The 10 is only an initial capacity; getMarkString clears this list and refills it with
        /// one line per mark.
        /// </summary>
        private List<string> markRecord = new List<string>(10);//点击记录内容
        private float regulateT;//调整温度值
        private DateTime loggerTime;
        private int pdfLanguage = 0;
        private string keySpeed = "Slow"; //Normal   Quick
        /// <summary>
        /// Grows through getMarkList, which appends and never clears; getMarkString reads it to
        /// build markRecord.
        /// </summary>
        private List<Dictionary<string, object>> markRecordList = new List<Dictionary<string,object>>();

        //型号
        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        public string ProduceCode
        {
            get { return produceCode; }
            set { produceCode = value; }
        }

        //序列号
        public string SerialNum
        {
            get { return serialNum; }
            set { serialNum = value; }
        }

        //追踪序号（运输序号）
        public string TravelNum
        {
            get { return travelNum; }
            set { travelNum = value; }
        }

        //描述
        public string TravelDSC
        {
            get { return travelDSC; }
            set { travelDSC = value; }
        }

        //温度单位
        public string TemType
        {
            get { return temType; }
            set { temType = value; }
        }

        public string HumType
        {
            get { return humType; }
            set { humType = value; }
        }

        //通道类型
        public string ChannelType
        {
            get { return channelType; }
            set { channelType = value; }
        }
        //温度上限1~3
        public float[] UpLimitT
        {
            // Returns the live array, so writing an element changes this instance; the setter
            // stores the caller's array without copying. The other array properties behave the
            // same way.
            get { return upLimitT; }
            set { upLimitT = value; }
        }
        //温度下限1~3
        public float[] DownLimitT
        {
            get { return downLimitT; }
            set { downLimitT = value; }
        }
        //湿度上限1~3
        public float[] UpLimitH
        {
            get { return upLimitH; }
            set { upLimitH = value; }
        }
        //湿度下限1~3
        public float[] DownLimitH
        {
            get { return downLimitH; }
            set { downLimitH = value; }
        }
        //GMT值
        public string TimeZone
        {
            // Text built by UTC, such as the localized UTC label followed by " +05:00".
            get { return timeZone; }
            set { timeZone = value; }
        }

        //启动延迟
        public int DelayTime
        {
            get { return delayTime; }
            set { delayTime = value; }
        }

        //启动模式
        public string StartModeText
        {
            get 
            {
                // Unknown codes read as immediate start, the same as 0; parameterValue only stores
                // 0, 1 or 2.
                switch (startMode)
                {
                    case 0:
                        return Language.LNG_RightNow;
                    case 1:
                        return Language.LNG_Manual;
                    case 2:
                        return Language.LNG_Timing;
                    default:
                        return Language.LNG_RightNow;
                }
            }
        }

        public int StartModeValue
        {
            get
            {
                return startMode;
            }

            set
            {
                startMode = value;
            }
        }

        //允许终止的方式
        public string StopAllow
        {
            get { return stopAllow; }
            set { stopAllow = value; }
        }
        //温度上限的报警延迟
        public int[] UpDelayAlarmT
        {
            get { return upDelayAlarmT; }
            set { upDelayAlarmT = value; }
        }
        //温度下限的报警延迟
        public int[] DownDelayAlarmT
        {
            get { return downDelayAlarmT; }
            set { downDelayAlarmT = value; }
        }
        //湿度上限报警延迟
        public int DelayAlarmUpH
        {
            get { return delayAlarmUpH; }
            set { delayAlarmUpH = value; }
        }
        //湿度下限报警延迟
        public int DelayAlarmDownH
        {
            get { return delayAlarmDownH; }
            set { delayAlarmDownH = value; }
        }
        //运行总共有效时间
        public string ElapsedTime
        {
            // Set by parameterValue from the 32-bit seconds total in block 7, formatted by
            // timeStr.
            get { return elapsedTime; }
            set { elapsedTime = value; }
        }
        //采样间隔
        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }

        public int Cycle
        {
            get { return cycle; }
            set { cycle = value; }
        }
        //总的记录次数
        public int TotalRecord
        {
            get { return totalRecord; }
            set { totalRecord = value; }
        }
        //已记录数据
        public int ActualNumber
        {
            get { return actualNumber; }
            set { actualNumber = value; }
        }
        //上限1~3事件计数（报警次数）
        public int[] AlarmEventUp
        {
            // Index 0 is limit 1; parameterValue reads these counts from block 8 in the order
            // limit 3, 2, 1.
            get { return alarmEventUpNumber; }
            set { alarmEventUpNumber = value; }
        }
        //下限1~3事件计数（报警次数）
        public int[] AlarmEventDown
        {
            get { return alarmEventDownNumber; }
            set { alarmEventDownNumber = value; }
        }
        //上限1~3总时间计数
        public string[] TotalTimeUp
        {
            get { return totalTimeUp; }
            set { totalTimeUp = value; }
        }
        //下限1~3总时间计数
        public string[] TotalTimeDown
        {
            get { return totalTimeDown; }
            set { totalTimeDown = value; }
        }
        //合理使用时间
        public string ReasonableTime
        {
            // Total run time minus the time spent beyond lower limit 1 and upper limit 1, as
            // computed at the end of parameterValue.
            get { return reasonableTime; }
            set { reasonableTime = value; }
        }
        //数据表类型的记录
        public DataTable RecordDT
        {
            // Clone copies this table with DataTable.Copy rather than sharing it.
            get { return recordDT; }
            set { recordDT = value; }
        }
        //上限1~3第一次触发上限报警时间(length is 3)
        public string[] FirstTiggeredUp
        {
            get { return firstTiggeredUp; }
            set { firstTiggeredUp = value; }
        }
        //下限1~3第一次触发下限报警时间
        public string[] FirstTiggeredDown
        {
            get { return firstTiggeredDown; }
            set { firstTiggeredDown = value; }
        }
        //上限1~3报警状态
        public string[] AlarmStatusUp
        {
            get { return alarmStatusUp; }
            set { alarmStatusUp = value; }
        }
        //下限1~3报警状态
        public string[] AlarmStatusDown
        {
            get { return alarmStatusDown; }
            set { alarmStatusDown = value; }
        }
        //数据表方式最高温度
        public float DT_MaxT
        {
            get { return dt_maxT; }
            set { dt_maxT = value; }
        }
        //数据表方式最低温度
        public float DT_MinT
        {
            get { return dt_minT; }
            set { dt_minT = value; }
        }
        //数据表方式平均温度
        public float DT_AverageT
        {
            get { return dt_averageT; }
            set { dt_averageT = value; }
        }
        //记录中最高温度
        public float Record_MaxT
        {
            get { return record_maxT; }
            set { record_maxT = value; }
        }
        //记录中最低温度
        public float Record_MinT
        {
            get { return record_minT; }
            set { record_minT = value; }
        }
        //记录中平均温度
        public float Record_averageT
        {
            get { return record_averageT; }
            set { record_averageT = value; }
        }
        //最高湿度
        public float MaxH
        {
            get { return maxH; }
            set { maxH = value; }
        }
        //最低湿度
        public float MinH
        {
            get { return minH; }
            set { minH = value; }
        }
        //平均湿度
        public float AverageH
        {
            get { return averageH; }
            set { averageH = value; }
        }
        //数据表记录点数
        public int DT_DataCount
        {
            // Counts every row in the table, including rows that ComputePar rejected as errors.
            get { return dt_dataCount; }
            set { dt_dataCount = value; }
        }
        //有效温度总和
        public float ValidTemSum
        {
            get { return validTemSum; }
            set { validTemSum = value; }
        }
        //有效温度数
        public int ValidTemCount
        {
            // Rows in the table minus the rows ComputePar counted as errors.
            get { return validTemCount; }
            set { validTemCount = value; }
        }
        //数据表记录第一个采样点时间
        public DateTime Dt_FirstTime
        {
            get { return dt_FirstTime; }
            set { dt_FirstTime = value; }
        }
        //数据表记录最后一个采样点时间
        public DateTime Dt_LastTime
        {
            get { return dt_LastTime; }
            set { dt_LastTime = value; }
        }
        //开始记录时间
        public DateTime RecordBeginTime
        {
            get { return recordBeginTime; }
            set { recordBeginTime = value; }
        }
        //停止记录时间
        public DateTime RecordEndTime
        {
            get { return recordEndTime; }
            set { recordEndTime = value; }
        }
        //记录运行过程中最高温度的时间
        public DateTime DT_MaxVTime
        {
            get { return dt_maxVTime; }
            set { dt_maxVTime = value; }
        }
        //记录运行过程中最低温度的时间
        public DateTime DT_MinVTime
        {
            get { return dt_minVTime; }
            set { dt_minVTime = value; }
        }
        //动力学平均温度
        public float MKT
        {
            get { return mkt; }
            set { mkt = value; }
        }
        //是否继续记录文本
        public string ContinuousWorkText
        {
            get 
            {
                switch (continuousWork)
                {
                    case 0:
                        return Language.LNG_Disable;
                    case 1:
                        return Language.LNG_Enable;
                    default:
                        return Language.LNG_Disable;
                }
            }
        }

        //是否继续记录数值
        public int ContinuousWorkValue
        {
            get
            {
                return continuousWork;
            }

            set
            {
                continuousWork = value;
            }
        }
        //是否允许暂停文本
        public string PauseAllowText
        {
            get 
            {
                switch (pauseAllow)
                {
                    case 0:
                        return Language.LNG_Disable;
                    case 1:
                        return Language.LNG_Enable;
                    default:
                        return Language.LNG_Disable;
                }
            }
        }

        //是否允许暂停数值
        public int PauseAllowValue
        {
            get
            {
                return pauseAllow;
            }

            set
            {
                pauseAllow = value;
            }
        }
        //具有的权限文本
        public string PasswordAllowText
        {
            get
            {
                switch (passwordAllow)
                {
                    case 0:
                        return Language.LNG_NoPassword;
                    case 1:
                        return Language.LNG_Password;
                    default:
                        return Language.LNG_NoPassword;
                }
            }
        }
        //具有的权限数值
        public int PasswordAllowValue
        {
            get
            {
                return passwordAllow;
            }

            set
            {
                passwordAllow = value;
            }
        }

        //是否激活红外文本
        public string ProbeModeTText
        {
            get 
            {
                switch (probeModeT)
                {
                    case 0:
                        return Language.LNG_Internal;
                    case 1:
                        return Language.LNG_External;
                    default:
                        return Language.LNG_Internal;
                }
            }
        }

        //是否激活红外数值
        public int ProbeModeTValue
        {
            get
            {
                return probeModeT;
            }

            set
            {
                probeModeT = value;
            }
        }

        public string ProbeModeH
        {
            get
            {
                return probeModeH;
            }

            set
            {
                probeModeH = value;
            }
        }

        //高低温报警设置文本
        public string AlarmModeTText
        {
            get
            {
                // parameterValue stores 1 for any non-zero two-bit alarm field, so every enabled
                // setting shows as multiple alarm.
                switch (alarmModeT)
                {
                    case 0:
                        return Language.LNG_NoAlarm;
                    case 1:
                        return Language.LNG_MultipleAlarm;
                    default:
                        return Language.LNG_NoAlarm;
                }
            }
        }
        //高低温报警设置数值
        public int AlarmModeTValue
        {
            get
            {
                return alarmModeT;
            }

            set
            {
                alarmModeT = value;
            }
        }

        public string AlarmModeH
        {
            get
            {
                return alarmModeH;
            }

            set
            {
                alarmModeH = value;
            }
        }
        //3个上限的类型
        public string[] AlarmTypeUpTText
        {
            get
            {
                // Every slot starts as single and is then overwritten by its own check, so any
                // non-zero code reads as cumulative. A new array is built on each read, so editing
                // it does not change the stored codes.
                string[] alarmType = new string[] {Language.LNG_Single, Language.LNG_Single, Language.LNG_Single };
                if(alarmTypeUpT[0] == 0)
                {
                    alarmType[0] = Language.LNG_Single;
                }
                else
                {
                    alarmType[0] = Language.LNG_Cumulative;
                }

                if(alarmTypeUpT[1] == 0)
                {
                    alarmType[1] = Language.LNG_Single;
                }
                else
                {
                    alarmType[1] = Language.LNG_Cumulative;
                }

                if (alarmTypeUpT[2] == 0)
                {
                    alarmType[2] = Language.LNG_Single;
                }
                else
                {
                    alarmType[2] = Language.LNG_Cumulative;
                }
                return alarmType;
            }
        }

        //3个上限的类型
        public int[] AlarmTypeUpTValue
        {
            get
            {
                return alarmTypeUpT;
            }

            set
            {
                alarmTypeUpT = value;
            }
        }
        //3个下限的类型
        public string[] AlarmTypeDownTText
        {
            get
            {
                // Same rule as AlarmTypeUpTText, applied to the three lower-limit codes.
                string[] alarmType = new string[] { Language.LNG_Single, Language.LNG_Single, Language.LNG_Single };
                if (alarmTypeDownT[0] == 0)
                {
                    alarmType[0] = Language.LNG_Single;
                }
                else
                {
                    alarmType[0] = Language.LNG_Cumulative;
                }

                if (alarmTypeDownT[1] == 0)
                {
                    alarmType[1] = Language.LNG_Single;
                }
                else
                {
                    alarmType[1] = Language.LNG_Cumulative;
                }

                if (alarmTypeDownT[2] == 0)
                {
                    alarmType[2] = Language.LNG_Single;
                }
                else
                {
                    alarmType[2] = Language.LNG_Cumulative;
                }
                return alarmType;
            }
        }

        //3个下限的类型
        public int[] AlarmTypeDownTValue
        {
            get
            {
                return alarmTypeDownT;
            }

            set
            {
                alarmTypeDownT = value;
            }
        }
        //湿度上限报警
        public string AlarmUpTypeH
        {
            get
            {
                return alarmUpTypeH;
            }

            set
            {
                alarmUpTypeH = value;
            }
        }
        //湿度下限报警
        public string AlarmDownTypeH
        {
            get
            {
                return alarmDownTypeH;
            }

            set
            {
                alarmDownTypeH = value;
            }
        }
        //记录仪状态文本
        public string StateText
        {
            get
            {
                // Codes 1 to 10 match the device state codes; 11 stands for the raw code 0x3f; 0
                // and every other value return an empty string.
                switch (state)
                {
                    case 1:
                        return Language.LNG_WaitVC;
                    case 2:
                        return Language.LNG_NoParam;
                    case 3:
                        return Language.LNG_CFGComplete;
                    case 4:
                        return Language.LNG_WaitManualStart;
                    case 5:
                        return Language.LNG_StartDelay;
                    case 6:
                        return Language.LNG_StartTime;
                    case 7:
                        return Language.LNG_Recording;
                    case 8:
                        return Language.LNG_Pause;
                    case 9:
                        return Language.LNG_Stop;
                    case 10:
                        return Language.LNG_USB;
                    case 11:
                        return Language.LNG_FactoryTest;

                    default:
                        return string.Empty;
                }
            }
        }

        //记录仪状态数值
        public int StateValue
        {
            get
            {
                return state;
            }

            set
            {
                state = value;
            }
        }
        //电池使用情况
        public string Battery
        {
            get { return battery; }
            set { battery = value; }
        }
        //设置终止方式文本
        public string StopModeSetText
        {
            get 
            {
                switch (stopModeSet)
                {
                    case 0:
                        return Language.LNG_ManualStop;
                    case 1:
                        return Language.LNG_MaxCapacityEnable;
                    case 2:
                        return Language.LNG_MaxCapacityDisable;
                    default:
                        return Language.LNG_ManualStop;
                }
            }
        }

        //设置终止方式数值
        public int StopModeSetValue
        {
            get
            {
                return stopModeSet;
            }

            set
            {
                stopModeSet = value;
            }
        }
        //实际终止方式文本
        public string StopModeActualText
        {
            get 
            {
                switch (stopModeActual)
                {
                    // An unknown code reads as the plain manual label, not the manual-stop label
                    // used for code 0.
                    case 0:
                        return Language.LNG_ManualStop;
                    case 1:
                        return Language.LNG_MaxCapacity;
                    case 2:
                        return Language.LNG_Timing;
                    case 3:
                        return Language.LNG_Temporary;
                    case 4:
                        return Language.LNG_SoftwareStop;
                    case 5:
                        return Language.LNG_Error;
                    default:
                        return Language.LNG_Manual;
                }
            }
        }

        //实际终止方式数值
        public int StopModeActualValue
        {
            get
            {
                return stopModeActual;
            }

            set
            {
                stopModeActual = value;
            }
        }
        /// <summary>
        /// getMarkString clears and refills whatever list this holds, including one assigned
        /// through the setter.
        /// </summary>
        public List<string> MarkRecord
        {
            get { return markRecord; }
            set { markRecord = value; }
        }

        //设置时间
        public DateTime SetTime
        {
            get { return setTime; }
            set { setTime = value; }
        }
        //定时启动时间
        public DateTime TimingStart
        {
            get { return timingStart; }
            set { timingStart = value; }
        }
        //定时终止时间
        public DateTime TimingStop
        {
            get { return timingStop; }
            set { timingStop = value; }
        }
        //密码
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        //临时检测时性能报告文本
        public string TemporaryPdfText
        {
            get 
            {
                switch (temporaryPdf)
                {
                    case 0:
                        return Language.LNG_Disable;
                    case 1:
                        return Language.LNG_Enable;
                    default:
                        return Language.LNG_Disable;
                }
            }
        }

        //临时检测时性能报告数值
        public int TemporaryPdfValue
        {
            get
            {
                return temporaryPdf;
            }

            set
            {
                temporaryPdf = value;
            }
        }
        //液晶显示时间
        public string DisplayTime
        {
            get { return displayTime; }
            set { displayTime = value; }
        }

        public string DisplayMode
        {
            get
            {
                return displayMode;
            }

            set
            {
                displayMode = value;
            }
        }

        //点击数量
        public int MarkCount
        {
            get { return markCount; }
            set { markCount = value; }
        }

        //调整温度值
        public float RegulateT
        {
            get { return regulateT; }
            set { regulateT = value; }
        }

        //记录仪的当前日期和时间
        public DateTime LoggerTime
        {
            get { return loggerTime; }
            set { loggerTime = value; }
        }

        /// <summary>
        /// parameterValue sets "Slow", "Normal" or "Quick"; the setter accepts any string.
        /// </summary>
        public string KeySpeed
        {
            get
            {
                return keySpeed;
            }

            set
            {
                keySpeed = value;
            }
        }

        /// <summary>
        /// Raw value of byte 29 in block 0, stored without any mapping.
        /// </summary>
        public int PdfLanguage
        {
            get
            {
                return pdfLanguage;
            }

            set
            {
                pdfLanguage = value;
            }
        }

        //构造函数
        public RC12Parameter()
        {
            
        }

        public RC12Parameter(List<byte []> list)
        {
            // Decodes at once; if the list does not hold exactly ten blocks, every field keeps its
            // default.
            parameterValue(list);
        }

        /// <summary>
        /// 读取参数表里的参数读取的参数放到parameter中
        /// </summary>
        /// <param name="parameterList"></param>
        public void parameterValue(List<byte[]> parameterList)
        {
            // Any exception while decoding, such as a block too short for an index, stops at that
            // point and shows the communication-error message; fields decoded before it keep their
            // new values.
            try
            {
                // Every block index below is relative to this 11-byte offset, except the
                // description loops, which use absolute indices starting at 11.
                int offset = 11;
                // Any other block count skips decoding entirely, shows no message and leaves every
                // field untouched.
                if (parameterList.Count == 10)
                {
                    // Big-endian 16-bit model number: bytes 0x00 and 0x0C give 0*256+12 = 12, so
                    // model becomes "RC-12".
                    model = "RC-" + (parameterList[0][0 + offset] * 256 + parameterList[0][1 + offset]).ToString();
                    //序列号
                    for (int i = 2; i <= 14; i++)
                        serialNum += AscIIToChr(parameterList[0][i + offset]);
                    // Removes the NUL padding from the 13 bytes at positions 2 to 14.
                    serialNum = serialNum.Replace("\0", "");

                    //追踪序列号
                    for (int i = 16; i <= 28; i++)
                        travelNum += AscIIToChr(parameterList[0][i + offset]);
                    // Same padding removal for the 13 bytes at positions 16 to 28.
                    travelNum = travelNum.Replace("\0", "");
                    //导出pdf文件的语言
                    pdfLanguage = parameterList[0][29 + offset];

                    //启动模式
                    if ((parameterList[0][32 + offset] & 0x07) == 0)
                        startMode = 0;
                    else if ((parameterList[0][32 + offset] & 0x07) == 1)
                        startMode = 1;
                    else
                        startMode = 2;

                    //设置终止方式
                    if (((parameterList[0][32 + offset] >> 3) & 0x07) == 0)
                    {
                        // Byte 32 packs start mode in bits 0–2 (0, 1, anything else 2), stop mode
                        // in bits 3–5 by the same rule, continuous recording in bit 6 and pause
                        // permission in bit 7. Example: 0x49 gives start 1, stop 1, continuous 1,
                        // pause 0.
                        stopModeSet = 0;
                    }
                    else if (((parameterList[0][32 + offset] >> 3) & 0x07) == 1)
                    {
                        stopModeSet = 1;
                    }
                    else
                        stopModeSet = 2;

                    //继续记录
                    if (((parameterList[0][32 + offset] >> 6) & 0x01) == 1)
                        continuousWork = 1;
                    else
                        continuousWork = 0;

                    //暂停模式
                    if (((parameterList[0][32 + offset] >> 7) & 0x01) == 1)
                        pauseAllow = 1;
                    else
                        pauseAllow = 0;


                    //权限---主机密码保护
                    if (((parameterList[0][33 + offset]) & 0x01) == 0x01)
                        passwordAllow = 1;
                    else
                        passwordAllow = 0;

                    //红外激活
                    if (((parameterList[0][33 + offset] >> 1) & 0x01) == 0x01)
                    {
                        // Byte 33 holds password protection in bit 0, the temperature probe in bit
                        // 1, the humidity probe in bit 2, the unit in bit 3 (0 is °C) and the
                        // alarm mode in bits 4–5. The temperature alarm is on for any non-zero
                        // mode; the humidity alarm only for exactly 1.
                        probeModeT = 1;
                        // Also writes the shared Communal.probeM, so the probe label ends up in
                        // shared state as well as in this instance.
                        Communal.probeM = Language.LNG_External;
                    }
                    else
                    {
                        probeModeT = 0;
                        Communal.probeM = Language.LNG_Internal;
                    }    

                    //红外激活 
                    if (((parameterList[0][33 + offset] >> 2) & 0x01) == 0x01)
                        probeModeH = Language.LNG_External;
                    else
                        probeModeH = Language.LNG_Internal;
                    

                    //温度单位
                    if (((parameterList[0][33 + offset] >> 3) & 0x01) == 0)
                        temType = "°C";
                    else
                        temType = "°F";

                    //高低温报警
                    if (((parameterList[0][33 + offset] >> 4) & 0x03) == 0)
                        alarmModeT = 0;//不允许报警
                    else
                        alarmModeT = 1;//允许报警

                    //湿度报警
                    if (((parameterList[0][33 + offset] >> 4) & 0x03) == 1)
                        alarmModeH = Language.LNG_Single;//允许报警
                    else
                        alarmModeH = Language.LNG_NoAlarm;//不允许
                    
                    //上限3类型
                    if((parameterList[0][34 + offset] & 0x01) == 0)
                        alarmTypeUpT[2] = 0;
                    else
                        alarmTypeUpT[2] = 1;
                    //上限2类型
                    if((parameterList[0][34 + offset] >> 1 & 0x01) == 0)
                        alarmTypeUpT[1] = 0;
                    else
                        alarmTypeUpT[1] = 1;

                    //上限1类型
                    if ((parameterList[0][34 + offset] >> 2 & 0x01) == 0)
                        alarmTypeUpT[0] = 0;
                    else
                        alarmTypeUpT[0] = 1;

                    //下限1类型
                    if ((parameterList[0][34 + offset] >> 3 & 0x01) == 0)
                        alarmTypeDownT[0] = 0;
                    else
                        alarmTypeDownT[0] = 1;

                    //下限2类型
                    if ((parameterList[0][34 + offset] >> 4 & 0x01) == 0)
                        alarmTypeDownT[1] = 0;
                    else
                        alarmTypeDownT[1] = 1;

                    //下限3类型
                    if ((parameterList[0][34 + offset] >> 5 & 0x01) == 0)
                        alarmTypeDownT[2] = 0;
                    else
                        alarmTypeDownT[2] = 1;
                    //湿度上限报警
                    if ((parameterList[0][35 + offset] & 0x01) == 0)
                        alarmUpTypeH = Language.LNG_Single;
                    else
                        alarmUpTypeH = Language.LNG_Cumulative;
                    //湿度下限报警
                    if (((parameterList[0][35 + offset] >> 1) & 0x01) == 0)
                        alarmDownTypeH = Language.LNG_Single;
                    else
                        alarmDownTypeH = Language.LNG_Cumulative;

                    //GMT值
                    timeZone = UTC(parameterList[0][36 + offset] & 0x1f);

                    //记录仪状态
                    switch (parameterList[0][37 + offset] & 0x3f)
                    {
                        // State is bits 0–5 of byte 37. Before this switch, byte 34 bits 0–2 set
                        // upper types 3, 2, 1 (reverse order) and bits 3–5 set lower types 1, 2,
                        // 3. Byte 35 bits 0–1 give the humidity alarm types, and the low five bits
                        // of byte 36 go to UTC.
                        case 0x01:
                            state = 1;
                            break;
                        case 0x02:
                            state = 2;
                            // Code 2 returns from parameterValue at once. Key speed, dates,
                            // delays, limits, password, description and the whole run summary keep
                            // their earlier values.
                            return;
                        case 0x03:
                            state = 3;
                            break;
                        case 0x04:
                            state = 4;
                            break;
                        case 0x05:
                            state = 5;
                            break;
                        case 0x06:
                            state = 6;
                            break;
                        case 0x07:
                            state = 7;
                            break;
                        case 0x08:
                            state = 8;
                            break;
                        case 0x09:
                            state = 9;
                            break;
                        case 0x0a:
                            state = 10;
                            break;
                        case 0x3f:
                            state = 11;
                            break;
                        default:
                            // Any code without a case, including 0 and 0x0b to 0x3e, stores 0,
                            // which StateText shows as empty text.
                            state = 0;
                            break;
                    }

                    //键速
                    switch ((parameterList[0][37 + offset] >> 6) & 0x03)
                    {
                        // Key speed is bits 6–7 of byte 37; the value 3 has no case, so keySpeed
                        // keeps its previous value.
                        case 0x00:
                            keySpeed = "Slow";
                            break;
                        case 0x01:
                            keySpeed = "Normal";
                            break;
                        case 0x02:
                            keySpeed = "Quick";
                            break;
                    }

                    //实际终止方式
                    if ((parameterList[0][38 + offset] & 0x07) == 0x00)
                        stopModeActual = 0;
                    else if ((parameterList[0][38 + offset] & 0x07) == 0x01)
                        stopModeActual = 1;
                    else if ((parameterList[0][38 + offset] & 0x07) == 0x02)
                        stopModeActual = 2;
                    else if ((parameterList[0][38 + offset] & 0x07) == 0x03)
                        stopModeActual = 3;
                    else if ((parameterList[0][38 + offset] & 0x07) == 0x04)
                        stopModeActual = 4;
                    else if ((parameterList[0][38 + offset] & 0x07) == 0x05)
                        stopModeActual = 5;

                    //临时检测生成pdf
                    if (((parameterList[0][38 + offset] >> 3) & 0x01) == 0)
                        temporaryPdf = 0;
                    else
                        temporaryPdf = 1;

                    // Byte 38 holds the actual stop mode in bits 0–2 (codes 6 and 7 leave
                    // stopModeActual unchanged), the temporary-PDF flag in bit 3 and the
                    // display-time code switched on here in bits 4–7.
                    switch ((parameterList[0][38 + offset] >> 4) & 0x0f)
                    {
                        case 0x00:
                            displayTime = "0";
                            break;
                        case 0x01:
                            displayTime = "15";
                            break;
                        case 0x0f:
                            displayTime = Language.LNG_Forever;
                            break;
                        default:
                            // Only codes 0, 1 and 15 are named; 2 to 14 fall back to "0".
                            displayTime = "0";
                            break;
                    }

                    // Battery level is bits 0–2 of byte 39; codes 5 to 7 show as full, like code
                    // 4.
                    switch (parameterList[0][39 + offset] & 0x07)
                    {
                        case 0x00:
                            battery = Language.LNG_Error;
                            break;
                        case 0x01:
                            battery = Language.LNG_Warring;
                            break;
                        case 0x02:
                            battery = Language.LNG_Empty;
                            break;
                        case 0x03:
                            battery = Language.LNG_Half;
                            break;
                        case 0x04:
                            battery = Language.LNG_Full;
                            break;
                        default:
                            battery = Language.LNG_Full;
                            break;
                    }

                    //设置时间
                    try
                    {
                        // Date layout is year after 2000, month, then day at +3 with +2 skipped,
                        // then hour, minute and second. An invalid field such as month 0 makes the
                        // DateTime constructor throw.
                        setTime = new DateTime(2000 + parameterList[0][40 + offset], parameterList[0][41 + offset], parameterList[0][43 + offset],
                                              parameterList[0][44 + offset], parameterList[0][45 + offset], parameterList[0][46 + offset]);
                    }
                    catch
                    {
                        // Fallback used for every unreadable device date in this class: 2001-01-01
                        // 01:01:01.
                        setTime = new DateTime(2001, 1, 1, 1, 1, 1);
                    }

                    //定时启动时间
                    try
                    {
                        // Timed start uses the same date layout at positions 0 to 6 of block 1.
                        timingStart = new DateTime(2000 + parameterList[1][0 + offset], parameterList[1][1 + offset], parameterList[1][3 + offset],
                                            parameterList[1][4 + offset], parameterList[1][5 + offset], parameterList[1][6 + offset]);
                    }
                    catch
                    {
                        timingStart = new DateTime(2001, 1, 1, 1, 1, 1);
                    }

                    //定时终止时间
                    try
                    {
                        // Timed stop uses the same date layout at positions 8 to 14 of block 1.
                        timingStop = new DateTime(2000 + parameterList[1][8 + offset], parameterList[1][9 + offset], parameterList[1][11 + offset],
                                              parameterList[1][12 + offset], parameterList[1][13 + offset], parameterList[1][14 + offset]);
                    }
                    catch
                    {
                        timingStop = new DateTime(2001, 1, 1, 1, 1, 1);
                    }

                    //启动延迟
                    delayTime = (parameterList[1][16 + offset] * 256 + parameterList[1][17 + offset]) * 10;
                    // Each high*256+low pair in this method is big-endian: 0x01 and 0x2C give 300.
                    // The start delay just above and the interval below multiply such a count by
                    // 10.
                    totalRecord = parameterList[1][20 + offset] * 256 + parameterList[1][21 + offset];
                    // Bytes 22 and 23, between these two counts, hold the humidity alarm flags
                    // read at the end of the method.
                    actualNumber = parameterList[1][24 + offset] * 256 + parameterList[1][25 + offset];
                    //采样间隔
                    interval = (parameterList[1][28 + offset] * 256 + parameterList[1][29 + offset]) * 10;
                    //调整值
                    regulateT = byteToSingle(parameterList[1][30 + offset] * 256 + parameterList[1][31 + offset]);
                    //上限值和下限值
                    upLimitT[0] = byteToSingle(parameterList[1][36 + offset] * 256 + parameterList[1][37 + offset]);
                    // Upper limits are stored in reverse: bytes 36–37 hold limit 1, 34–35 limit 2
                    // and 32–33 limit 3. Lower limits 1 to 3 run forward from byte 38, and the
                    // adjustment value sits at 30–31.
                    upLimitT[1] = byteToSingle(parameterList[1][34 + offset] * 256 + parameterList[1][35 + offset]);
                    upLimitT[2] = byteToSingle(parameterList[1][32 + offset] * 256 + parameterList[1][33 + offset]);
                    downLimitT[0] = byteToSingle(parameterList[1][38 + offset] * 256 + parameterList[1][39 + offset]);
                    downLimitT[1] = byteToSingle(parameterList[1][40 + offset] * 256 + parameterList[1][41 + offset]);
                    downLimitT[2] = byteToSingle(parameterList[1][42 + offset] * 256 + parameterList[1][43 + offset]);

                    //上限1~3报警延迟
                    upDelayAlarmT[0] = (parameterList[2][4 + offset] * 256 + parameterList[2][5 + offset]) * 10;
                    // Block 2 reverses the upper alarm delays the same way: bytes 4–5 give limit 1
                    // and bytes 0–1 give limit 3, each count multiplied by 10.
                    upDelayAlarmT[1] = (parameterList[2][2 + offset] * 256 + parameterList[2][3 + offset]) * 10;
                    upDelayAlarmT[2] = (parameterList[2][0 + offset] * 256 + parameterList[2][1 + offset]) * 10;
                    //下限1~3报警延迟
                    downDelayAlarmT[0] = (parameterList[2][6 + offset] * 256 + parameterList[2][7 + offset]) * 10;
                    // Lower alarm delays run forward from byte 6, unlike the upper ones.
                    downDelayAlarmT[1] = (parameterList[2][8 + offset] * 256 + parameterList[2][9 + offset]) * 10;
                    downDelayAlarmT[2] = (parameterList[2][10 + offset] * 256 + parameterList[2][11 + offset]) * 10;
                    //湿度上限、下限报警延迟
                    delayAlarmUpH = (parameterList[2][24 + offset] * 256 + parameterList[2][25 + offset]) * 10;
                    // The humidity delays use bytes 24–25 and 26–27 of block 2, with the same
                    // multiply-by-10 rule.
                    delayAlarmDownH = (parameterList[2][26 + offset] * 256 + parameterList[2][27 + offset]) * 10;
                    //密码
                    password = AscIIToChr(parameterList[2][32 + offset]) + AscIIToChr(parameterList[2][33 + offset]) + AscIIToChr(parameterList[2][34 + offset])
                               + AscIIToChr(parameterList[2][35 + offset]) + AscIIToChr(parameterList[2][36 + offset]) + AscIIToChr(parameterList[2][37 + offset]);
                    // The six password bytes just above each pass through AscIIToChr. NUL bytes
                    // stay in the password as characters, because no Replace follows here.
                    try
                    {
                        // Logger clock uses the same date layout at positions 40 to 46 of block 2.
                        loggerTime = new DateTime(2000 + parameterList[2][40 + offset], parameterList[2][41 + offset], parameterList[2][43 + offset],
                                            parameterList[2][44 + offset], parameterList[2][45 + offset], parameterList[2][46 + offset]);
                    }
                    catch
                    {
                        loggerTime = new DateTime(2001, 1, 1, 1, 1, 1);
                    }
                    //描述
                    //part1  description part 1
                    byte[] by = new byte[100];
                    // The description is 52 bytes from block 3 (indices 11–62) followed by 48
                    // bytes from block 4 (11–58), together filling all 100 bytes of by.
                    for (int i = 11; i <= 62; i++)
                        by[i - 11] = parameterList[3][i];
                    //part2  description part 2
                    for (int i = 11; i <= 58; i++)
                        by[52 + (i - 11)] = parameterList[4][i];

                    // Decoded with the encoding for code page 0; the NUL bytes, including any
                    // unused tail of by, are removed next.
                    travelDSC = Encoding.GetEncoding(0).GetString(by);
                    travelDSC = travelDSC.Replace("\0", "");


                    //记录开始时间
                    try
                    {
                        // Record start time uses the same date layout at positions 8 to 14 of
                        // block 5.
                        recordBeginTime = new DateTime(2000 + parameterList[5][8 + offset], parameterList[5][9 + offset], parameterList[5][11 + offset],
                                                   parameterList[5][12 + offset], parameterList[5][13 + offset], parameterList[5][14 + offset]);
                    }
                    catch (Exception)
                    {
                        recordBeginTime = new DateTime(2001, 1, 1, 1, 1, 1);
                    }


                    //第一个允许记录点 parameter 6
                    byte[] record = new byte[8];
                    // The first 8 bytes of block 6 hold one packed sample, which
                    // fun_FirstAllowRecord decodes.
                    record[0] = parameterList[6][0 + offset];
                    record[1] = parameterList[6][1 + offset];
                    record[2] = parameterList[6][2 + offset];
                    record[3] = parameterList[6][3 + offset];
                    record[4] = parameterList[6][4 + offset];
                    record[5] = parameterList[6][5 + offset];
                    record[6] = parameterList[6][6 + offset];
                    record[7] = parameterList[6][7 + offset];
                    Dictionary<string, object> firstRecord = fun_FirstAllowRecord(record);
                    // An empty result, produced when the first byte is 0xff, leaves the
                    // first-trigger texts at N/A. If the sample's date is invalid, the result
                    // holds Mark, Pause and Stop but no Time, so the lookup below throws and the
                    // catch writes "N/A".
                    if (firstRecord.Count != 0)
                    {
                        try
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                // All three upper and all three lower entries receive the same
                                // sample time.
                                firstTiggeredUp[i] = firstRecord["Time"].ToString();
                                firstTiggeredDown[i] = firstRecord["Time"].ToString();
                            }
                        }
                        catch
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                firstTiggeredUp[i] = "N/A";
                                firstTiggeredDown[i] = "N/A";
                            }
                        }
                    }

                    #region 运行状态

                    // 32-bit big-endian seconds: 0x00 0x01 0x5F 0x90 is 90000, which timeStr shows
                    // as "1D 1H 0M 0S".
                    int totalTime = parameterList[7][0 + offset] * 256 * 256 * 256 + parameterList[7][1 + offset] * 256 * 256 + parameterList[7][2 + offset] * 256 + parameterList[7][3 + offset];
                    elapsedTime = timeStr(totalTime);
                    // Device-side summary values, kept apart from the dt_ values that ComputePar
                    // derives from the sample table.
                    record_maxT = byteToSingle(parameterList[7][16 + offset] * 256 + parameterList[7][17 + offset]);
                    record_minT = byteToSingle(parameterList[7][24 + offset] * 256 + parameterList[7][25 + offset]);
                    record_averageT = byteToSingle(parameterList[7][32 + offset] * 256 + parameterList[7][33 + offset]);
                    mkt = byteToSingle(parameterList[7][34 + offset] * 256 + parameterList[7][35 + offset]);

                    //上限3报警状态
                    if (parameterList[8][0 + offset] == 1)
                        alarmStatusUp[2] = Language.LNG_Alarm;
                    else
                        alarmStatusUp[2] = Language.LNG_OK;

                    //上限3超限总时间计数
                    int totUpTime3 = parameterList[8][9 + offset] * 256 * 256 * 256 + parameterList[8][10 + offset] * 256 * 256 + parameterList[8][11 + offset] * 256 + parameterList[8][12 + offset];
                    // Block 8 holds upper limits 3, 2 and 1 in 16-byte groups starting at 0, 16
                    // and 32. Each group has a status byte at +0 (1 means alarm), the seconds over
                    // the limit at +9..+12 and the event count at +13..+14.
                    totalTimeUp[2] = timeStr(totUpTime3);
                    alarmEventUpNumber[2] = (parameterList[8][13 + offset] * 256 + parameterList[8][14 + offset]);

                    //上限2报警状态和计数
                    if (parameterList[8][16 + offset] == 1)
                        alarmStatusUp[1] = Language.LNG_Alarm;
                    else
                        alarmStatusUp[1] = Language.LNG_OK;

                    int totUpTime2 = parameterList[8][25 + offset] * 256 * 256 * 256 + parameterList[8][26 + offset] * 256 * 256 + parameterList[8][27 + offset] * 256 + parameterList[8][28 + offset];
                    totalTimeUp[1] = timeStr(totUpTime2);
                    alarmEventUpNumber[1] = (parameterList[8][29 + offset] * 256 + parameterList[8][30 + offset]);

                    //上限1报警状态和计数
                    if (parameterList[8][32 + offset] == 1)
                        alarmStatusUp[0] = Language.LNG_Alarm;
                    else
                        alarmStatusUp[0] = Language.LNG_OK;
                    int totUpTime1 = parameterList[8][41 + offset] * 256 * 256 * 256 + parameterList[8][42 + offset] * 256 * 256 + parameterList[8][43 + offset] * 256 + parameterList[8][44 + offset];
                    totalTimeUp[0] = timeStr(totUpTime1);
                    //总计数
                    alarmEventUpNumber[0] = (parameterList[8][45 + offset] * 256 + parameterList[8][46 + offset]);

                    //下限1报警状态和计数
                    if (parameterList[9][0 + offset] == 1)
                        alarmStatusDown[0] = Language.LNG_Alarm;
                    else
                        alarmStatusDown[0] = Language.LNG_OK;

                    // Block 9 uses the same group layout for the lower limits, but in forward
                    // order 1, 2, 3.
                    int totDownTime1 = parameterList[9][9 + offset] * 256 * 256 * 256 + parameterList[9][10 + offset] * 256 * 256 + parameterList[9][11 + offset] * 256 + parameterList[9][12 + offset];
                    totalTimeDown[0] = timeStr(totDownTime1);
                    //总计数
                    alarmEventDownNumber[0] = (parameterList[9][13 + offset] * 256 + parameterList[9][14 + offset]);

                    //下限2报警状态和计数
                    if (parameterList[9][16 + offset] == 1)
                        alarmStatusDown[1] = Language.LNG_Alarm;
                    else
                        alarmStatusDown[1] = Language.LNG_OK;
                    int totDownTime2 = parameterList[9][25 + offset] * 256 * 256 * 256 + parameterList[9][26 + offset] * 256 * 256 + parameterList[9][27 + offset] * 256 + parameterList[9][28 + offset];
                    totalTimeDown[1] = timeStr(totDownTime2);
                    //总计数
                    alarmEventDownNumber[1] = (parameterList[9][29 + offset] * 256 + parameterList[9][30 + offset]);

                    //下限3报警状态和计数
                    if (parameterList[9][32 + offset] == 1)
                        alarmStatusDown[2] = Language.LNG_Alarm;
                    else
                        alarmStatusDown[2] = Language.LNG_OK;
                    int totDownTime3 = parameterList[9][41 + offset] * 256 * 256 * 256 + parameterList[9][42 + offset] * 256 * 256 + parameterList[9][43 + offset] * 256 + parameterList[9][44 + offset];
                    totalTimeDown[2] = timeStr(totDownTime3);
                    //总计数
                    alarmEventDownNumber[2] = (parameterList[9][45 + offset] * 256 + parameterList[9][46 + offset]);

                    // Subtracts only the limit-1 times: 3600 total minus 600 below and 300 above
                    // gives 2700, shown as "0D 0H 45M 0S". A negative result prints as zero.
                    int totTime = totalTime - totDownTime1 - totUpTime1;
                    reasonableTime = timeStr(totTime);
                    //湿度上限湿度下限
                    if (parameterList[1][22 + offset] == 1)//上限
                    {
                        // Byte 22 of block 1 sets the humidity upper status and byte 23 the lower
                        // one; each single flag fills all three entries alike.
                        alarmStatusUpH[0] = Language.LNG_Alarm;
                        alarmStatusUpH[1] = Language.LNG_Alarm;
                        alarmStatusUpH[2] = Language.LNG_Alarm;
                    }
                    else
                    {
                        alarmStatusUpH[0] = Language.LNG_OK;
                        alarmStatusUpH[1] = Language.LNG_OK;
                        alarmStatusUpH[2] = Language.LNG_OK;
                    }

                    if (parameterList[1][23 + offset] == 1)//下限
                    {
                        alarmStatusDownH[0] = Language.LNG_Alarm;
                        alarmStatusDownH[1] = Language.LNG_Alarm;
                        alarmStatusDownH[2] = Language.LNG_Alarm;
                    }
                    else
                    {
                        alarmStatusDownH[0] = Language.LNG_OK;
                        alarmStatusDownH[1] = Language.LNG_OK;
                        alarmStatusDownH[2] = Language.LNG_OK;
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                // The same message appears for every exception, whether the cause is a short
                // block, an out-of-range character code or any other failure.
                MessageBox.Show(Language.LNG_CommError);
            }
        }

        //得到第一笔有效记录
        private Dictionary<string,object> fun_FirstAllowRecord(byte[] byteRecord)
        {
            // Returns an empty dictionary when the first byte is 0xff, and a partial one when
            // decoding throws partway through.
            Dictionary<string,object> firstRecord = new Dictionary<string,object>();
            try
            {
                if (byteRecord[0] != 0xff)
                {
                    // Byte 0 bits 0–2 are the mark, pause and stop flags; bit 3 is the temperature
                    // sign used below.
                    firstRecord.Add("Mark", (byteRecord[0] & 0x01));
                    firstRecord.Add("Pause", ((byteRecord[0] >> 1) & 0x01));
                    firstRecord.Add("Stop", ((byteRecord[0] >> 2) & 0x01));

                    // Bit-packed date: year from b2 bits 0–6, month from b3 bits 0–2 shifted left
                    // plus b2 bit 7, day from b3 bits 3–7. Hour comes from b4 bits 0–4, minute
                    // from b6 bits 0–5, second from b1 bits 2–7. Example: b3 bits 0–2 = 3 and b2
                    // bit 7 = 1 give month 7.
                    DateTime recordTime = new DateTime(2000 + (byteRecord[2] & 0x7f), ((byteRecord[3] & 0x07) << 1) + ((byteRecord[2] >> 7) & 0x01),
                                                  (byteRecord[3] >> 3) & 0x1f, byteRecord[4] & 0x1f, byteRecord[6] & 0x3f, (byteRecord[1] >> 2) & 0x3f);
                    // Stored as text in the shared Communal date and time formats, so changing
                    // those formats changes what this key holds.
                    firstRecord.Add("Time", recordTime.ToString(Communal.datetype + " " + Communal.timetype));
                    //计算温度
                    int rawT = (byteRecord[5] << 3) + (byteRecord[4] >> 5);
                    // Temperature is 11 bits in tenths: b5 shifted left 3 plus the top three bits
                    // of b4, negated when bit 3 of byte 0 is set. Example: b5 = 0x19 and b4 = 0x40
                    // give 25*8+2 = 202, which is 20.2.
                    float recordT;
                    if (((byteRecord[0] >> 3) & 0x01) == 0)
                        recordT = (float)((double)rawT / 10);
                    else
                        recordT = (float)((double)-rawT / 10);
                    firstRecord.Add("Temp", recordT);
                    //计算湿度
                    int rawH = (byteRecord[7] << 3) + byteRecord[6] >> 5;
                    float recordH;
                    // Values of 2048 and above count as negative after 2048 is removed: 2053 gives
                    // -0.5.
                    if (rawH < 2048)
                        recordH = (float)((double)rawH / 10);
                    else
                        recordH = (float)-(((double)rawH - 2048) / 10);

                    firstRecord.Add("Hum", recordH);
                }
                return firstRecord;
            }
            catch (Exception)
            {
                // Returns whatever keys were added before the failure, so callers can receive a
                // dictionary without Time.
                return firstRecord;
            }
        }


        //提取标记点数据
        private void getMarkList(byte[] markRecord,int len)
        {
            // Parsing is done by Communal.analysisRecord. The results are appended to
            // markRecordList, which this class never clears, so repeated calls accumulate marks.
            List<Dictionary<string, object>> record = new List<Dictionary<string,object>>();
            record = Communal.analysisRecord(markRecord, len);
            for (int i = 0; i < record.Count; i++)
            {
                markRecordList.Add(record[i]);
            }
        }
        

        //获取MarkRecord String
        private void getMarkString(List<Dictionary<string,object>>  markList)
        {
            // Rebuilds markRecord from scratch with one numbered line per entry, such as "1:<time>
            // 23.5°C".
            markRecord.Clear();
            for (int i = 0; i < markList.Count; i++)
            {
                StringBuilder markRecordString = new StringBuilder();
                //mark count
                markRecordString.Append((i+1).ToString() + ":");
                //mark time
                string markRecordTime = Convert.ToDateTime(markList[i]["Time"]).ToString(Communal.datetype + " " + Communal.timetype);
                // Time is reformatted with the shared Communal date and time formats, followed by
                // a space before the reading.
                markRecordString.Append(markRecordTime + " ");
                // Checks run in order: a pause flag of "1" wins, then readings equal to the USB or
                // error values from application settings, and otherwise the number with the unit.
                // The (float) casts need Temp to be a boxed float.
                string T_content;
                //mark type
                if (markList[i]["Pause"].ToString() == "1") 
                {
                    T_content = Language.LNG_Pause;
                }
                else if ((float)markList[i]["Temp"] == TORBENIA.Properties.Settings.Default.USBTemp)
                {
                    T_content = Language.LNG_USB;
                }
                else if ((float)markList[i]["Temp"] == TORBENIA.Properties.Settings.Default.ErrorTemp)
                {
                    
                    T_content = Language.LNG_NC;
                }
                else
                {
                    T_content = markList[i]["Temp"].ToString() + TemType;
                }
                markRecordString.Append(T_content);
                markRecord.Add(markRecordString.ToString());
            }
            
        }

        /// <summary>
        /// 将字节转换为浮点数
        /// </summary>
        /// <param name="byteValue">二进制数据</param>
        /// <returns>浮点数值</returns>
        private float byteToSingle(int byteValue)
        {
            try
            {
                float arg;//换算后的温度
                // Sign-magnitude tenths: 0xffff means no value and returns 0, values below 0x8000
                // are divided by 10 (250 gives 25.0), and from 0x8000 up the low 15 bits are
                // negated (0x8019 gives -2.5).
                if (byteValue == 0xffff)
                    arg = 0;
                else if (byteValue < 32768)//0x8000
                    arg = ((float)byteValue) / 10;
                else
                    arg = -(float)(byteValue - 32768) / 10;
                return arg;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 将ASCII码转换成字符
        /// </summary>
        /// <param name="asciiCode"></param>
        /// <returns></returns>
        private string AscIIToChr(int asciiCode)
        {            
            // Values outside 0–255 throw, which parameterValue's catch reports as a communication
            // error. ASCIIEncoding turns bytes 128–255 into "?" and keeps 0 as a NUL character for
            // callers to strip.
            if (asciiCode >= 0 && asciiCode <= 255)
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                return asciiEncoding.GetString(byteArray);
            }
            else
                throw new Exception(Language.LNG_AsciiNotValid);
        }

        /// <summary>
        /// 计算参数
        /// </summary>
        /// <param name="DT"></param>
        public void ComputePar(DataTable DT)
        {
            // Expects Temp (boxed float) and Time (DateTime) columns and at least one row. With an
            // empty table the dt_ extremes and average are still written; reading the last row
            // then throws, and the count and time fields keep their old values.
            try
            {
                //最大值、最小值和时间
                float maxT = -300;
                // Starting values lie beyond any expected reading, so the first valid row replaces
                // both. If no row is valid they stay -300 and 300, and both times keep the
                // 2001-01-01 01:01:01 fallback.
                float minT = 300;
                DateTime maxVTime = new DateTime(2001, 1, 1, 1, 1, 1);
                DateTime minVTime = new DateTime(2001, 1, 1, 1, 1, 1);
                //错误次数
                int ErrorSum = 0;
                //有效温度总和
                float validTemSum = 0;

                #region 计算赋值
                DataRow row;

                try
                {
                    // Columns are read as both "Temp"/"temp" and "Time"/"time"; DataTable falls
                    // back to case-insensitive column lookup, so both spellings reach the same
                    // column when only one exists.
                    for (int i = 0; i < DT.Rows.Count; i++)
                    {
                        
                        //空值或非数值: 计为错误, 继续扫描
                        if (!(DT.Rows[i]["Temp"] is float))
                        {
                            // A Temp that is not a boxed float, including DBNull, counts as an
                            // error and the row is skipped.
                            ErrorSum += 1;
                            continue;
                        }
                        //错误码和USB通信错误码
                        if (Convert.ToSingle(DT.Rows[i]["Temp"]) == TORBENIA.Properties.Settings.Default.ErrorTemp | (float) DT.Rows[i]["Temp"] == TORBENIA.Properties.Settings.Default.USBTemp)
                        {
                            // Readings equal to the configured error or USB values also count as
                            // errors; the single | evaluates both comparisons.
                            ErrorSum += 1;
                            continue;
                        }
                        row = DT.Rows[i];
                        validTemSum += (float)row["temp"];
                        //最大值
                        if ((float)row["temp"] > maxT)
                        {
                            // Strict comparisons keep the earliest row when the maximum or minimum
                            // value repeats.
                            maxT = (float)row["temp"];
                            maxVTime = (DateTime)row["time"];
                        }
                        //最小值
                        if ((float)row["temp"] < minT)
                        {
                            minT = (float)row["temp"];
                            minVTime = (DateTime)row["time"];
                        }
                    }
                    // Marks are formatted and counted only while Communal.nowWork equals the
                    // upload-data text; otherwise markRecord and markCount keep their earlier
                    // values.
                    if (Communal.nowWork == Language.LNG_UploadData)
                    {
                        getMarkString(markRecordList);
                        //点击数量
                        markCount = 0;
                        for (int i = 0; i < markRecordList.Count; i++)
                        {
                            // Counts marks stamped at or after the table's first row; earlier
                            // marks still get a line in markRecord but are not counted.
                            if (Convert.ToDateTime(markRecordList[i]["Time"]) >= Convert.ToDateTime(DT.Rows[0]["Time"]))
                            {
                                markCount++;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A failure in the scan or the mark handling ends that block early and adds
                    // one to ErrorSum; the values found so far are still stored below.
                    ErrorSum += 1;
                }
                #endregion

                dt_maxT = maxT;
                dt_minT = minT;
                dt_maxVTime = maxVTime;
                dt_minVTime = minVTime;
                this.ValidTemSum = validTemSum;
                ValidTemCount = DT.Rows.Count - ErrorSum;
                // Example: 100 rows with 4 errors gives 96 valid readings, and the average is the
                // sum divided by 96. With no valid rows, float division gives NaN rather than
                // throwing.
                dt_averageT = ValidTemSum / ValidTemCount;

                //记录结束时间
                recordEndTime = (DateTime)DT.Rows[DT.Rows.Count - 1]["Time"];
                // End, first and last times come straight from the first and last rows, so the
                // table's row order decides them.
                dt_dataCount = DT.Rows.Count;
                dt_FirstTime = (DateTime)DT.Rows[0]["Time"];
                dt_LastTime = (DateTime)DT.Rows[DT.Rows.Count - 1]["Time"];
            }
            catch (Exception ex)
            {
                // Shows the full exception text, unlike the fixed message in parameterValue.
                MessageBox.Show(ex.ToString());
            }
        }

        //报警计算方法
        private void AlarmPar(DataTable DT, DataRow row, string alarmType, ref int alarmTotal, ref int alarmCumulant, int alarmDelay, ref int alramCount, ref bool CountAddAllow, ref bool firstTimeAllow, ref string firstTime,ref string alarmStatus)
        {
            // The table's first sample never adds to the totals; only later rows do, and only they
            // can set the first alarm time.
            if ((DateTime)row["time"] != (DateTime)DT.Rows[0]["time"])
            {
                alarmTotal += 1;
                alarmCumulant += 1;
                // Fires once per first-time flag. With Interval 60 and a delay of 300, the fifth
                // counted row gives 5*60 = 300 and records its time and the alarm status.
                if (alarmCumulant * Interval >= alarmDelay && !firstTimeAllow)
                {
                    firstTime = ((DateTime)row["time"]).ToString(Communal.datetype + " " + Communal.timetype);
                    alarmStatus = Language.LNG_Alarm;//报警状态
                    firstTimeAllow = true;//上限第一次允许报警
                }
            }
            // alramCount grows by one only while CountAddAllow is false, then the flag is set, so
            // later calls leave the count alone until something clears it.
            if (!CountAddAllow)
            {
                alramCount += 1;
                CountAddAllow = true;
            }
        }
        //UTC时间值
        private string UTC(int utc)
        {
            string returnValue;
            // Codes 0 to 12 are east offsets, and 13 and up count back from 24: 5 gives " +05:00"
            // and 19 gives " -05:00".
            if (utc <= 12)
                returnValue = Language.LNG_UTC + " +" + utc.ToString("00") + ":00";
            else
                returnValue = Language.LNG_UTC + " -" + (24 - utc).ToString("00") + ":00";
            return returnValue;
        }

        //运行总共有效时间
        private string timeStr(int totaltime)
        {
            int tiTemp = 0;
            // Zero and negative totals print as "0D 0H 0M 0S".
            if (totaltime > 0)
            {
                tiTemp = totaltime;
            }
            // 90061 seconds gives 1 day, remainder 3661, which is 1 hour, 1 minute and 1 second:
            // "1D 1H 1M 1S".
            int day = tiTemp / 3600 / 24;
            int hour = (tiTemp % (3600 * 24)) / 3600;
            int minute = (tiTemp % 3600) / 60;
            int second = (tiTemp % 3600) % 60;
            return day + "D " + hour + "H " + minute + "M " + second + "S"; 
        }

        #region 深拷贝
        public object Clone()
        {
            // MemberwiseClone copies the value fields and string references; each array, the
            // DataTable and both lists are then replaced so edits to the copy do not reach this
            // instance.
            RC12Parameter copy = (RC12Parameter)this.MemberwiseClone();
            copy.alarmTypeUpT = CopyArray(alarmTypeUpT);
            copy.alarmTypeDownT = CopyArray(alarmTypeDownT);
            copy.upLimitT = CopyArray(upLimitT);
            copy.downLimitT = CopyArray(downLimitT);
            copy.upLimitH = CopyArray(upLimitH);
            copy.downLimitH = CopyArray(downLimitH);
            copy.upDelayAlarmT = CopyArray(upDelayAlarmT);
            copy.downDelayAlarmT = CopyArray(downDelayAlarmT);
            copy.alarmEventUpNumber = CopyArray(alarmEventUpNumber);
            copy.alarmEventDownNumber = CopyArray(alarmEventDownNumber);
            copy.totalTimeUp = CopyArray(totalTimeUp);
            copy.totalTimeDown = CopyArray(totalTimeDown);
            copy.firstTiggeredUp = CopyArray(firstTiggeredUp);
            copy.firstTiggeredDown = CopyArray(firstTiggeredDown);
            copy.alarmStatusUp = CopyArray(alarmStatusUp);
            copy.alarmStatusDown = CopyArray(alarmStatusDown);
            copy.alarmStatusUpH = CopyArray(alarmStatusUpH);
            copy.alarmStatusDownH = CopyArray(alarmStatusDownH);
            // DataTable.Copy copies both the structure and the rows.
            copy.recordDT = recordDT == null ? null : recordDT.Copy();
            copy.markRecord = markRecord == null ? null : new List<string>(markRecord);
            // Each dictionary is recreated, but the objects stored as its values are shared
            // between the original and the copy.
            if (markRecordList != null)
            {
                copy.markRecordList = new List<Dictionary<string, object>>();
                foreach (Dictionary<string, object> item in markRecordList)
                    copy.markRecordList.Add(item == null ? null : new Dictionary<string, object>(item));
            }
            return copy;
        }

        private static T[] CopyArray<T>(T[] source)
        {
            // Array.Clone is shallow, which is a full copy for these int, float and string arrays
            // since their elements are values or immutable strings.
            return source == null ? null : (T[])source.Clone();
        }
        #endregion
    }
}
