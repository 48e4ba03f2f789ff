/*
 * Drives the program's export window through its own pictures and checks what lands on disk with
 * outside tools: pdfinfo, pdftotext and pdfimages for the PDF files, and NPOI for the Excel
 * workbook. Each test runs in its own child process (Child.Run), sets up a simulated logger with
 * App.Logger, downloads it with App.Download, then opens the export window from the main window
 * and clicks a PDF or Excel picture. The file dialog is answered by the Ui.FileName hook that
 * Export sets just before the click. Success and failure are read from the message boxes the
 * program shows, which Ui.Messages collects in order.
 */
using System;
using System.Collections;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using RC;
using Xunit;

namespace TORBENIA.Tests
{
    /// <summary>Export of the shown recording as PDF and Excel (FrmExport), and marks on the curve.</summary>
    public class ExportTests
    {
        /// <summary>30 readings 4.0, 4.3 … 12.7 °C every 5 minutes: the last 16 above the logger's upper limit 8.0.</summary>
        static readonly string[] Readings = App.Series(30, i => (4 + i * 0.3).ToString("0.0", CultureInfo.InvariantCulture));

        /// <summary>
        /// One recording of 30 readings must fill two PDF pages, with device, trip and alarm
        /// tables, the curve image and every reading in the list.
        /// </summary>
        [Fact]
        public void Pdf_holds_the_tables_the_curve_and_every_reading()
        {
            Child.Run(() =>
            {
                App.Logger(Readings);
                var main = App.Download(30);
                // The export runs on after the click, so the file is read only after its success
                // message has been shown.
                string pdf = Export(main, "pic_PDF", "out.pdf");
                Ui.WaitMessage("Saving " + pdf + " Succeeded");
                // pdfinfo pads its fields with spaces, so the page count is matched with that
                // padding included.
                Assert.Contains("Pages:           2", Tool("pdfinfo", pdf));
                string text = Tool("pdftotext", "-layout " + pdf + " -");
                // Highest 12.7 is the last reading (4 + 29 × 0.3) and 10:25 is 29 steps of 5
                // minutes after 08:00, so these strings check the first, second and last readings
                // as well as the summary.
                foreach (string s in new[] { "Device information", "Serial number:         RC1812000001", "Trip information",
                    "Log interval:              0h 5m 0s", "Alarm setting", "High 1 Above 8°C", "Highest temperature:   12.7°C",
                    "Lowest temperature:    4.0°C", "Data points:               30", "1/ 2", "File name: RC1812000001_",
                    "From 2026-12-01 08:00:00 to 2026-12-01 10:25:00", "2026-12-01 4", "08:05:00 4.3", "10:25:00 12.7" })
                    Assert.Contains(s, text);
                // The curve: an image of tmp.bmp's size on page 1, beside the 16×16 alarm icon.
                var curve = new Bitmap(Path.Combine(Child.Dir, "tmp.bmp"));
                // pdfimages -list prints page, number and type, then width and height. The curve
                // must be image 0 on page 1, drawn at the bitmap's own size and not scaled.
                Assert.Contains(string.Format("   1     0 image    {0}   {1}", curve.Width, curve.Height), Tool("pdfimages", "-list " + pdf));
                // Again to the same file, overwriting it: the first export has let the file go.
                Export(Ui.Form<FrmExport>(), "pic_PDF", "out.pdf");
                // The wait counts the first save message and the second export's outcome, whether
                // that is a PDF error or a save message. It takes the lock because the messages
                // are added from the UI thread.
                Ui.WaitFor(() => { lock (Ui.Messages) return Ui.Messages.Count(m => m.StartsWith("PDF") || m.StartsWith("Saving " + pdf)) == 2; }, "the second export's message");
                // The last message must be the second save's success; a file still held open by
                // the first export would end in another message.
                Assert.Equal("Saving " + pdf + " Succeeded", Ui.Messages.Last());
                Assert.Contains("Pages:           2", Tool("pdfinfo", pdf));
            });
        }

