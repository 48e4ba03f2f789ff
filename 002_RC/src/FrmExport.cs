/*
 * Runs a borderless dialog that exports the current record sets to an Excel or PDF file, and holds
 * handlers that write or read a single record set as an elt file through DataElt. The constructor
 * stores the picture path and flags and picks the back-button image for the current language. Load
 * then sets the images and builds a default file name from the record set when exactly one is
 * current. Each export handler sets Communal.export, raises evetRefresh beforehand unless markSave
 * is set, shows a save dialog and calls the writer, then clears the flag and raises evetRefresh
 * again whether or not a file was saved. The form has no border, so the MouseDown and MouseMove
 * handlers on the form let it be dragged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TORBENIA.Properties;

namespace RC
{
    /// <summary>
    /// Callback type behind evetRefresh; it takes no arguments.
    /// </summary>
    public delegate void dgExport();
    /// <summary>
    /// Callback type behind evetLoad, raised after an elt import succeeds.
    /// </summary>
    public delegate void dgLoad();
    public partial class FrmExport : Form
    {
        /// <summary>
        /// Client-area point where a button went down on the form; MouseMove measures the drag from
        /// it.
        /// </summary>
        private Point downPoint;
        /// <summary>
        /// Image path handed to the Excel and PDF writers; it is cleared when the form closes.
        /// </summary>
        private string picturePath;

        /// <summary>
        /// Raised without a null check in the export handlers, so a subscriber must be attached
        /// before any export runs.
        /// </summary>
        public event RC.dgExport evetRefresh;
        public event RC.dgLoad evetLoad;

        /// <summary>
        /// Writes and reads elt files for the elt export and import handlers.
        /// </summary>
        private DataElt dataElt = new DataElt();

        /// <summary>
        /// True for a history-data export; the evetRefresh call before the save dialog is then
        /// skipped.
        /// </summary>
        private bool markSave;
        /// <summary>
        /// Suggested save-dialog file name; it is empty unless exactly one record set is current,
        /// and then the dialog gets no suggested name.
        /// </summary>
        private string exportName;
        /// <summary>
        /// Back-button image for the current language; it stays null if the language is neither EN
        /// nor CN.
        /// </summary>
        Bitmap picBackSource1;

        private bool eltEnable = true;

        /// <summary>
        /// With this constructor picturePath, markSave and picBackSource1 keep their defaults, so
        /// pic_Back is shown with no image.
        /// </summary>
        public FrmExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Language.LNG_Language must already be set, because it is read here to choose the
        /// back-button image.
        /// </summary>
        public FrmExport(string Path, bool elt, bool mark)
        {
            this.picturePath = Path;
            this.markSave = mark;

            this.eltEnable = elt;

            InitializeComponent();
            if (Language.LNG_Language == "EN")
            {
                this.picBackSource1 = Resources.EN_BackSecond1;
            }
            else if (Language.LNG_Language == "CN")
            {
                this.picBackSource1 = Resources.CN_BackSecond1;
            }
        }

        #region 关闭

        /// <summary>
        /// Back and the close icon both just close the form, which then runs FrmExport_FormClosed.
        /// </summary>
        private void pic_Back_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pic_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 窗口载入

        /// <summary>
        /// Replaces the designer-set icon and background with resources and stretches the
        /// background to fit the form.
        /// </summary>
        private void FrmExport_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.DataRecord;
            this.BackgroundImage = Resources.SecondFrm;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            this.pic_Excel.Image = Resources.EXCEL1;

            this.pic_PDF.Image = Resources.PDF1;

            this.pic_Back.Image = this.picBackSource1;

            this.lb_Export.Text = Language.LNG_ExportFormat;

            // Example: SerialNum "A12" with TravelNum "T3" gives "A12_T3"; with a blank TravelNum
            // it gives "A12". The blank test trims TravelNum, but the appended value is not
            // trimmed.
            if (Communal.CurrDicInformation.Count == 1)
            {
                if (Communal.CurrDicInformation[0].TravelNum.Trim() == "")
                    this.exportName = Communal.CurrDicInformation[0].SerialNum;
                else
                    this.exportName = Communal.CurrDicInformation[0].SerialNum + "_" + Communal.CurrDicInformation[0].TravelNum;
            }
            else
            {
                this.exportName = string.Empty;
            }
        }

        #endregion

        #region 鼠标事件
        private void FrmExport_MouseDown(object sender, MouseEventArgs e)
        {
            // These coordinates are relative to the form, so they stay valid while the form moves
            // under the cursor.
            downPoint = new Point(e.X, e.Y);
        }

        private void FrmExport_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: a press at (10,10) followed by a move to (15,12) shifts the form by
                // (5,2), which puts the grip point back under the cursor.
                this.Location = new System.Drawing.Point(
                    (this.Location.X + e.X - downPoint.X),
                    (this.Location.Y + e.Y - downPoint.Y));
            }
        }
        private void pic_Excel_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed image while the button is held; MouseUp puts the normal image
            // back.
            this.pic_Excel.Image = Resources.EXCEL2;
        }

        private void pic_Excel_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_Excel.Image = Resources.EXCEL1;
        }

        #endregion

        #region 导出Excel/导出全部数据 

        /// <summary>
        /// Returns early with no message, no flag change and no refresh when the first record set
        /// has ActualNumber 0. The set that is written is the one at Communal.frmDataSelectdDgv.
        /// </summary>
        private void pic_Excel_Click(object sender, EventArgs e)
        {
            try
            {
                if (Communal.CurrDicInformation.Count > 0)
                {
                    if (Communal.CurrDicInformation[0].ActualNumber == 0)
                    {
                        return;
                    }
                    // Set before evetRefresh is raised, so the refresh handler sees that an export
                    // is in progress.
                    Communal.export = true;
                    if (!markSave) //验证是否为历史数据导出
                    {
                        this.evetRefresh();
                    }

                    // Export timestamp built from Communal's date and time format strings and
                    // passed to the writer.
                    string dt = DateTime.Now.ToString(Communal.datetype + " " + Communal.timetype);

                    SaveFileDialog sfd = new SaveFileDialog();
                    if (this.exportName != "")
                    {
                        sfd.FileName = this.exportName;
                    }
                    // DefaultExt adds .xls when the user types a name without an extension.
                    sfd.DefaultExt = "xls";
                    sfd.Filter = "Excel Files (*.xls)|*.xls";
                    sfd.FilterIndex = 1;
                    sfd.RestoreDirectory = true;

                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Lets the wait cursor and the area under the closed dialog repaint before
                        // the blocking write.
                        Application.DoEvents();
                        Communal.DataGridViewToExcel(Communal.CurrDicInformation[Communal.frmDataSelectdDgv], sfd.FileName, dt, picturePath);
                        // The message shows Communal.savePath, not sfd.FileName.
                        MessageBox.Show(Language.LNG_SaveSucess1 + " " + Communal.savePath + " " + Language.LNG_Success);
                    }
                    // Runs after both a save and a cancel, so with markSave false evetRefresh
                    // fires twice per click.
                    this.Cursor = Cursors.Default;
                    Communal.export = false;
                    this.evetRefresh();
                }
                else
                {
                    // No record sets are loaded, so there is nothing to export.
                    Communal.export = false;
                    System.Windows.Forms.MessageBox.Show(Language.LNG_NullData);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Restores the cursor and flag and shows the exception text; evetRefresh is not
                // raised on this path.
                this.Cursor = Cursors.Default;
                Communal.export = false;
                MessageBox.Show(Language.LNG_Fail + ex.Message);
            }
        }

        #endregion 

        #region 导出elt文件

        /// <summary>
        /// Exports one record set to an elt file; with any other count of sets it shows a message
        /// and writes nothing.
        /// </summary>
        private void pic_EltExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            if (this.exportName != "")
            {
                sfd.FileName = this.exportName;
            }

            sfd.Filter = "File(*.elt)|*.elt";
            if (Communal.CurrDicInformation.Count != 1)
            {
                MessageBox.Show(Language.LNG_ExportOneDT);
            }
            else
            {
                {
                    // A set with no readings returns silently before the dialog opens.
                    if (Communal.CurrDicInformation[0].ActualNumber == 0)
                    {
                        return;
                    }
                    string fileName = Communal.CurrDicInformation[0].TravelNum.Trim() == "" ?
                        Communal.CurrDicInformation[0].SerialNum :
                        Communal.CurrDicInformation[0].SerialNum + "_" + Communal.CurrDicInformation[0].TravelNum;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // createElt reports success as a bool, and that result decides which
                        // message is shown.
                        if (dataElt.createElt(sfd.FileName, Communal.CurrDicInformation[0]))
                        {
                            MessageBox.Show(Language.LNG_Export + " " + Language.LNG_Success);
                        }
                        else
                        {
                            MessageBox.Show(Language.LNG_Export + " " + Language.LNG_Fail);
                        }
                    }
                }
            }
        }
        #endregion

        #region 导入elt文件
        private void pic_EltInsert_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "File(*.elt)|*.elt";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // nowWork is set before the read, so it stays set even when openElt fails.
                Communal.nowWork = Language.LNG_Insert;
                // evetLoad is raised only when the file was read successfully.
                if (dataElt.openElt(ofd.FileName))
                {
                    this.evetLoad();
                    MessageBox.Show(Language.LNG_Insert + " " + Language.LNG_Success);
                }
                else
                {
                    MessageBox.Show(Language.LNG_Insert + " " + Language.LNG_Fail);
                }
            }

        }
        #endregion

        #region 导出PDF
        /// <summary>
        /// Same flow as the Excel export, except that the wait cursor is set before the dialog
        /// opens and a failure message leaves out the exception text.
        /// </summary>
        private void pic_PDF_Click(object sender, EventArgs e)
        {
            try
            {
                if (Communal.CurrDicInformation.Count > 0)
                {
                    if (Communal.CurrDicInformation[0].ActualNumber == 0)
                    {
                        return;
                    }

                    this.Cursor = Cursors.WaitCursor;
                    Communal.export = true;
                    if (!markSave) //验证是否为历史数据导出
                    {
                        this.evetRefresh();
                    }

                    string dt = DateTime.Now.ToString(Communal.datetype + " " + Communal.timetype);

                    SaveFileDialog sfd = new SaveFileDialog();
                    if (this.exportName != "")
                    {
                        sfd.FileName = this.exportName;
                    }
                    sfd.DefaultExt = "pdf";
                    sfd.Filter = "Pdf Files (*.pdf)|*.pdf";
                    sfd.FilterIndex = 1;
                    sfd.RestoreDirectory = true;

                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        Application.DoEvents();
                        // The font path and the 5.5 size are passed to savePdf along with the
                        // selected record set, the timestamp and the picture path.
                        Communal.savePdf(Communal.CurrDicInformation[Communal.frmDataSelectdDgv], sfd.FileName, "C:\\WINDOWS\\FONTS\\SIMSUN.TTC,1", 5.5F, dt, this.picturePath);
                    }

                    this.Cursor = Cursors.Default;
                    Communal.export = false;
                    this.evetRefresh();
                }
                else
                {
                    Communal.export = false;
                    System.Windows.Forms.MessageBox.Show(Language.LNG_NullData);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                Communal.export = false;
                MessageBox.Show(Language.LNG_Fail);
            }
        }
        #endregion

        #region 导出word
        /// <summary>
        /// Uses the same guard, flag and refresh sequence as the Excel and PDF exports, with a .doc
        /// save dialog.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {

            try
            {
                if (Communal.CurrDicInformation.Count > 0)
                {
                    if (Communal.CurrDicInformation[0].ActualNumber == 0)
                    {
                        return;
                    }

                    this.Cursor = Cursors.WaitCursor;
                    Communal.export = true;
                    if (!markSave) //验证是否为历史数据导出
                    {
                        this.evetRefresh();
                    }
                    string dt = DateTime.Now.ToString(Communal.datetype + " " + Communal.timetype);

                    SaveFileDialog sfd = new SaveFileDialog();
                    if (this.exportName != "")
                    {
                        sfd.FileName = this.exportName;
                    }
                    sfd.DefaultExt = "doc";
                    sfd.Filter = "Word files (*.doc)|*.doc";
                    sfd.FilterIndex = 1;
                    sfd.RestoreDirectory = true;

                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        Application.DoEvents();
                    }
                    this.Cursor = Cursors.Default;
                    Communal.export = false;
                    this.evetRefresh();
                }
                else
                {
                    Communal.export = false;
                    System.Windows.Forms.MessageBox.Show(Language.LNG_NullData);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                Communal.export = false;
                MessageBox.Show(Language.LNG_Fail);
            }
        }
        #endregion

        /// <summary>
        /// Pressed and released images for the PDF button, the same as for the Excel button.
        /// </summary>
        private void pic_PDF_MouseDown(object sender, MouseEventArgs e)
        {
            this.pic_PDF.Image = Resources.PDF2;
        }

        private void pic_PDF_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_PDF.Image = Resources.PDF1;
        }

        private void FrmExport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the path so this instance holds no image path after it closes.
            this.picturePath = string.Empty;
        }
    }
}
