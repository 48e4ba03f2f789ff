/*
 * Shows upload progress in a borderless window while data packets arrive. The event handler takes
 * the current packet number, the packets per block and the block count, checks for a stall, then
 * updates the percentage label and the bar, using Invoke when it is called from another thread.
 * Two one-second timers watch for trouble: timer1 closes the window after repeated communication
 * errors, and timer2 counts ticks with no new packet number. Closing sets Comm.upstop, after which
 * further progress events are ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORBENIA.Properties;

namespace RC
{
    /// <summary>
    /// Matches the three refresh methods, so each can pass itself to Invoke and run again on the UI
    /// thread.
    /// </summary>
    public delegate void delSetValue(int nowvalue, int total1, int total2);
    public partial class FrmProgress : Form
    {

        /// <summary>
        /// Set by every constructor call, so it holds the most recently created window, even after
        /// that window is closed.
        /// </summary>
        public static FrmProgress instance;
        private int communicationErrorCount = 0;//可能由于下次通讯在上次没结束时开始造成通讯失败的次数，初始化为0
        int interruptNumber=0;//通讯没有返回进度的中断次数，小于20次Package都属正常
        public int nowNumber_Old;
        public int nowNumber_New;
        public int usb_packetDSum;
        /// <summary>
        /// 事件处理函数
        /// </summary>
        /// <param name="nowValue">当前接收的数据包ID</param>
        /// <param name="PacketSum">每块数据包含的数据包总数</param>
        /// <param name="DataSum">数据块的总块数</param>
        public void frmProgress_MyEvent(int nowValue, int PacketSum, int DataSum)
        {
            // Once upstop is set, by closing this window or anywhere else, events are dropped.
            if (Comm.upstop == false)
            {
                // Runs before nowNumber_New is updated, so it compares against the packet number
                // from the previous event.
                commInterrupt();
                nowNumber_New = nowValue;
                usb_packetDSum = PacketSum;
                this.refreshLabel2(nowValue, PacketSum, DataSum);
                // The bar runs ahead by a twentieth of the block. For example, packet 100 of 200
                // shows 50.0 % in the label and a bar value of 110, capped at the maximum of 200.
                this.refreshProgress(nowValue + PacketSum / 20, PacketSum, DataSum);
            }
            
        }
        public FrmProgress()
        {
            InitializeComponent();
            instance = this;
        }
        public static FrmProgress Instance
        {
            get { return instance; }
        }

        private void progress_Load(object sender, EventArgs e)
        {

            this.Icon = Resources.DataRecord;
            // This is only the starting maximum; refreshProgress later replaces it with the
            // per-block packet count.
            this.progressBar1.Maximum = Comm.dataPacketSum;
        }

        private void progress_FormClosed(object sender, FormClosedEventArgs e)
        {
            Comm.upstop = true;
        }

        private void progress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Fills the bar just before the window closes.
            this.progressBar1.Value = Comm.dataPacketSum;
            this.progressBar1.Refresh();
        }

        #region 刷新进度标签等控件
        public void refreshLabel1(int nowvalue, int total1, int total2)
        {
            try
            {
                if (this.label1.InvokeRequired)
                {
                    delSetValue dgref = new delSetValue(refreshLabel1);
                    this.Invoke(dgref, new object[] { nowvalue, total1, total2 });
                }
                else
                {
                    // label1 shows nowvalue multiplied by 100, then a slash and total2.
                    label1.Text = Language.LNG_UploadingData + nowvalue * 100 + "/" + total2;
                    label1.Refresh();
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void refreshLabel2(int nowvalue, int total1, int total2)
        {
            try
            {
                if (this.label2.InvokeRequired)
                {
                    delSetValue dgref = new delSetValue(refreshLabel2);
                    this.Invoke(dgref, new object[] { nowvalue, total1, total2 });
                }
                else
                {
                    float percent = nowvalue;
                    // Float division, so a total1 of 0 produces an infinity or NaN text rather
                    // than an exception. "0.0" rounds to one decimal, so 1 of 3 shows 33.3 %.
                    label2.Text = (100 * percent / total1).ToString("0.0") + " %";
                    label2.Refresh();
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void refreshProgress(int nowvalue, int total1, int total2)
        {
            if (this.progressBar1.InvokeRequired)
            {
                delSetValue dgref = new delSetValue(refreshProgress);
                this.Invoke(dgref, new object[] { nowvalue, total1, total2 });
            }
            else
            {
                // Maximum is set before Value so that the clamp uses the new limit. Unlike the
                // label methods, this one has no try/catch, so errors reach the caller.
                progressBar1.Maximum = total1;
                progressBar1.Value = Math.Min(nowvalue, progressBar1.Maximum);
                progressBar1.Refresh();
            }
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Communal.communicationError == true)
            {
                communicationErrorCount++;
                // Closes on the fourth tick in a row that sees the error flag, and any clear tick
                // resets the count, so error, error, clear, error leaves it at 1.
                if (communicationErrorCount > 3)
                {
                    Close();
                }
            }
            else
            {
                communicationErrorCount = 0;
            }
        }

        /// <summary>
        /// 统计通讯无Package返回的次数
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Counts ticks on which the packet number has not changed; a changed number becomes
            // the new baseline and clears the count.
            if (nowNumber_Old == nowNumber_New)
            {
                interruptNumber++;
            }
            else
            {
                nowNumber_Old = nowNumber_New;
                interruptNumber = 0;
            }
        }
        /// <summary>
        /// 通讯意外中断时的处理
        /// </summary>
        private void commInterrupt()
        {
            // interruptNumber is reset by each new packet and is shared with timer2, so 20 stalls
            // in a row close the form.
            if (nowNumber_Old == nowNumber_New)
            {
                // An event that repeats the previous packet number also counts as a stall, because
                // only the numbers are compared.
                interruptNumber++;
            }
            else
            {
                nowNumber_Old = nowNumber_New;
                interruptNumber = 0;
            }
            if (interruptNumber >= 20)
            {
                Close();
            }
        }
    }
}
