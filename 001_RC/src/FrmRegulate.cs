/*
 * Lets the user enter a sensor adjustment value, sends it to a USB HID device and reads the
 * device's current value back. A one-second timer watches the connection and, on finding the
 * device, sends a read request. Clicking Set builds a set frame from the spinner. Replies arrive
 * through the shared hid's DataReceived event, and the commandT field, set just before each write,
 * decides how a reply is read. After the device accepts a set, the form sends a clock update and
 * then a format command, and on close the last known value goes to frmRegReturn subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// Signature of the callback that receives the adjustment value when the form closes.
    /// </summary>
    public delegate void regulateReturn(float value);
    public partial class FrmRegulate : Form
    {
        private bool readParAgain = false;
        private report myReport;
        /// <summary>
        /// Value handed back on close: it starts as the caller's value and is replaced by each
        /// value read from the device and by the spinner value after a set the device accepts.
        /// </summary>
        private float regulateT = 0;
        /// <summary>
        /// Tag of the last frame written. USB_DataReceived compares it with
        /// Language.LNG_ReadParameter and Language.LNG_SetParameter, so replies arriving after
        /// setTime or formatCommand have changed it to "setTime" or "Format" match neither branch
        /// and are ignored.
        /// </summary>
        private string commandT;
        private decimal reMax;
        private decimal reMin;
        private decimal reInc;
        private decimal reValue;
        private string Unit;
        /// <summary>
        /// Hour offset that setTime applies to UTC.
        /// </summary>
        private int TZone = 0; //时区.

        public event regulateReturn frmRegReturn;

        /// <summary>
        /// Reused set-frame buffer; button1_Click rewrites all 64 of its bytes on every click.
        /// </summary>
        private byte[] redRegulateComm = new byte[64];

        /// <summary>
        /// Only copies the range, step, start value, unit and time zone from reg; FrmRegulate_Load
        /// applies them once InitializeComponent has created the controls.
        /// </summary>
        public FrmRegulate(Communal.RegulatPar reg)
        {
            Unit = reg.Unit;
            reMax = reg.Max;
            reMin = reg.Min;
            reValue = reg.Value;
            reInc = reg.inc;
            TZone = reg.timeZone; //时区.
            InitializeComponent();
        }

        /// <summary>
        /// The set frame carries the value big-endian in bytes 11 and 12, then in byte 13 the low
        /// byte of the sum of bytes 0 to 12. As in every frame here, byte 3 equals the checksum's
        /// index plus one. Example: 2.5 becomes 25, giving bytes 0 and 25, a sum of 353 + 25 = 378
        /// and a checksum of 122.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                short chkSum = 0;
                redRegulateComm[0] = (byte)51;
                redRegulateComm[1] = (byte)204;
                redRegulateComm[2] = (byte)0;
                redRegulateComm[3] = (byte)14;
                redRegulateComm[4] = (byte)4;
                redRegulateComm[5] = (byte)0;
                redRegulateComm[6] = (byte)0;
                redRegulateComm[7] = (byte)0;
                redRegulateComm[8] = (byte)78;
                redRegulateComm[9] = (byte)0;
                redRegulateComm[10] = (byte)2;
                
                // TemValue parses the spinner text, so text that is not a number throws here and
                // the catch below shows LNG_Fail.
                redRegulateComm[11] = (byte)(((short)TemValue(Num_RegulateT.Text)) >> 8);
                redRegulateComm[12] = (byte)(((short)TemValue(Num_RegulateT.Text)) & 0x00ff);

                chkSum = 0;

                for (int i = 0; i < 13; i++)
                {
                    chkSum += (short)redRegulateComm[i];
                }
                redRegulateComm[13] = (byte)chkSum;
                for (int i = 14; i < 64; i++)
                {
                    redRegulateComm[i] = (byte)0;
                }

                // The wait cursor stays until USB_DataReceived handles a reply or a failure path
                // resets it.
                this.Cursor = Cursors.WaitCursor;

                if (Comm.usbHid.InsertedDevice())
                {
                    myReport = new report(0, redRegulateComm);
                    // commandT must be set before Write so the reply is routed to the set branch.
                    commandT = Language.LNG_SetParameter;
                    Comm.usbHid.Write(myReport, Language.LNG_SetParameter);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(Language.LNG_CommunicationError);
                }
            }
            catch (Exception)
            {
                 this.Cursor = Cursors.Default;
                MessageBox.Show(Language.LNG_Fail);
            } 
         
        }

        /// <summary>
        /// 将输入的温度值转换为两个字节的值
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns>两个字节16进制的值</returns>
        private float TemValue(string inputValue)
        {
            float temVal = 0;

            // Convert.ToSingle follows the current culture's decimal separator and throws on empty
            // or non-numeric text; the caller's catch handles that.
            temVal = Convert.ToSingle(inputValue.Trim());
           

            float outPut = 0;
            // Non-negative values are scaled by ten. Negative values store ten times the magnitude
            // plus 32768 as a sign flag, so -1.5 gives 32783. byteToSingle reverses both forms.
            if (temVal >= 0)
            {
                outPut = temVal * 10;
                return outPut;
            }
            else
            {
                outPut = Math.Abs(temVal * 10);
                outPut += 32768;
                return outPut;
            }
        }

        private void FrmRegulate_Load(object sender, EventArgs e)
        {
            this.Icon = TORBENIA.Properties.Resources.DataRecord;
            // Subscribes to the hid present at load; timer1_Tick subscribes again whenever it has
            // to create a new hid.
            Comm.usbHid.DataReceived += new EventHandler<report>(USB_DataReceived);
          
            lb_Resulate.Text = Language.LNG_Regulate;
            lb_Resulate.ForeColor = Color.FromArgb(255, 255, 89, 0);
            lb_TemUnit.ForeColor = Color.FromArgb(255, 255, 89, 0);
            Num_RegulateT.ForeColor = Color.FromArgb(255, 255, 89, 0);
            rtbNote.ForeColor = Color.FromArgb(255, 255, 89, 0);

            // In the note text, # stands for °C and % for °F.
            string note2c= Language.LNG_RegulateNote2.Replace("#", "°C");
            string note2f= note2c.Replace("%", "°F");

            rtbNote.Text = Language.LNG_RegulateNote1 + "\n" + Environment.NewLine +
                                    note2f       +"\n"+ Environment.NewLine+Environment.NewLine +
                                    Language.LNG_RegulateNote3 + "\n"+ Environment.NewLine +
                                    Language.LNG_RegulateNote4 +"\n"+ Environment.NewLine ;
            // Maximum and Minimum are set before Value because NumericUpDown throws if Value falls
            // outside its range, so reValue must lie between reMin and reMax.
            Num_RegulateT.Maximum = reMax;
            Num_RegulateT.Minimum = reMin;
            Num_RegulateT.Value = reValue;
            Num_RegulateT.Increment = reInc;
            lb_TemUnit.Text = Unit;
            // Closing before any reply arrives returns the caller's value unchanged.
            regulateT=(float)reValue;
            btn_Set.Text = Language.LNG_Setting;
        }

        /// <summary>
        /// Called on the hid's thread, it re-invokes itself on the UI thread before touching
        /// controls. A read reply carries the value big-endian in bytes 11 and 12; a set reply
        /// signals acceptance with 1 in byte 11.
        /// </summary>
        private void USB_DataReceived(object sender, EventArgs e)
        {
            try
            {
                report myReport = (report)e;

                if ((this.InvokeRequired))
                {
                    this.Invoke(new EventHandler(USB_DataReceived), sender, e);
                } 
                else
                {
                    if (commandT == Language.LNG_ReadParameter)
                    {
                        regulateT = byteToSingle(myReport.reportBuff[11] * 256 + myReport.reportBuff[12]);
                        // A decoded value outside the spinner range throws here, and the catch
                        // below then only resets the cursor.
                        Num_RegulateT.Value = (decimal)regulateT;
                    }
                    else if (commandT == Language.LNG_SetParameter)
                    {
                        if (myReport.reportBuff[11] == 1)
                        {
                            readParAgain = true;

                            // The clock update and the format command, each followed by a
                            // two-second pause, run on the UI thread, so the form does not respond
                            // for about four seconds. formatCommand rethrows its errors, which
                            // land in the catch below and skip the success message.
                            setTime();
                            System.Threading.Thread.Sleep(2000);
                            formatCommand();
                            System.Threading.Thread.Sleep(2000);
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(Language.LNG_Success);
                            // regulateT takes the spinner value only after the device has
                            // confirmed the set.
                            regulateT = (float)Num_RegulateT.Value;
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            readParAgain = false;
                            MessageBox.Show(Language.LNG_Fail);
                        }
                    }
                }



            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
            }

        }

        private void FrmRegulate_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Comm.usbHid != null)
            Comm.usbHid.DataReceived -= new EventHandler<report>(USB_DataReceived);
            // Reports regulateT before the form is disposed. The unsubscribe above works because a
            // new delegate for the same method and target compares equal to the one added.
            frmRegReturn(regulateT);
            this.Dispose();
        }

        private void pic_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 校准完成后格式化flash.
        /// </summary>
        private void formatCommand()
        {
            try
            {
                short chkSum = 0;
                byte[] readFormatComm = new byte[64];

                // Format frame with its checksum in byte 12, the low byte of the sum of bytes 0 to
                // 11: 51 + 204 + 13 + 192 + 2 + 1 = 463, which gives 207.
                readFormatComm[0] = (byte)51;
                readFormatComm[1] = (byte)204;
                readFormatComm[2] = (byte)0;
                readFormatComm[3] = (byte)13;
                readFormatComm[4] = (byte)192;
                readFormatComm[5] = (byte)2;
                readFormatComm[6] = (byte)0;
                readFormatComm[7] = (byte)0;
                readFormatComm[8] = (byte)0;
                readFormatComm[9] = (byte)0;
                readFormatComm[10] = (byte)1;
                readFormatComm[11] = (byte)(0);
                //计算check
                chkSum = 0;
                for (int i = 0; i < 12; i++)
                {
                    chkSum += (short)readFormatComm[i];
                }
                readFormatComm[12] = (byte)(chkSum);
                for (int i = 13; i < 64; i++)
                {
                    readFormatComm[i] = 0;
                }

                report formatReport = new report(0, readFormatComm);
                commandT = "Format";
                Comm.usbHid.Write(formatReport, "Format");
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// 设置自动日期.月-周-日.
        /// </summary>
        private void setTime()
        {
            try
            {
                byte[] setTimeComm = new byte[64];
                short chkSum = 0;
                #region 设置时间,日期.
                // Bytes 11 to 17 hold year modulo 100, month, weekday (Sunday 0 through Saturday
                // 6), day, hour, minute and second, and byte 18 holds the checksum over bytes 0 to
                // 17.
                setTimeComm[0] = (byte)51;
                setTimeComm[1] = (byte)204;
                setTimeComm[2] = (byte)0;
                setTimeComm[3] = (byte)19;
                setTimeComm[4] = (byte)4;
                setTimeComm[5] = (byte)0;
                setTimeComm[6] = (byte)0;
                setTimeComm[7] = (byte)0;
                setTimeComm[8] = (byte)40;
                setTimeComm[9] = (byte)0;
                setTimeComm[10] = (byte)7;

                //取得时、分、秒、日、周、月、年
                DateTime dTimeCurrent;
                DateTime dTimeUtc = DateTime.Now.ToUniversalTime();
                // TZone values below 13 are added to UTC as they are, and larger ones are read as
                // TZone minus 24. For example, 8 gives UTC+8 and 20 gives UTC-4.
                if (TZone < 13)
                {
                    dTimeCurrent = dTimeUtc.AddHours((double)TZone);
                }
                else
                {
                    dTimeCurrent = dTimeUtc.AddHours((double)(TZone - 24));
                }
                setTimeComm[11] = (byte)(dTimeCurrent.Year % 100);
                setTimeComm[12] = (byte)dTimeCurrent.Month;
                setTimeComm[13] = (byte)(dTimeCurrent.DayOfWeek);
                setTimeComm[14] = (byte)dTimeCurrent.Day;

                setTimeComm[15] = (byte)dTimeCurrent.Hour;
                setTimeComm[16] = (byte)dTimeCurrent.Minute;
                setTimeComm[17] = (byte)dTimeCurrent.Second;

                //计算check
                chkSum = 0;
                for (int i = 0; i < 18; i++)
                {
                    chkSum += (short)setTimeComm[i];
                }
                setTimeComm[18] = (byte)(chkSum);
                for (int i = 19; i < 64; i++)
                {
                    setTimeComm[i] = 0;
                }
                #endregion

                // Any failure while building or writing is swallowed, so the caller goes on to the
                // format step regardless.
                myReport = new report(0, setTimeComm);
                commandT = "setTime";
                Comm.usbHid.Write(myReport, "setTime");
            }
            catch (Exception)
            {
            
            }
        }

        /// <summary>
        /// Runs every second on the UI thread. A search result of 1, or the shared
        /// Communal.Up_Timer_Enable flag, triggers one read request and clears the flag. A result
        /// of -1 disposes and drops the shared hid, so the next tick creates a new one and
        /// subscribes this form to it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.DataReceived += new EventHandler<report>(USB_DataReceived);
                }
                int search = Comm.usbHid.searchDevice();
                if ((search == 1) || (Communal.Up_Timer_Enable))
                {
                    Communal.Up_Timer_Enable = false;

                    // A presence result of 0 sends nothing; only 1 leads to connectionDevice.
                    if (Comm.usbHid.CheckDevicePresent() == 1)
                    {
                        connectionDevice();
                    }
                    else if (Comm.usbHid.CheckDevicePresent() == 0) //检测当前设备是否一致.
                    {
                        return;
                    }

                }
                else if (search == -1) //disconnect.
                {
                    Comm.usbHid.Dispose();
                    Comm.usbHid = null;
                    return;
                }
                else if (search == 0) //no device.
                {
                    return;
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Builds the read request, whose checksum in byte 11 is the low byte of 51 + 204 + 12 + 3
        /// + 78 + 2 = 350, which is 94. It waits 500 ms on the calling thread before writing. It
        /// returns false with a message when CheckDevicePresent gives neither 1 nor 0.
        /// </summary>
        private bool connectionDevice()
        {
            if (Comm.usbHid.CheckDevicePresent() == 1 || Comm.usbHid.CheckDevicePresent() == 0)
            {
                byte[] RefDownCommon = new byte[64];
                short chkSum = 0;


                RefDownCommon[0] = (byte)51;
                RefDownCommon[1] = (byte)204;
                RefDownCommon[2] = (byte)0;
                RefDownCommon[3] = (byte)12;
                RefDownCommon[4] = (byte)3;
                RefDownCommon[5] = (byte)0;
                RefDownCommon[6] = (byte)0;
                RefDownCommon[7] = (byte)0;
                RefDownCommon[8] = (byte)78;
                RefDownCommon[9] = (byte)0;
                RefDownCommon[10] = (byte)2;
                chkSum = 0;
                for (int i = 0; i < 11; i++)
                {
                    chkSum += RefDownCommon[i];
                }
                RefDownCommon[11] = (byte)chkSum;
                for (int i = 12; i < 64; i++)
                {
                    RefDownCommon[i] = 0;
                }

                report readReport = new report(0, RefDownCommon);
                // Set before Write so the reply is decoded as a read.
                commandT = Language.LNG_ReadParameter;

                System.Threading.Thread.Sleep(500);
                Comm.usbHid.Write(readReport, Language.LNG_ReadParameter);
                return true;
            }
            else
            {
                MessageBox.Show(Language.LNG_NoFind);
                return false;
            }
        }
        /// <summary>
        /// 转换校准值，显示为温度和湿度.
        /// </summary>
        /// <param name="byteValue"></param>
        /// <returns></returns>
        private float byteToSingle(int byteValue)
        {
            // Inverse of TemValue: 65535 decodes to 0, values below 32768 are tenths, and larger
            // values are negative tenths after 32768 is removed. For example, 25 gives 2.5 and
            // 32783 gives -1.5.
            try
            {
                float f_TemValue = 0;
                if (byteValue == 65535)
                {
                    f_TemValue = 0;
                }
                else if (byteValue < 32768)
                {
                    //高位为低温度为正.
                    f_TemValue = (float)byteValue / 10;
                }
                else
                {
                    //低位为高温度为负.
                    byteValue = byteValue - 32768;
                    f_TemValue = -1 * (float)(byteValue) / 10;

                }
                return f_TemValue;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
