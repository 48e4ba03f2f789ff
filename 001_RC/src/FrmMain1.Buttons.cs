/*
 * Handles the main form's button events: swapping pressed and released images on picture-box
 * buttons, saving the on-screen marks, limiting the page-number box, redrawing the curve with a
 * time X axis and sending a stop-recording command over USB HID. Mark saving gathers the CFG of
 * each markControl on pnl_MarkFrom into the shared markCollection, draws them, then opens a modal
 * export dialog. The stop handler sends only when the upload task is current, the recorder reports
 * recording and the device is open, and it asks the user to confirm first. A button's MouseDown
 * shows its pressed image, and its MouseUp, where present, restores the normal one.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using TORBENIA.Properties;
using Microsoft.VisualBasic;
using MarkControl;
namespace RC
{
    public partial class FrmMain1 : Form
    {

        #region 控件自动变色代码
        /// <summary>
        /// Rebuilds markCollection from the panel's markControl children, then draws and exports
        /// them. An empty panel shows a message, while a panel with no markControl among its
        /// children returns without one.
        /// </summary>
        private void pic_SaveMark_Click(object sender, EventArgs e)
        {
            this.pic_SaveMark.Focus();

            if (this.pnl_MarkFrom.Controls.Count == 0)
            {                
                MessageBox.Show(Language.LNG_NoMark);
                return;
            }
            // Cleared first so marks from an earlier save are not exported again; other kinds of
            // controls on the panel are skipped.
            markCollection.Clear();
            foreach (Control ctrl in this.pnl_MarkFrom.Controls)
            {
                if (ctrl is markControl)
                {
                    markCollection.Add((ctrl as markControl).CFG);//标记
                }
            }

            // The panel can hold other controls, so it may be non-empty yet yield no marks; in
            // that case nothing is drawn or exported.
            if (markCollection.Count == 0)
            {
                return;
            }

            

            drawMark(markCollection);

            // The dialog gets mark.bmp in the application's startup folder, and refreshData is
            // subscribed to its evetRefresh event before it is shown.
            FrmExport save = new FrmExport(Path.Combine(Application.StartupPath, "mark.bmp"), false, true);
            save.evetRefresh += new dgExport(refreshData);//加载方法
            save.StartPosition = FormStartPosition.CenterScreen;//开始位置显示在正中间
            // ShowDialog blocks until the dialog closes, so Dispose runs only after the user has
            // finished with it.
            save.ShowDialog();
            save.Dispose();
        }
        #endregion

        #region 控件刷新代码

        #region 数据操作
        //上传
        private void picUpLoad_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image; the MouseUp handler below puts back the released one (Source1).
            picUpLoad.Image = picUpLoadSource2;
        }
        private void picUpLoad_MouseUp(object sender, MouseEventArgs e)
        {
            picUpLoad.Image = picUpLoadSource1;
        }
        //导出
        private void picExport_MouseDown(object sender, MouseEventArgs e)
        {
            picExport.Image = picExportSource2;
        }
        //设定
        private void picSet_MouseDown(object sender, MouseEventArgs e)
        {
            picSet.Image = picSetSource2;
        }
        #endregion

        #region 曲线图操作
        //伸
        private void pic_XStretch_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed images for the curve buttons come from the resources; of these, only Largen
            // has a MouseUp handler here that restores its normal image.
            pic_XStretch.Image = Resources.Stretch2;
        }
        //缩
        private void pic_XCompress_MouseDown(object sender, MouseEventArgs e)
        {
            pic_XCompress.Image = Resources.Compress2;
        }
        //放
        private void pic_Largen_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Largen.Image = Resources.Largen2;
        }
        private void pic_Largen_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Largen.Image = Resources.Largen1;
        }
        //收
        private void pic_Diminish_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Diminish.Image = Resources.Diminish2;
        }
        //原
        private void pic_Restore_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Restore.Image = Resources.PRestore2;
        }
        #endregion
        
        #region 翻页控件
        //前页
        private void pbPrev_MouseDown(object sender, MouseEventArgs e)
        {
            pbPrev.Image = picPrevSource2;
        }
        private void pbPrev_MouseUp(object sender, MouseEventArgs e)
        {
            pbPrev.Image = picPrevSource1;
        }
        //后页
        private void pbNext_MouseDown(object sender, MouseEventArgs e)
        {
            pbNext.Image = picNextSource2;
        }
        private void pbEnd_MouseUp(object sender, MouseEventArgs e)
        {
            pbEnd.Image = picEndSource1;
        }
        //跳转
        private void txtPageNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through; every other typed key is swallowed by setting
            // Handled.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
                e.Handled = false;
            else
                e.Handled = true;
        }
        private void txtPageNum_TextChanged(object sender, EventArgs e)
        {
            // Keeps at most three characters after trimming, so "1234" becomes "123". Setting Text
            // raises TextChanged again, but the shortened text is only three long, so the second
            // pass changes nothing.
            if (txtPageNum.Text.Trim() != null && txtPageNum.Text.Trim().Length > 3)
            {
                txtPageNum.Text = txtPageNum.Text.Trim().Substring(0, 3);//只允许3位数字
            }
        }
        #endregion

        #region “标记”菜单
        //修标
        private void pic_modfiy_MouseDown(object sender, MouseEventArgs e)
        {
        }
        //保标
        private void pic_SaveMark_MouseDown(object sender, MouseEventArgs e)
        {
            pic_SaveMark.Image = picSaveMarkSource2;
        }
        private void pic_SaveMark_MouseUp(object sender, MouseEventArgs e)
        {
            pic_SaveMark.Image = picSaveMarkSource1;
        }
        #endregion 

        #region "GO"按钮
        private void pbGo_MouseUp(object sender, MouseEventArgs e)
        {
            pbGo.Image = picGoSource1;
        }
        #endregion

        #region "保存数据"按钮

        #endregion

        #region "帮助"按钮
        #endregion

        #region X轴样式
        /// <summary>
        /// CheckedChanged fires both when the button is checked and when it is unchecked, so the
        /// redraw runs only on the checked transition.
        /// </summary>
        private void rbtnTime_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnTime.Checked == true)
            {
                // Style 0 is stored in the form's field and on DrawCurve before getGraph is
                // called, so the new bitmap is built with it.
                curveXAsixStyle = 0;
                DrawCurve.XAxisStyle = 0;
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve,drawSpecialEvent);
                // The previous Graphics is disposed before a new one is taken from the control,
                // and the bitmap is drawn directly onto picCurve at its top-left corner.
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = this.picCurve.CreateGraphics();//GDI+绘图图面
                this.graph_pic.DrawImage(bmp_Frame, 0, 0);//绘制图片
            }
        }
        #endregion

        #endregion

        #region ”停止“按钮
        /// <summary>
        /// Sends the stop command only when nowWork is the upload task, the upload parameters
        /// report the recording state and the HID device is open, and each failed check shows its
        /// own message. All of these checks compare against the localized Language strings.
        /// </summary>
        private void pic_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                if (Communal.nowWork == Language.LNG_UploadData )
                {
                    if (Communal.RCParUpLoad != null && Communal.RCParUpLoad.StateText == Language.LNG_Recording)
                    {
                        //确认停止吗？
                        if (hid.deviceOpened)
                        {
                            // Nothing is sent unless the user answers Yes.
                            if (MessageBox.Show(Language.LNG_StopPrompt, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                report outRep;
                                short sum=0;
                             
                                // The 64-byte buffer goes out as one report, and bytes 4 to 11 are
                                // sent exactly as written.
                                byte[] sendbuffer = new byte[64];
                                int i;
                                sendbuffer[0] = (byte)0x33;//数据包ID
                                sendbuffer[1] = (byte)0xCC;//命令字节
                                sendbuffer[2] =  (byte)0;//命令方向
                                sendbuffer[3] = (byte)13;//命令的字节数
                                sendbuffer[4] = (byte)192;
                                sendbuffer[5] = (byte)3;
                                sendbuffer[6] = (byte)0;
                                sendbuffer[7] = (byte)0;
                                sendbuffer[8] = (byte)0;
                                sendbuffer[9] = (byte)0;
                                sendbuffer[10] = (byte)1;
                                sendbuffer[11] = (byte)0;
                                // Checksum: bytes 0 to 11 are added up in a short, and only the
                                // low byte of the sum is stored in byte 12, so a sum of 464 is
                                // stored as 208.
                                for (i = 0; i < 12; i++)
                                {
                                    sum += sendbuffer[i];
                                }
                                sendbuffer[12] = (byte)(sum);//校验和
                                for (i = 13; i < 64; i++)
                                {
                                    sendbuffer[i] = (byte)(0);
                                }
                                outRep = new report(0, sendbuffer);
                                // The shared command type is set to stop recording before the
                                // report is written.
                                RC12Parameter.commandType = Language.LNG_StopRecording;
                                Comm.usbHid.Write(outRep, Language.LNG_StopRecording);
                            }
                        }
                        else
                        {
                            MessageBox.Show(Language.LNG_NoConnected);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Language.LNG_NotStopped);
                    }
                }
                else
                {
                    MessageBox.Show(Language.LNG_NoConnected);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks, the confirmation or the write lands here and
                // shows a generic communication-error message; the exception itself is discarded.
                MessageBox.Show(Language.LNG_CommunicationError);
            }
        }
        #endregion

        private void pic_Stop_MouseUp(object sender, MouseEventArgs e)
        {
            pic_Stop.Image = picStopSource1;
        }

        /// <summary>
        /// Pressed image for the stop button; its MouseUp handler above restores the normal one.
        /// </summary>
        private void pic_Stop_MouseDown(object sender, MouseEventArgs e)
        {
            pic_Stop.Image = picStopSource2;
        }
    }
}
