/*
 * Checks the state every screen shares. Communal.FilterRecords narrows CurrDicInformation to a
 * time window and recomputes its highest and lowest readings. DicInformation keeps every reading.
 * Language picks its texts from the UI culture. Each test runs inside Child.Run, and the second
 * one passes LANG=zh_CN.UTF-8 so that App.Start opens the window with the Chinese texts.
 */
using System;
using System.Windows.Forms;
using RC;
using Xunit;

namespace TORBENIA.Tests
{
    /// <summary>The shared state and texts every screen reads: Communal's time filter and Language.</summary>
    public class SharedStateTests
    {
        [Fact]
        public void FilterRecords_clips_the_shown_set_and_recomputes_its_statistics_leaving_the_full_set()
        {
            Child.Run(() =>
            {
                // Readings 08:00 ... 09:35, the highest (9.5) at 08:10 and the lowest (1.5) at 09:30.
                App.Logger(App.Series(20, i => i == 2 ? "9.5" : i == 18 ? "1.5" : "5." + i % 10));
                App.Download(20);
                var first = new DateTime(2026, 12, 1, 8, 0, 0);
                RC12Parameter full = null, shown = null;
                Ui.Do(() =>
                {
                    // Readings are five minutes apart, so 08:25 to 09:10 takes indices 5 to 14
                    // with both bounds kept. That is ten rows, valued 5.5 … 5.9 then 5.0 … 5.4,
                    // giving a maximum of 5.9 and a minimum of 5.0; the 9.5 and the 1.5 fall
                    // outside.
                    Communal.FilterRecords(first.AddMinutes(25), first.AddMinutes(70));
                    full = Communal.DicInformation[0];
                    shown = Communal.CurrDicInformation[0];
                });
                Assert.Equal(10, shown.RecordDT.Rows.Count);
                Assert.Equal(first.AddMinutes(25), (DateTime)shown.RecordDT.Rows[0]["Time"]);
                Assert.Equal(first.AddMinutes(70), (DateTime)shown.RecordDT.Rows[9]["Time"]);
                Assert.Equal(5.9f, shown.DT_MaxT);
                Assert.Equal(5.0f, shown.DT_MinT);
                // The full set is untouched: still 20 rows, with its own maximum of 9.5.
                Assert.Equal(20, full.RecordDT.Rows.Count);
                Assert.Equal(9.5f, full.DT_MaxT);

                // One bound only: everything from 09:00 on.
                Ui.Do(() => Communal.FilterRecords(first.AddMinutes(60), Communal.ZeroDateTime));
                // ZeroDateTime as the upper bound sets no upper limit, so indices 12 to 19 remain:
                // eight rows, now including the 1.5 at 09:30.
                Assert.Equal(8, Communal.CurrDicInformation[0].RecordDT.Rows.Count);
                Assert.Equal(1.5f, Communal.CurrDicInformation[0].DT_MinT);

                // No bounds: the shown set is the full one again, as a copy.
                Ui.Do(() => Communal.FilterRecords(Communal.ZeroDateTime, Communal.ZeroDateTime));
                Assert.Equal(20, Communal.CurrDicInformation[0].RecordDT.Rows.Count);
                Assert.Equal(9.5f, Communal.CurrDicInformation[0].DT_MaxT);
                // The contents are equal, but the shown table is a separate object from the full
                // one.
                Assert.NotSame(Communal.DicInformation[0].RecordDT, Communal.CurrDicInformation[0].RecordDT);
            });
        }

        [Fact]
        public void A_Chinese_UI_culture_gives_Chinese_texts_while_the_compared_values_hold()
        {
            Child.Run(() =>
            {
                var main = App.Start();
                // The culture selects the Chinese set, yet some texts stay the same in it: the
                // filter word, UTC and the serial prefix.
                Assert.Equal("CN", Language.LNG_Language);
                Assert.Equal("报警", Language.LNG_Alarm);
                Assert.Equal("filter", Language.LNG_FILTER);
                Assert.Equal("UTC", Language.LNG_UTC);
                Assert.Equal("RC", Language.LNG_SerialFormat);
                // LNG_PdfLanguage holds two parts joined by '&', and the translated
                // LNG_RegulateNote2 still carries its '#' and '%' characters.
                Assert.Equal(2, Language.LNG_PdfLanguage.Split('&').Length);
                Assert.Contains("#", Language.LNG_RegulateNote2);
                Assert.Contains("%", Language.LNG_RegulateNote2);
                // The title label shows the Chinese device text, which differs from the English
                // one.
                Assert.Equal(Language.LNG_DeviceInfo, Ui.Get(() => Ui.F<Label>(main, "lb_Title1").Text));
                Assert.NotEqual("Device information", Language.LNG_DeviceInfo);
            }, new[] { "LANG=zh_CN.UTF-8" });
        }
    }
}
