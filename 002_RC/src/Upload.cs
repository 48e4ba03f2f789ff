/*
 * Uploads a table of timestamped temperature readings to a socket server, after first fetching a
 * collector ID from a SOAP web service. Get ID checks the web-service address, fetches the ID, and
 * sends one reading as a heartbeat to the upload server. Only a verified reply enables the start
 * button. Start saves both addresses to app.db, fetches the ID again, and sends each row as a
 * packed frame with up to three tries, updating progress between frames. Closing the form sets a
 * shared flag that the loop checks after each frame, and the form closes itself when the loop
 * ends.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;
using Cloud;
using Cloud.Protocols;
using TORBENIA;
using TORBENIA.IxridexWebService;

namespace RC
{
	/// <summary>
	/// Event arguments that pair a one-byte report ID with its data buffer; both are fixed at
	/// construction.
	/// </summary>
	public class report : EventArgs
	{
		public readonly byte reportID;
		public readonly byte[] reportBuff;
		public report(byte id,byte[] arrayBuff)
		{
			this.reportID=id;
			this.reportBuff=arrayBuff;
		}
	}
	
	public class UploadForm : Form
	{
		#region components
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar pgbarUpload;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.Button btnStartUpload;
		private System.Windows.Forms.TextBox txtIp;
		private System.Windows.Forms.NumericUpDown nudPort;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblIp;
		private System.Windows.Forms.Label lblPort;
		#endregion
		private System.Windows.Forms.Label lblWsPort;
		private System.Windows.Forms.Label lblWsIp;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown nudWsPort;
		private System.Windows.Forms.TextBox txtWsIp;
		/// <summary>
		/// Set by startUpload for the current upload; heartBeat uses its own local client and
		/// protocol.
		/// </summary>
		private Client client;
		private Ixridex protocol;
		private RC12Parameter rp;
		/// <summary>
		/// Set by FormClosing and read by the upload loop after each frame, so closing the form
		/// stops the loop.
		/// </summary>
		private bool cancelUpload;
		/// <summary>
		/// Pause in milliseconds after each uploaded frame.
		/// </summary>
		private const int UPLOAD_INTERVAL_SLEEP = 100;
		private System.Windows.Forms.Label lblId;
		private System.Windows.Forms.Button btnGetId;
		
		public UploadForm(RC12Parameter rp)
		{
			this.rp = rp;
			InitializeComponent();
			nudPort.Maximum = 65535;
			nudPort.Minimum = 0;
			// Shows "0/N", where N is the row count of the table passed in.
			lblProgress.Text = "0/" + this.rp.RecordDT.Rows.Count.ToString();
		}
		
		#region Methods
		/// <summary>
		/// 开始上传
		/// </summary>
		private void startUpload()
		{
			Cursor = Cursors.WaitCursor;
			
			// 从服务端获取采集器ID
			String collecterId = getCloudCollecterId();
			// An empty ID means getCloudCollecterId has already shown an error, so the upload does
			// not start.
			if (collecterId == String.Empty)
			{
				return;
			}
			
			// 在窗口上显示对应该ID
			lblId.Text = "ID: " + collecterId;
			
			// 获取用户填写的IP和端口
			String ip = txtIp.Text.Trim();
			decimal port = nudPort.Value;
			
			// 创建协议对象
			protocol = new Ixridex(collecterId);

			// 创建客户端对象
			client = new Client(ip, (int)port);
			// 先测连接,保证能连到服务器
			Boolean rt = client.Connect();
			if (!rt)
			{
				Cursor = Cursors.Default;
				MessageBox.Show(Language.LNG_CannotConnectToServer,
				                Language.LNG_Prompts,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				btnStartUpload.Enabled = true;
				txtIp.Focus();
				return;
			}
			Cursor = Cursors.Default;
			
			// 置进度条上限
			pgbarUpload.Maximum = rp.RecordDT.Rows.Count;

			// 开始上传T采集
			byte[] buff = new byte[Ixridex.PROTOCOL_CLIENT_0XB3.Length];
			// Counts both uploaded rows and rows skipped for an error temperature, so it can still
			// reach the row count when some rows are skipped.
			int i = 0;    // 进度计数
			foreach (DataRow dr in rp.RecordDT.Rows)
			{
				rt = false;
				Array.Clear(buff, 0, buff.Length);

				// 时间温度
				DateTime theTime = Convert.ToDateTime(dr["Time"]);
				Single theT = Convert.ToSingle(dr["Temp"]);
				buff = protocol.PackT(theT, theTime);
				
				// Compares at whole-number precision: if the setting formats as "25", readings of
				// 24.6 and 25.4 also match and are skipped without being sent.
				if (theT.ToString("f0") == TORBENIA.Properties.Settings.Default.ErrorTemp.ToString("f0"))
				{
					i++;
					continue;
				}

				// 发送数据，尝试3次
				for (int l = 0; l < 3; l ++)
				{
					// 发包
					rt = client.Send(buff);
					// A failed send uses up one of the three tries.
					if (!rt)
					{
						continue;
					}
					// Reset after a successful send so that only a verified reply marks the row as
					// sent.
					rt = false;
					
					// 收应答
					int rcvBuffSize = Client.DEFAULT_RECV_BUFF_SIZE;
					byte[] rvcBuff = new byte[rcvBuffSize];
					// The out parameter gives verification whatever array Receive returns.
					client.Receive(out rvcBuff, rcvBuffSize);
					if (protocol.VerifyRespOf0xB3(rvcBuff))
					{
						rt = true;
						break;
					}
				}
				// After three tries with no verified reply, the remaining rows are abandoned; i
				// stays below the row count, so no success message follows.
				if (!rt)
				{
					MessageBox.Show(Language.LNG_HostDown,
					                Language.LNG_Prompts,
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Error);
					break;
				}
				
				// 一帧上传成功
				i ++;

				// 显示进度
				pgbarUpload.Value = i;
				lblProgress.Text = i.ToString() + "/" + rp.RecordDT.Rows.Count.ToString();
				
				// Lets Cancel clicks and window closing run during the loop; closing sets
				// cancelUpload, which is checked after the sleep.
				Application.DoEvents();

				// 延迟
				System.Threading.Thread.Sleep(UPLOAD_INTERVAL_SLEEP);
				
				// 是否中断
				if (cancelUpload)
				{
					break;
				}
			}
			// 判断上传是否达到结束条件
			if (!cancelUpload && (i == rp.RecordDT.Rows.Count))
			{
				// For example, 10 rows with 2 skipped still give i = 10 and success; a cancel or
				// an abandoned row gives no message.
				MessageBox.Show(Language.LNG_Success,
				                Language.LNG_Prompts,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Information);
			}
			// 关闭窗口
			this.Close();
		}
		
		/// <summary>
		/// 发送Mark为0xB3的心跳包
		/// </summary>
		/// <param name="id">采集器ID</param>
		/// <returns>False if error has occurred.</returns>
		private Boolean heartBeat(String id)
		{
			// Sends only the first usable row to prove that the upload server accepts frames for
			// this ID.
			Cursor = Cursors.WaitCursor;
			
			if (id == string.Empty)
			{
				return false;
			}
			
			// 获取用户填写的IP和端口
			String ip = txtIp.Text.Trim();
			decimal port = nudPort.Value;
			
			// 创建协议对象
			Ixridex protocol = new Ixridex(id);

			// 创建客户端对象
			Client client = new Client(ip, (int)port);
			// 先测连接,保证能连到服务器
			Boolean rt = client.Connect();
			// On connect failure the start button is disabled, so the user must press Get ID
			// again.
			if (!rt)
			{
				Cursor = Cursors.Default;
				MessageBox.Show(Language.LNG_CannotConnectToServer,
				                Language.LNG_Prompts,
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				btnStartUpload.Enabled = false;
				txtIp.Focus();
				return false;
			}
			
			// 开始上传T
			byte[] buff = new byte[Ixridex.PROTOCOL_CLIENT_0XB3.Length];
			foreach (DataRow dr in rp.RecordDT.Rows)
			{
				rt = false;
				Array.Clear(buff, 0, buff.Length);
				
				// 时间温度
				DateTime theTime;
				Single theT;
				// Rows whose time or temperature cannot be converted are skipped here, unlike in
				// startUpload.
				try
				{
					theTime = Convert.ToDateTime(dr["Time"]);
					theT = Convert.ToSingle(dr["Temp"]);
				}
				catch(Exception)
				{
					continue;
				}
				
				if (theT.ToString("f0") == TORBENIA.Properties.Settings.Default.ErrorTemp.ToString("f0"))
				{
					continue;
				}
				
				buff = protocol.PackT(theT, theTime);
				for (int l = 0; l < 3; l ++)
				{
					// 发包
					rt = client.Send(buff);
					if (!rt)
					{
						continue;
					}
					rt = false;
					
					// 收应答
					int rcvBuffSize = Client.DEFAULT_RECV_BUFF_SIZE;
					byte[] rvcBuff = new byte[rcvBuffSize];
					client.Receive(out rvcBuff, rcvBuffSize);
					if (protocol.VerifyRespOf0xB3(rvcBuff))
					{
						rt = true;
						break;
					}
				}
				
				// The loop ends after the first row it tries: success breaks here, and failure
				// shows a message and breaks below.
				if (rt)
				{
					break;
				}
				MessageBox.Show(Language.LNG_HostDown,
								Language.LNG_Prompts,
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				break;
			}
			
			// 鼠标
			Cursor = Cursors.Default;
			
			// With an empty table, rt keeps the true from Connect; if rows exist but all are
			// skipped, the per-row reset leaves it false.
			return rt;
		}
		#endregion
		
		#region Form Event Handlers
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void UploadForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 置中断标志
			cancelUpload = true;
		}
		#endregion
		
		/// <summary>
		/// 开始上传
		/// </summary>
		void btnStartUpload_Click(object sender, EventArgs e)
		{
			// 先判断IP是否有效
			if (!ipValid(txtIp.Text))
			{
				// Both addresses must pass ipValid before anything is saved or sent.
				MessageBox.Show(Language.LNG_ServerIP + Language.LNG_IsNotCorrect, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtIp.Focus();
				return;
			}
			if (!ipValid(txtWsIp.Text))
			{
				MessageBox.Show(Language.LNG_ServerIP + Language.LNG_IsNotCorrect, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtWsIp.Focus();
				return;
			}
			
			// 记录IP地址到app.db，供下次使用
			try
			{
				// Saved as "ip:port:wsIp:wsPort", the layout UploadForm_Load splits on colons.
				String cfgContent = String.Format("{0}:{1}:{2}:{3}",
				                                  txtIp.Text, nudPort.Value,
				                                  txtWsIp.Text, nudWsPort.Value);
				// A write failure is ignored and the upload goes on.
				File.WriteAllText("app.db", cfgContent);
			}
			catch (Exception)
			{
			}
			
			// 开始上传
			this.Text = Language.LNG_Uploading;
			btnStartUpload.Enabled = false;
			btnGetId.Enabled = false;
			// Runs on the UI thread, and only DoEvents inside the loop keeps the window
			// responsive.
			startUpload();
		}
		
		/// <summary>
		/// 判断IP是否有效
		/// </summary>
		/// <param name="ip">了IP字符串</param>
		/// <returns>True if the specified ip is valid.</returns>
		private Boolean ipValid(String ip)
		{
			// Requires exactly four dot-separated parts that each convert to Int32, then a final
			// IPAddress.TryParse; a three-part string fails at the count check.
			String[] ipStr = ip.Split('.');
			if (ipStr.Length != 4)
			{
				return false;
			}
			foreach (String item in ipStr)
			{
				try
				{
					Convert.ToInt32(item);
				}
				catch
				{
					return false;
				}
			}
			try
			{
				IPAddress comIp;
				return IPAddress.TryParse(ip, out comIp);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 主窗口加载时
		/// </summary>
		void UploadForm_Load(object sender, EventArgs e)
		{
			// 读取上次记录的IP地址
			String txt = "";
			try
			{
				// A missing or unreadable file leaves txt empty, which splits into one part, so
				// the defaults below are kept.
				txt = File.ReadAllText("app.db");
			}
			catch (Exception)
			{
			}
			String ip = "203.0.113.10";
			int port = 20000;
			// Two or more parts set the upload address and port; a port that fails to convert
			// keeps the default.
			String[] ipport = txt.Trim().Split(':');
			if (ipport.Length >= 2)
			{
				ip = ipport[0];
				try
				{
					port = Convert.ToInt32(ipport[1]);
				}
				catch (Exception)
				{
				}
			}
			txtIp.Text = ip.Trim();
			nudPort.Value = port;
			
			String wsIp = "203.0.113.10";
			int wsPort = 8001;
			// The web-service address is read only when all four fields are present.
			if (ipport.Length == 4)
			{
				wsIp = ipport[2];
				try
				{
					wsPort = Convert.ToInt32(ipport[3]);
				}
				catch (Exception)
				{
				}
			}
			txtWsIp.Text = wsIp.Trim();
			nudWsPort.Value = wsPort;

			// 语言本地化
			this.Text = Language.LNG_Uploading;
			lblIp.Text = Language.LNG_Ip;
			lblPort.Text = Language.LNG_Port;
			lblWsIp.Text = "Web Service " + Language.LNG_Ip;
			lblWsPort.Text = Language.LNG_Port;
			btnStartUpload.Text = Language.LNG_StartUpload;
			btnCancel.Text = Language.LNG_Cancel;
			btnGetId.Text = Language.LNG_GetCollecterId;
		}

		/// <summary>
		/// 只允许输入数字和点
		/// </summary>
		/// <param name="sender">事件发送者</param>
		/// <param name="e">键盘事件参数</param>
		void txtIp_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Allows digits, dots and backspace (character 8) and drops all other keys.
			if (((e.KeyChar != 8) && (!Char.IsDigit(e.KeyChar))) && (e.KeyChar != '.'))
			{
				e.Handled = true;
			}
		}
		
		#region windows gui
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container when disposing from managed code.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pgbarUpload = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblProgress = new System.Windows.Forms.Label();
			this.btnStartUpload = new System.Windows.Forms.Button();
			this.txtIp = new System.Windows.Forms.TextBox();
			this.nudPort = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.lblIp = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblWsPort = new System.Windows.Forms.Label();
			this.lblWsIp = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.nudWsPort = new System.Windows.Forms.NumericUpDown();
			this.txtWsIp = new System.Windows.Forms.TextBox();
			this.lblId = new System.Windows.Forms.Label();
			this.btnGetId = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWsPort)).BeginInit();
			this.SuspendLayout();
			// 
			// pgbarUpload
			// 
			this.pgbarUpload.Location = new System.Drawing.Point(48, 169);
			this.pgbarUpload.Name = "pgbarUpload";
			this.pgbarUpload.Size = new System.Drawing.Size(225, 23);
			this.pgbarUpload.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(163, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(81, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblProgress
			// 
			this.lblProgress.AutoSize = true;
			this.lblProgress.Location = new System.Drawing.Point(46, 195);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(23, 12);
			this.lblProgress.TabIndex = 2;
			this.lblProgress.Text = "0/0";
			// 
			// btnStartUpload
			// 
			this.btnStartUpload.Enabled = false;
			this.btnStartUpload.Location = new System.Drawing.Point(66, 224);
			this.btnStartUpload.Name = "btnStartUpload";
			this.btnStartUpload.Size = new System.Drawing.Size(81, 23);
			this.btnStartUpload.TabIndex = 3;
			this.btnStartUpload.TabStop = false;
			this.btnStartUpload.Text = "Start";
			this.btnStartUpload.UseVisualStyleBackColor = true;
			this.btnStartUpload.Click += new System.EventHandler(this.btnStartUpload_Click);
			// 
			// txtIp
			// 
			this.txtIp.Location = new System.Drawing.Point(48, 130);
			this.txtIp.Name = "txtIp";
			this.txtIp.Size = new System.Drawing.Size(138, 21);
			this.txtIp.TabIndex = 4;
			this.txtIp.TabStop = false;
			this.txtIp.Text = "203.0.113.11";
			this.txtIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIp_KeyPress);
			// 
			// nudPort
			// 
			this.nudPort.Location = new System.Drawing.Point(209, 130);
			this.nudPort.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.nudPort.Name = "nudPort";
			this.nudPort.Size = new System.Drawing.Size(64, 21);
			this.nudPort.TabIndex = 5;
			this.nudPort.TabStop = false;
			this.nudPort.Value = new decimal(new int[] {
									20000,
									0,
									0,
									0});
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(192, 133);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(11, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = ":";
			// 
			// lblIp
			// 
			this.lblIp.AutoSize = true;
			this.lblIp.Location = new System.Drawing.Point(48, 112);
			this.lblIp.Name = "lblIp";
			this.lblIp.Size = new System.Drawing.Size(53, 12);
			this.lblIp.TabIndex = 7;
			this.lblIp.Text = "IP 地址:";
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(207, 112);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(35, 12);
			this.lblPort.TabIndex = 8;
			this.lblPort.Text = "Port:";
			// 
			// lblWsPort
			// 
			this.lblWsPort.AutoSize = true;
			this.lblWsPort.Location = new System.Drawing.Point(209, 23);
			this.lblWsPort.Name = "lblWsPort";
			this.lblWsPort.Size = new System.Drawing.Size(35, 12);
			this.lblWsPort.TabIndex = 18;
			this.lblWsPort.Text = "Port:";
			// 
			// lblWsIp
			// 
			this.lblWsIp.AutoSize = true;
			this.lblWsIp.Location = new System.Drawing.Point(50, 23);
			this.lblWsIp.Name = "lblWsIp";
			this.lblWsIp.Size = new System.Drawing.Size(107, 12);
			this.lblWsIp.TabIndex = 17;
			this.lblWsIp.Text = "Web Service 地址:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(194, 44);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(11, 12);
			this.label4.TabIndex = 16;
			this.label4.Text = ":";
			// 
			// nudWsPort
			// 
			this.nudWsPort.Location = new System.Drawing.Point(211, 41);
			this.nudWsPort.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.nudWsPort.Name = "nudWsPort";
			this.nudWsPort.Size = new System.Drawing.Size(64, 21);
			this.nudWsPort.TabIndex = 15;
			this.nudWsPort.TabStop = false;
			this.nudWsPort.Value = new decimal(new int[] {
									8001,
									0,
									0,
									0});
			// 
			// txtWsIp
			// 
			this.txtWsIp.Location = new System.Drawing.Point(50, 41);
			this.txtWsIp.Name = "txtWsIp";
			this.txtWsIp.Size = new System.Drawing.Size(138, 21);
			this.txtWsIp.TabIndex = 14;
			this.txtWsIp.TabStop = false;
			this.txtWsIp.Text = "203.0.113.11";
			// 
			// lblId
			// 
			this.lblId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblId.ForeColor = System.Drawing.Color.Black;
			this.lblId.Location = new System.Drawing.Point(50, 76);
			this.lblId.Name = "lblId";
			this.lblId.Size = new System.Drawing.Size(139, 15);
			this.lblId.TabIndex = 19;
			this.lblId.Text = "ID:";
			// 
			// btnGetId
			// 
			this.btnGetId.Location = new System.Drawing.Point(211, 71);
			this.btnGetId.Name = "btnGetId";
			this.btnGetId.Size = new System.Drawing.Size(62, 23);
			this.btnGetId.TabIndex = 20;
			this.btnGetId.TabStop = false;
			this.btnGetId.Text = "获取ID";
			this.btnGetId.UseVisualStyleBackColor = true;
			this.btnGetId.Click += new System.EventHandler(this.btnGetId_Click);
			// 
			// UploadForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(333, 278);
			this.Controls.Add(this.btnGetId);
			this.Controls.Add(this.lblId);
			this.Controls.Add(this.lblWsPort);
			this.Controls.Add(this.lblWsIp);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.nudWsPort);
			this.Controls.Add(this.txtWsIp);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.lblIp);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudPort);
			this.Controls.Add(this.txtIp);
			this.Controls.Add(this.btnStartUpload);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pgbarUpload);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UploadForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Upload";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadForm_FormClosing);
			this.Load += new System.EventHandler(this.UploadForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWsPort)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion

		private void btnGetId_Click(object sender, EventArgs e)
		{
			// Start stays disabled until an ID has been fetched and a heartbeat has been verified.
			btnStartUpload.Enabled = false;
			
			// 先判断IP是否有效
			if (!ipValid(txtWsIp.Text))
			{
				MessageBox.Show(Language.LNG_ServerIP + Language.LNG_IsNotCorrect, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtWsIp.Focus();
				return;
			}

			// 获取服务器当前使用的ID
			String id = getCloudCollecterId();
			if (id == String.Empty)
			{
				return;
			}
			
			// 发一次心跳包
			if (!heartBeat(id))
			{
				// heartBeat has already shown its own error message.
				return;
			}
			
			lblId.Text = "ID: " + id;

			// Enabled only after the ID fetch and the heartbeat both succeed.
			btnStartUpload.Enabled = true;
		}
		
		/// <summary>
		/// 从服务器获取有效的采集器ID
		/// </summary>
		/// <returns>采集器ID；失败时为空字符串。</returns>
		private String getCloudCollecterId()
		{
			// Builds the service URL from the web-service address fields and calls GetCollectorNo
			// with an authentication header and the device serial number.
			Cursor = Cursors.WaitCursor;
			
			String ip = txtWsIp.Text.Trim();
			Decimal port = nudWsPort.Value;
			String url = String.Format(@"http://{0}:{1}/WebService/CCMSPublicInterface.asmx", ip, port);
			CCMSPublicInterfaceSoapClient ws = new CCMSPublicInterfaceSoapClient("CCMSPublicInterfaceSoap", url);
			AuthenticateHeader authHd = new AuthenticateHeader();
			authHd.UserName = "CCMSPublicInterface";
			authHd.UserPass = "<SERVICE_PASSWORD>";
			
			String collecterId = String.Empty;
			try
			{
				collecterId = ws.GetCollectorNo(authHd, "TORBENIA-01", rp.SerialNum);
				
				// Accepts only 8-character IDs that start with "8001"; a 7-character reply, or one
				// that starts with "8002", is shown and rejected.
				if ((collecterId.Length != 8) || (!collecterId.StartsWith("8001")))
				{
					MessageBox.Show(Language.LNG_CloudIdPullError + " " + collecterId);
					Cursor = Cursors.Default;
					btnStartUpload.Enabled = true;
					return String.Empty;
				}
			}
			catch (System.Exception ex)
			{
				// Any failure of the call, such as an unreachable host, is shown with the
				// exception text and gives an empty ID.
				MessageBox.Show(Language.LNG_CannotConnectToServer + "\n" + ex.Message,
					Language.LNG_Prompts,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				btnStartUpload.Enabled = true;
				txtWsIp.Focus();
				collecterId = String.Empty;
			}
			finally
			{
				// Restores the cursor on every path, including the early return above.
				Cursor = Cursors.Default;
			}
			
			return collecterId;
		}
	}
}
