using System;

namespace RC
{
    /// <summary>
    /// One day of the daily highest/lowest chart. Id 0 is a real value; any other Id marks a day
    /// without a valid reading (shown as an empty point).
    /// </summary>
    public class StatisticsBE
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public float Temp { get; set; }

        public StatisticsBE(float temp, DateTime date)
        {
            Temp = temp;
            Date = date;
        }
    }
}
