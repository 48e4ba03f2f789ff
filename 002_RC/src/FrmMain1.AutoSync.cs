/*
 * Part of the main form that handles a chart cursor, an auto-sync setting, device command frames,
 * a label reset and two toolbar dialogs. On mouse move, all points of the first two chart series
 * are reset, and the point under the cursor in each series is highlighted. The checkbox handler
 * writes its state straight into the application's config file. The three command builders share
 * one 64-byte frame: 0x33 0xCC, a count byte, a command byte, an address, a length and data. Each
 * frame ends with a checksum that is the low byte of the sum of the bytes before it. The two time
 * builders only return the frame, while formatCommand sends its frame itself through Comm.usbHid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Windows.Forms.DataVisualization.Charting;

namespace RC
{
    public partial class FrmMain1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Moves the chart's X cursor to the mouse and clears the markers and labels on every point
        /// of series 0 and 1. It then labels the one point in each series whose X equals the cursor
        /// position. Any exception is swallowed, including the one First throws when no point
        /// matches, and a pointer between points causes this. In that case every point stays in its
        /// plain state.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Passing true rounds the cursor to its interval boundary before the position is
                // used for the matching below.
                chart1.ChartAreas[0].CursorX.SetCursorPixelPosition(new PointF(e.X, e.Y), true);
                foreach (DataPoint dp in chart1.Series[0].Points)
                {
                    dp.Label = "";
                    dp.ResetIsValueShownAsLabel();
                    dp.MarkerBorderWidth = 0;
                    dp.MarkerSize = 0;
                    dp.MarkerStyle = MarkerStyle.Circle;
                    dp.MarkerSize = 6;
                    // Empty points have no reading and are drawn grey so that gaps stand out from
                    // real samples.
                    if (dp.IsEmpty)
                    {
                        dp.MarkerColor = Color.DarkGray;
                    }
                    else
                    {
                        dp.MarkerColor = Color.LightGreen;
                    }
                }
                foreach (DataPoint dp in chart1.Series[1].Points)
                {
                    dp.Label = "";
                    dp.ResetIsValueShownAsLabel();
                    dp.MarkerBorderWidth = 0;
                    dp.MarkerSize = 0;
                    dp.MarkerStyle = MarkerStyle.Circle;
                    dp.MarkerSize = 6;
                    if (dp.IsEmpty)
                    {
                        dp.MarkerColor = Color.DarkGray;
                    }
                    else
                    {
                        dp.MarkerColor = Color.LightGreen;
                    }
                }
                // The match uses exact double equality on XValue. A point is found only when the
                // rounded cursor position equals its X value.
                DataPoint maxPoint = chart1.Series[0].Points.Where(item => item.XValue == chart1.ChartAreas[0].CursorX.Position).First();
                DataPoint minPoint = chart1.Series[1].Points.Where(item => item.XValue == chart1.ChartAreas[0].CursorX.Position).First();

                //温湿度线
                maxPoint.MarkerStyle = MarkerStyle.Circle;
                maxPoint.MarkerSize = 6;
                maxPoint.MarkerColor = Color.LightYellow;
                maxPoint.MarkerBorderWidth = 3;
                maxPoint.MarkerBorderColor = Color.YellowGreen;
                // An empty point has no Y value to show, so it gets the pause text instead of a
                // number.
                if (maxPoint.IsEmpty)
                {
                    maxPoint.Label = Language.LNG_Pause;
                }
                else
                {
                    // The "." from ToString is replaced by Communal.temptype and the unit is
                    // appended, so 23.5 becomes "23" + temptype + "5" + TemUnit. ToString follows
                    // the current culture, so under a comma-decimal culture there is no "." to
                    // replace.
                    maxPoint.Label = maxPoint.YValues[0].ToString().Replace(".", Communal.temptype) + Communal.TemUnit;
                }
                maxPoint.IsValueShownAsLabel = true;
                maxPoint.LabelBackColor = Color.Azure;
                maxPoint.LabelForeColor = Color.DarkSlateBlue;
                maxPoint.LabelBorderColor = Color.LimeGreen;
                maxPoint.LabelBorderWidth = 1;

                // Series 1 gets the same highlight and label as series 0.
                minPoint.MarkerStyle = MarkerStyle.Circle;
                minPoint.MarkerSize = 6;
                minPoint.MarkerColor = Color.LightYellow;
                minPoint.MarkerBorderWidth = 3;
                minPoint.MarkerBorderColor = Color.YellowGreen;
                if (minPoint.IsEmpty)
                {
                    minPoint.Label = Language.LNG_Pause;
                }
                else
                {
                    minPoint.Label = minPoint.YValues[0].ToString().Replace(".", Communal.temptype) + Communal.TemUnit;
                }
                minPoint.IsValueShownAsLabel = true;
                minPoint.LabelBackColor = Color.Azure;
                minPoint.LabelForeColor = Color.DarkSlateBlue;
                minPoint.LabelBorderColor = Color.LimeGreen;
                minPoint.LabelBorderWidth = 1;
            }
            catch { }
        }

        /// <summary>
        /// 是否可见左上角5个按钮
        /// </summary>
        /// <param name="value"></param>
        private void VisibleButton(bool value)
        {
            this.pic_XStretch.Visible = value;
            this.pic_XCompress.Visible = value;
            this.pic_Largen.Visible = value;
            this.pic_Diminish.Visible = value;
            this.pic_Restore.Visible = value;
        }

        /// <summary>
        /// Stores the checkbox as "1" or "0" in the value attribute of whichever element is last
        /// under configuration/appSettings. Moving that element, or appending another, changes
        /// which setting is written. A missing file, a missing appSettings node, a last child that
        /// is not an element, or a missing value attribute makes this throw, and the handler does
        /// not catch it.
        /// </summary>
        private void chkAutoSync_CheckedChanged(object sender, EventArgs e)
        {
            string value = "";

            if (chkAutoSync.Checked)
                value = "1";
            else
                value = "0";

            XmlDocument xDoc = new XmlDocument();
            // The relative path resolves against the current working directory, not necessarily
            // the executable's folder.
            xDoc.Load("TORBENIA.exe.config");
            //找到节点为"configuration/appSettings"
            XmlNode xNode = xDoc.SelectSingleNode("configuration/appSettings");
            //找到节点下的最后一个子节点
            XmlElement lastSetting = (XmlElement)xNode.LastChild;
            //设置第二个参数的Value
            lastSetting.Attributes["value"].Value = value;
            xDoc.Save("TORBENIA.exe.config");
        }

        //协调世界时
        private byte[] TimeCommandByte(int timezone)
        {
            // Builds a write of 7 bytes at start address 0x28 (bytes 8–9). Byte 3 is 19, the
            // number of bytes 0–18 including the checksum.
            byte[] buffer = new byte[64];

            try
            {
                short sum = 0;

                buffer[0] = 0x33;
                buffer[1] = 0xcc;
                buffer[2] = 0x00;
                buffer[3] = 19;
                buffer[4] = 0x04; //写命令
                buffer[5] = 0x00;
                buffer[6] = 0x00;
                buffer[7] = 0x00;
                buffer[8] = 0x28;
                buffer[9] = 0x00; //起始地址
                buffer[10] = 7;

                // The time is UTC shifted by whole hours. At 10:00 UTC with timezone 8, the hour
                // byte is 18 and the date rolls over when the shift crosses midnight.
                DateTime deviceTime = DateTime.Now.ToUniversalTime().AddHours(timezone);
                buffer[11] = (byte)(deviceTime.Year % 100);
                buffer[12] = (byte)deviceTime.Month;
                // DayOfWeek casts to 0 for Sunday through 6 for Saturday.
                buffer[13] = (byte)deviceTime.DayOfWeek;
                buffer[14] = (byte)deviceTime.Day;

                buffer[15] = (byte)deviceTime.Hour;
                buffer[16] = (byte)deviceTime.Minute;
                buffer[17] = (byte)deviceTime.Second;

                sum = 0;
                // Eighteen bytes of at most 255 total no more than 4590, so the short never
                // overflows before its low byte is kept.
                for (int i = 0; i < 18; i++)
                {
                    sum += buffer[i];
                }
                buffer[18] = (byte)sum;

                for (int i = 19; i < 64; i++)
                {
                    buffer[i] = 0;
                }

                return buffer;
            }
            catch (Exception)
            {
                return buffer;
            }
        }

        //时区
        private byte[] TimeZoneCommandByte(int timezone)
        {
            // Builds a one-byte write at address 36 carrying the encoded time zone. Byte 3 is 60,
            // matching the checksum's position at byte 59.
            byte[] buffer = new byte[64];

            try
            {
                short sum = 0;

                buffer[0] = 0x33;
                buffer[1] = 0xcc;
                buffer[2] = 0x00;
                buffer[3] = 60;//写60+4个字节
                buffer[4] = 0x04; //写命令
                buffer[5] = 0x00;
                buffer[6] = 0x00;
                buffer[7] = 0x00;
                buffer[8] = 36; //起始地址
                buffer[9] = 0x00;
                buffer[10] = 1;  //长度

                //协调世界时 
                int timezonevalue = GetTimeZoneValue(timezone);
                buffer[11] = (byte)timezonevalue;

                sum = 0;
                // The sum covers only bytes 0–11, the header and the zone byte.
                for (int i = 0; i < 12; i++)
                {
                    sum += buffer[i];
                }

                for (int i = 12; i < 64; i++)
                {
                    buffer[i] = 0;
                }

                // The checksum is written after the zeroing loop. If it came before, the loop
                // would clear it again.
                buffer[59] = (byte)sum;
                return buffer;
            }
            catch (Exception)
            {
                return buffer;
            }
        }

        //时区
        private int GetTimeZoneValue(int timezone)
        {
            // Maps a signed hour offset to the one-byte code sent by TimeZoneCommandByte. Zero and
            // positive offsets pass through unchanged, and −1 to −11 become 24 + offset, so −5
            // gives 19. Offsets of −12 or less return 0, the same as UTC. +13 returns 13, the same
            // as −11.
            int timezonevalue = 0;
            if (timezone >= 0)
            {
                timezonevalue = timezone;
            }
            else if (timezone == -11)
            {
                timezonevalue = 13;
            }
            else if (timezone == -10)
            {
                timezonevalue = 14;
            }
            else if (timezone == -9)
            {
                timezonevalue = 15;
            }
            else if (timezone == -8)
            {
                timezonevalue = 16;
            }
            else if (timezone == -7)
            {
                timezonevalue = 17;
            }
            else if (timezone == -6)
            {
                timezonevalue = 18;
            }
            else if (timezone == -5)
            {
                timezonevalue = 19;
            }
            else if (timezone == -4)
            {
                timezonevalue = 20;
            }
            else if (timezone == -3)
            {
                timezonevalue = 21;
            }
            else if (timezone == -2)
            {
                timezonevalue = 22;
            }
            else if (timezone == -1)
            {
                timezonevalue = 23;
            }
            return timezonevalue;
        }

        //时区
        private int GetTimeZone()
        {
            // The whole hours of the offset from UTC now, daylight saving time included: +08:00
            // gives 8, and minutes are dropped (the zone byte holds whole hours), so +05:30 gives 5.
            return TimeZoneInfo.Local.GetUtcOffset(DateTime.Now.ToUniversalTime()).Hours;
        }

        //格式化命令
        private void formatCommand()
        {
            // Any failure while building or writing the report is thrown on, so the caller does get a
            // sign that formatting was not sent.
            try
            {
                // The frame uses command byte 0xC0 with byte 5 = 0x02 and data bytes 8–11 = 00 00
                // 01 00. Byte 3 is 13, the count of bytes 0–12 including the checksum at byte 12.
                short sum = 0;
                byte[] buffer = new byte[64];

                buffer[0] = 0x33;
                buffer[1] = 0xcc;
                buffer[2] = 0x00;
                buffer[3] = 13;
                buffer[4] = 0xc0; //写命令
                buffer[5] = 0x02;
                buffer[6] = 0x00; //起始地址
                buffer[7] = 0x00;

                buffer[8] = 0x00;
                buffer[9] = 0x00;
                buffer[10] = 0x01;
                buffer[11] = 0x00;

                for (int i = 0; i < 12; i++)
                {
                    sum += buffer[i];
                }
                buffer[12] = (byte)sum;

                for (int i = 13; i < 64; i++)
                {
                    buffer[i] = 0;
                }

                // The frame goes out in a report built with a first argument of 0, and Write
                // receives the "Format" tag.
                report r = new report(0, buffer);
                Comm.usbHid.Write(r, "Format");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <returns></returns>
        private void RefreshForm()
        {
            // Returns the device-information labels to placeholder text ("0", "H", "L") and clears
            // the auto-sync message and the image. txt_batteryForce is widened to
            // txt_batteryBack's width and painted white.
            Lb_SerialV.Text = "0";
            lb_StartModeV.Text = "0";
            Lb_IntervalV.Text = "0";
            Lb_StartDelayV.Text = "0";
            Lb_DataSumV.Text = "0";
            Lb_BeginV.Text = "0";
            lb_AlarmStatusUp1.Text = "0";
            lb_AlarmStatusDown1.Text = "0";
            Lb_LimtUpT1.Text = "H";
            Lb_LimtDownT1.Text = "L";
            lblAutoSyncMessage.Text = "";
            txt_batteryForce.Width = txt_batteryBack.Width;
            txt_batteryForce.BackColor = System.Drawing.Color.White;
            pic_Belsavia.Image = null;
        }

        /// <summary>
        /// 时间跨度
        /// </summary>
        private bool SpanTime(DateTime deviceTime)
        {
            // Returns true only when deviceTime is from 0 to 2 minutes, inclusive, before the
            // local clock. A device 90 seconds behind gives 1.5 and passes, a 3-minute lag fails,
            // and any time ahead of now gives a negative span and fails. deviceTime must be local
            // time for this comparison to hold.
            TimeSpan span = DateTime.Now - deviceTime;
            if (span.TotalMinutes <= 2 && span.TotalMinutes >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 鼠标按下显示导入按钮
        /// </summary>
        private void pboxSendToCloud_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing and releasing swap the button image between two stored bitmaps, giving a
            // pressed look.
            pboxSendToCloud.Image = picSendToCloudSource2;
        }

        private void pboxSendToCloud_MouseUp(object sender, MouseEventArgs e)
        {
            pboxSendToCloud.Image = picSendToCloudSource1;
        }

        /// <summary>
        /// 发送至云端
        /// </summary>
        private void pboxSendToCloud_Click(object sender, EventArgs e)
        {
            // With nothing loaded there is no record to upload, so the user is told and no dialog
            // opens.
            if (Communal.CurrDicInformation.Count == 0)
            {
                MessageBox.Show(Language.LNG_NullData);
                return;
            }

            UploadForm uploadFrm = new UploadForm(Communal.CurrDicInformation[0]);
            uploadFrm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            uploadFrm.Dispose();
        }

        /// <summary>
        /// 用户选择记录
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (Communal.CurrDicInformation.Count == 0)
            {
                MessageBox.Show(Language.LNG_NullData);
                return;
            }

            // The filter dialog reports its outcome through shared Communal state, which is read
            // after it closes, rather than through a DialogResult.
            Communal.nowWork = Language.LNG_HistoricalRecord;
            frmFilter filterFrm = new frmFilter();
            filterFrm.ShowDialog();
            filterFrm.Dispose();

            // Reloading is skipped when the user cancelled or the filter left no records.
            if (Communal.filterCancel || Communal.CurrDicInformation.Count == 0)
            {
                return;
            }
            loadData();
            // The data view handler is invoked directly with null EventArgs, so it must not depend
            // on its event arguments.
            this.pic_DataFrm_Click(this, null);
        }

    }
}
