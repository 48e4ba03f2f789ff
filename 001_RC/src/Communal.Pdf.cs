/*
 * Builds a temperature logger report as an A4 PDF with iTextSharp and tells the user in a message
 * box whether the export worked. savePdf first picks the fonts. It then builds a header band with
 * a status icon, a ten-column information table, and a chart picture placed at fixed page
 * coordinates. When DicInformation holds exactly one entry, the information table shows the
 * device, trip, configuration, alarm and log summary from RcPar, and an 18-column list of every
 * reading follows on later pages. Otherwise only the statistical_* values held elsewhere in
 * Communal are shown. The date and time formats, TemUnit, timeStr, alarmTypeString and cellTimeStr
 * also come from the rest of the partial class.
 */
using System;
using System.Windows.Forms;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace RC
{
    public partial class Communal
    {
        #region 保存 PDF 文件
        /// <summary>
        /// Returns true once the PDF has been written and false when any step throws. Both outcomes
        /// already show a message box, so callers need not report the result again. RcPar supplies
        /// the settings, the alarm results and the RecordDT readings. fontSize sizes only the fonts
        /// built from it. picPath must name an image iTextSharp can load, and pdfFile is created or
        /// overwritten.
        /// </summary>
        public static bool savePdf(RC12Parameter RcPar, string pdfFile, string fontPath, float fontSize, string time, string picPath)
        {
            // Number of table2 columns used by one reading: time, value and an empty spacer. Six
            // such groups make the 18 columns of table2.
            const int NumberPerCol = 3;

            // Holds the time text of one list cell and is cleared after each use.
            string pd = String.Empty;

            iTextSharp.text.Document pdfDoc;
            string fontname;

            BaseFont bfChinese;
            Font FontNormal;
            Font FontNormalSmall;
            Font FontNormalTitle;
            Font FontNormalGray;
            Font FontNormalRed;
            Font FontNormalBlue;
            Font zwfont;
            Font zwfont1;
            Font _font;
            Font _fontTitle;
            Font _fontName;
            Font _fontSum;
            Font _fontReasonableTime;
            Font cellFont;

            Image jpeg;

            PdfWriter pdfWrite;

            try
            {
                // A4 page with 5-point left and right margins and 30-point top and bottom margins.
                // The height left between the top and bottom margins, 842 − 30 − 30 = 782 points,
                // is what one block of the reading list has to fit into.
                pdfDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 5, 5, 30, 30);

                fontname = "Arial";
                // For Chinese, the font file at fontPath is used. If creating the chosen font
                // throws, the code falls back to built-in Helvetica with CP1252, which cannot show
                // Chinese characters, or for Chinese (no Windows font file) to built-in STSong-Light.
                try
                {
                    // Language is compared to the literal "CN", so any other language code takes
                    // the non-Chinese path.
                    if (Language.LNG_Language == "CN")
                    {
                        // IDENTITY_H maps text straight to the font's Unicode glyphs, so Chinese
                        // strings can be drawn. fontname is set to the same path so the
                        // FontFactory fonts below use this file too.
                        bfChinese = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                        fontname = fontPath;
                    }
                    else
                    {
                        // Outside Chinese the base font is looked up by the plain name Arial. If
                        // iTextSharp cannot resolve that name, CreateFont throws and the catch
                        // below picks the built-in fallback.
                        bfChinese = BaseFont.CreateFont("Arial", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                        fontname = "Arial";
                    }
                }
                catch (Exception )
                {
                    bfChinese = Language.LNG_Language == "CN" ? BaseFont.CreateFont("STSong-Light", "UniGB-UCS2-H", BaseFont.NOT_EMBEDDED) : BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                    fontname = "Arial";
                }

                // The first three fonts are looked up by name through FontFactory (the font file
                // path for Chinese, otherwise Arial) instead of being built on bfChinese. All
                // later fonts share bfChinese. FontNormal is the green used for marked readings,
                // FontNormalGray covers paused, error and USB readings and the gray summary row,
                // FontNormalRed marks over-limit values and FontNormalBlue under-limit values.
                FontNormal = FontFactory.GetFont(fontname, fontSize, Font.NORMAL, new iTextSharp.text.BaseColor(50, 205, 50));
                FontNormalTitle = FontFactory.GetFont(fontname, 6, Font.NORMAL, new iTextSharp.text.BaseColor(50, 205, 50));
                FontNormalSmall = FontFactory.GetFont(fontname, 6, Font.NORMAL, new iTextSharp.text.BaseColor(155, 155, 155));
                FontNormalGray = new Font(bfChinese, fontSize, Font.NORMAL, new iTextSharp.text.BaseColor(155, 155, 155));
                FontNormalRed = new Font(bfChinese, fontSize, Font.NORMAL, new iTextSharp.text.BaseColor(255, 0, 0));
                FontNormalBlue = new Font(bfChinese, fontSize, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 255));
                // zwfont follows the fontSize argument and is the body font of the alarm rows and
                // the reading list. zwfont1 is fixed at 7 points for the information table, so
                // only part of the report scales with fontSize.
                zwfont = new Font(bfChinese, fontSize);
                zwfont1 = new Font(bfChinese, 7);
                _font = new Font(bfChinese, 10);
                _fontTitle = new Font(bfChinese, 20, Font.BOLDITALIC);
                _fontName = new Font(bfChinese, 10);
                _fontSum = new Font(bfChinese, 26, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 255));
                _fontReasonableTime = new Font(bfChinese, 10, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 255));

                // The chart picture is loaded before the output file is opened. A missing or
                // unreadable picPath therefore ends in the catch before pdfFile is created.
                jpeg = Image.GetInstance(picPath);

                // FileMode.Create replaces any existing file of the same name.
                FileStream pdfStream = new FileStream(pdfFile, FileMode.Create);
                pdfWrite = PdfWriter.GetInstance(pdfDoc, pdfStream);
                // The page event gets the base font, a label joining serial number and trip number
                // with an underscore (serial 12345 and trip 7 give "12345_7"), and the readings
                // table. It is attached before Open, so its handlers also run for the first page.
                pdfWrite.PageEvent = new HeaderEvent(bfChinese, RcPar.SerialNum + "_" + RcPar.TravelNum, RcPar.RecordDT);
                pdfDoc.Open();
                // HeaderEvent.tpl is static, so every export replaces it with a new 100 by 100
                // point template from this writer's direct content. It is created after Open and
                // before any content is added.
                HeaderEvent.tpl = pdfWrite.DirectContent.CreateTemplate(100, 100);

                // Copies the group width for the header loop: 3 × 6 = 18 header cells, one per
                // table2 column.
                int NumberPerRow = NumberPerCol; //每行数量
                // table holds the information sections on a grid of ten equal columns. A label of
                // colspan 2 plus a value of colspan 3 fills half a row, so two label–value pairs
                // fill one row. The single-entry sections below keep the colspans of each row
                // adding up to 10.
                PdfPTable table = new PdfPTable(10);
                table.DefaultCell.Border = 0;
                table.DefaultCell.BorderWidth = 0.8f;
                table.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });

                // table3 is the header band above the information table, with borderless cells by
                // default.
                PdfPTable table3 = new PdfPTable(10);
                table3.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                table3.DefaultCell.Border = 0;

                // table2 is the reading list: six groups of time (width 6), value (5) and spacer
                // (5). Time gets 6/96 of the width and each group 16/96, one sixth.
                PdfPTable table2 = new PdfPTable(18);
                table2.SetWidths(new int[] { 6, 5, 5, 6, 5, 5, 6, 5, 5, 6, 5, 5, 6, 5, 5, 6, 5, 5 });

                // The header band is a three-row block. On the left sit three colspan-8 cells
                // (empty, empty, then the title), and on the right the status picture spans 2
                // columns and 3 rows. Cells fill row by row, so the picture must be added right
                // after the first 8-wide cell to land in columns 9 and 10.
                Paragraph temp = new Paragraph(String.Empty, new Font(bfChinese, 16));
                PdfPCell temp_cell = new PdfPCell(temp);
                temp_cell.Border = 0;
                temp_cell.BorderWidth = 1;
                temp_cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                temp_cell.Colspan = 8;
                temp_cell.Rowspan = 1;
                table3.AddCell(temp_cell);

                // Counts configured limits that ended in alarm, to choose the status picture. An
                // upper limit of 300 or a lower limit of -300 is treated as not set and never
                // counts.
                int alarmCount = 0;
                Image jpeg0 = Image.GetInstance(Path.Combine(Application.StartupPath, "alarm.png"));
                // The mode is matched against localized text, so AlarmModeTText must equal
                // LNG_MultipleAlarm or LNG_SingleAlarm after trimming. Any other text, LNG_NoAlarm
                // included, leads to noAlarm.png.
                if (RcPar.AlarmModeTText.Trim() == Language.LNG_MultipleAlarm)
                {
                    // Multiple mode checks three upper limits and two lower limits. Example:
                    // UpLimitT = {30, 300, 300} with AlarmStatusUp[0] equal to LNG_Alarm gives
                    // alarmCount 1 and alarm.png. If no checked status equals LNG_Alarm, the count
                    // stays 0 and ok.png is used.
                    for (int i = 0; i < 3; i++)
                    {
                        if (((RcPar.UpLimitT[i] != 300f) && (RcPar.AlarmStatusUp[i] == Language.LNG_Alarm)))
                        {
                            alarmCount++;
                        }
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        if (((RcPar.DownLimitT[i] != -300f) && (RcPar.AlarmStatusDown[i] == Language.LNG_Alarm)))
                        {
                            alarmCount++;
                        }
                    }
                    if (alarmCount > 0)
                    {
                        jpeg0 = iTextSharp.text.Image.GetInstance(Path.Combine(Application.StartupPath, "alarm.png"));
                    }
                    else
                    {
                        jpeg0 = iTextSharp.text.Image.GetInstance(Path.Combine(Application.StartupPath, "ok.png"));
                    }
                }
                else if (RcPar.AlarmModeTText.Trim() == Language.LNG_SingleAlarm)
                {
                    // Single mode looks only at index 0 of the upper and lower limit arrays.
                    if (((RcPar.UpLimitT[0] != 300f) && (RcPar.AlarmStatusUp[0] == Language.LNG_Alarm)))
                    {
                        alarmCount++;
                    }
                    if (((RcPar.DownLimitT[0] != -300f) && (RcPar.AlarmStatusDown[0] == Language.LNG_Alarm)))
                    {
                        alarmCount++;
                    }
                    if (alarmCount > 0)
                    {
                        jpeg0 = iTextSharp.text.Image.GetInstance(Path.Combine(Application.StartupPath, "alarm.png"));
                    }
                    else
                    {
                        jpeg0 = iTextSharp.text.Image.GetInstance(Path.Combine(Application.StartupPath, "ok.png"));
                    }
                }
                else
                {
                    jpeg0 = iTextSharp.text.Image.GetInstance(Path.Combine(Application.StartupPath, "noAlarm.png"));
                }
                // The status picture is forced to 40 by 40 points whatever its pixel size. Every
                // icon is read from the application start-up folder, and a missing file throws and
                // ends the export in the catch.
                jpeg0.ScaleAbsolute(40, 40);
                PdfPCell pic = new PdfPCell(jpeg0);
                pic.Border = 0;
                pic.BorderWidth = 1;
                pic.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                pic.Colspan = 2;         // in the table, this cell will span 2 columns
                pic.Rowspan = 3;         // and 3 rows
                table3.AddCell(pic);

                temp = new Paragraph(String.Empty, new Font(bfChinese, 16));
                temp_cell = new PdfPCell(temp);
                temp_cell.Border = 0;
                temp_cell.BorderWidth = 1;
                temp_cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                temp_cell.Colspan = 8;
                temp_cell.Rowspan = 1;
                table3.AddCell(temp_cell);

                // Title cell: LNG_PDFTitle2 in the 26-point blue font, then LNG_PDFTitle1 and the
                // current local time in the class date and time formats. The stamp is therefore
                // the export time, not a reading time.
                temp = new Paragraph(String.Empty);
                temp.Add(new Chunk(Language.LNG_PDFTitle2, _fontSum));
                temp.Add(new Chunk(Language.LNG_PDFTitle1 + System.DateTime.Now.ToString(datetype + " " + timetype), _fontReasonableTime));
                temp_cell = new PdfPCell(temp);
                // Border 2 is iText's bottom edge, so only this title cell draws a line under it.
                temp_cell.Border = 2;
                temp_cell.BorderWidth = 1;
                temp_cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                temp_cell.Colspan = 8;
                temp_cell.Rowspan = 1;
                table3.AddCell(temp_cell);
                // From here each default cell spans all 10 columns. The seven empty paragraphs add
                // seven blank full-width rows of space below the title.
                table3.DefaultCell.Colspan = 10;
                table3.AddCell(new Paragraph(String.Empty, _fontName));
                table3.AddCell(new Paragraph(String.Empty, _fontName));
                table3.AddCell(new Paragraph(String.Empty, _fontName));
                table3.AddCell(new Paragraph(String.Empty, _fontName));
                table3.AddCell(new Paragraph(String.Empty, _fontName));
                table3.AddCell(new Paragraph(String.Empty, _fontName));
                table3.AddCell(new Paragraph(String.Empty, _fontName));

                #region device message
                // Exactly one DicInformation entry selects the full single-logger report built
                // from RcPar. Any other count, zero included, selects the short statistical
                // summary in the else branch.
                if (DicInformation.Count == 1)
                {
                    #region device message
                    // Section titles span all 10 columns on a gray (155,155,155) background. The
                    // background is set back to white right after, because DefaultCell settings
                    // stay in force for every later AddCell.
                    table.DefaultCell.Colspan = 10;
                    table.DefaultCell.Border = 0;
                    table.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(155, 155, 155);
                    table.AddCell(new Paragraph(Language.LNG_DeviceInfo, _font));
                    table.DefaultCell.Border = 0;
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    // Each field is a colspan-2 label followed by a colspan-3 value, so two fields
                    // fill one 10-column row.
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_Model + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(RcPar.Model, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_ProbeMode + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    // The probe mode value always prints LNG_TemperatureInternal; no RcPar value
                    // is read for it.
                    table.AddCell(new Paragraph(Language.LNG_TemperatureInternal, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_Number + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(RcPar.SerialNum, zwfont1));
                    // The third field leaves half a row open, so a 5-column blank completes the
                    // row before the full-width spacer.
                    table.DefaultCell.Colspan = 5;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 10;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    #endregion

                    #region TravelInformation
                    // Colspan is still 10 from the spacer above. The title, trip ID, trip
                    // description and the blank after them each take a whole row.
                    table.DefaultCell.Border = 0;
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(155, 155, 155);
                    table.AddCell(new Paragraph(Language.LNG_TravelInformation, _font));
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    table.AddCell(new Paragraph(Language.LNG_TravelID + ": " + RcPar.TravelNum, zwfont1));
                    table.AddCell(new Paragraph(Language.LNG_TravelDSC + ": " + RcPar.TravelDSC, zwfont1));
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    #endregion

                    #region Configuration
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(155, 155, 155);
                    table.AddCell(new Paragraph(Language.LNG_Configuration, _font));
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    // Six configuration fields in 2 + 3 pairs fill three rows, then a full-width
                    // blank separates the alarm table.
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_StartMode + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(RcPar.StartModeText, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_Interval + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    // timeStr formats both the interval and the start delay; its second argument
                    // is true for the interval and false for the delay.
                    table.AddCell(new Paragraph(timeStr(RcPar.Interval, true), zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_DelayStart + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(timeStr(RcPar.DelayTime, false), zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_MultipleSS + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(RcPar.ContinuousWorkText, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_TimeZone + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    // The time zone text is trimmed before printing.
                    table.AddCell(new Paragraph(RcPar.TimeZone.Trim(), zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_StopModeSet + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(RcPar.StopModeSetText, zwfont1));
                    table.DefaultCell.Colspan = 10;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    #endregion

                    #region AlarmSetting
                    // The alarm table starts with five headings of colspan 2 on a bottom border
                    // (2). Border goes back to 0 so the data rows draw no lines.
                    table.DefaultCell.Colspan = 2;
                    table.DefaultCell.Border = 2;
                    table.AddCell(new Paragraph(Language.LNG_AlarmSetting, _font));
                    table.AddCell(new Paragraph(Language.LNG_AlarmDelay, _font));
                    table.AddCell(new Paragraph(Language.LNG_TotalTime, _font));
                    table.AddCell(new Paragraph(Language.LNG_AlarmEvents, _font));
                    table.AddCell(new Paragraph(Language.LNG_AlarmStatus, _font));
                    table.DefaultCell.Border = 0;
                    // Multiple mode lists rows from the top level down: Up3, Up2, Up1, the gray
                    // reference row, Down1, Down2. A row whose limit is the 300 or -300 sentinel
                    // shows only the level name and four empty cells.
                    if (RcPar.AlarmModeTText.Trim() == Language.LNG_MultipleAlarm)
                    {
                        #region Up3
                        // An empty row relies on the default colspan being 2 here, left by the
                        // headings or by the previous full row, so its five cells again fill ten
                        // columns.
                        if (RcPar.UpLimitT[2] == 300f)
                        {
                            cellFont = zwfont;
                            table.AddCell(new Paragraph(Language.LNG_Up3, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                        }
                        else
                        {
                            // Any status text other than LNG_OK turns the whole row red.
                            if (RcPar.AlarmStatusUp[2] == Language.LNG_OK)
                            {
                                cellFont = zwfont;
                            }
                            else
                            {
                                cellFont = FontNormalRed;
                            }
                            // The limit text joins the level name, LNG_HOver, two spaces, the
                            // limit float in default formatting and RcPar.TemType.
                            table.AddCell(new Paragraph(Language.LNG_Up3 + Language.LNG_HOver + "  " + RcPar.UpLimitT[2] + RcPar.TemType, cellFont));
                            // The delay and alarm type share the second 2-column slot by dropping
                            // to colspan 1 each. Colspan returns to 2 for total time, events and
                            // status, giving 2+1+1+2+2+2 = 10.
                            table.DefaultCell.Colspan = 1;
                            // Splits the delay seconds into hours, minutes and seconds. For an
                            // integer 3725: 3725/3600 = 1 h, (3725 % 3600)/60 = 125/60 = 2 m and
                            // 125 % 60 = 5 s, printed "1h 2m 5s".
                            table.AddCell(new Paragraph(RcPar.UpDelayAlarmT[2] / 3600 + "h " + (RcPar.UpDelayAlarmT[2] % 3600) / 60 + "m " + ((RcPar.UpDelayAlarmT[2] % 3600) % 60) + "s", cellFont));
                            table.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeUpTText[2]) + ")", cellFont));
                            table.DefaultCell.Colspan = 2;
                            table.AddCell(new Paragraph(RcPar.TotalTimeUp[2], cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmEventUp[2].ToString(), cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmStatusUp[2], cellFont));
                        }
                        #endregion Up3

                        #region Up2
                        if (RcPar.UpLimitT[1] == 300f)
                        {
                            cellFont = zwfont;
                            table.AddCell(new Paragraph(Language.LNG_Up2, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                        }
                        else
                        {
                            if (RcPar.AlarmStatusUp[1] == Language.LNG_OK)
                            {
                                cellFont = zwfont;
                            }
                            else
                            {
                                cellFont = FontNormalRed;
                            }
                            table.AddCell(new Paragraph(Language.LNG_Up2 + Language.LNG_HOver + "  " + RcPar.UpLimitT[1] + RcPar.TemType, cellFont));
                            table.DefaultCell.Colspan = 1;
                            table.AddCell(new Paragraph(RcPar.UpDelayAlarmT[1] / 3600 + "h " + (RcPar.UpDelayAlarmT[1] % 3600) / 60 + "m " + ((RcPar.UpDelayAlarmT[1] % 3600) % 60) + "s", cellFont));
                            table.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeUpTText[1]) + ")", cellFont));
                            table.DefaultCell.Colspan = 2;
                            table.AddCell(new Paragraph(RcPar.TotalTimeUp[1], cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmEventUp[1].ToString(), cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmStatusUp[1], cellFont));
                        }
                        #endregion Up2

                        #region Up1
                        // Level 1 is printed without the 300 check used for levels 2 and 3, so its
                        // limit row appears in multiple mode whatever the limit value.
                        if (RcPar.AlarmStatusUp[0] == Language.LNG_OK)
                        {
                            cellFont = zwfont;
                        }
                        else
                        {
                            cellFont = FontNormalRed;
                        }
                        table.AddCell(new Paragraph(Language.LNG_Up1 + Language.LNG_HOver + "  " + RcPar.UpLimitT[0] + RcPar.TemType, cellFont));
                        table.DefaultCell.Colspan = 1;
                        table.AddCell(new Paragraph(RcPar.UpDelayAlarmT[0] / 3600 + "h " + (RcPar.UpDelayAlarmT[0] % 3600) / 60 + "m " + ((RcPar.UpDelayAlarmT[0] % 3600) % 60) + "s", cellFont));
                        table.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeUpTText[0]) + ")", cellFont));
                        table.DefaultCell.Colspan = 2;
                        table.AddCell(new Paragraph(RcPar.TotalTimeUp[0], cellFont));
                        table.AddCell(new Paragraph(RcPar.AlarmEventUp[0].ToString(), cellFont));
                        table.AddCell(new Paragraph(RcPar.AlarmStatusUp[0], cellFont));

                        // Gray row between the upper and lower levels: the LNG_SZ label,
                        // LNG_Unlimited in the delay slot and RcPar.ReasonableTime as total time.
                        // Colspan is 2 here, so its five cells fill the row.
                        table.AddCell(new Paragraph(Language.LNG_SZ + ":", FontNormalGray));
                        table.AddCell(new Paragraph(Language.LNG_Unlimited, FontNormalGray));
                        table.AddCell(new Paragraph(RcPar.ReasonableTime, FontNormalGray));
                        table.AddCell(new Paragraph(String.Empty, FontNormalGray));
                        table.AddCell(new Paragraph(String.Empty, FontNormalGray));
                        #endregion Up1

                        #region Down1
                        // Lower levels turn blue rather than red when not LNG_OK, the same blue
                        // used for under-limit readings in the list.
                        if (RcPar.AlarmStatusDown[0] == Language.LNG_OK)
                        {
                            cellFont = zwfont;
                        }
                        else
                        {
                            cellFont = FontNormalBlue;
                        }
                        table.AddCell(new Paragraph(Language.LNG_Below1 + Language.LNG_LBelow + "  " + RcPar.DownLimitT[0] + RcPar.TemType, cellFont));
                        table.DefaultCell.Colspan = 1;
                        table.AddCell(new Paragraph(RcPar.DownDelayAlarmT[0] / 3600 + "h " + (RcPar.DownDelayAlarmT[0] % 3600) / 60 + "m " + ((RcPar.DownDelayAlarmT[0] % 3600) % 60) + "s", cellFont));
                        table.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeDownTText[0]) + ")", cellFont));
                        table.DefaultCell.Colspan = 2;
                        table.AddCell(new Paragraph(RcPar.TotalTimeDown[0], cellFont));
                        table.AddCell(new Paragraph(RcPar.AlarmEventDown[0].ToString(), cellFont));
                        table.AddCell(new Paragraph(RcPar.AlarmStatusDown[0], cellFont));

                        // Lower level 2 is left empty when its limit is the -300 sentinel, like
                        // the 300 check on upper levels 2 and 3.
                        if (RcPar.DownLimitT[1] == -300f)
                        {
                            cellFont = zwfont;
                            table.AddCell(new Paragraph(Language.LNG_Below2, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                            table.AddCell(new Paragraph(string.Empty, cellFont));
                        }
                        else
                        {
                            if (RcPar.AlarmStatusDown[1] == Language.LNG_OK)
                            {
                                cellFont = zwfont;
                            }
                            else
                            {
                                cellFont = FontNormalBlue;
                            }
                            table.AddCell(new Paragraph(Language.LNG_Below2 + Language.LNG_LBelow + "  " + RcPar.DownLimitT[1] + RcPar.TemType, cellFont));
                            table.DefaultCell.Colspan = 1;
                            table.AddCell(new Paragraph(RcPar.DownDelayAlarmT[1] / 3600 + "h " + (RcPar.DownDelayAlarmT[1] % 3600) / 60 + "m " + ((RcPar.DownDelayAlarmT[1] % 3600) % 60) + "s", cellFont));
                            table.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeDownTText[1]) + ")", cellFont));
                            table.DefaultCell.Colspan = 2;
                            table.AddCell(new Paragraph(RcPar.TotalTimeDown[1], cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmEventDown[1].ToString(), cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmStatusDown[1], cellFont));
                        }
                        #endregion Down2
                    }
                    else if (RcPar.AlarmModeTText.Trim() == Language.LNG_SingleAlarm)
                    {
                        #region Up1
                        // Single mode keeps colspan 2 throughout, so the delay and its alarm type
                        // share one cell and five cells always fill a row.
                        if (RcPar.UpLimitT[0] == 300f)
                        {
                            table.AddCell(new Paragraph(Language.LNG_Up1, zwfont));
                            table.AddCell(new Paragraph(string.Empty, zwfont));
                            table.AddCell(new Paragraph(string.Empty, zwfont));
                            table.AddCell(new Paragraph(string.Empty, zwfont));
                            table.AddCell(new Paragraph(string.Empty, zwfont));
                        }
                        else
                        {
                            if (RcPar.AlarmStatusUp[0] == Language.LNG_OK)
                            {
                                cellFont = zwfont;
                            }
                            else
                            {
                                cellFont = FontNormalRed;
                            }
                            table.AddCell(new Paragraph(Language.LNG_Up1 + Language.LNG_HOver + "  " + RcPar.UpLimitT[0] + RcPar.TemType, cellFont));
                            // Same split as in multiple mode, with the alarm type appended in
                            // brackets in the same cell; 90 seconds, for example, gives "0h 1m
                            // 30s" followed by the type.
                            table.AddCell(new Paragraph(RcPar.UpDelayAlarmT[0] / 3600 + "h " + (RcPar.UpDelayAlarmT[0] % 3600) / 60 + "m " + ((RcPar.UpDelayAlarmT[0] % 3600) % 60) + "s" + "(" + alarmTypeString(RcPar.AlarmTypeUpTText[0]) + ")", cellFont));
                            table.AddCell(new Paragraph(RcPar.TotalTimeUp[0], cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmEventUp[0].ToString(), cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmStatusUp[0], cellFont));
                        }
                        // Five empty cells form a blank row between the upper and lower level.
                        table.AddCell(new Paragraph(string.Empty, zwfont));
                        table.AddCell(new Paragraph(string.Empty, zwfont));
                        table.AddCell(new Paragraph(string.Empty, zwfont));
                        table.AddCell(new Paragraph(string.Empty, zwfont));
                        table.AddCell(new Paragraph(string.Empty, zwfont));
                        #endregion Up1

                        #region Down1
                        if (RcPar.DownLimitT[0] == -300f)
                        {
                            table.AddCell(new Paragraph(Language.LNG_Below1, zwfont));
                            table.AddCell(new Paragraph(string.Empty, zwfont));
                            table.AddCell(new Paragraph(string.Empty, zwfont));
                            table.AddCell(new Paragraph(string.Empty, zwfont));
                            table.AddCell(new Paragraph(string.Empty, zwfont));
                        }
                        else
                        {
                            if (RcPar.AlarmStatusDown[0] == Language.LNG_OK)
                            {
                                cellFont = zwfont;
                            }
                            else
                            {
                                cellFont = FontNormalBlue;
                            }
                            table.AddCell(new Paragraph(Language.LNG_Below1 + Language.LNG_LBelow + "  " + RcPar.DownLimitT[0] + RcPar.TemType, cellFont));
                            table.AddCell(new Paragraph(RcPar.DownDelayAlarmT[0] / 3600 + "h " + (RcPar.DownDelayAlarmT[0] % 3600) / 60 + "m " + ((RcPar.DownDelayAlarmT[0] % 3600) % 60) + "s" + "(" + alarmTypeString(RcPar.AlarmTypeDownTText[0]) + ")", cellFont));
                            table.AddCell(new Paragraph(RcPar.TotalTimeDown[0], cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmEventDown[0].ToString(), cellFont));
                            table.AddCell(new Paragraph(RcPar.AlarmStatusDown[0], cellFont));
                        }
                        #endregion Down1
                    }
                    else
                    {
                        // Without a recognized mode, the section holds LNG_NoAlarm in one column
                        // and a 9-column blank. Five blank full-width rows follow.
                        cellFont = zwfont;
                        table.DefaultCell.Colspan = 1;
                        table.AddCell(new Paragraph(Language.LNG_NoAlarm, cellFont));
                        table.DefaultCell.Colspan = 9;
                        table.AddCell(new Paragraph(String.Empty, cellFont));
                        table.DefaultCell.Colspan = 10;
                        table.AddCell(new Paragraph(String.Empty, cellFont));
                        table.AddCell(new Paragraph(String.Empty, cellFont));
                        table.AddCell(new Paragraph(String.Empty, cellFont));
                        table.AddCell(new Paragraph(String.Empty, cellFont));
                        table.AddCell(new Paragraph(String.Empty, cellFont));
                    }
                    #endregion AlarmSetting

                    #region LogSummary
                    // A full-width blank separates the alarm section from the log summary, whose
                    // fields again use 2 + 3 columns.
                    table.DefaultCell.Colspan = 10;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(155, 155, 155);
                    table.AddCell(new Paragraph(Language.LNG_LogSummary, _font));
                    table.DefaultCell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 255);
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_HighestTem + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    // The summary treats -300 as no maximum and 300 as no minimum, average or MKT,
                    // and prints "--" for them. Other values get one decimal ("0.0") and TemUnit,
                    // so 23.456 prints as "23.5" plus the unit.
                    if (RcPar.Record_MaxT == -300f)
                    {
                        table.AddCell(new Paragraph("--", zwfont1));
                    }
                    else
                    {
                        table.AddCell(new Paragraph(RcPar.Record_MaxT.ToString("0.0") + TemUnit, zwfont1));
                    }
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_BeginTime + ": ", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    // The begin time is printed as datetype and timetype joined by a space, the
                    // same format as the title stamp.
                    table.AddCell(new Paragraph(RcPar.RecordBeginTime.ToString(datetype + " " + timetype), zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_LowTemp + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    if (RcPar.Record_MinT == 300f)
                    {
                        table.AddCell(new Paragraph("--", zwfont1));
                    }
                    else
                    {
                        table.AddCell(new Paragraph(RcPar.Record_MinT.ToString("0.0") + TemUnit, zwfont1));
                    }
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_EndTime + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    // An end time equal to the fixed DateTime built here is treated as no end time
                    // and leaves the cell empty. Otherwise the actual stop mode text follows in
                    // brackets.
                    if (RcPar.RecordEndTime == new System.DateTime(2001, 1, 1, 1, 1, 1))
                    {
                        table.AddCell(new Paragraph(String.Empty, zwfont1));
                    }
                    else
                    {
                        table.AddCell(new Paragraph(RcPar.RecordEndTime.ToString(datetype + " " + timetype) + "(" + RcPar.StopModeActualText + ")", zwfont1));
                    }
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_Average + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    if (RcPar.Record_averageT == 300f)
                    {
                        table.AddCell(new Paragraph("--", zwfont1));
                    }
                    else
                    {
                        table.AddCell(new Paragraph(RcPar.Record_averageT.ToString("0.0") + TemUnit, zwfont1));
                    }
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_ElapsedTime + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(RcPar.ElapsedTime, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_MKT + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    if (RcPar.MKT == 300f)
                    {
                        table.AddCell(new Paragraph("--", zwfont1));
                    }
                    else
                    {
                        // MKT is printed with default float formatting, not the one-decimal format
                        // of the other values.
                        table.AddCell(new Paragraph(RcPar.MKT + TemUnit, zwfont1));
                    }
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_DataSum + ": ", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(RcPar.ActualNumber.ToString(), zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_FirstTiggered + ":", zwfont1));
                    table.DefaultCell.Colspan = 3;
                    // Only the first trigger of upper level 1 is shown.
                    table.AddCell(new Paragraph(RcPar.FirstTiggeredUp[0].ToString(), zwfont1));
                    table.DefaultCell.Colspan = 2;
                    // The blank pairs complete this row and add one more blank row. A final row of
                    // 2 + 3 + 5 also sums to 10.
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 3;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 5;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    #endregion LogSummary
                }
                #endregion device message
                else
                {
                    #region device message
                    // The summary branch reads the statistical_* fields of the class instead of
                    // RcPar. It shows a heading line with LNG_Time and LNG_Number, rows for the
                    // highest and lowest value with time and serial, and the average.
                    table.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;
                    table.DefaultCell.Colspan = 8;
                    table.AddCell(new Paragraph(String.Empty, _font));
                    table.AddCell(new Paragraph(String.Empty, _font));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(String.Empty, _font));
                    table.AddCell(new Paragraph(String.Empty, _font));
                    table.AddCell(new Paragraph(Language.LNG_Time, _font));
                    table.AddCell(new Paragraph(Language.LNG_Number, _font));
                    table.DefaultCell.Colspan = 8;
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_HighestTem, zwfont1));
                    // A maximum of -300 or a minimum of 300 means no value and prints "--" cells.
                    // Otherwise the value, its time and its serial are printed, the serial with
                    // colspan 3.
                    if (statistical_Y_MaxVT == -300f)
                    {
                        table.AddCell(new Paragraph("--", zwfont1));
                        table.AddCell(new Paragraph("--", zwfont1));
                        table.AddCell(new Paragraph("--", zwfont1));
                    }
                    else
                    {
                        table.AddCell(new Paragraph(statistical_Y_MaxVT.ToString("0.0") + TemUnit, zwfont1));
                        table.AddCell(new Paragraph(statisticalMaxTimeT.ToString(datetype + " " + timetype), zwfont1));
                        table.DefaultCell.Colspan = 3;
                        table.AddCell(new Paragraph(statisticalMaxSerialT, zwfont1));
                    }
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_LowTemp, zwfont1));
                    if (statistical_Y_MinVT == 300f)
                    {
                        table.AddCell(new Paragraph("--", zwfont1));
                        table.AddCell(new Paragraph("--", zwfont1));
                        table.AddCell(new Paragraph("--", zwfont1));
                    }
                    else
                    {
                        table.AddCell(new Paragraph(statistical_Y_MinVT.ToString("0.0") + TemUnit, zwfont1));
                        table.AddCell(new Paragraph(statisticalMinTimeT.ToString(datetype + " " + timetype), zwfont1));
                        table.DefaultCell.Colspan = 3;
                        table.AddCell(new Paragraph(statisticalMinSerialT, zwfont1));
                    }

                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.DefaultCell.Colspan = 2;
                    table.AddCell(new Paragraph(Language.LNG_Average, zwfont1));
                    // The average also prints "--" when it is NaN, so the text "NaN" never reaches
                    // the report.
                    if ((statisticalAverageVT == 300f) || float.IsNaN(statisticalAverageVT))
                    {
                        table.AddCell(new Paragraph("--", zwfont1));
                    }
                    else
                    {
                        table.AddCell(new Paragraph(statisticalAverageVT.ToString("0.0") + TemUnit, zwfont1));
                    }

                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    table.AddCell(new Paragraph(String.Empty, zwfont1));
                    #endregion device message
                }

                // The chart is stretched to 465 by 300 points whatever its aspect ratio.
                jpeg.ScaleAbsolute(465, 300);
                // table3 is added before table so the header band sits above the information
                // table.
                pdfDoc.Add(table3);
                pdfDoc.Add(table);
                // SetAbsolutePosition puts the chart's lower-left corner that many points from the
                // page's lower-left corner, on the page current after the tables. The single-entry
                // layout uses y 80 and the summary y 100. The tables must end above the chart,
                // since it is drawn at this fixed spot whatever their height.
                if (DicInformation.Count == 1)
                {
                    jpeg.SetAbsolutePosition(65, 80);
                }
                else
                {
                    jpeg.SetAbsolutePosition(65, 100);
                }
                pdfDoc.Add(jpeg);

                #region 图表 数据列表
                // The reading list is built only for a single DicInformation entry.
                if (DicInformation.Count == 1)
                {
                    #region 数据列表
                    // The list starts on a new page, leaving the chart page to the tables and
                    // picture.
                    pdfDoc.NewPage();

                    // These DefaultCell values apply only to cells added without their own
                    // PdfPCell. Each cell below is a PdfPCell with its own FixedHeight of 7.7
                    // points and padding 0.5.
                    table2.DefaultCell.FixedHeight = 7.8f;
                    table2.DefaultCell.Padding = 0;
                    // Header row: i runs from 1 to 18, and i % 3 gives 1 for time, 2 for the unit
                    // (RcPar.TemType) and 0 for the spacer. Borders are iText bit sums (top 1,
                    // bottom 2, left 4, right 8): 7 = top+bottom+left, 3 = top+bottom, 11 =
                    // top+bottom+right, so each group gets one closed box.
                    for (int i = 1; i <= NumberPerRow * 6; i += 1)
                    {
                        if (i % 3 == 1)
                        {
                            temp_cell = new PdfPCell(new Paragraph(Language.LNG_Time, zwfont));
                            temp_cell.Padding = 0.5f;
                            temp_cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                            temp_cell.FixedHeight = 7.7f;
                            temp_cell.Border = 7;
                            table2.AddCell(temp_cell);
                        }
                        else if (i % 3 == 2)
                        {
                            temp_cell = new PdfPCell(new Paragraph(RcPar.TemType, zwfont));
                            temp_cell.Padding = 0.5f;
                            temp_cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                            temp_cell.FixedHeight = 7.7f;
                            temp_cell.Border = 3;
                            table2.AddCell(temp_cell);
                        }
                        else
                        {
                            temp_cell = new PdfPCell(new Paragraph(String.Empty, zwfont));
                            temp_cell.Padding = 0.5f;
                            temp_cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                            temp_cell.FixedHeight = 7.7f;
                            temp_cell.Border = 11;
                            table2.AddCell(temp_cell);
                        }
                    }
                    // With one header row, iText repeats that row at the top of every page the
                    // table continues onto.
                    table2.HeaderRows = 1; //设置表头

                    // Each block holds 100 rows of 6 groups, 600 readings. No page break is
                    // forced: the header plus 100 rows at 7.7 points is 777.7 points, just under
                    // the 782 points between the margins, so one block fits on one page.
                    int RowCount = 100;
                    int RowPerPage = RowCount - 1;

                    // j steps by 600 and indexes the first reading of a block. Row ii of group i
                    // shows reading j + ii + 100 × (i − 1), so readings run down each column
                    // before moving right. Example: j = 600, ii = 5, i = 3 gives 600 + 5 + 200 =
                    // 805.
                    for (int j = 0; j < RcPar.DT_DataCount; j += RowCount * 6) //换页判断
                    {
                        // RowPerPage is 99 at its start and is set to 99 here as well. Every
                        // block, the last one included, therefore lays out all 100 rows, and
                        // places past DT_DataCount get blank cells.
                        if (j + RowCount > RcPar.DT_DataCount)
                        {
                            RowPerPage = 99;
                        }
                        // ii runs from 0 to 99 inclusive; rows 0 and 99 carry the top and bottom
                        // edges of the boxes.
                        for (int ii = 0; ii <= RowPerPage; ii++) // 结束时换页，或最后一行，行数要-1
                        {
                            // i picks the column group, 1 to 6, from left to right.
                            for (int i = 1; i <= 6; i += 1) //每列间隔为6行一列
                            {
                                // An existing reading gets three content cells. Past DT_DataCount
                                // the else part adds three blank cells with the same borders, so
                                // the boxes stay closed.
                                if ((j + ii + RowCount * (i - 1) < RcPar.DT_DataCount))
                                {
                                    // Font priority: the error or USB sentinel temperatures from
                                    // the settings, then paused rows, are gray. With no alarm mode
                                    // the font is plain. Otherwise values above UpLimitT[0] are
                                    // red and below DownLimitT[0] blue, so only level 1 colors the
                                    // list. The (float) casts unbox the cell value and need a
                                    // boxed float in Temp; any other type throws and ends the
                                    // export.
                                    if (((float)(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Temp"]) == TORBENIA.Properties.Settings.Default.ErrorTemp) | ((float)(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Temp"]) == TORBENIA.Properties.Settings.Default.USBTemp))
                                    {
                                        cellFont = FontNormalGray;
                                    }
                                    else if ((bool)(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Pause"]))
                                    {
                                        cellFont = FontNormalGray;
                                    }
                                    else if (RcPar.AlarmModeTText == Language.LNG_NoAlarm)
                                    {
                                        cellFont = zwfont;
                                    }
                                    else if (((float)(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Temp"]) > RcPar.UpLimitT[0]))
                                    {
                                        cellFont = FontNormalRed;
                                    }
                                    else if (((float)(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Temp"]) < RcPar.DownLimitT[0]))
                                    {
                                        cellFont = FontNormalBlue;
                                    }
                                    else
                                    {
                                        cellFont = zwfont;
                                    }
                                    // A marked reading overrides every choice above with the green
                                    // FontNormal.
                                    if ((bool)(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Mark"]))
                                    {
                                        cellFont = FontNormal;
                                    }
                                    // cellTimeStr gets the reading's time text, its index and the
                                    // previous reading's time text. Reading 0 has no predecessor
                                    // and passes its own time twice.
                                    if ((j + ii + RowCount * (i - 1) == 0))
                                    {
                                        pd = cellTimeStr(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Time"].ToString(), j + ii + RowCount * (i - 1), RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Time"].ToString());
                                    }
                                    else
                                    {
                                        pd = cellTimeStr(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Time"].ToString(), j + ii + RowCount * (i - 1), RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1) - 1]["Time"].ToString());
                                    }
                                    // The time is right-aligned so it sits next to the value cell
                                    // on its right.
                                    temp_cell = new PdfPCell(new Paragraph(pd, cellFont));
                                    temp_cell.Padding = 0.5f;
                                    temp_cell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                                    temp_cell.FixedHeight = 7.7f;
                                    // The time cell draws the left edge of the box: left+top on
                                    // row 0 (5), left+bottom on row 99 (6), left only (4) between.
                                    if (ii == 0)
                                    {
                                        temp_cell.Border = 5;
                                    }
                                    else if (ii == 99)
                                    {
                                        temp_cell.Border = 6;
                                    }
                                    else
                                    {
                                        temp_cell.Border = 4;
                                    }
                                    table2.AddCell(temp_cell);
                                    // pd is cleared so the next time cell starts from an empty
                                    // string.
                                    pd = String.Empty;
                                    // Value text priority: a paused row shows LNG_Pause, the USB
                                    // sentinel LNG_USB, the error sentinel LNG_NC, otherwise the
                                    // stored value. The leading space keeps it apart from the
                                    // right-aligned time.
                                    if ((bool)(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Pause"]))
                                    {
                                        temp_cell = new PdfPCell(new Paragraph(" " + Language.LNG_Pause, cellFont));
                                    }
                                    else if ((float)(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Temp"]) == TORBENIA.Properties.Settings.Default.USBTemp)
                                    {
                                        temp_cell = new PdfPCell(new Paragraph(" " + Language.LNG_USB, cellFont));
                                    }
                                    else if ((float)(RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Temp"]) == TORBENIA.Properties.Settings.Default.ErrorTemp)
                                    {
                                        temp_cell = new PdfPCell(new Paragraph(" " + Language.LNG_NC, cellFont));
                                    }
                                    else
                                    {
                                        temp_cell = new PdfPCell(new Paragraph(" " + RcPar.RecordDT.Rows[j + ii + RowCount * (i - 1)]["Temp"].ToString(), cellFont));
                                    }
                                    //边框线的显示
                                    if (ii == 0)
                                    {
                                        // The value cell has no side lines: top on row 0, bottom
                                        // on row 99, none between.
                                        temp_cell.Border = 1;
                                    }
                                    else if (ii == 99)
                                    {
                                        temp_cell.Border = 2;
                                    }
                                    else
                                    {
                                        temp_cell.Border = 0;
                                    }
                                    temp_cell.Padding = 0.5f;
                                    temp_cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                                    temp_cell.FixedHeight = 7.7f;
                                    table2.AddCell(temp_cell);
                                    // The spacer cell draws the right edge: 9 = top+right on row
                                    // 0, 10 = bottom+right on row 99, 8 = right between.
                                    temp_cell = new PdfPCell(new Paragraph(String.Empty, cellFont));
                                    temp_cell.Padding = 0.5f;
                                    //边框线的显示
                                    if (ii == 0)
                                    {
                                        temp_cell.Border = 9;
                                    }
                                    else if (ii == 99)
                                    {
                                        temp_cell.Border = 10;
                                    }
                                    else
                                    {
                                        temp_cell.Border = 8;
                                    }
                                    table2.AddCell(temp_cell);
                                }
                                else
                                {
                                    // Filler for a missing reading: k 0, 1 and 2 take the time,
                                    // value and spacer border patterns. The grid stays aligned and
                                    // the last page's boxes stay closed.
                                    for (int k = 0; k < NumberPerCol; k++)
                                    {
                                        temp_cell = new PdfPCell(new Paragraph(String.Empty, zwfont));
                                        temp_cell.FixedHeight = 7.7f;
                                        temp_cell.Padding = 0.5f;
                                        //边框线的显示
                                        if (ii == 0)
                                        {
                                            if (k == 0)
                                            {
                                                temp_cell.Border = 5;
                                            }
                                            else if (k == 2)
                                            {
                                                temp_cell.Border = 9;
                                            }
                                            else
                                            {
                                                temp_cell.Border = 1;
                                            }
                                        }
                                        else if (ii == 99)
                                        {
                                            if (k == 0)
                                            {
                                                temp_cell.Border = 6;
                                            }
                                            else if (k == 2)
                                            {
                                                temp_cell.Border = 10;
                                            }
                                            else
                                            {
                                                temp_cell.Border = 2;
                                            }
                                        }
                                        else
                                        {
                                            if (k == 0)
                                            {
                                                temp_cell.Border = 4;
                                            }
                                            else if (k == 2)
                                            {
                                                temp_cell.Border = 8;
                                            }
                                            else
                                            {
                                                temp_cell.Border = 0;
                                            }
                                        }
                                        table2.AddCell(temp_cell);
                                    }
                                }
                            }
                        }//for (int ii = 0; ii <= RowPerPage; ii++) //结束时换页，或最后一行，行数要-1
                    }
                    // The whole list is added at once; iText breaks it across pages and repeats
                    // the header row.
                    pdfDoc.Add(table2);
                    #endregion
                }
                #endregion 图表 数据列表

                // The document is closed first so iText can finish writing the PDF, then the file
                // stream is closed.
                pdfDoc.Close();
                pdfStream.Close();

                // Success is shown with the file path, and true is returned to the caller.
                MessageBox.Show(Language.LNG_SaveSucess1 + " " + pdfFile + " " + Language.LNG_Success);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from fonts, images, file access, casts or layout shows
                // LNG_ExportError with the exception message and returns false.
                MessageBox.Show("PDF" + Language.LNG_ExportError + ex.Message);
                return false;
            }
        }
        #endregion 保存 PDF 文件
    }
}
