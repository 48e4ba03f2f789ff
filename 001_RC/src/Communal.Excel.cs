using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace RC
{
    public partial class Communal
    {
        #region 保存 Excel 文件
        /// <summary>
        /// Writes the one-logger content of savePdf to an .xls file (NPOI HSSF), on one sheet named
        /// after the serial: device, trip, configuration, alarm settings and log summary with the
        /// same labels and texts, the chart picture (re-encoded as PNG, since HSSF has no BMP type
        /// and picPath may hold BMP or JPEG data), and then every reading with its time. Sets
        /// savePath to fileName. Exceptions go to the caller, which shows them.
        /// </summary>
        public static void DataGridViewToExcel(RC12Parameter parameters, string fileName, string time, string picturePath)
        {
            RC12Parameter p = parameters;
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(WorkbookUtil.CreateSafeSheetName(p.SerialNum));
            ICellStyle bold = book.CreateCellStyle();
            IFont boldFont = book.CreateFont();
            boldFont.IsBold = true;
            bold.SetFont(boldFont);
            int r = 0;

            // One row of text cells; header rows are bold.
            void Line(bool head, params string[] texts)
            {
                IRow row = sheet.CreateRow(r++);
                for (int i = 0; i < texts.Length; i++)
                {
                    ICell cell = row.CreateCell(i);
                    cell.SetCellValue(texts[i]);
                    if (head)
                    {
                        cell.CellStyle = bold;
                    }
                }
            }

            // One alarm level as savePdf prints it: an unset level (limit 300 up, -300 down) shows
            // only its name, unless it is one that is always printed.
            void Alarm(bool up, int i, string level, bool always)
            {
                float limit = up ? p.UpLimitT[i] : p.DownLimitT[i];
                if (!always && limit == (up ? 300f : -300f))
                {
                    Line(false, level);
                    return;
                }
                int delay = up ? p.UpDelayAlarmT[i] : p.DownDelayAlarmT[i];
                Line(false, level + (up ? Language.LNG_HOver : Language.LNG_LBelow) + "  " + limit + p.TemType,
                    delay / 3600 + "h " + (delay % 3600) / 60 + "m " + ((delay % 3600) % 60) + "s" + "(" + alarmTypeString(up ? p.AlarmTypeUpTText[i] : p.AlarmTypeDownTText[i]) + ")",
                    up ? p.TotalTimeUp[i] : p.TotalTimeDown[i], (up ? p.AlarmEventUp[i] : p.AlarmEventDown[i]).ToString(), up ? p.AlarmStatusUp[i] : p.AlarmStatusDown[i]);
            }

            Line(true, Language.LNG_PDFTitle2, Language.LNG_PDFTitle1 + time);
            r++;
            Line(true, Language.LNG_DeviceInfo);
            Line(false, Language.LNG_Model + ":", p.Model, Language.LNG_ProbeMode + ":", Language.LNG_TemperatureInternal);
            Line(false, Language.LNG_Number + ":", p.SerialNum);
            r++;
            Line(true, Language.LNG_TravelInformation);
            Line(false, Language.LNG_TravelID + ":", p.TravelNum);
            Line(false, Language.LNG_TravelDSC + ":", p.TravelDSC);
            r++;
            Line(true, Language.LNG_Configuration);
            Line(false, Language.LNG_StartMode + ":", p.StartModeText, Language.LNG_Interval + ":", timeStr(p.Interval, true));
            Line(false, Language.LNG_DelayStart + ":", timeStr(p.DelayTime, false), Language.LNG_MultipleSS + ":", p.ContinuousWorkText);
            Line(false, Language.LNG_TimeZone + ":", p.TimeZone.Trim(), Language.LNG_StopModeSet + ":", p.StopModeSetText);
            r++;
            Line(true, Language.LNG_AlarmSetting, Language.LNG_AlarmDelay, Language.LNG_TotalTime, Language.LNG_AlarmEvents, Language.LNG_AlarmStatus);
            if (p.AlarmModeTText.Trim() == Language.LNG_MultipleAlarm)
            {
                Alarm(true, 2, Language.LNG_Up3, false);
                Alarm(true, 1, Language.LNG_Up2, false);
                Alarm(true, 0, Language.LNG_Up1, true);
                Line(false, Language.LNG_SZ + ":", Language.LNG_Unlimited, p.ReasonableTime);
                Alarm(false, 0, Language.LNG_Below1, true);
                Alarm(false, 1, Language.LNG_Below2, false);
            }
            else if (p.AlarmModeTText.Trim() == Language.LNG_SingleAlarm)
            {
                Alarm(true, 0, Language.LNG_Up1, false);
                Alarm(false, 0, Language.LNG_Below1, false);
            }
            else
            {
                Line(false, Language.LNG_NoAlarm);
            }
            r++;
            Line(true, Language.LNG_LogSummary);
            Line(false, Language.LNG_HighestTem + ":", p.Record_MaxT == -300f ? "--" : p.Record_MaxT.ToString("0.0") + TemUnit,
                Language.LNG_BeginTime + ": ", p.RecordBeginTime.ToString(datetype + " " + timetype));
            Line(false, Language.LNG_LowTemp + ":", p.Record_MinT == 300f ? "--" : p.Record_MinT.ToString("0.0") + TemUnit,
                Language.LNG_EndTime + ":", p.RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1) ? String.Empty : p.RecordEndTime.ToString(datetype + " " + timetype) + "(" + p.StopModeActualText + ")");
            Line(false, Language.LNG_Average + ":", p.Record_averageT == 300f ? "--" : p.Record_averageT.ToString("0.0") + TemUnit,
                Language.LNG_ElapsedTime + ":", p.ElapsedTime);
            Line(false, Language.LNG_MKT + ":", p.MKT == 300f ? "--" : p.MKT + TemUnit, Language.LNG_DataSum + ": ", p.ActualNumber.ToString());
            Line(false, Language.LNG_FirstTiggered + ":", p.FirstTiggeredUp[0]);
            r++;

            // The chart spans columns A-E over 24 rows, about the 465 x 300 shape of the PDF.
            using (Image image = Image.FromFile(picturePath))
            using (MemoryStream png = new MemoryStream())
            {
                image.Save(png, ImageFormat.Png);
                int pic = book.AddPicture(png.ToArray(), PictureType.PNG);
                sheet.CreateDrawingPatriarch().CreatePicture(new HSSFClientAnchor(0, 0, 0, 0, 0, r, 5, r + 24), pic);
            }
            r += 25;

            // Readings: the full time, and the value as a number, or the pause, USB or error text
            // in the order savePdf checks them.
            Line(true, Language.LNG_Time, p.TemType);
            foreach (DataRow dr in p.RecordDT.Rows)
            {
                IRow row = sheet.CreateRow(r++);
                row.CreateCell(0).SetCellValue(Convert.ToDateTime(dr["Time"]).ToString(datetype + " " + timetype));
                float t = (float)dr["Temp"];
                if ((bool)dr["Pause"])
                {
                    row.CreateCell(1).SetCellValue(Language.LNG_Pause);
                }
                else if (t == TORBENIA.Properties.Settings.Default.USBTemp)
                {
                    row.CreateCell(1).SetCellValue(Language.LNG_USB);
                }
                else if (t == TORBENIA.Properties.Settings.Default.ErrorTemp)
                {
                    row.CreateCell(1).SetCellValue(Language.LNG_NC);
                }
                else
                {
                    // Through decimal the float keeps its shown digits (23.3, not 23.2999992).
                    row.CreateCell(1).SetCellValue((double)(decimal)t);
                }
            }
            for (int i = 0; i < 5; i++)
            {
                sheet.SetColumnWidth(i, 24 * 256);
            }

            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                book.Write(fs);
            }
            savePath = fileName;
        }
        #endregion 保存 Excel 文件
    }
}
