/*
 * Drives the main window after a recording is downloaded and checks each view by what it shows:
 * the summary, the curve bitmap, the paged table, the two-recording comparison, the 30-day chart,
 * help and about, and moving and closing the window. Curve checks work on pixels. Frame waits for
 * a finished drawing and copies it. Count and LeftmostGreen look for coloured pixels in regions
 * placed within the plot's 5%–95% width. Hash compares whole pictures for exact equality.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using RC;
using Xunit;

namespace TORBENIA.Tests
{
    /// <summary>The viewing jobs on a downloaded recording: summary, curve, table, comparison, 30-day chart, help, about, window.</summary>
    public class ViewTests
    {
        [Fact]
        public void The_view_pictures_switch_between_summary_curve_and_table_and_one_logger_has_the_single_summary()
        {
            Child.Run(() =>
            {
                App.Logger(App.Series(10, i => "5." + i));
                var main = App.Download(10);
                // Shown joins the names of every visible panel, so "Parameter" alone also proves
                // the other two panels are hidden.
                Assert.Equal("Parameter", Shown(main));
                Assert.True(Ui.Get(() => Ui.F<Panel>(main, "pnlSingle").Visible && !Ui.F<Panel>(main, "pnlComplex").Visible));
                // The serial label holds RC1812000001, the same name the comparison test later
                // adds to DataTableSelect for the current recording.
                Assert.Equal("RC1812000001", Ui.Get(() => Ui.F<Label>(main, "Lb_SerialV").Text));
                Ui.Click(Ui.F<PictureBox>(main, "pic_CurveFrm"));
                Assert.Equal("Curve", Shown(main));
                Ui.Click(Ui.F<PictureBox>(main, "pic_DataFrm"));
                Assert.Equal("DataDetail", Shown(main));
                Ui.Click(Ui.F<PictureBox>(main, "pic_ParFrm"));
                // Each view picture swaps the visible panel, and pic_ParFrm brings the summary
                // back.
                Assert.Equal("Parameter", Shown(main));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void The_curve_is_drawn_from_the_readings_and_follows_the_mouse_a_drag_and_the_zoom_pictures()
        {
            Child.Run(() =>
            {
                // 08:00 ... 16:15: 9.0 above the upper limit (8.0) at 09:40, 1.0 below the lower one (2.0) at 10:30,
                // and 11:00 ... 12:35 paused at 1.5.
                App.Logger(App.Series(100, i => i == 20 ? "9.0" : i == 30 ? "1.0" : i >= 60 && i < 80 ? "1.5;P" : "5." + i % 10));
                var main = App.Download(100);
                Ui.Click(Ui.F<PictureBox>(main, "pic_CurveFrm"));
                // Frame returns a copy, so this picture stays fixed while later clicks redraw
                // bmp_Frame.
                var first = Frame(main);
                int w = first.Width, h = first.Height;
                // The readings span the plot (5% ... 95% of the width); the values 1.0 ... 9.0 its height (10% ... 90%).
                Func<int, int> x = i => (int)(w * (0.05 + 0.9 * i / 99));
                // One degree is a tenth of the height, so y(8) − 3 and y(2) + 3 lie 3 px off the
                // alarm lines and keep the lines out of the counts.
                Func<double, int> y = t => (int)(h * (0.5 + (5 - t) / 10));
                // Between indices 35 and 55 the 5.x values lie between y(6) and y(4.8). There the
                // test counts dark, greyish pixels as the normal curve.
                Assert.True(Count(first, Rectangle.FromLTRB(x(35), y(6), x(55), y(4.8)), c => c.R + c.G + c.B < 300 && Math.Abs(c.R - c.B) < 40) > 50, "the curve drawn");
                // Index 20 holds 9.0, above the 8.0 limit, so red pixels must appear between 9.2
                // and just above the red limit line.
                Assert.True(Count(first, Rectangle.FromLTRB(x(19), y(9.2), x(21), y(8) - 3), Red) > 5, "the reading over the limit in red");
                Assert.True(Count(first, Rectangle.FromLTRB(x(29), y(2) + 3, x(31), y(0.8)), Blue) > 5, "the reading under the limit in blue");
                // Indices 62 to 78 hold 1.5, also under the 2.0 limit, yet no blue may appear
                // there because paused readings are left out of the curve.
                Assert.True(Count(first, Rectangle.FromLTRB(x(62), y(2) + 3, x(78), y(0.8)), Blue) == 0, "the paused readings not drawn");
                // Each limit is a horizontal line across the plot, red for 8.0 and blue for 2.0.
                // More than a quarter of the width must match within ±2 px of it.
                foreach (double limit in new[] { 8.0, 2.0 })
                    Assert.True(Count(first, Rectangle.FromLTRB(x(0), y(limit) - 2, x(99), y(limit) + 2), limit > 5 ? (Func<Color, bool>)Red : Blue) > w / 4, "the alarm line at " + limit);

                // The mouse shows the reading under it (the middle is 12:07:30), a paused one as paused.
                Assert.Equal("ID 50|5.9°C|2026-12-01 12:05:00", Readout(main, w / 2));
                // At 68.5% of the width, (0.685 − 0.05) / 0.9 × 99 ≈ 69.9, so index 69 shows as ID
                // 70 at 13:45. That falls in the paused run, so it reads as LNG_Pause.
                Assert.Equal("ID 70|" + Language.LNG_Pause + "|2026-12-01 13:45:00", Readout(main, w * 685 / 1000));
                // At 29.3% of the width, (0.293 − 0.05) / 0.9 × 99 ≈ 26.7, so index 26 shows as ID
                // 27. The zoom checks below reuse this column.
                Assert.Equal("ID 27", Readout(main, w * 293 / 1000).Split('|')[0]);
                // A drag 50 px to the left brings later readings under the mouse.
                Ui.Do(() => Ui.Raise(Ui.F<PictureBox>(main, "picCurve"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 600, 200, 0)));
                Ui.Do(() => Ui.Raise(Ui.F<PictureBox>(main, "picCurve"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 550, 200, 0)));
                Assert.Equal("ID 55", Readout(main, w / 2).Split('|')[0]);

                // Stretch and enlarge bring the readings nearer the middle under the mouse, compress and shrink farther;
                // enlarge and shrink also scale the values. Restore gives back the first picture.
                var zoomed = new[] { "pic_XStretch", "pic_Largen", "pic_XCompress", "pic_Diminish" }.Select(pic =>
                {
                    // Restore must first give back exactly the first picture, which also undoes
                    // the drag, so every zoom starts from the same view.
                    Ui.Click(Ui.F<PictureBox>(main, "pic_Restore"));
                    Assert.Equal(Hash(first), Ui.Get(() => Hash(Ui.F<Bitmap>(main, "bmp_Frame"))));
                    Ui.Click(Ui.F<PictureBox>(main, pic));
                    return Tuple.Create(Readout(main, w * 293 / 1000).Split('|')[0], Ui.Get(() => Hash(Ui.F<Bitmap>(main, "bmp_Frame"))));
                }).ToList();
                // At the 29.3% column, which reads ID 27 unzoomed, stretch and enlarge bring ID 35
                // there, while compress and shrink bring ID 16.
                Assert.Equal(new[] { "ID 35", "ID 35", "ID 16", "ID 16" }, zoomed.Select(z => z.Item1));
                // Stretch and enlarge read the same ID but draw different pictures, because
                // enlarge also scales the values; the same holds for compress against shrink.
                Assert.NotEqual(zoomed[0].Item2, zoomed[1].Item2);
                Assert.NotEqual(zoomed[2].Item2, zoomed[3].Item2);
                Ui.Click(Ui.F<PictureBox>(main, "pic_Restore"));
                // After the last zoom, Restore puts ID 27 back under the 29.3% column.
                Assert.Equal("ID 27", Readout(main, w * 293 / 1000).Split('|')[0]);
            });
        }

        [Fact]
        public void Two_recordings_show_a_column_each_a_button_per_curve_and_a_time_or_ID_axis()
        {
            Child.Run(() =>
            {
                // Recording A (100 readings from 08:00) stored under its own name, then B (50 readings from 12:00).
                string file = App.Logger(App.Series(100, i => "5." + i % 10));
                // A spans 08:00 to 16:15 and is stored under the name "A" before its logger file
                // is removed.
                var main = App.Download(100);
                Ui.Do(() => Communal.ManualSave("A"));
                File.Delete(file);
                // The second logger is only created once hid.deviceOpened has gone false, so the
                // two downloads do not overlap.
                Ui.WaitFor(() => !hid.deviceOpened, "the logger unplugged");
                // These are indices 48 to 97 of a 98-reading series: 50 readings starting 48 × 5 =
                // 240 minutes after 08:00, valued 3.x.
                App.Logger(App.Series(98, i => "3." + i % 10).Skip(48).ToArray());
                // B counts as downloaded once the parameter table lists both recordings, the shown
                // set has B's 50 rows, and frmdataload is set.
                Ui.WaitFor(() => Communal.parameterDT.Rows.Count == 2 && Communal.CurrDicInformation[0].RecordDT.Rows.Count == 50
                    && Ui.F<bool>(main, "frmdataload"), "B downloaded");
                // Both chosen, as FrmQuery's show picture hands them on (it lets only one through).
                Ui.Do(() =>
                {
                    // Clearing first leaves exactly the two names. nowWork is set to the
                    // historical-record text before loadData is called.
                    Communal.DataTableSelect.Clear();
                    Communal.DataTableSelect.Add("A");
                    Communal.DataTableSelect.Add("RC1812000001");
                    Communal.nowWork = Language.LNG_HistoricalRecord;
                    Ui.Call(main, "loadData");
                });
                var grid = Ui.F<DataGridView>(main, "dgv_ComplexPar");
                Assert.True(Ui.Get(() => Ui.F<Panel>(main, "pnlComplex").Visible && !Ui.F<Panel>(main, "pnlSingle").Visible));
                // Row 19 of the comparison grid holds each recording's reading count, one column
                // per recording: 100 for A and 50 for B.
                Assert.Equal(new[] { "100", "50" }, Ui.Get(() => grid.Columns.Cast<DataGridViewColumn>().Select(c => Convert.ToString(grid.Rows[19].Cells[c.Index].Value)).ToArray()));

                // B's curve (green) goes with its button; A's button leaves it.
                Ui.Click(Ui.F<PictureBox>(main, "pic_CurveFrm"));
                // Two recordings show btn_Log1 and btn_Log2, keep btn_Log3 hidden, and offer
                // rbtnID.
                Assert.Equal(new[] { true, true, false, true }, Ui.Get(() => new[] { "btn_Log1", "btn_Log2", "btn_Log3", "rbtnID" }.Select(c => Ui.F<Control>(main, c).Visible).ToArray()));
                var both = Frame(main);
                // On A's time axis, 12:00 is 240 of 495 minutes in, at about 0.05 + 0.9 × 0.485 ≈
                // 49% of the width, well past a third.
                Assert.True(LeftmostGreen(both) > both.Width / 3, "B's curve begins at 12:00");
                Ui.Click(Ui.F<Button>(main, "btn_Log2"));
                // btn_Log2 toggles B's curve: turning it off leaves no green, and turning it on
                // again gives the identical picture.
                Assert.Equal(-1, LeftmostGreen(Frame(main)));
                Ui.Click(Ui.F<Button>(main, "btn_Log2"));
                Assert.Equal(Hash(both), Hash(Frame(main)));
                Ui.Click(Ui.F<Button>(main, "btn_Log1"));
                var onlyB = Frame(main);
                Assert.NotEqual(Hash(both), Hash(onlyB));
                // Hiding A changes the picture but not where B starts, so the time axis still
                // spans both recordings.
                Assert.Equal(LeftmostGreen(both), LeftmostGreen(onlyB));

                // By ID both curves begin at the left.
                Ui.Click(Ui.F<RadioButton>(main, "rbtnID"));
                // By ID, B's green must start before a tenth of the width, against about 49% on
                // the time axis.
                Assert.True(Ui.Get(() => LeftmostGreen(Ui.F<Bitmap>(main, "bmp_Frame"))) < both.Width / 10, "B by ID");
                Ui.Click(Ui.F<RadioButton>(main, "rbtnTime"));
                // Back on the time axis, the picture equals the one with only B shown, so
                // switching axes keeps A hidden.
                Assert.Equal(Hash(onlyB), Ui.Get(() => Hash(Ui.F<Bitmap>(main, "bmp_Frame"))));

                // The table shows the one chosen curve only.
                Ui.Click(Ui.F<PictureBox>(main, "pic_DataFrm"));
                // With only B shown, the table lists its 50 readings.
                Assert.Equal("50", Ui.Get(() => Ui.F<Label>(main, "lblTotalCount").Text));
                Ui.Click(Ui.F<Button>(main, "btn_Log1"));
                Ui.Click(Ui.F<PictureBox>(main, "pic_DataFrm"));
                // Showing A again makes two curves, so the table refuses with LNG_OnlyOne and its
                // count reads 0.
                Ui.WaitMessage(Language.LNG_OnlyOne);
                Assert.Equal("0", Ui.Get(() => Ui.F<Label>(main, "lblTotalCount").Text));
            });
        }

        [Fact]
        public void The_table_pages_100_readings_in_four_groups_and_marks_pauses_USB_errors_and_alarms()
        {
            Child.Run(() =>
            {
                App.Logger(App.Series(250, i => i == 10 ? "5;P" : i == 20 ? "120" : i == 30 ? "110" : i == 40 ? "9.5" : i == 50 ? "1" : "5." + i % 10));
                var main = App.Download(250);
                Ui.Click(Ui.F<PictureBox>(main, "pic_DataFrm"));
                var dgv = Ui.F<DataGridView>(main, "dgvPaging");
                Func<int, int, string> cell = (r, c) => Ui.Get(() => Convert.ToString(dgv.Rows[r].Cells[c].Value));
                Func<int, int, Color> colour = (r, c) => Ui.Get(() => dgv.Rows[r].Cells[c].Style.ForeColor);
                // 250 readings at 100 per page make 3 pages, and the view opens on page 1.
                Assert.Equal(new[] { "250", "3", "1" }, Pages(main));
                // A page holds four groups of 25 rows, three columns each with the ID first. The
                // group starts at columns 0, 3, 6 and 9 read 1, 26, 51 and 76, and row 24 of the
                // last group reads 100.
                Assert.Equal(new[] { "1", "26", "51", "76", "100" }, new[] { cell(0, 0), cell(0, 3), cell(0, 6), cell(0, 9), cell(24, 9) });
                // Readings 11, 21, 31, 41, 51: paused, USB, error, over and under the limits.
                Assert.Equal(new[] { Language.LNG_Pause, Language.LNG_USB, Language.LNG_NC, "9.5", "1", "5.1" },
                    new[] { cell(10, 2), cell(20, 2), cell(5, 5), cell(15, 5), cell(0, 8), cell(1, 2) });
                // Reading n sits in group (n − 1) / 25, row (n − 1) % 25, value column 3 × group +
                // 2; for example, reading 31 is group 1, row 5, column 5. The paused, 120 and 110
                // readings share pause_color, the two alarms have their own colours, and a plain
                // 5.1 stays black.
                Assert.Equal(new[] { Communal.pause_color, Communal.pause_color, Communal.pause_color, Communal.AlarmTUp_color, Communal.AlarmTDown_color, Color.Black },
                    new[] { colour(10, 2), colour(20, 2), colour(5, 5), colour(15, 5), colour(0, 8), colour(1, 2) });

                Action<string> click = pic => Ui.Click(Ui.F<PictureBox>(main, pic));
                click("pbNext");
                // Page 2 starts at reading 101.
                Assert.Equal(new[] { "2", "101" }, new[] { Pages(main)[2], cell(0, 0) });
                click("pbEnd");
                // The last page starts at 201. Its second group ends at 250 on row 24, and the
                // third group's first ID cell is empty.
                Assert.Equal(new[] { "3", "201", "250", "" }, new[] { Pages(main)[2], cell(0, 0), cell(24, 3), cell(0, 6) });
                click("pbNext");
                // Next on the last page stays on page 3.
                Assert.Equal("3", Pages(main)[2]);
                click("pbPrev");
                Assert.Equal(new[] { "2", "101" }, new[] { Pages(main)[2], cell(0, 0) });
                click("pbFirst");
                Assert.Equal(new[] { "1", "1" }, new[] { Pages(main)[2], cell(0, 0) });
                // On the first page, pbPrev is disabled.
                Assert.False(Ui.Get(() => Ui.F<PictureBox>(main, "pbPrev").Enabled));

                // Go to a page: 3, then 4 and 0 are refused and page 3 stays.
                foreach (string page in new[] { "3", "4", "0" })
                {
                    Ui.Do(() => Ui.F<TextBox>(main, "txtPageNum").Text = page);
                    click("pbGo");
                }
                // The messages are counted under a lock on the list, and exactly two refusals are
                // expected, for 4 and 0.
                Ui.WaitFor(() => { lock (Ui.Messages) return Ui.Messages.Count(m => m == Language.LNG_SearchError) == 2; }, "two refusals");
                // Page 3, from the accepted entry, still starts at reading 201.
                Assert.Equal(new[] { "3", "201" }, new[] { Pages(main)[2], cell(0, 0) });
            });
        }

        [Fact]
        public void The_30_day_box_shows_each_days_highest_and_lowest_reading_and_the_values_under_the_mouse()
        {
            Child.Run(() =>
            {
                // Hourly over three days: 3.5 ... 7.5 (and a USB reading) on the 1st, paused all the 2nd, 2.0 ... 5.0 on the 3rd.
                var start = new DateTime(2026, 12, 1);
                // Index i is hour i from midnight. i = 12 gives the 120 reading, and i % 5 and i %
                // 4 cycle the values, so the first day's extremes are 7.5 and 3.5 and the third
                // day's are 5.0 and 2.0.
                App.Logger(Enumerable.Range(0, 72).Select(i => start.AddHours(i).ToString("yyyy-MM-dd HH:mm:ss") + ";"
                    + (i == 12 ? "120" : i < 24 ? (3 + i % 5) + ".5" : i < 48 ? "5;P" : (2 + i % 4) + ".0")).ToArray());
                var main = App.Download(72);
                Ui.Click(Ui.F<PictureBox>(main, "pic_CurveFrm"));
                var box = Ui.F<CheckBox>(main, "chk30Day");
                var chart = Ui.F<Chart>(main, "chart1");
                Ui.Click(box);
                // Checking the box hides the curve panel and shows chart1.
                Ui.WaitFor(() => box.Checked && chart.Visible && !Ui.F<Panel>(main, "pnlCurve").Visible, "the chart");
                // Series 0 holds the daily maxima and series 1 the minima. The paused day is an
                // empty point, shown as "-", and the 120 reading does not become the first day's
                // maximum.
                Assert.Equal(new[] { "7.5 - 5", "3.5 - 2" }, Ui.Get(() => chart.Series.Select(s =>
                    string.Join(" ", s.Points.Select(p => p.IsEmpty ? "-" : p.YValues[0].ToString()))).ToArray()));
                // For values from 2 to 7.5, the y axis runs from 1 to 8.
                Assert.Equal(new[] { 1.0, 8.0 }, Ui.Get(() => new[] { chart.ChartAreas[0].AxisY.Minimum, chart.ChartAreas[0].AxisY.Maximum }));

                // Days 1 to 3 lie at 1/4, 2/4 and 3/4 of the plot.
                Ui.WaitFor(() => Ui.F<RectangleF>(chart.ChartAreas[0], "plot").Width > 0, "the chart painted");
                // The plot rectangle is read only after the wait, once the chart has painted and
                // given it a width.
                var plot = Ui.Get(() => Ui.F<RectangleF>(chart.ChartAreas[0], "plot"));
                // 20 px below the plot's top keeps the mouse inside the plot area.
                Func<int, MouseEventArgs> at = day => new MouseEventArgs(MouseButtons.Left, 1, (int)(plot.Left + plot.Width * day / 4), (int)plot.Top + 20, 0);
                Ui.Do(() => Ui.Raise(chart, "OnMouseMove", at(1)));
                // Hovering over day 1 labels only that day's point in each series, with the °C
                // unit.
                Assert.Equal(new[] { "7.5°C,,", "3.5°C,," }, Ui.Get(() => chart.Series.Select(s => string.Join(",", s.Points.Select(p => p.Label))).ToArray()));
                Ui.Do(() => Ui.Raise(chart, "OnMouseMove", at(2)));
                // Over the paused day, the maxima series labels its middle point with LNG_Pause.
                Assert.Equal("," + Language.LNG_Pause + ",", Ui.Get(() => string.Join(",", chart.Series[0].Points.Select(p => p.Label))));
                Ui.Do(() => Ui.Raise(chart, "OnMouseDown", at(3)));
                // A press on day 3 fills the tooltip window with that day's date, maximum 5 and
                // minimum 2, one per line.
                Assert.Equal(Language.LNG_RecordDate + "：2026-12-03\n" + Language.LNG_Max + "：5°C\n" + Language.LNG_Min + "：2°C",
                    Ui.Get(() => Ui.F<Control>(Ui.F<ToolTip>(main, "tip"), "tooltip_window").Text));

                Ui.Click(box);
                // Unchecking the box hides the chart and brings the curve panel back.
                Ui.WaitFor(() => !chart.Visible && Ui.F<Panel>(main, "pnlCurve").Visible, "the curve again");
            });
        }

        [Fact]
        public void Help_opens_the_manual_about_opens_its_box_and_the_window_moves_and_asks_before_closing()
        {
            Child.Run(() =>
            {
                // The desktop's viewer is a script that notes what it was asked to open.
                string viewer = Path.Combine(Child.Dir, "xdg-open"), note = Path.Combine(Child.Dir, "opened.txt");
                // The note holds the path the help click passed as its first argument, which the
                // wait below compares with the manual in Application.StartupPath.
                File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + note + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
                // Child.Dir goes first in PATH, so this script is found before any installed
                // xdg-open.
                Environment.SetEnvironmentVariable("PATH", Child.Dir + ":" + Environment.GetEnvironmentVariable("PATH"));
                var main = App.Start();
                Ui.Click(Ui.F<PictureBox>(main, "picHelp"));
                Ui.WaitFor(() => File.Exists(note) && File.ReadAllText(note).Trim() == Path.Combine(Application.StartupPath, "IxridexEN.pdf"), "the manual opened");
                // With no viewer the click says so in a message box; PATH keeps only the test's folder,
                // so that the desktop's own xdg-open is not found either.
                File.Delete(viewer);
                Environment.SetEnvironmentVariable("PATH", Child.Dir);
                Ui.Click(Ui.F<PictureBox>(main, "picHelp"));
                // Exactly one message is expected, the failed open.
                Ui.WaitFor(() => Ui.Messages.Count == 1, "the help error");

                Ui.Click(Ui.F<PictureBox>(main, "picAbout"));
                var about = Ui.Form<FrmAbout>();
                // The about box closes through its AcceptButton.
                Ui.Do(() => about.AcceptButton.PerformClick());
                Ui.WaitFor(() => !about.Visible, "About closed");

                var from = Ui.Get(() => main.Location);
                Ui.Do(() => Ui.Raise(main, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0)));
                Ui.Do(() => Ui.Raise(main, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 20, 0)));
                // A press at (10, 5) and a move to (30, 20) with the left button shift the window
                // by the same (20, 15).
                Assert.Equal(new Point(from.X + 20, from.Y + 15), Ui.Get(() => main.Location));

                // Closing asks first; No keeps the program running.
                Ui.Answer = DialogResult.No;
                // With the answer preset to No, the close picture first asks with
                // LNG_ExitSaveWarm.
                Ui.Click(Ui.F<PictureBox>(main, "pic_Close"));
                Ui.WaitMessage(Language.LNG_ExitSaveWarm);
                // The half-second wait gives any close that followed the answer time to happen
                // before the check.
                Thread.Sleep(500);
                Assert.True(Ui.Get(() => main.Visible && !main.IsDisposed));
            });
        }

        /// <summary>Which of pnl_Parameter, pnl_Curve and pnl_DataDetail is shown.</summary>
        static string Shown(FrmMain1 main)
        {
            // The names are joined with commas, so two visible panels would show up as both names.
            return Ui.Get(() => string.Join(",", new[] { "Parameter", "Curve", "DataDetail" }.Where(p => Ui.F<Panel>(main, "pnl_" + p).Visible)));
        }

        static string[] Pages(FrmMain1 main)
        {
            // Returns the total readings, the page count and the current page, in that order.
            return Ui.Get(() => new[] { "lblTotalCount", "lblPageCount", "lblCurrentPage" }.Select(l => Ui.F<Label>(main, l).Text).ToArray());
        }

        /// <summary>The curve once the curve timer has drawn it.</summary>
        static Bitmap Frame(FrmMain1 main)
        {
            // Waits until Pic_Load is set and dgvfresh is cleared, then clones bmp_Frame so the
            // copy stays fixed while the form redraws.
            Ui.WaitFor(() => Ui.F<bool>(main, "Pic_Load") && !Ui.F<bool>(main, "dgvfresh"), "the curve drawn");
            return Ui.Get(() => (Bitmap)Ui.F<Bitmap>(main, "bmp_Frame").Clone());
        }

        /// <summary>Moves the mouse over the curve at x and gives the reading the curve shows there: ID, value, time.</summary>
        static string Readout(FrmMain1 main, int x)
        {
            return Ui.Get(() =>
            {
                var pic = Ui.F<PictureBox>(main, "picCurve");
                // The move is raised at mid-height, and then DrawCurve's immediateNum,
                // immediateTem and immediateTime are read and joined with '|'.
                Ui.Raise(pic, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, pic.Height / 2, 0));
                var curve = Ui.F<object>(main, "DrawCurve");
                return string.Join("|", new[] { "immediateNum", "immediateTem", "immediateTime" }.Select(f => Ui.F<string>(curve, f)));
            });
        }

        /// <summary>
        /// Red, Blue and Green each need their channel well above the others, so grey and dark
        /// curve pixels are not counted as alarm or second-recording colours.
        /// </summary>
        static bool Red(Color c) { return c.R > c.G + 80 && c.R > c.B + 80; }

        static bool Blue(Color c) { return c.B > c.R + 80 && c.B > c.G + 40; }

        static bool Green(Color c) { return c.G > c.R + 40 && c.G > c.B + 40; }

        static int Count(Bitmap b, Rectangle r, Func<Color, bool> match)
        {
            int n = 0;
            // Right and Bottom are exclusive, so exactly Width × Height pixels of r are tested.
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                    if (match(b.GetPixel(x, y))) n++;
            return n;
        }

        /// <summary>The first column of the plot with a green (second logger's) pixel, or -1.</summary>
        static int LeftmostGreen(Bitmap b)
        {
            // Scans from 2 px inside the plot's left edge at 5% to its right edge at 95%, testing
            // one 1-px column at a time from 10% to 90% of the height.
            for (int x = (int)(b.Width * 0.05) + 2; x < b.Width * 0.95; x++)
                if (Count(b, new Rectangle(x, (int)(b.Height * 0.1), 1, (int)(b.Height * 0.8)), Green) > 0) return x;
            return -1;
        }

        /// <summary>A hash of the picture's pixels.</summary>
        static long Hash(Bitmap b)
        {
            // Locking as 32bpp ARGB makes each pixel a single int, whatever the bitmap's own
            // format.
            var data = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var pixels = new int[b.Width * b.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            b.UnlockBits(data);
            // Folds the pixels in order with seed 17 and factor 31, so a changed or moved pixel
            // almost surely changes the hash.
            return pixels.Aggregate(17L, (hash, p) => hash * 31 + p);
        }

        [Fact]
        public void The_test_chart_window_draws_the_lists_it_is_given_or_its_own_days_beside_a_picture()
        {
            Child.Run(() =>
            {
                var day = new DateTime(2026, 12, 1);
                var max = new List<StatisticsBE> { new StatisticsBE(9.5f, day), new StatisticsBE(7f, day.AddDays(1)) };
                var min = new List<StatisticsBE> { new StatisticsBE(1f, day), new StatisticsBE(2f, day.AddDays(1)) };
                // Given two lists, FormTest plots the maxima as series 0 and the minima as series
                // 1, in list order.
                var given = Ui.Get(() => { var f = new FormTest(max, min); f.Show(); return f; });
                Assert.Equal(new[] { "9.5 7", "1 2" }, Ui.Get(() => Ui.F<Chart>(given, "chart1").Series.Select(s =>
                    string.Join(" ", s.Points.Select(p => p.YValues[0]))).ToArray()));
                // A failing Load ends the test at once instead of waiting in the error window.
                Ui.Do(() => Application.ThreadException += (o, e) => Console.WriteLine(e.Exception));
                var pictured = Ui.Get(() => { var f = new FormTest(new Bitmap(10, 10)); f.Show(); return f; });
                // Given a bitmap instead, the window draws 30 points of its own in series 0.
                Assert.Equal(30, Ui.Get(() => Ui.F<Chart>(pictured, "chart1").Series[0].Points.Count));
            });
        }
    }
}
