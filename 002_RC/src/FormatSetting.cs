/*
 * Keeps the choices for date, time, date separator and decimal-point formats, and reads and writes
 * the chosen formats in an XML file. The constructor fills the fixed lists, then reads the file,
 * and builds the date formats for the stored separator. Reading the file also copies the formats
 * into the static Communal fields that other code uses for display. When MontiorDateSplit sees a
 * new separator, it rebuilds DateFormatList and then raises DateSplitEvent.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;


namespace RC
{
    /// <summary>
    /// 格式设置
    /// </summary>
    public class FormatSetting
    {
        /// <summary>
        /// This is a relative path, so it resolves against the current working directory. GetCFG
        /// and Save both load it, and Save writes it back.
        /// </summary>
        private const string FILEPATH = "FormatSetting.xml";

        /// <summary>
        /// Raised only by MontiorDateSplit, after DateFormatList has been rebuilt for the new
        /// separator.
        /// </summary>
        public event DateSplitHandle DateSplitEvent;

        /// <summary>
        /// 触发日期分隔符变化事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDateSplitChange(EventArgs e)
        {
            if (DateSplitEvent != null)
            {
                DateSplitEvent(this, e);
            }
        }

        /// <summary>
        /// 判定数据日期分隔符是否发生变化，如果变化，则重新扫描可用日期格式
        /// </summary>
        /// <param name="dateSplit"></param>
        public void MontiorDateSplit(string dateSplit)
        {
            // The same separator does nothing and raises no event. Otherwise the property is
            // updated first, then the list is rebuilt, so handlers see the new formats.
            if (this.DateSplit != dateSplit)
            {
                this.DateSplit = dateSplit;
                InitDateFormatList(dateSplit);//初始化日期格式集合
                OnDateSplitChange(EventArgs.Empty);//反馈日期分隔符的变化
            }
        }

        /// <summary>
        /// 委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DateSplitHandle(object sender, EventArgs e);

        /// <summary>
        /// 数据日期分隔符
        /// </summary>
        public string DateSplit { get; set; }

        /// <summary>
        /// 数据日期格式 集合
        /// </summary>
        public List<string> DateFormatList = new List<string>();

        /// <summary>
        /// 数据时间格式 集合
        /// </summary>
        public List<string> TimeFormatList = new List<string>();

        /// <summary>
        /// The offered separators are "-", "/" and ".".
        /// </summary>
        public List<string> DateSplitList = new List<string>();

        public List<string> PointTypeList = new List<string>();

        /// <summary>
        /// GetCFG overwrites the "-" default with the stored separator. It throws if the file is
        /// missing or lacks one of the four elements, because Element then returns null before
        /// .Value is read. Each construction also refreshes the Communal formats.
        /// </summary>
        public FormatSetting()
        {
            InitTimeFormatList();//初始化数据时间格式集合
            InitDateSplitList();//初始化日期分隔符集合
            InitPointTypeList();//初始化小数点显示类型
            this.DateSplit = "-";
            FormatEF item = GetCFG();
            this.DateSplit = item.DateSplit;

            InitDateFormatList(this.DateSplit);//初始化日期格式集合
        }

        /// <summary>
        /// Appends the hyphen formats without clearing first, so each call adds nine more entries.
        /// </summary>
        private void InitDateFormatList()
        {
            DateFormatList.Add("yyyy-MM-dd");
            DateFormatList.Add("yy-MM-dd");
            DateFormatList.Add("yy-M-d");
            DateFormatList.Add("MM-dd-yyyy");
            DateFormatList.Add("MM-dd-yy");
            DateFormatList.Add("M-d-yy");
            DateFormatList.Add("dd-MM-yyyy");
            DateFormatList.Add("dd-MM-yy");
            DateFormatList.Add("d-M-yy");
        }

        /// <summary>
        /// 初始化数据日期格式集合
        /// </summary>
        /// <param name="datesplit"></param>
        private void InitDateFormatList(string datesplit)
        {
            DateFormatList.Clear();
            List<string> list = new List<string>()
            {
                "yyyy-MM-dd",
                "yy-MM-dd",
                "yy-M-d",
                "MM-dd-yyyy",
                "MM-dd-yy",
                "M-d-yy",
                "dd-MM-yyyy",
                "dd-MM-yy",
                "d-M-yy"
            };
            foreach (var item in list)
            {
                // Every hyphen becomes the separator, so "/" turns "dd-MM-yyyy" into "dd/MM/yyyy".
                // The order of formats stays the same for every separator.
                DateFormatList.Add(item.Replace("-", datesplit));
            }

        }

        /// <summary>
        /// 数据时间格式集合
        /// </summary>
        private void InitTimeFormatList()
        {
            // In .NET format strings, "tt" is the AM/PM designator, used with the 12-hour "hh" and
            // "h".
            TimeFormatList.Add("hh:mm:ss tt");
            TimeFormatList.Add("HH:mm:ss");
            TimeFormatList.Add("H:m:s");
            TimeFormatList.Add("h:m:s tt");
        }

        /// <summary>
        /// 日期分隔符
        /// </summary>
        private void InitDateSplitList()
        {
            DateSplitList.Add("-");
            DateSplitList.Add("/");
            DateSplitList.Add(".");
        }

        /// <summary>
        /// 小数点显示类型
        /// </summary>
        private void InitPointTypeList()
        {
            PointTypeList.Add(".");
            PointTypeList.Add(",");
        }

        /// <summary>
        /// 从配置文件中读取数据显示格式
        /// </summary>
        /// <returns></returns>
        public FormatEF GetCFG()
        {
            XElement xml = XElement.Load(FILEPATH);

            FormatEF item = new FormatEF()
            {
                DateFormat = xml.Element("DateFormat").Value,
                TimeFormat = xml.Element("TimeFormat").Value,
                DateSplit = xml.Element("DateSplit").Value,
                PointType = xml.Element("PointType").Value
            };
            // These static fields are shared display formats. FormTest formats tooltip dates with
            // Communal.datetype.
            Communal.datetype = item.DateFormat;//初始化数据中心的数据显示类型
            Communal.timetype = item.TimeFormat;
            Communal.temptype = item.PointType;
            return item;
        }

        /// <summary>
        /// 保存格式设置到配置文件
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Save(FormatEF item)
        {
            XElement xml = XElement.Load(FILEPATH);
            XElement date = new XElement("DateFormat", item.DateFormat);
            XElement time = new XElement("TimeFormat", item.TimeFormat);
            XElement split = new XElement("DateSplit", item.DateSplit);
            XElement point = new XElement("PointType", item.PointType);
            // Replaces all child nodes with these four, in this order, so any other child elements
            // are dropped. Save returns true or throws, and it changes neither Communal nor
            // DateSplit.
            xml.ReplaceNodes(date, time, split, point);
            xml.Save(FILEPATH);
            return true;
        }

    }

    /// <summary>
    /// Holds the four format strings. Each property matches an element name in the XML file.
    /// </summary>
    public class FormatEF
    {
        public string DateFormat { get; set; }

        public string TimeFormat { get; set; }

        public string DateSplit { get; set; }

        public string PointType { get; set; }

    }
}