        /// <summary>
        /// Runs the child with a Chinese locale so that the program picks its Chinese texts, and
        /// then looks for them in the extracted PDF text.
        /// </summary>
        [Fact]
        public void Pdf_in_the_chinese_ui_holds_its_chinese_texts()
        {
            Child.Run(() =>
            {
                App.Logger(Readings);
                var main = App.Download(30);
                string pdf = Export(main, "pic_PDF", "cn.pdf");
                // Only the path is awaited here, because the success text around it is in Chinese.
                Ui.WaitMessage(pdf);
                string text = Tool("pdftotext", "-layout " + pdf + " -");
                foreach (string s in new[] { "设备信息", "序列号:", "RC1812000001", "最高温度:", "12.7°C", "时间", "文件名" })
                    Assert.Contains(s, text);
            }, new[] { "LANG=zh_CN.UTF-8" });
        }

        /// <summary>
        /// With no recording loaded, both export buttons must report "No data." and write no file.
        /// </summary>
        [Fact]
        public void Without_data_both_exports_say_no_data_and_the_closed_windows_are_let_go()
        {
            Child.Run(() =>
            {
                var main = App.Start();
                Export(main, "pic_PDF", "none.pdf");
                Ui.WaitMessage("No data.");
                Close(Ui.Form<FrmExport>());
                Export(main, "pic_Excel", "none.xls");
                // The second message comes from the Excel button of a new export window, because
                // the first window was closed and disposed.
                Ui.WaitFor(() => Ui.Messages.Count == 2, "the second message");
                Assert.Equal(new[] { "No data.", "No data." }, Ui.Messages);
                // Neither file may exist, not even as an empty one.
                Assert.Empty(Directory.GetFiles(Child.Dir, "none.*"));
                // The closed windows are let go: a full collection finalizes them, and the program goes on.
                Close(Ui.Form<FrmExport>());
                // The first collection queues the finalizers of the disposed windows, the wait
                // runs them, and the second collection frees what they released. If a finalizer
                // threw, the child process would end and the read of main.Visible would not
                // return.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                Assert.True(Ui.Get(() => main.Visible));
            });
        }

