/*
 * Part of the main form's class: it declares the form's state fields and controls, and
 * DGVInitialize prepares the paging grid that shows one page of readings. The grid lays out four
 * side-by-side groups of ID, time and temperature columns. Each column is sized as a fraction of
 * the grid width and given a localized header, and the time columns share one date-time format. A
 * page's readings are spread over those groups, so the number of empty rows comes from the page
 * size divided by the group count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using NPOI.HSSF.UserModel;   //NPOI
using System.Drawing.Printing;
using MarkControl;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;



namespace RC
{
    public partial class FrmMain1 : Form
    {
        bool AutoSyncFlag;

        private ToolTip tip = new ToolTip();
        private List<StatisticsBE> _MaxList = new List<StatisticsBE>();
        private List<StatisticsBE> _MinList = new List<StatisticsBE>();

        private bool dgvfresh = false;

        private bool Pic_Load = false;
        int immediateX = 0;

        private bool drawLog1 = false;

        private int packetLen = 6;
        private bool readAllow = false;

        private int communicationErrorCount = 0;
        private List<int> receivedNumber = new List<int>();

        #region 記
        /// <summary>
        /// Readings per grid page; DGVInitialize divides it by totalColumn, so 100 / 4 gives 25
        /// rows. It should stay a multiple of totalColumn, because integer division drops any
        /// remainder: 102 / 4 still gives 25 rows and leaves 2 readings with no place.
        /// </summary>
        private int pageSize = 100;
        private int totalColumn = 4; //DGV结点总列数
        #endregion 

        private Bitmap picSummarySource1;
        private Bitmap picSendToCloudSource1;
        private Bitmap picSendToCloudSource2;
        private int _setParamCount;

        internal Label lb_batteryT1;
        private CheckBox chk30Day;
        private Panel pnlChart;
        private Chart chart1;
        private Panel pnlCurve;
        private Label label3;
        private TextBox txt_batteryForce;
        private TextBox txt_batteryBack;
        private CheckBox chkAutoSync;
        internal Label lblAutoSyncMessage;
        private PictureBox pboxSendToCloud;
        private PictureBox pictureBox1;

        private void DGVInitialize()
        {
            dgvPaging.RowHeadersVisible = false;
            dgvPaging.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvPaging.ColumnHeadersHeight = 30;
            
            dgvPaging.Font = font1;

            dgvPaging.BackgroundColor = Color.White;
            dgvPaging.DefaultCellStyle.BackColor = Color.White;
            dgvPaging.GridColor = Color.Gray;

            dgvPaging.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Widths are fractions of the grid's current width, so the grid must already have its
            // final size. Each of the first three groups takes 0.246 of it and the last 0.256,
            // about 99.4% in all. For an 800 px grid, ID is 40 px, Time 116.8 is rounded to 117
            // px, and the last Tem is 48 px.
            dgvPaging.Columns["colID1"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);
            dgvPaging.Columns["colTime1"].Width = Convert.ToInt32(dgvPaging.Width * 0.146);
            dgvPaging.Columns["colTem1"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);

            dgvPaging.Columns["colID2"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);
            dgvPaging.Columns["colTime2"].Width = Convert.ToInt32(dgvPaging.Width * 0.146);
            dgvPaging.Columns["colTem2"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);

            dgvPaging.Columns["colID3"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);
            dgvPaging.Columns["colTime3"].Width = Convert.ToInt32(dgvPaging.Width * 0.146);
            dgvPaging.Columns["colTem3"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);

            dgvPaging.Columns["colID4"].Width = Convert.ToInt32(dgvPaging.Width * 0.05);
            dgvPaging.Columns["colTime4"].Width = Convert.ToInt32(dgvPaging.Width * 0.146);

            dgvPaging.Columns["colTem4"].Width = Convert.ToInt32(dgvPaging.Width * 0.06);


            dgvPaging.Columns["colID1"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colID2"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colID3"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colID4"].HeaderText = Language.LNG_HeaderTextID;
            dgvPaging.Columns["colTime1"].HeaderText = Language.LNG_Time;
            dgvPaging.Columns["colTime2"].HeaderText = Language.LNG_Time;
            dgvPaging.Columns["colTime3"].HeaderText = Language.LNG_Time;
            dgvPaging.Columns["colTime4"].HeaderText = Language.LNG_Time;
            // The date and time format strings are joined with a space, so each Time cell shows
            // the date and then the time in the configured style.
            dgvPaging.Columns["colTime1"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;
            dgvPaging.Columns["colTime2"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;
            dgvPaging.Columns["colTime3"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;
            dgvPaging.Columns["colTime4"].DefaultCellStyle.Format = Communal.datetype + " " + Communal.timetype;

            dgvPaging.Columns["colTem1"].HeaderText = "T" + Communal.TemUnit;
            dgvPaging.Columns["colTem2"].HeaderText = "T" + Communal.TemUnit;
            dgvPaging.Columns["colTem3"].HeaderText = "T" + Communal.TemUnit;
            dgvPaging.Columns["colTem4"].HeaderText = "T" + Communal.TemUnit;


            // Overrides the 30 set above; the row-height step below subtracts the same 35, so both
            // values must change together.
            dgvPaging.ColumnHeadersHeight = 35;
            // Without this the system theme draws the headers, and the alignment, colour and font
            // set in the loop below would not show.
            dgvPaging.EnableHeadersVisualStyles = false;


            // Adds pageSize / totalColumn empty rows, one for each position within a column group,
            // for the page's readings to fill.
            dgvPaging.Rows.Add(pageSize / totalColumn);
            foreach (DataGridViewRow dgvr in dgvPaging.Rows)
            {
                // totalRow is 25. For a 535 px grid, (535 - 35) / 25 = 20
                // px per row. Integer division leaves a few pixels unused at the bottom.
                dgvr.Height = ((dgvPaging.Height - 35) / totalRow);
            }
            for (int i = 0; i < dgvPaging.Columns.Count; i++)
            {
                // Sorting on one column reorders whole rows, which would also move the other three
                // groups' readings.
                dgvPaging.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvPaging.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                dgvPaging.Columns[i].HeaderCell.Style.ForeColor = Color.Black;
                dgvPaging.Columns[i].HeaderCell.Style.Font = fontTitle;
            }


        }
    }
}
