/*
 * Lets the user pick a time range for filtering the loaded records. Both pickers start from the
 * last range applied, unless that range is unset. Query is enabled only when begin is not after
 * end and the range overlaps the span from the first record set's first to last Time. Query runs
 * Communal.FilterRecords, stores the range and clears filterCancel. Cancel sets filterCancel.
 */
using System;
using System.Windows.Forms;

namespace RC
{
    public partial class frmFilter : Form
    {
        public event DelSelectOK eventSelectOK;

        DateTime startTime;
        DateTime endTime;

        public frmFilter()
        {
            InitializeComponent();

            this.btnOk.Text = Language.LNG_Query;
            this.btnCancel.Text = Language.LNG_Cancel;
            initFilterTimeRange();
        }
        private void initFilterTimeRange()
        {
            // ZeroDateTime means no range has been applied yet, so the picker keeps its default
            // value.
            if (Communal.FilterBeginTime != Communal.ZeroDateTime)
                this.dtpBeginTime.Value = Communal.FilterBeginTime;

            if (Communal.FilterEndTime != Communal.ZeroDateTime)
                this.dtpEndTime.Value = Communal.FilterEndTime;
            // If there are no record sets or no rows, the error is ignored and both bounds stay
            // DateTime.MinValue, so Query stays disabled.
            try
            {
                startTime = (DateTime)Communal.DicInformation[0].RecordDT.Rows[0]["Time"];
                endTime = (DateTime)Communal.DicInformation[0].RecordDT.Rows[Communal.DicInformation[0].RecordDT.Rows.Count - 1]["Time"];
            }
            catch (Exception)
            {
            }

            btnOk.Enabled = true;
            dtpBeginTime_ValueChanged(this, EventArgs.Empty);
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            Communal.filterCancel = false;
            Communal.FilterRecords(dtpBeginTime.Value, dtpEndTime.Value);
            // Only historical-record mode is switched to "filter"; any other mode is kept.
            if (Communal.nowWork == Language.LNG_HistoricalRecord)
            {
                Communal.nowWork = "filter";
            }
            Communal.FilterBeginTime = dtpBeginTime.Value;
            Communal.FilterEndTime = dtpEndTime.Value;
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Communal.filterCancel = true;
            this.Close();
        }

        /// <summary>
        /// Both pickers share this handler. Example: with records from 10:00 to 12:00, a range of
        /// 11:00–13:00 enables Query, but 12:30–13:00 disables it because the begin is after the
        /// last record.
        /// </summary>
        private void dtpBeginTime_ValueChanged(object sender, EventArgs e)
        {
            bool startGtEndTime = dtpBeginTime.Value <= dtpEndTime.Value;
            bool startGtMinRcdTime = dtpBeginTime.Value <= endTime;
            bool endLtMaxRcdTime = dtpEndTime.Value >= startTime;
            btnOk.Enabled = startGtEndTime && startGtMinRcdTime && endLtMaxRcdTime;
        }
    }
}
