/*
 * Lists the data sets recorded in Communal.parameterDT as a paged, owner-drawn list with check
 * boxes, and lets the user open, filter or delete them. The working copy listViewDT holds either
 * every row or only the rows with an alarm status. pageFun derives the page count from listViewDT
 * and resets to page 1, and addListView then rebuilds the list for one slice of 20 rows. Checked
 * names are kept in checkedItem across page changes and are checked again on each rebuild.
 * Choosing data copies names into Communal.DataTableSelect, closes the form and raises
 * eventSelectOK; the home and close buttons lead to eventReturn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;

namespace RC
{
    /// <summary>
    /// Parameterless callback type for eventSelectOK. The chosen names travel through
    /// Communal.DataTableSelect rather than as arguments.
    /// </summary>
    public delegate void DelSelectOK();
    /// <summary>
    /// Parameterless callback type for eventReturn, which is raised when the form is left or
    /// closed.
    /// </summary>
    public delegate void DelDSReturn();
    public partial class FrmQuery : Form
    {
        /// <summary>
        /// Raised after Communal.DataTableSelect is filled and Communal.nowWork is set. It is
        /// invoked with no null check, so the owner must subscribe before the user can pick data.
        /// </summary>
        public event DelSelectOK eventSelectOK;
        /// <summary>
        /// Raised by pic_Home_Click and FrmQuery_FormClosed, also with no null check, so it needs a
        /// subscriber as well.
        /// </summary>
        public event DelDSReturn eventReturn;
        Color backColor = Color.FromArgb(255, 233, 233, 233);
        Color blackRed = Color.FromArgb(255, 255, 89, 0);
        /// <summary>
        /// Toggle state for pic_SelectAll_Click. When false, the next click checks every item on
        /// the current page; when true, it unchecks them.
        /// </summary>
        private bool isSelectAll = false;
        /// <summary>
        /// Client coordinates of the last mouse press on the form. FrmQuery_MouseMove uses this
        /// point as the anchor for dragging the borderless window.
        /// </summary>
        private Point downPoint;
        /// <summary>
        /// Holds one entry per checked name. Each entry is the list text plus the cells at index 7
        /// and 8, which are the unit and interval columns. The list outlives page changes, so
        /// checks survive paging.
        /// </summary>
        List<string[]> checkedItem = new List<string[]>();
        /// <summary>
        /// Rows per page. pageFun and every page handler use it to slice listViewDT, so changing it
        /// changes both the page count and the slice bounds.
        /// </summary>
        private int pageSize = 20;
        /// <summary>
        /// Page count for listViewDT as computed by pageFun; it is 0 when listViewDT has no rows.
        /// </summary>
        private int pageCount = 0;
        /// <summary>
        /// One-based page index. Page n shows rows (n-1)*pageSize up to but not including
        /// n*pageSize.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Working set shown in the list. It is a copy taken at construction, later replaced by a
        /// fresh copy or refilled with alarm rows only, so filtering never changes
        /// Communal.parameterDT.
        /// </summary>
        private DataTable listViewDT = Communal.parameterDT.Copy();
        /// <summary>
        /// Name matched by FindComputer. listView_ItemChecked sets it just before FindIndex because
        /// the predicate receives only the stored array.
        /// </summary>
        private string dselectV;//删除下一个勾选记录
        Bitmap picSelectAllSource1 = null;
        Bitmap picSelectAllSource2 = null;
        Bitmap picShowSource1 = null;
        Bitmap picShowtSource2 = null;
        Bitmap picDeleteSource1 = null;
        Bitmap picDeleteSource2 = null;
        Bitmap picOverDeviceSource1 = null;
        Bitmap picOverDeviceSource2 = null;
        Bitmap picAllDeviceSource1 = null;
        Bitmap picAllDeviceSource2 = null;
        Bitmap picManagementSource1 = null;
        Bitmap picManagementSource2 = null;
        Bitmap picBackSource1 = null;
        Bitmap picBackSource2 = null;
        Bitmap picFirstSource1 = null;
        Bitmap picFirstSource2 = null;
        Bitmap picPrevSource1 = null;
        Bitmap picPrevSource2 = null;
        Bitmap picNextSource1 = null;
        Bitmap picNextSource2 = null;
        Bitmap picEndSource1 = null;
        Bitmap picEndSource2 = null;
        Bitmap picGoSource1 = null;
        Bitmap picGoSource2 = null;
        /// <summary>
        /// Chooses the normal and pressed image for each button from Language.LNG_Language. Any
        /// value other than "EN" or "CN" leaves every image field null, so the buttons get no image
        /// when FrmQuery_Load assigns them.
        /// </summary>
        public FrmQuery()
        {
            InitializeComponent();
            if (Language.LNG_Language == "EN")
            {
                picSelectAllSource1 = TORBENIA.Properties.Resources.EN_SelectAll1;
                picSelectAllSource2 = TORBENIA.Properties.Resources.EN_SelectAll2;
                picShowSource1 = TORBENIA.Properties.Resources.EN_Show1;
                picShowtSource2 = TORBENIA.Properties.Resources.EN_Show2;
                picDeleteSource1 = TORBENIA.Properties.Resources.EN_DeleteDevice1;
                picDeleteSource2 = TORBENIA.Properties.Resources.EN_DeleteDevice2;
                picOverDeviceSource1 = TORBENIA.Properties.Resources.EN_OverDevice1;
                picOverDeviceSource2 = TORBENIA.Properties.Resources.EN_OverDevice2;
                picAllDeviceSource1 = TORBENIA.Properties.Resources.EN_AllDevice1;
                picAllDeviceSource2 = TORBENIA.Properties.Resources.EN_AllDevice2;
                picManagementSource1 = TORBENIA.Properties.Resources.EN_Management_data1;
                picManagementSource2 = TORBENIA.Properties.Resources.EN_Management_data2;
                picBackSource1 = TORBENIA.Properties.Resources.EN_BackHome1;
                picBackSource2 = TORBENIA.Properties.Resources.EN_BackHome2;
                picFirstSource1 = TORBENIA.Properties.Resources.EN_First1;
                picFirstSource2 = TORBENIA.Properties.Resources.EN_First2;
                picPrevSource1 = TORBENIA.Properties.Resources.EN_Back1;
                picPrevSource2 = TORBENIA.Properties.Resources.EN_Back2;
                picNextSource1 = TORBENIA.Properties.Resources.EN_Next1;
                picNextSource2 = TORBENIA.Properties.Resources.EN_Next2;
                picEndSource1 = TORBENIA.Properties.Resources.EN_End1;
                picEndSource2 = TORBENIA.Properties.Resources.EN_End2;
                picGoSource1 = TORBENIA.Properties.Resources.EN_Go1;
                picGoSource2 = TORBENIA.Properties.Resources.EN_Go2;
            }
            else if (Language.LNG_Language == "CN")
            {
                picSelectAllSource1 = TORBENIA.Properties.Resources.CN_SelectAll1;
                picSelectAllSource2 = TORBENIA.Properties.Resources.CN_SelectAll2;
                picShowSource1 = TORBENIA.Properties.Resources.CN_Show1;
                picShowtSource2 = TORBENIA.Properties.Resources.CN_Show2;
                picDeleteSource1 = TORBENIA.Properties.Resources.CN_DeleteDevice1;
                picDeleteSource2 = TORBENIA.Properties.Resources.CN_DeleteDevice2;
                picOverDeviceSource1 = TORBENIA.Properties.Resources.CN_OverDevice1;
                picOverDeviceSource2 = TORBENIA.Properties.Resources.CN_OverDevice2;
                picAllDeviceSource1 = TORBENIA.Properties.Resources.CN_AllDevice1;
                picAllDeviceSource2 = TORBENIA.Properties.Resources.CN_AllDevice2;
                picManagementSource1 = TORBENIA.Properties.Resources.CN_Management_data1;
                picManagementSource2 = TORBENIA.Properties.Resources.CN_Management_data2;
                picBackSource1 = TORBENIA.Properties.Resources.CN_BackHome1;
                picBackSource2 = TORBENIA.Properties.Resources.CN_BackHome2;
                picFirstSource1 = TORBENIA.Properties.Resources.CN_First1;
                picFirstSource2 = TORBENIA.Properties.Resources.CN_First2;
                picPrevSource1 = TORBENIA.Properties.Resources.CN_Back1;
                picPrevSource2 = TORBENIA.Properties.Resources.CN_Back2;
                picNextSource1 = TORBENIA.Properties.Resources.CN_Next1;
                picNextSource2 = TORBENIA.Properties.Resources.CN_Next2;
                picEndSource1 = TORBENIA.Properties.Resources.CN_End1;
                picEndSource2 = TORBENIA.Properties.Resources.CN_End2;
                picGoSource1 = TORBENIA.Properties.Resources.CN_Go1;
                picGoSource2 = TORBENIA.Properties.Resources.CN_Go2;
            }
        }

        /// <summary>
        /// Keeps checkedItem in step with the check boxes. A check adds [name, unit, interval] only
        /// when no entry with that name exists, so re-checking an item during a later rebuild adds
        /// nothing. An uncheck removes the one entry with that name. The handler is attached only
        /// after addListView has built every item with all nine cells, so indexes 7 and 8 are
        /// present.
        /// </summary>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            bool falgF = true;

            string[] str_SelectName = new string[3];
            str_SelectName[0] = e.Item.Text;
            str_SelectName[1] = e.Item.SubItems[7].Text;
            str_SelectName[2] = e.Item.SubItems[8].Text;
            if (e.Item.Checked == true)
            {
                foreach (string[] st in checkedItem)
                {
                    if (st[0] == e.Item.Text)//判断查询表使是否已存在勾选的记录
                    {
                        falgF = false;
                        break;
                    }
                }
                if (falgF == true)
                {
                    checkedItem.Add(str_SelectName);
                }
            }
            else
            {
                // The name is passed through dselectV because FindComputer gets only each stored
                // array.
                dselectV = str_SelectName[0];
                int findIndex = checkedItem.FindIndex(FindComputer);
                // -1 means the name was never recorded, so nothing is removed.
                if (findIndex != -1)
                {
                    checkedItem.RemoveAt(findIndex);
                }
            }
        }

        /// <summary>
        /// Predicate for checkedItem.FindIndex: returns true when an entry's name equals dselectV.
        /// </summary>
        private bool FindComputer(string[] str)
        {
            if (str[0] == this.dselectV)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds the first page before the background and button images are set. InitializeFrm
        /// then runs pageFun so the labels show the page count and page 1.
        /// </summary>
        private void FrmQuery_Load(object sender, EventArgs e)
        {
            this.Icon = TORBENIA.Properties.Resources.DataRecord; 
            // Cleared only here, while each addListView call appends the names it shows. The list
            // therefore holds every name shown since the form loaded.
            Communal.allDataTableName.Clear();
            lvwDataName.BackColor = Color.White;
            lvwDataName.ForeColor = Color.Black;
            // Rows 0 to 19 of listViewDT, the first page.
            addListView(lvwDataName, 0, pageSize);

            this.WindowState = FormWindowState.Normal;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackgroundImage = TORBENIA.Properties.Resources.MainFrm;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnl_End.BackColor = System.Drawing.Color.White;

            this.pic_Back.Image = TORBENIA.Properties.Resources.EN_BackHome1;
            this.pic_SelectAll.Image = TORBENIA.Properties.Resources.EN_SelectAll1;
            this.pic_Show.Image = TORBENIA.Properties.Resources.EN_Show1;
            this.pic_Delete.Image = TORBENIA.Properties.Resources.EN_DeleteDevice1;
            this.pic_OverDevice.Image = TORBENIA.Properties.Resources.EN_OverDevice1;
            this.pic_AllDevice.Image = TORBENIA.Properties.Resources.EN_AllDevice1;

            // These replace the English images just assigned with the set picked in the
            // constructor for the current language.
            this.pic_SelectAll.Image = picSelectAllSource1;
            this.pic_Show.Image = picShowSource1;
            this.pic_Delete.Image = picDeleteSource1;
            this.pic_OverDevice.Image = picOverDeviceSource1;
            this.pic_AllDevice.Image = picAllDeviceSource1;
            this.pic_Back.Image = picBackSource1;
            this.pbFirst.Image = picFirstSource1;
            this.pbPrev.Image = picPrevSource1;
            this.pbNext.Image = picNextSource1;
            this.pbEnd.Image = picEndSource1;
            this.pbGo.Image = picGoSource1;
            InitializeFrm();
        }

        /// <summary>
        /// 列表框显示表
        /// </summary>
        /// <param name="listView"></param>
        private void addListView(ListView listview, int begin, int end)
        {
            // Rebuilds the list for rows begin up to but not including end of listViewDT. Indexes
            // past the last row are skipped, so the last page may be short: with 45 rows, page 3
            // asks for 40 to 60 and shows rows 40 to 44. The ItemChecked handler is detached so
            // the rebuild itself does not run listView_ItemChecked.
            lvwDataName.ItemChecked -= new ItemCheckedEventHandler(listView_ItemChecked);
            // Clear removes the columns as well as the items, which is why all nine columns are
            // added again below.
            listview.Clear();
            int j = 0;
            j = listview.Width;

            // Only the name, data point and alarm status columns are visible, at 35%, 35% and 30%
            // of the list width. At a width of 891 that is 311, 311 and 267 pixels after
            // truncation. The other columns get width 0 but still carry their cells.
            listview.Columns.Add(Language.LNG_DeviceName, (int)(j * 0.35), HorizontalAlignment.Left);
            listview.Columns.Add(Language.LNG_DataPoint, (int)(j * 0.35), HorizontalAlignment.Left);
            listview.Columns.Add(Language.LNG_HighestTem, 0, HorizontalAlignment.Left);
            listview.Columns.Add(Language.LNG_LowTemp, 0, HorizontalAlignment.Left);
            listview.Columns.Add(Language.LNG_StartTime, 0, HorizontalAlignment.Left);
            listview.Columns.Add(Language.LNG_EndTime, 0, HorizontalAlignment.Left);
            listview.Columns.Add(Language.LNG_AlarmStatus, (int)(j * 0.3), HorizontalAlignment.Left);
            listview.Columns.Add(Language.LNG_TemUnit, 0, HorizontalAlignment.Left);
            listview.Columns.Add(Language.LNG_Interval, 0, HorizontalAlignment.Left);
            // Painting is held until EndUpdate, so the whole page appears at once.
            listview.BeginUpdate();
            string strBegin, strEnd;
            int passCount = 0;

            for (int i = begin; i < end; i++)
            {
                passCount = passCount + 1;
                // Guard for the short last page.
                if (i <= listViewDT.Rows.Count - 1)
                {
                    ListViewItem listItem = new ListViewItem();
                    // Cell order for each item: name, ActualNumber, max, min, begin time, end
                    // time, alarm state, TemType, Interval. listView_ItemChecked reads the cells
                    // at index 7 and 8.
                    listItem.Text = listViewDT.Rows[i]["DataName"].ToString().Trim();
                    Communal.allDataTableName.Add(listViewDT.Rows[i]["DataName"].ToString().Trim());
                    listItem.SubItems.Add(listViewDT.Rows[i]["ActualNumber"].ToString().Trim());
                    // The unboxing cast needs MaxT to hold a float; any other stored type, or
                    // DBNull, throws InvalidCastException. A value of exactly -300 shows as "--";
                    // any other value is shown with the TemType text appended.
                    if ((float)listViewDT.Rows[i]["MaxT"] == -300)
                    {
                        listItem.SubItems.Add("--");
                    }
                    else
                    {
                        listItem.SubItems.Add(listViewDT.Rows[i]["MaxT"].ToString().Trim() + listViewDT.Rows[i]["TemType"].ToString().Trim());
                    }
                    // Same rule for MinT, where a value of exactly 300 gives "--".
                    if ((float)listViewDT.Rows[i]["MinT"] == 300)
                    {
                        listItem.SubItems.Add("--");
                    }
                    else
                    {
                        listItem.SubItems.Add(listViewDT.Rows[i]["MinT"].ToString().Trim() + listViewDT.Rows[i]["TemType"].ToString().Trim());

                    }
                    // Times are parsed from their string form and reformatted with
                    // Communal.datetype and Communal.timetype joined by a space. A value that
                    // Convert.ToDateTime cannot parse throws FormatException and stops the
                    // rebuild.
                    strBegin = Convert.ToDateTime(listViewDT.Rows[i]["RecordBeginTime"].ToString().Trim()).ToString(Communal.datetype + " " + Communal.timetype);
                    listItem.SubItems.Add(strBegin);
                    strEnd = Convert.ToDateTime(listViewDT.Rows[i]["RecordEndTime"].ToString().Trim()).ToString(Communal.datetype + " " + Communal.timetype);
                    listItem.SubItems.Add(strEnd);
                    // The item is added before its last three cells. Those cells are appended
                    // afterwards through the same object, so the list still shows them.
                    listview.Items.Add(listItem);
                    // A row counts as alarmed when any of its five status columns holds "报警" or
                    // "Alarm". pic_OverDevice_Click filters on the same test.
                    if (listViewDT.Rows[i]["AlarmStatusUp1"].ToString().Trim() == "报警"
                          || listViewDT.Rows[i]["AlarmStatusUp2"].ToString().Trim() == "报警"
                          || listViewDT.Rows[i]["AlarmStatusUp3"].ToString().Trim() == "报警"
                          || listViewDT.Rows[i]["AlarmStatusDown1"].ToString().Trim() == "报警"
                          || listViewDT.Rows[i]["AlarmStatusDown2"].ToString().Trim() == "报警"
                          || listViewDT.Rows[i]["AlarmStatusUp1"].ToString().Trim() == "Alarm"
                          || listViewDT.Rows[i]["AlarmStatusUp2"].ToString().Trim() == "Alarm"
                          || listViewDT.Rows[i]["AlarmStatusUp3"].ToString().Trim() == "Alarm"
                          || listViewDT.Rows[i]["AlarmStatusDown1"].ToString().Trim() == "Alarm"
                          || listViewDT.Rows[i]["AlarmStatusDown2"].ToString().Trim() == "Alarm")
                    {
                        listItem.SubItems.Add(Language.LNG_Alarm);
                        // passCount counts loop passes, not added items, but rows past the end of the
                        // table only come after all real rows, so passCount - 1 is still the index of
                        // the item just added.
                        listview.Items[passCount-1].ForeColor = Color.FromArgb(255, 0, 0);
                    }
                    else
                    {
                        listItem.SubItems.Add(Language.LNG_OK);
                    }
                    listItem.SubItems.Add(listViewDT.Rows[i]["TemType"].ToString().Trim());
                    listItem.SubItems.Add(listViewDT.Rows[i]["Interval"].ToString().Trim());
                }
            }
            // Keeps the unit and interval columns hidden; their text is still read from the cells.
            listview.Columns[7].Width = 0;
            listview.Columns[8].Width = 0;
            listview.EndUpdate();
            // Reattached before the loop below, so each restored check goes through
            // listView_ItemChecked. The duplicate test there leaves checkedItem unchanged.
            lvwDataName.ItemChecked += new ItemCheckedEventHandler(listView_ItemChecked);
            // Checks every item on the new page whose name is in checkedItem, which is how checks
            // persist across pages and filters.
            for (int j1 = 0; j1 < listview.Items.Count; j1++)
            {
                foreach (string[] st in checkedItem)
                {
                    if (listview.Items[j1].Text == st[0])
                    {
                        listview.Items[j1].Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as lvwDataName_DoubleClick, except that the chosen name is stored with every
        /// '-' removed.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvwDataName.SelectedItems.Count == 0)
            {
                return;
            }
            Communal.DataTableSelect.Clear();
            Communal.DataTableSelect.Add(lvwDataName.SelectedItems[0].Text.Replace("-", ""));//解决sqlce中不识别“-”问题
            this.Close();
            this.Dispose();
            Communal.nowWork = Language.LNG_HistoricalRecord;
            eventSelectOK();
            this.Close();
        }


        ///*******************************************************************************
        /// <summary>
        /// 窗口初始化
        /// </summary>
        private void InitializeFrm()
        {
            // Reapplies the borderless style and computes paging for the rows loaded in
            // FrmQuery_Load.
            this.FormBorderStyle = FormBorderStyle.None;
            pageFun();
        }

        /// <summary>
        /// 自定义listview列标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwDataName_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {

            // Paints every column header on each call, not only e.Header. Each header is a light
            // steel blue box with its text 3 pixels in from the left and 3 pixels down.
            int ColumnCount;//列数
            Rectangle ColumnHeaderBounds = new Rectangle();//列所在长方形
            Point StrPoint = new Point();//绘制列标题起始位置
            Font objFont = new Font("Arial", 10, FontStyle.Regular);
            SolidBrush objColorFrame = new SolidBrush(Color.LightSteelBlue);
            SolidBrush objColorFont = new SolidBrush(Color.Black);
            // With no columns there is nothing to draw; this is the case right after Clear.
            if (this.lvwDataName.Columns.Count == 0)
            {
                return;
            }
            ColumnCount = lvwDataName.Columns.Count;
            ColumnHeaderBounds.Y = 0;
            // The box is one pixel shorter than the header, leaving a line below it.
            ColumnHeaderBounds.Height = e.Bounds.Height - 1;
            StrPoint.Y = 3;
            for (int i = 0; i < ColumnCount; ++i)
            {
                if (i == 0)
                {
                    ColumnHeaderBounds.X = 0;
                    ColumnHeaderBounds.Width = this.lvwDataName.Columns[i].Width;
                }
                else
                {
                    // Each later box starts one pixel past the end of the previous one and is one
                    // pixel narrower than its column. A zero-width column adds nothing to the
                    // offset, because its -1 width cancels the 1-pixel gap. With visible widths of
                    // 311, 311 and 267, the boxes start at x 0, 312 and 623 and are 311, 310 and
                    // 266 wide.
                    ColumnHeaderBounds.X = ColumnHeaderBounds.X + ColumnHeaderBounds.Width;
                    ColumnHeaderBounds.X = ColumnHeaderBounds.X + 1;
                    ColumnHeaderBounds.Width = this.lvwDataName.Columns[i].Width - 1;
                }
                e.Graphics.FillRectangle(objColorFrame, ColumnHeaderBounds);
                StrPoint.X = ColumnHeaderBounds.X + 3;

                e.Graphics.DrawString(lvwDataName.Columns[i].Text, objFont, objColorFont, StrPoint);
            }
            // Releases the font and brushes created for this call.
            objFont.Dispose();
            objColorFrame.Dispose();
            objColorFont.Dispose();
        }

        /// <summary>
        /// 自定义item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwDataName_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // OwnerDraw is on only to customise the headers; items and subitems keep default
            // drawing.
            e.DrawDefault = true;
        }

        /// <summary>
        /// 自定义subitem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwDataName_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        private void tsbAllDevice_Click(object sender, EventArgs e)
        {
        }



        private void lvwDataName_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Each Checked change raises listView_ItemChecked, so this also adds or removes the
        /// current page's names in checkedItem. Items on other pages are not touched.
        /// </summary>
        private void pic_SelectAll_Click(object sender, EventArgs e)
        {

            if (this.isSelectAll == false)
            {
                foreach (ListViewItem selItem in lvwDataName.Items)
                {
                    selItem.Checked = true;
                }
                this.isSelectAll = true;
            }
            else
            {
                foreach (ListViewItem selItem in lvwDataName.Items)
                {
                    selItem.Checked = false;
                }
                this.isSelectAll = false;
            }

        }

        /// <summary>
        /// Opens the checked data set. Exactly one entry in checkedItem is required, counting
        /// checks made on any page; zero or several show a message and stop.
        /// </summary>
        private void pic_Show_Click(object sender, EventArgs e)
        {
            if (checkedItem.Count > 1)
            {
                MessageBox.Show(Language.LNG_OneTable);
                return;
            }
            if (checkedItem.Count < 1)
            {
                MessageBox.Show(Language.LNG_Select);
                return;
            }
            // Compares each entry's unit with the first entry's unit. A mismatch shows a message
            // and stops before anything is selected.
            string firstUnit = checkedItem[0][1];
            string firstInterval = checkedItem[0][2];
            foreach (string[] st in checkedItem)
            {
                string strUnit = st[1];
                string strInter = st[2];
                if (firstUnit != strUnit)
                {
                    MessageBox.Show(Language.LNG_DiffentTemUnit);
                    return;
                }
            }

            // Hands the chosen names to the next view through Communal.DataTableSelect.
            Communal.DataTableSelect.Clear();
            for (int i = 0; i < checkedItem.Count; i++)
            {
                Communal.DataTableSelect.Add(checkedItem[i][0]);
            }

            this.Close();
            this.Dispose();
            Communal.nowWork = Language.LNG_HistoricalRecord;
            // The selection and Communal.nowWork are already stored when subscribers run, so they
            // can read both.
            eventSelectOK();
            this.Close();

        }

        /// <summary>
        /// Deletes the data sets checked on the current page, after the user confirms.
        /// </summary>
        private void pic_Delete_Click(object sender, EventArgs e)
        {
            // Counts the list's own checked items, so only the current page matters, unlike
            // pic_Show_Click, which counts checkedItem.
            if (lvwDataName.CheckedItems.Count < 1)
            {
                MessageBox.Show(Language.LNG_Select);
                return;
            }
            if (MessageBox.Show(Language.LNG_DeleteSureDB, Language.LNG_Prompts, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                // The list is not rebuilt until after the loop, so CheckedItems keeps the same
                // entries and indexes while each one is processed.
                for (int i = 0; i < lvwDataName.CheckedItems.Count; i++)
                {
                    // Empties checkedItem so no deleted name stays recorded as checked.
                    checkedItem.Clear();
                    try
                    {
                        // Drops the table named by the item text with '-' removed.
                        Communal.CEAdp.DeleteCommand = new SqlCeCommand("Drop table " + lvwDataName.CheckedItems[i].Text.Replace("-", ""), Communal.CEConn);
                        Communal.CEAdp.DeleteCommand.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        // If the drop throws, the Parameter row for that name is deleted here.
                        Communal.CEAdp.DeleteCommand = new SqlCeCommand("delete from Parameter where DataName=@DataName", Communal.CEConn);
                        Communal.CEAdp.DeleteCommand.Parameters.AddWithValue("@DataName", lvwDataName.CheckedItems[i].Text.Trim());
                        Communal.CEAdp.DeleteCommand.ExecuteNonQuery();
                    }
                    finally
                    {
                        // Deletes the Parameter row again in finally, whatever the drop did. Any
                        // error here is swallowed, for example when the row was already removed in
                        // the catch.
                        try { 
                            Communal.CEAdp.DeleteCommand = new SqlCeCommand("delete from Parameter where DataName=@DataName", Communal.CEConn);
                            Communal.CEAdp.DeleteCommand.Parameters.AddWithValue("@DataName", lvwDataName.CheckedItems[i].Text.Trim());
                            Communal.CEAdp.DeleteCommand.ExecuteNonQuery();
                        }
                        catch (Exception) { }
                    }                               
                }
                // Reopens the connection and reloads Parameter ordered by num descending. Page 1
                // is then rebuilt from a fresh copy, which also returns a filtered view to all
                // rows.
                Communal.CEConn.Close();
                Communal.CEConn.Open();
                Communal.parameterDT.Clear();
                Communal.CEAdp.SelectCommand = new SqlCeCommand("select * from Parameter order by num desc", Communal.CEConn);
                Communal.CEAdp.Fill(Communal.parameterDT);
                this.listViewDT.Clear();
                this.listViewDT = Communal.parameterDT.Copy();
                addListView(lvwDataName, 0, this.pageSize);
                pageFun();
            }
        }

        /// <summary>
        /// Shows only alarmed rows. listViewDT keeps its columns after Clear, so ImportRow copies
        /// the matching rows from Communal.parameterDT into the same schema.
        /// </summary>
        private void pic_OverDevice_Click(object sender, EventArgs e)
        {
            listViewDT.Clear();
            for (int i = 0; i <= Communal.parameterDT.Rows.Count - 1; i++)
            {
                if (Communal.parameterDT.Rows[i]["AlarmStatusUp1"].ToString().Trim() == "报警"
                    || Communal.parameterDT.Rows[i]["AlarmStatusUp2"].ToString().Trim() == "报警"
                    || Communal.parameterDT.Rows[i]["AlarmStatusUp3"].ToString().Trim() == "报警"
                    || Communal.parameterDT.Rows[i]["AlarmStatusDown1"].ToString().Trim() == "报警"
                    || Communal.parameterDT.Rows[i]["AlarmStatusDown2"].ToString().Trim() == "报警"
                    || Communal.parameterDT.Rows[i]["AlarmStatusUp1"].ToString().Trim() == "Alarm"
                    || Communal.parameterDT.Rows[i]["AlarmStatusUp2"].ToString().Trim() == "Alarm"
                    || Communal.parameterDT.Rows[i]["AlarmStatusUp3"].ToString().Trim() == "Alarm"
                    || Communal.parameterDT.Rows[i]["AlarmStatusDown1"].ToString().Trim() == "Alarm"
                    || Communal.parameterDT.Rows[i]["AlarmStatusDown2"].ToString().Trim() == "Alarm")
                {
                    listViewDT.ImportRow(Communal.parameterDT.Rows[i]);
                }
            }
            // pageFun must run first: it recounts pages for the filtered rows and resets
            // currentPage to 1, so the slice below is rows 0 to 19.
            pageFun();
            addListView(lvwDataName, (currentPage - 1) * pageSize, (currentPage - 1) * pageSize + pageSize);
        }

        private void pic_AllDevice_Click(object sender, EventArgs e)
        {
            listViewDT.Clear();
            // Replaces the working set with a full fresh copy, then pages it from page 1 as in
            // pic_OverDevice_Click.
            listViewDT = Communal.parameterDT.Copy();
            pageFun();
            addListView(lvwDataName, (currentPage - 1) * pageSize, (currentPage - 1) * pageSize + pageSize);
        }



        /// <summary>
        /// 回标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Home_Click(object sender, EventArgs e)
        {
            // Close also raises FormClosed, whose handler raises eventReturn as well.
            eventReturn();
            this.Close();

        }

        /// <summary>
        /// 第一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbFirst_Click(object sender, EventArgs e)
        {
            // Page 1 covers rows 0 to 19; Prev is disabled because there is no earlier page.
            this.currentPage = 1;
            addListView(lvwDataName, (currentPage - 1) * pageSize, (currentPage - 1) * pageSize + pageSize);
            lblCurrentPage.Text = currentPage.ToString();
            pbPrev.Enabled = false;
            pbNext.Enabled = true;
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbPrev_Click(object sender, EventArgs e)
        {
            // On page 1 the handler only disables the button.
            if (((this.currentPage - 1) < 1))
            {
                currentPage = 1;
                pbPrev.Enabled = false;
                return;
            }
            // For example, going from page 3 to page 2 shows rows 20 to 39.
            this.currentPage = this.currentPage - 1;
            addListView(lvwDataName, (currentPage - 1) * pageSize, (currentPage - 1) * pageSize + pageSize);
            lblCurrentPage.Text = currentPage.ToString();

            // Enables Next again once a later page exists.
            if (this.currentPage < this.pageCount)
            {
                pbNext.Enabled = true;
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbNext_Click(object sender, EventArgs e)
        {
            // On the last page the handler pins currentPage to pageCount and disables Next instead
            // of moving.
            if (((this.currentPage + 1) > this.pageCount))
            {
                this.currentPage = this.pageCount;
                this.pbNext.Enabled = false;
                return;
            }
            // For example, going from page 1 to page 2 with pageSize 20 shows rows 20 to 39.
            this.currentPage = this.currentPage + 1;
            addListView(lvwDataName, (currentPage - 1) * pageSize, (currentPage - 1) * pageSize + pageSize);
            lblCurrentPage.Text = currentPage.ToString();
            if (currentPage > 1)
            {
                pbPrev.Enabled = true;
            }
        }
        /// <summary>
        /// 最后一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbEnd_Click(object sender, EventArgs e)
        {
            // With no rows there is no last page to show.
            if (pageCount == 0)
            {
                return;
            }
            // For example, 45 rows give 3 pages, so End shows rows 40 to 44.
            this.currentPage = this.pageCount;
            addListView(lvwDataName, (currentPage - 1) * pageSize, (currentPage - 1) * pageSize + pageSize);
            lblCurrentPage.Text = currentPage.ToString();
            this.pbPrev.Enabled = true;
            this.pbNext.Enabled = false;
        }

        private void lvwDataName_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

        }


        private void pbGo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// While the left button is held, moves the borderless form by the distance the pointer has
        /// travelled from downPoint. Pressed at (10, 10) and now at (15, 12), the form moves 5
        /// right and 2 down.
        /// </summary>
        private void FrmQuery_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Location = new Point(Location.X + e.X - this.downPoint.X, Location.Y + e.Y - this.downPoint.Y);
            }
        }

        private void FrmQuery_MouseDown(object sender, MouseEventArgs e)
        {
            // Recorded on every press, so the next drag measures from this point.
            this.downPoint = new Point(e.X, e.Y);
        }

        private void pic_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pic_Close_Click(object sender, EventArgs e)
        {
            // Closing runs FrmQuery_FormClosed, which raises eventReturn.
            this.Close();
        }

        private void FrmQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs when the form is closed and tells the owner through eventReturn.
            eventReturn();
            this.Close();
        }

        private void lvwDataName_DoubleClick(object sender, EventArgs e)
        {
            // Opens only the double-clicked item, ignoring the check boxes and checkedItem. Its
            // name is passed unchanged.
            if (lvwDataName.SelectedItems.Count == 0)
            {
                return;
            }
            Communal.DataTableSelect.Clear();
            Communal.DataTableSelect.Add(lvwDataName.SelectedItems[0].Text);
            this.Close();
            this.Dispose();
            Communal.nowWork = Language.LNG_HistoricalRecord;
            eventSelectOK();
            this.Close();
        }

        /// <summary>
        /// 移出，移进，主页
        /// </summary>
        /// <param name="?"></param>
        private void pic_Home_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed image while the button is held; MouseUp restores the normal image.
            // Every image button below follows this pattern.
            pic_Back.Image = picBackSource2;
        }

        private void pic_Home_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Back.Image = picBackSource1;
        }

        /// <summary>
        /// 移出，移进，全选
        /// </summary>
        /// <param name="?"></param>
        private void pic_SelectAll_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image for the select-all button.
            pic_SelectAll.Image = picSelectAllSource2;

        }

        private void pic_SelectAll_MouseUp(object sender, MouseEventArgs e)
        {
            pic_SelectAll.Image = picSelectAllSource1;
        }

        /// <summary>
        /// 移出，移进，显示曲线
        /// </summary>
        /// <param name="?"></param>
        private void pic_Show_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image for the show button; its field is named picShowtSource2.
            pic_Show.Image = picShowtSource2;
        }

        private void pic_Show_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Show.Image = picShowSource1;
        }

        /// <summary>
        /// 移出，移进，删除选中记录
        /// </summary>
        /// <param name="?"></param>
        private void pic_Delete_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image for the delete button.
            pic_Delete.Image = picDeleteSource2;
        }

        private void pic_Delete_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Delete.Image = picDeleteSource1;
        }

        /// <summary>
        /// 移出，移进，超限记录
        /// </summary>
        /// <param name="?"></param>
        private void pic_OverDevice_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image for the alarm-filter button.
            pic_OverDevice.Image = picOverDeviceSource2;
        }

        private void pic_OverDevice_MouseUp(object sender, MouseEventArgs e)
        {
            pic_OverDevice.Image = picOverDeviceSource1;
        }

        /// <summary>
        /// 移出，移进，全部记录
        /// </summary>
        /// <param name="?"></param>
        private void pic_AllDevice_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image for the all-rows button.
            pic_AllDevice.Image = picAllDeviceSource2;
        }

        private void pic_AllDevice_MouseUp(object sender, MouseEventArgs e)
        {
            pic_AllDevice.Image = picAllDeviceSource1;
        }

        private void txtPageNum_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPageNum.Text.Trim() != null && this.txtPageNum.Text.Trim().Length > 4)
            {
                this.txtPageNum.Text = this.txtPageNum.Text.Trim().Substring(0, 3);
            }
        }

        private void txtPageNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only digits and backspace (character code 8). Any other key is marked
            // handled, so it never reaches the box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void pbFirst_MouseDown(object sender, MouseEventArgs e)
        {
            // The pager buttons use the same pressed/normal image swap.
            pbFirst.Image = picFirstSource2;
        }

        private void pbFirst_MouseUp(object sender, MouseEventArgs e)
        {
            pbFirst.Image = picFirstSource1;
        }

        private void pbPrev_MouseDown(object sender, MouseEventArgs e)
        {
            pbPrev.Image = picPrevSource2;
        }

        private void pbPrev_MouseUp(object sender, MouseEventArgs e)
        {
            pbPrev.Image = picPrevSource1;
        }

        private void pbNext_MouseDown(object sender, MouseEventArgs e)
        {
            pbNext.Image = picNextSource2;
        }

        private void pbNext_MouseUp(object sender, MouseEventArgs e)
        {
            pbNext.Image = picNextSource1;
        }

        private void pbEnd_MouseDown(object sender, MouseEventArgs e)
        {
            pbEnd.Image = picEndSource2;
        }

        private void pbEnd_MouseUp(object sender, MouseEventArgs e)
        {
            pbEnd.Image = picEndSource1;
        }

        private void refreshListView()
        {
            // Reloads the working set from Communal.parameterDT and shows page 1. addListView uses
            // fixed bounds 0 to pageSize here, which matches the currentPage of 1 that pageFun
            // sets right after.
            listViewDT.Clear();
            listViewDT = Communal.parameterDT.Copy();
            addListView(lvwDataName, 0, this.pageSize);
            pageFun();
        }
        private void pbGo_MouseDown(object sender, MouseEventArgs e)
        {
            pbGo.Image = picGoSource2;
        }

        private void pbGo_MouseUp(object sender, MouseEventArgs e)
        {
            pbGo.Image = picGoSource1;
        }

        #region 分页查询
        /// <summary>
        /// 分页函数
        /// </summary>
        private void pageFun()
        {
            // Rounds the page count up. 45 rows give 45 / 20 = 2, plus 1 for the remaining 5, so 3
            // pages; 40 rows give exactly 2; 0 rows give 0.
            if ((listViewDT.Rows.Count % pageSize) > 0)//以20条记录一页
            {
                this.pageCount = (listViewDT.Rows.Count / pageSize) + 1;
            }
            else
            {
                this.pageCount = (listViewDT.Rows.Count / pageSize);
            }
            this.lblTotalCount.Text = Convert.ToString(listViewDT.Rows.Count);
            this.lblPageCount.Text = Convert.ToString(pageCount);
            // Always returns to page 1, so callers must build rows 0 to pageSize for the list to
            // match the labels.
            this.lblCurrentPage.Text = "1";
            this.pbNext.Enabled = true;
            this.pbEnd.Enabled = true;
            this.currentPage = 1;
        }



        #endregion


        private void lvwDataName_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            //设置列宽度不能进行修改 
            e.Cancel = true;
            // Column widths cannot be dragged, which also keeps the zero-width columns hidden.
            e.NewWidth = lvwDataName.Columns[e.ColumnIndex].Width;
        }








    }
}