        /// <summary>
        /// Checks the Excel export: the parameter rows, the reading table in time order with
        /// numeric cells, and a single embedded PNG of the curve.
        /// </summary>
        [Fact]
        public void Excel_holds_the_parameters_the_curve_and_every_reading_in_order()
        {
            Child.Run(() =>
            {
                App.Logger(Readings);
                var main = App.Download(30);
                string xls = Export(main, "pic_Excel", "out.xls");
                Ui.WaitMessage("Saving " + xls + " Succeeded");
                HSSFWorkbook book;
                using (var fs = File.OpenRead(xls)) book = new HSSFWorkbook(fs);
                ISheet sheet = book.GetSheetAt(0);
                // Each row is flattened to its cells joined by "|", and an empty string stands for
                // a missing row, so the row indexes stay aligned with the sheet.
                var rows = Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r))
                    .Select(r => r == null ? "" : string.Join("|", r.Cells.Select(c => c.ToString()))).ToList();
                // The alarm row expects 0D 1H 20M 0S above the limit, which is the 16 readings
                // from 8.2 to 12.7 at 5 minutes each, 16 × 5 = 80 minutes.
                foreach (string s in new[] { "Serial number:|RC1812000001", "Start mode:|Immediately|Log interval:|0h 5m 0s",
                    "High 1 Above  8°C|0h 0m 0s(Single)|0D 1H 20M 0S|1|Alarm",
                    "Highest temperature:|12.7°C|Start time: |2026-12-01 08:00:00", "MKT:|8.7°C|Data points: |30" })
                    Assert.Contains(s, rows);
                // Everything after the "Time|°C" header row must be the readings and nothing else.
                int head = rows.IndexOf("Time|°C");
                // Each series entry is split at ';' into its time and value. The value is parsed
                // as a float and printed back, so "4.0" is expected as "4", the way a numeric cell
                // prints.
                Assert.Equal(Readings.Select(r => r.Split(';')[0] + "|" + float.Parse(r.Split(';')[1], CultureInfo.InvariantCulture)), rows.Skip(head + 1));
                // The value column must hold numbers rather than text, so that the sheet can
                // compute with them.
                Assert.Equal(CellType.Numeric, sheet.GetRow(head + 1).GetCell(1).CellType);
                // Single() also checks that the curve is the only picture in the workbook.
                Assert.Equal("png", ((HSSFPictureData)book.GetAllPictures().Cast<object>().Single()).SuggestFileExtension());
            });
        }

        /// <summary>
        /// Two recordings shown together must give one PDF page holding only their combined
        /// highest, lowest and average values, without the per-device tables.
        /// </summary>
        [Fact]
        public void Pdf_of_several_recordings_holds_their_combined_highest_lowest_and_average()
        {
            Child.Run(() =>
            {
                App.Logger(Readings);
                var main = App.Download(30);
                // A second stored recording: the first one 10.1 °C warmer, under another serial.
                Ui.Do(() =>
                {
                    // The run is on the UI thread and uses the program's own connection. It copies
                    // the readings table under the second serial, raises every copy by 10.1, and
                    // copies the parameter row through a temp table with its new names.
                    foreach (string sql in new[] { "create table RC1812000002 (num INTEGER PRIMARY KEY, Id int, Time datetime, Temp real, Hum real, Mark bit, Pause bit, Stop bit)",
                        "insert into RC1812000002 select * from RC1812000001",
                        "update RC1812000002 set Temp = Temp + 10.1",
                        "create temp table p as select * from Parameter",
                        "update p set num = null, DataName = 'RC1812000002', SerialNumber = 'RC1812000002'",
                        "insert into Parameter select * from p" })
                        new SqlCeCommand(sql, Communal.CEConn).ExecuteNonQuery();
                    Communal.parameterDT.Clear();
                    // The cached parameter table is refilled so that the program sees the second
                    // record as well.
                    Communal.ReadDT_ADP("select * from Parameter order by num desc", Communal.parameterDT);
                    // FrmQuery lets only one record through (LNG_OneTable), so both enter where its
                    // selection ends: the main window's loadData in the historical mode.
                    Communal.DataTableSelect = new ArrayList { "RC1812000001", "RC1812000002" };
                    Communal.nowWork = Language.LNG_HistoricalRecord;
                    Ui.Call(main, "loadData");
                });
                // Both recordings must be loaded, and the frmdataload flag must be set, before the
                // export can see them.
                Ui.WaitFor(() => Communal.CurrDicInformation.Count == 2 && Ui.F<bool>(main, "frmdataload"), "both recordings");
                string pdf = Export(main, "pic_PDF", "both.pdf");
                Ui.WaitMessage("Saving " + pdf + " Succeeded");
                Assert.Contains("Pages:           1", Tool("pdfinfo", pdf));
                string text = Tool("pdftotext", "-layout " + pdf + " -");
                // The combined highest value is 12.7 + 10.1 = 22.8, at the second recording's last
                // reading.
                Assert.Contains("Highest temperature   22.8°C   2026-12-01 10:25:00   RC1812000002", text);
                Assert.Contains("Lowest temperature    4.0°C    2026-12-01 08:00:00   RC1812000001", text);
                // The average is over both recordings: the first averages 4 + 0.3 × 14.5 = 8.35
                // and the second 18.45, so the mean of the two is 13.4.
                Assert.Contains("Average               13.4°C", text);
                Assert.DoesNotContain("Device information", text);
            });
        }

        /// <summary>
        /// Marks typed on the curve are drawn into mark.bmp when saved, and the PDF made afterwards
        /// carries that marked bitmap.
        /// </summary>
        [Fact]
        public void Marks_typed_on_the_curve_go_into_mark_bmp_and_the_pdf_made_from_it()
        {
            Child.Run(() =>
            {
                App.Logger(Readings);
                var main = App.Download(30);
                // The mark mode needs the drawn curve, so the test waits for Pic_Load first.
                Ui.WaitFor(() => Ui.F<bool>(main, "Pic_Load"), "the curve");
                var save = Ui.Get(() => Ui.F<PictureBox>(main, "pic_SaveMark"));
                Ui.Click(Ui.F<PictureBox>(main, "pic_CurveFrm"));
                Ui.Click(Ui.F<PictureBox>(main, "pic_Mark"));
                Ui.WaitFor(() => Ui.F<Panel>(main, "pnl_MarkFrom") != null, "mark mode");
                var panel = Ui.Get(() => Ui.F<Panel>(main, "pnl_MarkFrom"));
                Ui.Click(save);
                // Saving with no marks placed must only report this message.
                Ui.WaitMessage("There are no marks to save.");
                // Right-down from the marked point (100,100): the text box is the lower right 2/3, its top edge at y 117.
                var kept = Drag(panel, 100, 100, 160, 150);
                // The text of the kept mark is set on the UI thread through its single
                // RichTextBox.
                Ui.Do(() => kept.Controls.OfType<RichTextBox>().Single().Text = "door open");
                // Left-up from (300,200): its box would span (240,140)-(280,180); its "x" deletes it.
                var gone = Drag(panel, 300, 200, 240, 140);
                // The mark's only Label is its delete "x".
                Ui.Click(Ui.Get(() => gone.Controls.OfType<Label>().Single()));
                Ui.WaitFor(() => panel.Controls.Count == 1 && panel.Controls[0] == kept, "the delete");
                // A copy of bmp_Frame taken on the UI thread serves as the unmarked reference,
                // since the program may go on drawing into the original.
                var curve = Ui.Get(() => new Bitmap(Ui.F<Bitmap>(main, "bmp_Frame")));
                Ui.Click(save);
                string pdf = Export(Ui.Form<FrmExport>(), "pic_PDF", "mark.pdf");
                Ui.WaitMessage("Saving " + pdf + " Succeeded");
                var marked = new Bitmap(Path.Combine(Child.Dir, "mark.bmp"));
                Assert.Equal(curve.Size, marked.Size);
                // (140,117) is on the kept mark's box edge: 140 is halfway between x 100 and 160,
                // and 117 is the top edge given above.
                Assert.False(Red(curve.GetPixel(140, 117)));
                Assert.True(Red(marked.GetPixel(140, 117)));
                // More than 10 red pixels inside the box's inner area, x 122 to 157 and y 119 to
                // 130, show that the typed text was drawn.
                Assert.True(Enumerable.Range(122, 36).Sum(x => Enumerable.Range(119, 12).Count(y => Red(marked.GetPixel(x, y)))) > 10, "the typed text");
                // (260,140) would be on the top edge of the deleted mark's box, so it must stay
                // unmarked.
                Assert.False(Red(marked.GetPixel(260, 140)));
                // The PDF's picture is mark.bmp: extracted, it holds the mark.
                Tool("pdfimages", "-png -f 1 -l 1 " + pdf + " " + Path.Combine(Child.Dir, "img"));
                // Every page 1 image is extracted, and the one of mark.bmp's size is picked, which
                // passes over the 16×16 alarm icon.
                var inPdf = Directory.GetFiles(Child.Dir, "img-*.png").Select(f => new Bitmap(f)).Single(b => b.Size == marked.Size);
                Assert.True(Red(inPdf.GetPixel(140, 117)));
                Assert.False(Red(inPdf.GetPixel(260, 140)));
            });
        }

        /// <summary>Closes the export window and waits until the program has let it go (disposed it).</summary>
        static void Close(FrmExport export)
        {
            Ui.Click(Ui.F<PictureBox>(export, "pic_Close"));
            // Waits with the longer limit of 5000 until the window is disposed, not just hidden.
            Ui.WaitFor(() => export.IsDisposed, "the export window disposed", 5000);
        }

        /// <summary>A drag on the mark panel from (x0,y0) to (x1,y1); returns the mark it places.</summary>
        static MarkControl.markControl Drag(Panel panel, int x0, int y0, int x1, int y1)
        {
            // All three events are raised on the UI thread in one call, so the panel sees the
            // whole drag before the new mark is read back.
            return Ui.Get(() =>
            {
                Ui.Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
                Ui.Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
                Ui.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                // The mark just placed is taken to be the last markControl child of the panel.
                return panel.Controls.OfType<MarkControl.markControl>().Last();
            });
        }

        /// <summary>
        /// Counts a pixel as red when it is strongly red and low in green and blue. The thresholds
        /// tolerate anti-aliased edges and compression, while staying clear of the curve's other
        /// colours.
        /// </summary>
        static bool Red(Color c)
        {
            return c.R > 200 && c.G < 90 && c.B < 90;
        }

        /// <summary>Clicks the export picture, then the export's button, answering the file dialog with name.</summary>
        static string Export(FrmMain1 main, string button, string name)
        {
            Ui.Click(Ui.F<PictureBox>(main, "picExport"));
            return Export(Ui.Form<FrmExport>(), button, name);
        }

        /// <summary>
        /// Used directly on an export window that is already open, for a second export or one
        /// opened by the mark save.
        /// </summary>
        static string Export(FrmExport export, string button, string name)
        {
            string file = Path.Combine(Child.Dir, name);
            // The hook is set before the click, so the file dialog the click opens gets this path.
            Ui.FileName = () => file;
            Ui.Click(Ui.F<PictureBox>(export, button));
            return file;
        }

        static string Tool(string exe, string args)
        {
            // Redirecting the output requires UseShellExecute to be false. UTF-8 decoding keeps
            // the Chinese and degree characters intact.
            var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            // The output is read to its end before WaitForExit, so a large output cannot fill the
            // pipe and stall the tool.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>
        /// Writes a record file (.elt) and reads it back in. A description with non-ASCII
        /// characters, a '#' and a line break, together with the trip number, must survive the
        /// round trip along with the settings.
        /// </summary>
        [Fact]
        public void A_record_file_opens_again_with_its_description_and_settings()
        {
            Child.Run(() =>
            {
                App.Logger(Readings);
                var main = App.Download(30);
                const string dsc = "Fisk fra Tromsø # 2–8 °C\r\nandre linje";
                Ui.Do(() => { Communal.CurrDicInformation[0].TravelDSC = dsc; Communal.CurrDicInformation[0].TravelNum = "Tromsø-1"; });
                Ui.Click(Ui.F<PictureBox>(main, "picExport"));
                var export = Ui.Form<FrmExport>();
                string elt = Path.Combine(Child.Dir, "trip.elt");
                Ui.FileName = () => elt;
                // The click handlers are called by name with a null sender, and posted to the UI
                // thread rather than waited on.
                Ui.Post(() => Ui.Call(export, "pic_EltExport_Click", null, EventArgs.Empty));
                Ui.WaitMessage(Language.LNG_Export + " " + Language.LNG_Success);
                Ui.Post(() => Ui.Call(export, "pic_EltInsert_Click", null, EventArgs.Empty));
                // The wait is for any insert message, and the next line then requires it to be the
                // success one.
                Ui.WaitMessage(Language.LNG_Insert + " ");
                Assert.Equal(Language.LNG_Insert + " " + Language.LNG_Success, Ui.Messages.Last());
                var par = Communal.CurrDicInformation[0];
                Assert.Equal(dsc, par.TravelDSC);
                Assert.Equal("Tromsø-1", par.TravelNum);
                // 300 seconds is the logger's 5 minute interval.
                Assert.Equal(300, par.Interval);
                Assert.Equal(8f, par.UpLimitT[0]);
                Assert.Equal(30, par.RecordDT.Rows.Count);
            });
        }
    }
}
