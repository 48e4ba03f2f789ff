using System;
using System.Collections.Generic;
using System.Data;
using RC;

namespace RC_MANAGE
{
    /// <summary>
    /// Highest and lowest valid reading of each calendar day from the first to the last row of a
    /// RecordDT, the same day at the same index in both lists. Paused readings and the USB/error
    /// values are not valid; a day without a valid reading keeps Id 1 and the "none" values
    /// -300 (highest) / 300 (lowest) that ComputePar also starts from, so it does not stretch the
    /// chart's axis.
    /// </summary>
    public class Statistics
    {
        public List<StatisticsBE> MaxList = new List<StatisticsBE>();
        public List<StatisticsBE> MinList = new List<StatisticsBE>();

        public Statistics(DataTable recordDT)
        {
            DateTime first = ((DateTime)recordDT.Rows[0]["Time"]).Date;
            DateTime last = ((DateTime)recordDT.Rows[recordDT.Rows.Count - 1]["Time"]).Date;
            for (DateTime day = first; day <= last; day = day.AddDays(1))
            {
                MaxList.Add(new StatisticsBE(-300, day) { Id = 1 });
                MinList.Add(new StatisticsBE(300, day) { Id = 1 });
            }
            foreach (DataRow row in recordDT.Rows)
            {
                float temp = (float)row["Temp"];
                if ((bool)row["Pause"] || temp == TORBENIA.Properties.Settings.Default.ErrorTemp || temp == TORBENIA.Properties.Settings.Default.USBTemp)
                    continue;
                int i = (((DateTime)row["Time"]).Date - first).Days;
                if (temp > MaxList[i].Temp)
                {
                    MaxList[i].Temp = temp;
                    MaxList[i].Id = 0;
                }
                if (temp < MinList[i].Temp)
                {
                    MinList[i].Temp = temp;
                    MinList[i].Id = 0;
                }
            }
        }
    }
}
