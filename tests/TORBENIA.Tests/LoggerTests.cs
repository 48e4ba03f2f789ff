/*
 * Exercises the logger jobs end to end against a simulated logger whose readings file
 * Child.Dir/readings.txt stands for the device: moving the file away unplugs it and moving it back
 * plugs it in again. The helpers act the way a user does: they wait for a control to be enabled
 * before clicking it, and for a message box to close before going on. ReadAgain detects a finished
 * read by the new RC12Parameter object that replaces Communal.RCParUpLoad and becomes the single
 * entry of DicInformation. The program's state is read from the Communal statics and from the
 * labels of the main and set-up windows, and the results are checked there.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RC;
using Xunit;

namespace TORBENIA.Tests
{
    /// <summary>
    /// The logger jobs through the simulated logger (stubs/hid.cs): read, download, stop, set up, calibrate and
    /// the clock and time-zone sync, each started from the picture, timer or box the user works with.
    /// </summary>
    public class LoggerTests
    {
        /// <summary>
        /// Reads the control's text on the UI thread, since the tests run on another thread.
        /// </summary>
        static string Text(object form, string control) { return Ui.Get(() => Ui.F<Control>(form, control).Text); }

        /// <summary>Clicks a control as the user does, who can click it only while it (and its panel) is enabled.</summary>
        static void Click(object form, string control)
        {
            var c = Ui.Get(() => Ui.F<Control>(form, control));
            // Waits up to 5000 for the control to be enabled, because the program disables
            // controls while a job is running.
            Ui.WaitFor(() => c.Enabled, control + " enabled", 5000);
            Ui.Click(c);
        }

        /// <summary>Waits until a message box with this text has been answered and closed (a user acts only then).</summary>
        static void Answered(string text)
        {
            Ui.WaitMessage(text);
            Closed();
        }

        static void Closed()
        {
            // Message boxes are found by their form type name among the open forms.
            Ui.WaitFor(() => !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"), "the message box closing");
        }

        /// <summary>Reads the logger again with the upload picture and waits until the read (and download) is shown.</summary>
        static RC12Parameter ReadAgain(FrmMain1 main)
        {
            // The old object is kept so that the wait can tell the new read from it by reference.
            var before = Communal.RCParUpLoad;
            Click(main, "picUpLoad");
            Ui.WaitFor(() => Communal.RCParUpLoad != before && Communal.DicInformation.Count == 1
                && Communal.DicInformation[0] == Communal.RCParUpLoad, "the read");
            return Communal.RCParUpLoad;
        }

        /// <summary>Opens the set-up window from its picture and waits until it is filled from the logger.</summary>
        static FrmParamete OpenSetUp(FrmMain1 main)
        {
            Click(main, "picSet");
            var set = Ui.Form<FrmParamete>();
            // Both the parameter object and the serial box must be filled, because the window
            // loads from the logger after it is shown.
            Ui.WaitFor(() => Ui.F<RC12Parameter>(set, "CFFPar") != null && Ui.F<TextBox>(set, "txt_Serial").Text != "", "the set-up window filled");
            return set;
        }

        [Fact]
        public void Plugging_in_the_logger_reads_its_settings_into_the_summary_and_the_upload_picture_reads_them_again()
        {
            Child.Run(() =>
            {
                var main = App.Start();
                Click(main, "picUpLoad");
                // No logger is present yet, so the upload picture must report that none was found.
                Answered(Language.LNG_NoFind);

                App.Logger();   // plugged in, no readings: a logger waiting for a manual start
                Ui.WaitFor(() => Communal.DicInformation.Count == 1, "the read on plug-in");
                var par = Communal.RCParUpLoad;
                Assert.Equal("RC1812000001", Text(main, "Lb_SerialV"));
                Assert.Equal("RC-12", Text(main, "lb_ModelV"));
                Assert.Equal(Language.LNG_Manual, Text(main, "lb_StartModeV"));
                // With no readings given, the simulated logger keeps its default 60 second
                // interval.
                Assert.Equal(Communal.timeStr(60, true), Text(main, "Lb_IntervalV"));
                Assert.Equal("0", Text(main, "Lb_DataSumV"));
                Assert.Equal("8.0 °C", Text(main, "Lb_LimtUpTV1"));
                Assert.Equal("2.0 °C", Text(main, "Lb_LimtDownTV1"));
                // "--" is shown when there are no readings to take a maximum from.
                Assert.Equal("--", Text(main, "Lb_MaxVT"));
                Assert.Equal(Language.LNG_WaitManualStart, par.StateText);
                Assert.Equal(Language.LNG_Full, par.Battery);
                Assert.Null(par.RecordDT);
                Assert.True(Ui.Get(() => Ui.F<Panel>(main, "pnl_AlarmUp1").Visible && Ui.F<Panel>(main, "pnl_AlarmDown1").Visible));
                // No progress window was created, because there was nothing to download.
                Assert.Null(FrmProgress.instance);

                // Read again with the upload picture; the auto-sync box is off, so the zone stays as it was.
                par = ReadAgain(main);
                Assert.Equal(Language.LNG_UTC + " +00:00", par.TimeZone);
                Assert.Equal("", Text(main, "lblAutoSyncMessage"));
                // Besides the earlier not-found message, the two reads showed no other message.
                Assert.Empty(Ui.Messages.Skip(1));
            });
        }

        [Fact]
        public void Downloading_shows_every_reading_with_its_flags_in_the_summary_curve_and_table()
        {
            Child.Run(() =>
            {
                // 13 readings: two full packets and one of a single reading; a paused reading is not counted.
                App.Logger(App.Series(13, i => i == 3 ? "30.0;P" : i == 5 ? "-4.5;M" : i == 12 ? "9.5;S" : (5 + i * 0.1).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)));
                // App.Download waits for all 13 readings to arrive.
                var main = App.Download(13);
                var par = Communal.CurrDicInformation[0];
                DataTable dt = par.RecordDT;
                Assert.Equal(Enumerable.Range(1, 13), dt.Rows.Cast<DataRow>().Select(r => (int)r["Id"]));
                // Row 5's time is 08:00 + 5 × 5 minutes = 08:25.
                Assert.Equal(new DateTime(2026, 12, 1, 8, 25, 0), (DateTime)dt.Rows[5]["Time"]);
                Assert.Equal(-4.5f, (float)dt.Rows[5]["Temp"]);
                Assert.Equal(5.4f, (float)dt.Rows[4]["Temp"]);
                // Flagged returns series indexes, so 3 is the fourth reading.
                Assert.Equal(new[] { 3 }, Flagged(dt, "Pause"));
                Assert.Equal(new[] { 5 }, Flagged(dt, "Mark"));
                Assert.Equal(new[] { 12 }, Flagged(dt, "Stop"));
                Assert.Equal(Language.LNG_Stop, par.StateText);

                Assert.Equal("9.5 °C", Text(main, "Lb_MaxVT"));
                Assert.Equal("-4.5 °C", Text(main, "Lb_MinVT"));
                // The paused 30.0 is left out of the summary: the other 12 values sum to 60.8, and
                // 60.8 / 12 = 5.07, shown as 5.1. The maximum is 9.5 for the same reason.
                Assert.Equal("5.1 °C", Text(main, "Lb_AverageVT"));
                Assert.Equal("13", Text(main, "Lb_DataSumV"));
                Assert.Equal(new DateTime(2026, 12, 1, 8, 0, 0), par.RecordBeginTime);
                // Only upper limit 1 (8.0) and lower limit 1 (2.0) were passed: the other limits stay OK.
                Assert.Equal(new[] { Language.LNG_Alarm, Language.LNG_OK, Language.LNG_OK }, par.AlarmStatusUp);
                Assert.Equal(new[] { Language.LNG_Alarm, Language.LNG_OK, Language.LNG_OK }, par.AlarmStatusDown);

                // The progress window ran to the last packet and closed.
                Assert.Equal(3, Ui.Get(() => Ui.F<ProgressBar>(FrmProgress.instance, "progressBar1").Value));
                Ui.WaitFor(() => FrmProgress.instance.IsDisposed, "the progress window closing");

                Click(main, "pic_CurveFrm");
                Ui.WaitFor(() => Ui.F<bool>(main, "Pic_Load") && Ui.F<System.Drawing.Bitmap>(main, "bmp_Frame") != null, "the curve");
                Click(main, "pic_DataFrm");
                var grid = Ui.Get(() => Ui.F<DataGridView>(main, "dgvPaging"));
                Ui.WaitFor(() => Text(main, "lblTotalCount") == "13", "the table");
                Assert.Equal(1, Ui.Get(() => grid.Rows[0].Cells[0].Value));
                // The paused row shows the pause text in place of its temperature.
                Assert.Equal(Language.LNG_Pause, Ui.Get(() => grid.Rows[3].Cells[2].Value));
                Assert.Equal("-4.5", Ui.Get(() => grid.Rows[5].Cells[2].Value.ToString()));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void A_second_download_counts_in_its_progress_window_as_the_first_did()
        {
            Child.Run(() =>
            {
                // 500 packets: long enough for the window to show each download's last packet.
                App.Logger(App.Series(3000, i => "5.0"));
                var main = App.Download(3000);
                var first = FrmProgress.instance;
                Ui.WaitFor(() => first.IsDisposed, "the first progress window closing");
                // The closed window must still show 100.0 %, that is, it stayed open up to the
                // last packet.
                Assert.Equal("100.0 %", Text(first, "label2"));
                ReadAgain(main);
                // ReadAgain also downloads again, and the new progress window must be a different
                // instance that runs to 100.0 % as well.
                Ui.WaitFor(() => FrmProgress.instance != first && FrmProgress.instance.IsDisposed, "the second progress window closing");
                Assert.Equal("100.0 %", Text(FrmProgress.instance, "label2"));

                // Packets that now and then come a poll late keep the window open; 21 polls without one close it.
                Ui.Do(() =>
                {
                    Comm.upstop = false;
                    var progress = new FrmProgress();
                    progress.Show();
                    // Each packet number arrives on two polls in a row, and a repeated packet must
                    // not count as a stall.
                    for (int packet = 1; packet <= 30; packet++)
                        for (int poll = 0; poll < 2; poll++)
                            progress.frmProgress_MyEvent(packet, Comm.dataPacketSum, 1);
                    Assert.False(progress.IsDisposed);
                    // From packet 31 on, the same number repeats for 21 more polls, which must
                    // close the window.
                    progress.frmProgress_MyEvent(31, Comm.dataPacketSum, 1);
                    for (int poll = 0; poll < 21; poll++)
                        progress.frmProgress_MyEvent(31, Comm.dataPacketSum, 1);
                    Assert.True(progress.IsDisposed);
                });
            });
        }

        [Fact]
        public void Downloaded_readings_keep_their_date_second_and_sign_and_the_no_probe_and_usb_values()
        {
            Child.Run(() =>
            {
                // odd and even months over a year end, seconds, minutes past 31, |t| below 0.8 and above 25.5
                App.Logger("2026-11-30 23:59:58;-0.5", "2026-12-31 23:31:07;110", "2027-01-01 00:00:01;120;P",
                    "2027-07-15 12:45:33;-39.9", "2027-08-16 13:32:00;85.0", "2099-09-09 09:09:09;0.0");
                var main = App.Download(6);
                DataTable dt = Communal.CurrDicInformation[0].RecordDT;
                Assert.Equal(new[] { "2026-11-30 23:59:58", "2026-12-31 23:31:07", "2027-01-01 00:00:01", "2027-07-15 12:45:33", "2027-08-16 13:32:00", "2099-09-09 09:09:09" },
                    dt.Rows.Cast<DataRow>().Select(r => ((DateTime)r["Time"]).ToString("yyyy-MM-dd HH:mm:ss")));
                Assert.Equal(new[] { -0.5f, 110f, 120f, -39.9f, 85f, 0f }, dt.Rows.Cast<DataRow>().Select(r => (float)r["Temp"]));
                Assert.Equal(new[] { 2 }, Flagged(dt, "Pause"));
                // 85.0, not 110, is the maximum, so the no-probe and USB values stay out of the
                // summary.
                Assert.Equal("85.0 °C", Text(main, "Lb_MaxVT"));
                Assert.Equal("-39.9 °C", Text(main, "Lb_MinVT"));
                Assert.Empty(Ui.Messages);
            });
        }

        /// <summary>
        /// Returns Id − 1 for each row with the flag set, which is the reading's index in the
        /// series.
        /// </summary>
        static int[] Flagged(DataTable dt, string flag)
        {
            return dt.Rows.Cast<DataRow>().Where(r => (bool)r[flag]).Select(r => (int)r["Id"] - 1).ToArray();
        }

        [Fact]
        public void Stop_picture_stops_a_recording_logger_and_says_so_when_none_is_connected()
        {
            Child.Run(() =>
            {
                string file = App.Logger(App.Series(4, i => "5.0"));
                var main = App.Download(4);
                Assert.Equal(Language.LNG_Recording, Communal.RCParUpLoad.StateText);

                // Moving the readings file away unplugs the simulated logger.
                File.Move(file, file + ".out");   // unplugged
                Ui.WaitFor(() => !hid.deviceOpened, "the unplug");
                Click(main, "pic_Stop");
                Answered(Language.LNG_NoConnected);

                var before = Communal.RCParUpLoad;
                // Plugging back in triggers a fresh read and download, so the test waits for a new
                // RCParUpLoad.
                File.Move(file + ".out", file);   // plugged in again: read and downloaded again
                Ui.WaitFor(() => Communal.RCParUpLoad != before && Communal.DicInformation[0] == Communal.RCParUpLoad, "the read on plug-in");
                // Yes answers the stop prompt, which must appear among the messages before the
                // success message.
                Ui.Answer = DialogResult.Yes;
                Click(main, "pic_Stop");
                Answered(Language.LNG_StopSuccess);
                Assert.Contains(Language.LNG_StopPrompt, Ui.Messages);

                // The upload picture is usable after the stop (the toolbar stayed disabled before the mend).
                Assert.Equal(Language.LNG_Stop, ReadAgain(main).StateText);
                // Any answer other than Yes declines the stop, which must report that the logger
                // was not stopped.
                Ui.Answer = DialogResult.OK;
                Click(main, "pic_Stop");
                Answered(Language.LNG_NotStopped);
            });
        }

        [Fact]
        public void Set_up_writes_the_settings_sets_the_clock_and_clears_the_logger()
        {
            Child.Run(() =>
            {
                App.Logger(App.Series(7, i => "5.0"));
                var main = App.Download(7);
                var set = OpenSetUp(main);
                // The main window is hidden while the set-up window is open.
                Assert.False(Ui.Get(() => main.Visible));
                Assert.Equal("0", Text(set, "cbo_IntervalH"));
                Assert.Equal("5", Text(set, "cbo_IntervalMin"));
                Assert.Equal("8", Text(set, "txt_AlarmUp2"));
                Assert.Equal(Language.LNG_RightNow, Text(set, "cbo_StartMode"));

                Ui.Do(() =>
                {
                    Ui.F<ComboBox>(set, "cbo_StartMode").SelectedIndex = 1;   // manual start
                    Ui.F<ComboBox>(set, "cbo_StartDelayH").Text = "1";
                    Ui.F<ComboBox>(set, "cbo_StartDelayM").Text = "30";
                    Ui.F<ComboBox>(set, "cbo_IntervalMin").Text = "2";
                    Ui.F<ComboBox>(set, "cbo_IntervalS").Text = "30";
                    Ui.F<TextBox>(set, "txt_AlarmUp2").Text = "12.5";
                    Ui.F<TextBox>(set, "txt_AlarmDown2").Text = "-5.5";
                    Ui.F<TextBox>(set, "txt_Serial").Text = "RC1807123456";
                    Ui.F<TextBox>(set, "txt_trvalIDV").Text = "TRIP42";
                    Ui.F<TextBox>(set, "txt_lb_travelDSCV").Text = "Fish from Tromso to Oslo, kept below eight degrees all the way (two blocks).";
                    Ui.F<ComboBox>(set, "cbo_TimeZone").SelectedIndex = 19;   // UTC -05:00
                });
                // Yes confirms the save prompt.
                Ui.Answer = DialogResult.Yes;
                Click(set, "pic_Save");
                Answered(Language.LNG_SetParSuccess);
                // The window reads the logger again after the save.
                Ui.WaitFor(() => Ui.F<RC12Parameter>(set, "CFFPar") != null && Ui.F<RC12Parameter>(set, "CFFPar").SerialNum == "RC1807123456", "the read after the save");

                Click(set, "pic_Back");
                Ui.WaitFor(() => main.Visible, "the main window back");
                var par = ReadAgain(main);
                // Saving clears the logger: no readings and no record table remain.
                Assert.Equal(0, par.ActualNumber);
                Assert.Null(par.RecordDT);
                // The interval of 2 min 30 s is 150 s, and the start delay of 1 h 30 min is 5400
                // s.
                Assert.Equal(150, par.Interval);
                Assert.Equal(5400, par.DelayTime);
                Assert.Equal(12.5f, par.UpLimitT[0]);
                Assert.Equal(-5.5f, par.DownLimitT[0]);
                Assert.Equal("RC1807123456", Text(main, "Lb_SerialV"));
                Assert.Equal("TRIP42", Text(main, "lb_TravelIDV"));
                Assert.Equal("Fish from Tromso to Oslo, kept below eight degrees all the way (two blocks).", Text(main, "lb_TravelDSCV"));
                Assert.Equal(Language.LNG_UTC + " -05:00", Text(main, "Lb_TimeZoneV"));
                Assert.Equal(Language.LNG_WaitManualStart, par.StateText);
                // The logger clock must be within 10 s of UTC shifted by −5 hours, the chosen
                // zone.
                Assert.InRange((par.LoggerTime - DateTime.UtcNow.AddHours(-5)).TotalSeconds, -10, 10);
            });
        }

        [Fact]
        public void Set_up_refuses_a_wrong_serial_or_crossed_alarm_limits_and_writes_nothing()
        {
            Child.Run(() =>
            {
                App.Logger(App.Series(7, i => "5.0"));
                var main = App.Download(7);
                var set = OpenSetUp(main);
                Ui.Answer = DialogResult.Yes;
                // too short, wrong prefix, a letter among the digits, month 13; then a good serial with the
                // upper limit below the lower one
                foreach (var entry in new[] { "RC18071234", "XC1807123456", "RC18071A3456", "RC1813123456", "RC1807123456 1 5" })
                {
                    string[] f = entry.Split(' ');
                    // The message count before the save lets the wait pick up exactly this
                    // attempt's two messages.
                    int shown = Ui.Messages.Count;
                    Ui.Do(() =>
                    {
                        Ui.F<TextBox>(set, "txt_Serial").Text = f[0];
                        // The last entry carries alarm limits with the upper 1 below the lower 5.
                        if (f.Length > 1) { Ui.F<TextBox>(set, "txt_AlarmUp2").Text = f[1]; Ui.F<TextBox>(set, "txt_AlarmDown2").Text = f[2]; }
                    });
                    Click(set, "pic_Save");
                    Ui.WaitFor(() => Ui.Messages.Count == shown + 2, "the refusal of " + entry);
                    Closed();
                    // The refusal must be the last message, with a serial error for the first four
                    // entries and a limit error for the last.
                    Assert.EndsWith(f.Length > 1 ? Language.LNG_LimitError : Language.LNG_SerialNumberWrong, Ui.Messages.Last());
                }
                Click(set, "pic_Back");
                Ui.WaitFor(() => main.Visible, "the main window back");
                var par = ReadAgain(main);
                // After all the refusals the logger still holds its 7 readings, its serial and its
                // 8.0 upper limit.
                Assert.Equal(7, par.ActualNumber);
                Assert.Equal("RC1812000001", par.SerialNum);
                Assert.Equal(8f, par.UpLimitT[0]);
                Assert.DoesNotContain(Language.LNG_SetParSuccess, Ui.Messages);
            });
        }

        [Fact]
        public void Calibrating_writes_the_offset_sets_the_clock_and_clears_the_logger()
        {
            Child.Run(() =>
            {
                App.Logger(App.Series(7, i => "5.0"));
                var main = App.Download(7);
                var set = OpenSetUp(main);
                Ui.Do(() => Ui.F<ComboBox>(set, "cbo_TimeZone").SelectedIndex = 8);   // the clock is set in this zone
                Click(set, "pic_Regulate");
                var reg = Ui.Form<FrmRegulate>();
                Ui.Do(() => Ui.F<NumericUpDown>(reg, "Num_RegulateT").Value = -1.5m);
                Click(reg, "btn_Set");
                Answered(Language.LNG_Success);
                Click(reg, "pic_Close");
                Ui.WaitFor(() => reg.IsDisposed, "the calibration window closing");
                // The offset set in the calibration window is copied back into the set-up window's
                // box.
                Assert.Equal(-1.5m, Ui.Get(() => Ui.F<NumericUpDown>(set, "Num_RegulateT").Value));
                Ui.Do(() => Ui.F<ComboBox>(set, "cbo_temType").SelectedIndex = 1);   // shown in °F
                // Switching the display to °F must change the shown offset from −1.5 to −3.
                Assert.Equal(-3m, Ui.Get(() => Ui.F<NumericUpDown>(set, "Num_RegulateT").Value));

                Click(set, "pic_Back");
                Ui.WaitFor(() => main.Visible, "the main window back");
                var par = ReadAgain(main);
                Assert.Equal(-1.5f, par.RegulateT);
                Assert.Equal(0, par.ActualNumber);
                Assert.InRange((par.LoggerTime - DateTime.UtcNow.AddHours(8)).TotalSeconds, -10, 10);
            });
        }

        [Fact]
        public void Calibrating_opens_before_the_logger_is_read_survives_an_unplug_and_converts_a_fahrenheit_offset()
        {
            Child.Run(() =>
            {
                var main = App.Start();
                Click(main, "picSet");
                var set = Ui.Form<FrmParamete>();
                // Posted so that the logger is plugged in and the calibration window opened in one
                // UI step, before the set-up window has read the logger.
                Ui.Post(() =>
                {
                    App.Logger(App.Series(3, i => "5.0"));
                    Ui.Raise(Ui.F<Control>(set, "pic_Regulate"), "OnClick", EventArgs.Empty);
                });
                var reg = Ui.Form<FrmRegulate>();
                // With no logger read yet, the unit defaults to °C.
                Assert.Equal("°C", Text(reg, "lb_TemUnit"));

                string file = Path.Combine(Child.Dir, "readings.txt");
                Ui.WaitFor(() => hid.deviceOpened, "the calibration window finding the logger");
                File.Move(file, file + ".out");   // unplugged, then the window is closed
                Ui.WaitFor(() =>
                {
                    // The close is raised only once the unplug has cleared Comm.usbHid, so the
                    // window is closed while no logger is connected.
                    if (Comm.usbHid != null) return false;
                    Ui.Raise(Ui.F<Control>(reg, "pic_Close"), "OnClick", EventArgs.Empty);
                    return true;
                }, "the unplug");
                Assert.True(Ui.Get(() => reg.IsDisposed));

                Ui.Do(() =>
                {
                    File.Move(file + ".out", file);
                    var c = new byte[64];   // the logger counts in °F: bit 3 of configuration byte 0x21
                    c[0] = 0x33; c[1] = 0xCC; c[3] = 13; c[4] = 4; c[8] = 0x21; c[10] = 1; c[11] = 0x28;
                    // The configuration report goes through a new hid, so the set-up window then
                    // reads the logger as counting in °F.
                    new hid().Write(new report(0, c), "");
                });
                Ui.WaitFor(() => Ui.F<RC12Parameter>(set, "CFFPar") != null, "the set-up window filled");
                Assert.Equal("°F", Ui.F<RC12Parameter>(set, "CFFPar").TemType);
                var offset = Ui.Get(() => Ui.F<NumericUpDown>(set, "Num_RegulateT"));
                Ui.Do(() => { offset.Value = 8; Ui.F<ComboBox>(set, "cbo_temType").SelectedIndex = 0; });
                // With the logger in °F, an offset of 8 becomes 4 when the display is switched to
                // °C, and −4 becomes −2.
                Assert.Equal(4m, Ui.Get(() => offset.Value));
                Ui.Do(() => { Ui.F<ComboBox>(set, "cbo_temType").SelectedIndex = 1; offset.Value = -4; Ui.F<ComboBox>(set, "cbo_temType").SelectedIndex = 0; });
                Assert.Equal(-2m, Ui.Get(() => offset.Value));
            });
        }

        [Fact]
        public void Auto_sync_sends_a_waiting_logger_this_computers_zone_and_clock_and_says_so()
        {
            Child.Run(() =>
            {
                var main = App.Start();
                Ui.Do(() => Ui.F<CheckBox>(main, "chkAutoSync").Checked = true);
                // Ticking the box is expected to store AutoSync = 1 in the program's config file
                // right away.
                Assert.Contains("key=\"AutoSync\" value=\"1\"", File.ReadAllText(Path.Combine(Child.Dir, "TORBENIA.exe.config")));

                App.Logger();   // a logger waiting for a manual start, in zone 0 with a UTC clock
                Ui.WaitFor(() => Text(main, "lblAutoSyncMessage") == Language.LNG_AutoSyncMessage, "the sync");
                var par = ReadAgain(main);
                // The child runs with TZ=Asia/Shanghai, so the synced zone is +08:00.
                Assert.Equal(Language.LNG_UTC + " +08:00", par.TimeZone);
                Assert.InRange((DateTime.Now - par.LoggerTime).TotalSeconds, -1, 10);
                Assert.Equal(Language.LNG_WaitManualStart, par.StateText);

                // A zone now in daylight saving time: the logger gets the wall clock and its offset, not standard time.
                Environment.SetEnvironmentVariable("TZ", TimeZoneInfo.FindSystemTimeZoneById("Europe/Berlin").IsDaylightSavingTime(DateTime.UtcNow) ? "Europe/Berlin" : "Australia/Sydney");
                // TimeZoneInfo caches the local zone, and clearing the cache makes the new TZ take
                // effect in this process.
                TimeZoneInfo.ClearCachedData();
                // The label is cleared so that the wait below can only be satisfied by a new sync.
                Ui.Do(() => Ui.F<Label>(main, "lblAutoSyncMessage").Text = "");
                ReadAgain(main);
                Ui.WaitFor(() => Text(main, "lblAutoSyncMessage") == Language.LNG_AutoSyncMessage, "the sync in summer time");
                // The logger time must match this computer's wall clock, daylight shift included,
                // within −1 to 10 seconds.
                Assert.InRange((DateTime.Now - ReadAgain(main).LoggerTime).TotalSeconds, -1, 10);
            }, new[] { "TZ=Asia/Shanghai" });
        }
    }
}
