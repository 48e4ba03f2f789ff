/*
 * Exercises the main form's database features from outside its UI thread: automatic and manual
 * saving, the paged query window and its alarm filter, reloading a stored recording, deleting
 * ticked recordings, the time filter, and the start-up that creates or rejects the database file.
 * Each test runs in Child.Run and feeds readings through App.Logger and App.Download. It reads the
 * results from controls through Ui.F and Ui.Get, or directly from the database through Sql. Shown
 * records the summary labels, a hash of the curve bitmap and the table's first page, so two
 * captures compare equal only when the display matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RC;
using Xunit;

namespace TORBENIA.Tests
{
    /// <summary>The database jobs: save, query, load, delete, the time filter and the start-up.</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// The name each download of the test logger is stored under: the Parameter row's DataName
        /// and the name of its readings table.
        /// </summary>
        const string Logger = "RC1812000001";

        [Fact]
        public void Save_stores_a_download_by_itself_and_again_from_the_save_picture()
        {
            Child.Run(() =>
            {
                var main = App.Start();
                Ui.Click(Ui.F<PictureBox>(main, "picSaveData"));
                // Before any download, the save picture only shows LNG_NoData.
                Ui.WaitMessage(Language.LNG_NoData);

                // Readings are 5 + i with ".5" appended for i = 0..5, from 5.5 to 10.5, so the
                // expected min and max are 5.5 and 10.5.
                App.Logger(App.Series(6, i => (5 + i) + ".5"));
                // The download saves itself; the test only waits for the Parameter row to appear.
                Ui.WaitFor(() => Ui.F<bool>(main, "frmdataload") && Communal.parameterDT.Rows.Count == 1, "the download saved");
                DataRow row = Communal.parameterDT.Rows[0];
                Assert.Equal(Logger, row["DataName"]);
                Assert.Equal(6, row["ActualNumber"]);
                Assert.Equal(new[] { "5.5", "10.5" }, Sql("select min(Temp), max(Temp) from " + Logger).Rows[0].ItemArray.Select(v => v.ToString()));

                // The stored copy is removed: the save picture stores the shown recording again.
                Ui.Do(() => { foreach (string sql in new[] { "drop table " + Logger, "delete from Parameter" }) new SqlCeCommand(sql, Communal.CEConn).ExecuteNonQuery(); });
                Ui.Click(Ui.F<PictureBox>(main, "picSaveData"));
                // Polls a fresh query rather than parameterDT, so it proves the row reached the
                // database.
                Ui.WaitFor(() => Sql("select * from Parameter").Rows.Count == 1, "the save picture's save");
                Assert.Equal(6, Sql("select * from " + Logger).Rows.Count);
                // Any message other than the earlier no-data box would mean the save complained.
                Assert.Empty(Ui.Messages.Where(m => m != Language.LNG_NoData));
            });
        }

        [Fact]
        public void Query_lists_the_stored_recordings_by_pages_and_the_alarmed_ones_alone()
        {
            Child.Run(() =>
            {
                // The file path is kept so the logger can be unplugged later by deleting it.
                string file = App.Logger(App.Series(4, i => "5.0"));
                var main = App.Download(4);
                // Twenty manual saves, R01 to R20, of the same 4-reading download give 21
                // recordings together with the logger's own.
                Ui.Do(() => { for (int k = 1; k <= 20; k++) Communal.ManualSave("R" + k.ToString("00")); });
                // The logger is plugged in again with an alarm (upper limit 8.0): its new download replaces its recording.
                File.Delete(file);
                // The next logger is attached only after hid reports the device closed, so it
                // arrives as a new plug-in.
                Ui.WaitFor(() => !hid.deviceOpened, "the logger unplugged");
                // Five readings with 9.1 at index 2, above the 8.0 upper limit, so this recording
                // is marked as alarmed.
                App.Logger(App.Series(5, i => i == 2 ? "9.1" : "5.0"));
                // The count must stay at 21 while the first row now holds 5 readings; that is how
                // a replacement, not an addition, shows.
                Ui.WaitFor(() => Communal.parameterDT.Rows.Count == 21 && (int)Communal.parameterDT.Rows[0]["ActualNumber"] == 5, "the second download");

                var query = Open(main);
                string[] items = Items(query);
                Assert.Equal(20, items.Length);
                // Subitems are joined by '|'. The replaced logger recording comes first, then R20
                // downwards. At 300 s intervals, five readings span 20 minutes and four span 15.
                Assert.Equal(Logger + "|5|9.1°C|5°C|2026-12-01 08:00:00|2026-12-01 08:20:00|" + Language.LNG_Alarm + "|°C|300", items[0]);
                Assert.Equal("R20|4|5°C|5°C|2026-12-01 08:00:00|2026-12-01 08:15:00|" + Language.LNG_OK + "|°C|300", items[1]);
                // Pages gives total, page count and current page: 21 recordings at 20 per page
                // make 2 pages.
                Assert.Equal(new[] { "21", "2", "1" }, Pages(query));

                Ui.Click(Ui.F<PictureBox>(query, "pbNext"));
                Ui.WaitFor(() => Pages(query)[2] == "2", "page 2");
                // Only R01 is left for the second page.
                Assert.Equal(new[] { "R01" }, Items(query).Select(s => s.Split('|')[0]));

                Ui.Click(Ui.F<PictureBox>(query, "pic_OverDevice"));
                // The alarm filter keeps only the logger's recording, which fits on one page.
                Ui.WaitFor(() => Items(query).Length == 1, "the alarmed recordings");
                Assert.StartsWith(Logger + "|", Items(query)[0]);
                Assert.Equal(new[] { "1", "1", "1" }, Pages(query));

                Ui.Click(Ui.F<PictureBox>(query, "pic_AllDevice"));
                Ui.WaitFor(() => Items(query).Length == 20, "all recordings");
                Assert.Equal(new[] { "21", "2", "1" }, Pages(query));
            });
        }

        [Fact]
        public void Load_brings_a_stored_recording_back_as_it_was_saved()
        {
            Child.Run(() =>
            {
                // A mark, and a lower limit 2 whose delay (90 s) differs from lower limit 1's (0 s).
                App.Logger(App.Series(30, i => (i % 7) + ".3" + (i == 4 ? ";M" : "")));
                // Writes to the attached logger after its file exists but before the download, so
                // the download carries the changed limit.
                SetLowerLimit2();
                // Readings are (i % 7) + ".3", from 0.3 to 6.3 and repeating every seven; index 4
                // (4.3) carries the mark.
                var main = App.Download(30);
                // COPY gives the list a second recording with the same content, used by the show
                // picture below.
                Ui.Do(() => Communal.ManualSave("COPY"));
                // Captured before any reload; every later capture must equal it exactly, curve
                // hash included.
                string[] saved = Shown(main);

                // A double click on the recording.
                var query = Open(main);
                // Item 1 is the logger's recording, because the later save COPY is listed first.
                Ui.Do(() => Ui.F<ListView>(query, "lvwDataName").Items[1].Selected = true);
                // Posted and not waited for; WaitLoaded then polls for the result.
                Ui.Post(() => Ui.Raise(Ui.F<ListView>(query, "lvwDataName"), "OnDoubleClick", EventArgs.Empty));
                WaitLoaded(main, Logger);
                Assert.Equal(saved, Shown(main));

                // The show picture: none ticked, two ticked, then one.
                query = Open(main);
                var list = Ui.F<ListView>(query, "lvwDataName");
                // With nothing ticked the show picture only warns; two ticked items give
                // LNG_OneTable; exactly one ticked item loads.
                Ui.Click(Ui.F<PictureBox>(query, "pic_Show"));
                Ui.WaitMessage(Language.LNG_Select);
                Ui.Do(() => { list.Items[0].Checked = true; list.Items[1].Checked = true; });
                Ui.Click(Ui.F<PictureBox>(query, "pic_Show"));
                Ui.WaitMessage(Language.LNG_OneTable);
                Ui.Do(() => list.Items[1].Checked = false);
                Ui.Click(Ui.F<PictureBox>(query, "pic_Show"));
                WaitLoaded(main, "COPY");
                Assert.Equal(saved, Shown(main));
            });
        }

        [Fact]
        public void Delete_removes_the_ticked_recordings_from_the_list_and_the_database_once_confirmed()
        {
            Child.Run(() =>
            {
                App.Logger(App.Series(4, i => "5.0"));
                var main = App.Download(4);
                Ui.Do(() => { Communal.ManualSave("R2"); Communal.ManualSave("R3"); });
                var query = Open(main);
                var list = Ui.F<ListView>(query, "lvwDataName");
                Ui.Click(Ui.F<PictureBox>(query, "pic_Delete"));
                Ui.WaitMessage(Language.LNG_Select);

                // Items are listed R3, R2, then the logger's, so ticking 0 and 2 leaves R2.
                Ui.Do(() => { list.Items[0].Checked = true; list.Items[2].Checked = true; });
                // Ui.Answer is the reply given to the next confirmation; after Cancel all three
                // items must remain.
                Ui.Answer = DialogResult.Cancel;
                Ui.Click(Ui.F<PictureBox>(query, "pic_Delete"));
                Ui.WaitMessage(Language.LNG_DeleteSureDB);
                Assert.Equal(3, Ui.Get(() => list.Items.Count));

                Ui.Answer = DialogResult.OK;
                Ui.Click(Ui.F<PictureBox>(query, "pic_Delete"));
                Ui.WaitFor(() => list.Items.Count == 1, "the list without the deleted recordings");
                Assert.Equal("R2", Ui.Get(() => list.Items[0].Text));
                Assert.Equal(new[] { "R2" }, Communal.parameterDT.Rows.Cast<DataRow>().Select(r => r["DataName"]));
                // Only Parameter and R2's table remain, so deleting a recording also drops its
                // readings table.
                Assert.Equal(new[] { "Parameter", "R2" }, Sql("select name from sqlite_master where type='table' order by name").Rows.Cast<DataRow>().Select(r => r[0]));
            });
        }

        [Fact]
        public void Filter_keeps_the_readings_between_two_times_in_the_views_and_exports_but_not_in_the_recording()
        {
            Child.Run(() =>
            {
                // 0.0 … 11.9 °C; 16:00-17:00 holds readings 97-109, 9.6 … 10.8 °C, beyond the table's first page of 100.
                App.Logger(App.Series(120, i => (i / 10.0).ToString(CultureInfo.InvariantCulture)));
                var main = App.Download(120);
                string[] before = Shown(main);

                // pictureBox1 opens frmFilter; Cancel must leave the views unchanged.
                Ui.Click(Ui.F<PictureBox>(main, "pictureBox1"));
                Ui.Click(Ui.F<Button>(Ui.Form<frmFilter>(), "btnCancel"));
                Ui.WaitFor(() => Application.OpenForms.OfType<frmFilter>().Count() == 0, "the filter closed");
                Assert.Equal(before, Shown(main));

                // Query at once: the dialog's range (now .. now) holds no reading, and what is shown stays.
                Ui.Click(Ui.F<PictureBox>(main, "pictureBox1"));
                Ui.Click(Ui.F<Button>(Ui.Form<frmFilter>(), "btnOk"));
                Ui.WaitFor(() => Application.OpenForms.OfType<frmFilter>().Count() == 0, "the filter closed");
                Assert.Equal(before, Shown(main));
                // Even the empty range produces no message.
                Assert.Empty(Ui.Messages);

                // The begin bound carries the milliseconds a typed picker keeps; the reading at 16:00:00 is in.
                Ui.Click(Ui.F<PictureBox>(main, "pictureBox1"));
                var filter = Ui.Form<frmFilter>();
                Ui.Do(() =>
                {
                    // The test expects the 16:00:00 reading to be kept despite the 300 ms, so the
                    // sub-second part of the begin bound must not count.
                    Ui.F<DateTimePicker>(filter, "dtpBeginTime").Value = new DateTime(2026, 12, 1, 16, 0, 0, 300);
                    Ui.F<DateTimePicker>(filter, "dtpEndTime").Value = new DateTime(2026, 12, 1, 17, 0, 0);
                });
                Ui.Click(Ui.F<Button>(filter, "btnOk"));
                // The switch of nowWork to LNG_FILTER and the visible detail panel mark the
                // filtered view as ready.
                Ui.WaitFor(() => Communal.nowWork == Language.LNG_FILTER && Ui.F<Panel>(main, "pnl_DataDetail").Visible, "the filtered table");
                // Range(96, 13) gives indexes 96 to 108, the comment's readings 97-109 counted
                // from one; as floats they print 9.6 to 10.8 in the table's third column.
                var kept = Enumerable.Range(96, 13).Select(i => (i / 10f).ToString()).ToArray();
                Assert.Equal(kept, Table(main).Select(r => r[2]));
                Assert.Equal("13", Ui.Get(() => Ui.F<Label>(main, "lblTotalCount").Text));
                // The curve's own readings in DrawCurve's logPar are filtered too, not only the
                // grid.
                Assert.Equal(13, Ui.Get(() => Ui.F<Dictionary<int, RC12Parameter>>(Ui.F<object>(main, "DrawCurve"), "logPar")[0].RecordDT.Rows.Count));
                // The labels show the bounds without milliseconds, the highest and lowest kept
                // values and the count.
                Assert.Equal(new[] { "2026-12-01 16:00:00", "2026-12-01 17:00:00", "10.8 °C", "9.6 °C", "13" },
                    Ui.Get(() => new[] { "Lb_BeginV", "Lb_EndV", "Lb_MaxVT", "Lb_MinVT", "Lb_DataSumV" }.Select(l => Ui.F<Label>(main, l).Text).ToArray()));

                Ui.Click(Ui.F<PictureBox>(main, "picExport"));
                string pdf = Path.Combine(Child.Dir, "filtered.pdf");
                // Ui.FileName answers the save dialog; the success message contains the path.
                Ui.FileName = () => pdf;
                Ui.Click(Ui.F<PictureBox>(Ui.Form<FrmExport>(), "pic_PDF"));
                Ui.WaitMessage(pdf);
                // The PDF is converted to text with its layout kept, and runs of spaces are
                // collapsed so the phrases below match whatever the column widths are.
                string text = Regex.Replace(Process.Start(new ProcessStartInfo("pdftotext", "-layout " + pdf + " -")
                    { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd(), " +", " ");
                foreach (string s in new[] { "Highest temperature: 10.8°C Start time: 2026-12-01 16:00:00", "Lowest temperature: 9.6°C",
                    "Data points: 13", "From 2026-12-01 16:00:00 to 2026-12-01 17:00:00", "2026-12-01 9.6", "17:00:00 10.8" })
                    Assert.Contains(s, text);
                // 15:55:00 is the time of index 95, the reading just before the range; it must not
                // appear in the export.
                Assert.DoesNotContain("15:55:00", text);
                // The filter changes only views and exports: the loaded recording and the stored
                // table still hold all 120 readings.
                Assert.Equal(120, Communal.DicInformation[0].RecordDT.Rows.Count);
                Assert.Equal(120, Sql("select * from " + Logger).Rows.Count);
            });
        }

        [Fact]
        public void Start_creates_an_empty_database_that_the_next_start_reopens_with_what_was_saved()
        {
            Child.Run(() =>
            {
                string db = Path.Combine(Child.Dir, "RC.sdf");
                var main = App.Start();
                // The database file must exist after the first start even with nothing saved.
                Assert.True(File.Exists(db));
                Assert.Equal(0, Communal.parameterDT.Rows.Count);

                App.Logger(App.Series(3, i => "4.0"));
                Ui.WaitFor(() => Communal.parameterDT.Rows.Count == 1, "the download saved");
                Ui.Do(() => Communal.parameterDT.Clear());
                // Clearing parameterDT and calling ConnDataBase again imitates a restart: it must
                // return 0 and refill the list from the file.
                Assert.Equal(0, Ui.Get(() => Communal.ConnDataBase()));
                Assert.Equal(new[] { Logger }, Communal.parameterDT.Rows.Cast<DataRow>().Select(r => r["DataName"]));
                Assert.Equal(3, Sql("select * from " + Logger).Rows.Count);
            });
        }

        [Fact]
        public void Start_with_a_broken_database_file_says_so_and_deletes_it_for_the_next_start()
        {
            Child.Run(() =>
            {
                string db = Path.Combine(Child.Dir, "RC.sdf");
                // Plain text, not a database, but long enough to be read as a header so that
                // opening it fails.
                File.WriteAllText(db, "not a database, but long enough to be read as one's header");
                // Load shows the message and ends the program; Cancel to its exit question keeps the child alive.
                Ui.Answer = DialogResult.Cancel;
                App.Start();
                Ui.WaitMessage(Language.LNG_ExitSaveWarm);
                // The broken file gives LNG_OpenDateError before the exit question, and the file
                // is gone afterwards.
                Assert.Equal(Language.LNG_OpenDateError, Ui.Messages[0]);
                Assert.False(File.Exists(db));
            });
        }

        static DataTable Sql(string sql)
        {
            var dt = new DataTable();
            // Reads through the app's own helper on the UI thread, so tests see what the app's
            // connection sees.
            Ui.Do(() => Communal.ReadDT_ADP(sql, dt));
            return dt;
        }

        static FrmQuery Open(FrmMain1 main)
        {
            Ui.Click(Ui.F<PictureBox>(main, "picInquery"));
            return Ui.Form<FrmQuery>();
        }

        static string[] Items(FrmQuery query)
        {
            // Each item becomes its subitems' texts joined by '|', the form used in the query
            // assertions.
            return Ui.Get(() => Ui.F<ListView>(query, "lvwDataName").Items.Cast<ListViewItem>()
                .Select(it => string.Join("|", it.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
        }

        static string[] Pages(FrmQuery query)
        {
            return Ui.Get(() => new[] { "lblTotalCount", "lblPageCount", "lblCurrentPage" }.Select(l => Ui.F<Label>(query, l).Text).ToArray());
        }

        static void WaitLoaded(FrmMain1 main, string name)
        {
            // A load counts as finished only when all of these hold: history mode, the main form
            // visible and loaded, no refresh pending, exactly one current recording, and that
            // recording named name.
            Ui.WaitFor(() => Communal.nowWork == Language.LNG_HistoricalRecord && main.Visible && Ui.F<bool>(main, "frmdataload")
                && !Ui.F<bool>(main, "dgvfresh") && Communal.CurrDicInformation.Count == 1 && Communal.DataTableSelect[0].ToString() == name, "the recording " + name + " loaded");
        }

        static string[][] Table(FrmMain1 main)
        {
            // Rows whose first cell is empty are dropped, so blank rows at the end of a page are
            // ignored.
            return Ui.Get(() => Ui.F<DataGridView>(main, "dgvPaging").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray())
                .Where(r => r[0] != "").ToArray());
        }

        /// <summary>The summary's texts, the drawn curve's pixels and the table's first page, one line each.</summary>
        static string[] Shown(FrmMain1 main)
        {
            // Waits for dgvfresh to clear so the bitmap is the finished curve.
            Ui.WaitFor(() => !Ui.F<bool>(main, "dgvfresh"), "the curve drawn");
            var lines = Ui.Get(() => Labels(Ui.F<Panel>(main, "pnlSingle")).ToList());
            using (var png = new MemoryStream())
            {
                Ui.Do(() => Ui.F<Bitmap>(main, "bmp_Frame").Save(png, ImageFormat.Png));
                // Only a hash of the PNG's Base64 text is kept, so equal lines stand for identical
                // pixels as far as the hash can tell.
                lines.Add("curve " + Convert.ToBase64String(png.ToArray()).GetHashCode());
            }
            // Switches to the data view to read the table, then back to the parameter view,
            // leaving the form as it was.
            Ui.Click(Ui.F<PictureBox>(main, "pic_DataFrm"));
            lines.AddRange(Table(main).Select(r => string.Join("|", r)));
            Ui.Click(Ui.F<PictureBox>(main, "pic_ParFrm"));
            return lines.ToArray();
        }

        static IEnumerable<string> Labels(Control c)
        {
            // Recurses into every nested control and yields each label as name=text, in control
            // order.
            foreach (Control child in c.Controls)
            {
                if (child is Label) yield return child.Name + "=" + child.Text;
                foreach (var s in Labels(child)) yield return s;
            }
        }

        [Fact]
        public void Modify_refuses_a_comma_where_the_period_is_the_decimal_mark()
        {
            Child.Run(() =>
            {
                App.Logger(App.Series(3, i => "5.0"));
                App.Download(3);
                // FrmModify is created and shown directly on the UI thread rather than opened from
                // a menu.
                var modify = Ui.Get(() => { var f = new FrmModify(); f.Show(); return f; });
                var box = Ui.Get(() => Ui.F<TextBox>(modify, "txt_AlarmDown2"));
                // Sets the UI thread's culture to one whose decimal mark is the period, so the
                // comma is the wrong mark.
                Ui.Do(() => { System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); box.Text = ""; });
                // Typed as the user types: a key the box takes is added. "1,5" would be saved as 15.
                foreach (char c in "1,5")
                    Ui.Do(() => { var k = new KeyPressEventArgs(c); Ui.Raise(box, "OnKeyPress", k); if (!k.Handled) box.Text += c; });
                // The box rejected the comma and kept the digits, giving "15".
                Assert.Equal("15", Ui.Get(() => box.Text));
            });
        }

        /// <summary>Sets the attached logger's lower limit 2 to 1.0 and its delay to 90 s, as the set-up window writes them (fn 4).</summary>
        static void SetLowerLimit2()
        {
            var usb = new hid();
            foreach (var w in new[] { new byte[] { 0x58, 0x00, 0x0A }, new byte[] { 0x68, 0x00, 0x09 } })
            {
                var c = new byte[64];
                // Both 64-byte commands set bytes 0, 1, 3, 4, 8, 10, 11 and 12; only bytes 8, 11
                // and 12 differ between them, taken from w.
                c[0] = 0x33; c[1] = 0xCC; c[3] = 14; c[4] = 4; c[8] = w[0]; c[10] = 2; c[11] = w[1]; c[12] = w[2];
                usb.Write(new report(0, c), "");
            }
        }
    }
}
