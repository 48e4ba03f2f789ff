namespace RC
{
    partial class FrmQuery
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQuery));
            this.pnl_Form = new System.Windows.Forms.Panel();
            this.tlp_DataList = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_End = new System.Windows.Forms.Panel();
            this.pbEnd = new System.Windows.Forms.PictureBox();
            this.pbNext = new System.Windows.Forms.PictureBox();
            this.pbPrev = new System.Windows.Forms.PictureBox();
            this.pbFirst = new System.Windows.Forms.PictureBox();
            this.pbGo = new System.Windows.Forms.PictureBox();
            this.txtPageNum = new System.Windows.Forms.TextBox();
            this.lblPageCount = new System.Windows.Forms.Label();
            this.lblSept = new System.Windows.Forms.Label();
            this.lblMsg3 = new System.Windows.Forms.Label();
            this.lblMsg1 = new System.Windows.Forms.Label();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.lblMsg2 = new System.Windows.Forms.Label();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.lvwDataName = new System.Windows.Forms.ListView();
            this.pic_SecondLog = new System.Windows.Forms.PictureBox();
            this.pic_Min = new System.Windows.Forms.PictureBox();
            this.pic_Close = new System.Windows.Forms.PictureBox();
            this.pic_AllDevice = new System.Windows.Forms.PictureBox();
            this.pic_OverDevice = new System.Windows.Forms.PictureBox();
            this.pic_Delete = new System.Windows.Forms.PictureBox();
            this.pic_Show = new System.Windows.Forms.PictureBox();
            this.pic_SelectAll = new System.Windows.Forms.PictureBox();
            this.pic_Back = new System.Windows.Forms.PictureBox();
            this.pnl_Form.SuspendLayout();
            this.tlp_DataList.SuspendLayout();
            this.pnl_End.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_SecondLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AllDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_OverDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Show)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_SelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Back)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Form
            // 
            this.pnl_Form.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Form.Controls.Add(this.tlp_DataList);
            this.pnl_Form.Location = new System.Drawing.Point(130, 108);
            this.pnl_Form.Name = "pnl_Form";
            this.pnl_Form.Size = new System.Drawing.Size(897, 510);
            this.pnl_Form.TabIndex = 0;
            // 
            // tlp_DataList
            // 
            this.tlp_DataList.BackColor = System.Drawing.Color.Transparent;
            this.tlp_DataList.ColumnCount = 1;
            this.tlp_DataList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_DataList.Controls.Add(this.pnl_End, 0, 1);
            this.tlp_DataList.Controls.Add(this.lvwDataName, 0, 0);
            this.tlp_DataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_DataList.Location = new System.Drawing.Point(0, 0);
            this.tlp_DataList.Name = "tlp_DataList";
            this.tlp_DataList.RowCount = 2;
            this.tlp_DataList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.49902F));
            this.tlp_DataList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.500982F));
            this.tlp_DataList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_DataList.Size = new System.Drawing.Size(897, 510);
            this.tlp_DataList.TabIndex = 1;
            // 
            // pnl_End
            // 
            this.pnl_End.Controls.Add(this.pbEnd);
            this.pnl_End.Controls.Add(this.pbNext);
            this.pnl_End.Controls.Add(this.pbPrev);
            this.pnl_End.Controls.Add(this.pbFirst);
            this.pnl_End.Controls.Add(this.pbGo);
            this.pnl_End.Controls.Add(this.txtPageNum);
            this.pnl_End.Controls.Add(this.lblPageCount);
            this.pnl_End.Controls.Add(this.lblSept);
            this.pnl_End.Controls.Add(this.lblMsg3);
            this.pnl_End.Controls.Add(this.lblMsg1);
            this.pnl_End.Controls.Add(this.lblTotalCount);
            this.pnl_End.Controls.Add(this.lblMsg2);
            this.pnl_End.Controls.Add(this.lblCurrentPage);
            this.pnl_End.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_End.Location = new System.Drawing.Point(3, 484);
            this.pnl_End.Name = "pnl_End";
            this.pnl_End.Size = new System.Drawing.Size(891, 23);
            this.pnl_End.TabIndex = 17;
            // 
            // pbEnd
            // 
            this.pbEnd.BackColor = System.Drawing.Color.Transparent;
            this.pbEnd.Location = new System.Drawing.Point(500, 2);
            this.pbEnd.Name = "pbEnd";
            this.pbEnd.Size = new System.Drawing.Size(76, 22);
            this.pbEnd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbEnd.TabIndex = 78;
            this.pbEnd.TabStop = false;
            this.pbEnd.Click += new System.EventHandler(this.pbEnd_Click);
            this.pbEnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbEnd_MouseDown);
            this.pbEnd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbEnd_MouseUp);
            // 
            // pbNext
            // 
            this.pbNext.BackColor = System.Drawing.Color.Transparent;
            this.pbNext.Location = new System.Drawing.Point(425, 2);
            this.pbNext.Name = "pbNext";
            this.pbNext.Size = new System.Drawing.Size(75, 22);
            this.pbNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbNext.TabIndex = 77;
            this.pbNext.TabStop = false;
            this.pbNext.Click += new System.EventHandler(this.pbNext_Click);
            this.pbNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbNext_MouseDown);
            this.pbNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbNext_MouseUp);
            // 
            // pbPrev
            // 
            this.pbPrev.BackColor = System.Drawing.Color.Transparent;
            this.pbPrev.Location = new System.Drawing.Point(353, 2);
            this.pbPrev.Name = "pbPrev";
            this.pbPrev.Size = new System.Drawing.Size(75, 22);
            this.pbPrev.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPrev.TabIndex = 76;
            this.pbPrev.TabStop = false;
            this.pbPrev.Click += new System.EventHandler(this.pbPrev_Click);
            this.pbPrev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPrev_MouseDown);
            this.pbPrev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPrev_MouseUp);
            // 
            // pbFirst
            // 
            this.pbFirst.BackColor = System.Drawing.Color.Transparent;
            this.pbFirst.Location = new System.Drawing.Point(279, 2);
            this.pbFirst.Name = "pbFirst";
            this.pbFirst.Size = new System.Drawing.Size(76, 22);
            this.pbFirst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbFirst.TabIndex = 75;
            this.pbFirst.TabStop = false;
            this.pbFirst.Click += new System.EventHandler(this.pbFirst_Click);
            this.pbFirst.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbFirst_MouseDown);
            this.pbFirst.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbFirst_MouseUp);
            // 
            // pbGo
            // 
            this.pbGo.BackColor = System.Drawing.Color.Transparent;
            this.pbGo.Location = new System.Drawing.Point(675, 4);
            this.pbGo.Name = "pbGo";
            this.pbGo.Size = new System.Drawing.Size(53, 20);
            this.pbGo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbGo.TabIndex = 74;
            this.pbGo.TabStop = false;
            this.pbGo.Visible = false;
            this.pbGo.Click += new System.EventHandler(this.pbGo_Click);
            this.pbGo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbGo_MouseDown);
            this.pbGo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbGo_MouseUp);
            // 
            // txtPageNum
            // 
            this.txtPageNum.BackColor = System.Drawing.Color.White;
            this.txtPageNum.Location = new System.Drawing.Point(586, 3);
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(65, 21);
            this.txtPageNum.TabIndex = 71;
            this.txtPageNum.Visible = false;
            this.txtPageNum.TextChanged += new System.EventHandler(this.txtPageNum_TextChanged);
            this.txtPageNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageNum_KeyPress);
            // 
            // lblPageCount
            // 
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageCount.ForeColor = System.Drawing.Color.Black;
            this.lblPageCount.Location = new System.Drawing.Point(94, 4);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(16, 16);
            this.lblPageCount.TabIndex = 66;
            this.lblPageCount.Text = "1";
            // 
            // lblSept
            // 
            this.lblSept.AutoSize = true;
            this.lblSept.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSept.ForeColor = System.Drawing.Color.Black;
            this.lblSept.Location = new System.Drawing.Point(77, 4);
            this.lblSept.Name = "lblSept";
            this.lblSept.Size = new System.Drawing.Size(12, 16);
            this.lblSept.TabIndex = 65;
            this.lblSept.Text = "/";
            // 
            // lblMsg3
            // 
            this.lblMsg3.AutoSize = true;
            this.lblMsg3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMsg3.Location = new System.Drawing.Point(822, 3);
            this.lblMsg3.Name = "lblMsg3";
            this.lblMsg3.Size = new System.Drawing.Size(31, 15);
            this.lblMsg3.TabIndex = 63;
            this.lblMsg3.Text = "每页";
            this.lblMsg3.Visible = false;
            // 
            // lblMsg1
            // 
            this.lblMsg1.AutoSize = true;
            this.lblMsg1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMsg1.Location = new System.Drawing.Point(777, 3);
            this.lblMsg1.Name = "lblMsg1";
            this.lblMsg1.Size = new System.Drawing.Size(19, 15);
            this.lblMsg1.TabIndex = 62;
            this.lblMsg1.Text = "共";
            this.lblMsg1.Visible = false;
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.AutoSize = true;
            this.lblTotalCount.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCount.ForeColor = System.Drawing.Color.Black;
            this.lblTotalCount.Location = new System.Drawing.Point(131, 4);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(48, 16);
            this.lblTotalCount.TabIndex = 61;
            this.lblTotalCount.Text = "16000";
            // 
            // lblMsg2
            // 
            this.lblMsg2.AutoSize = true;
            this.lblMsg2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg2.ForeColor = System.Drawing.Color.Black;
            this.lblMsg2.Location = new System.Drawing.Point(161, 4);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new System.Drawing.Size(0, 16);
            this.lblMsg2.TabIndex = 60;
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPage.ForeColor = System.Drawing.Color.Black;
            this.lblCurrentPage.Location = new System.Drawing.Point(53, 4);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(16, 16);
            this.lblCurrentPage.TabIndex = 59;
            this.lblCurrentPage.Text = "1";
            // 
            // lvwDataName
            // 
            this.lvwDataName.BackColor = System.Drawing.SystemColors.Window;
            this.lvwDataName.BackgroundImageTiled = true;
            this.lvwDataName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwDataName.CheckBoxes = true;
            this.lvwDataName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwDataName.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwDataName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwDataName.FullRowSelect = true;
            this.lvwDataName.Location = new System.Drawing.Point(3, 3);
            this.lvwDataName.Name = "lvwDataName";
            this.lvwDataName.OwnerDraw = true;
            this.lvwDataName.Size = new System.Drawing.Size(891, 475);
            this.lvwDataName.TabIndex = 16;
            this.lvwDataName.UseCompatibleStateImageBehavior = false;
            this.lvwDataName.View = System.Windows.Forms.View.Details;
            this.lvwDataName.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvwDataName_ColumnWidthChanging);
            this.lvwDataName.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvwDataName_DrawColumnHeader);
            this.lvwDataName.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvwDataName_DrawItem);
            this.lvwDataName.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvwDataName_DrawSubItem);
            this.lvwDataName.DoubleClick += new System.EventHandler(this.lvwDataName_DoubleClick);
            // 
            // pic_SecondLog
            // 
            this.pic_SecondLog.BackColor = System.Drawing.Color.Transparent;
            this.pic_SecondLog.Location = new System.Drawing.Point(9, 58);
            this.pic_SecondLog.Name = "pic_SecondLog";
            this.pic_SecondLog.Size = new System.Drawing.Size(125, 17);
            this.pic_SecondLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_SecondLog.TabIndex = 15;
            this.pic_SecondLog.TabStop = false;
            this.pic_SecondLog.Visible = false;
            // 
            // pic_Min
            // 
            this.pic_Min.BackColor = System.Drawing.Color.Transparent;
            this.pic_Min.Image = TORBENIA.Properties.Resources.Min1;
            this.pic_Min.Location = new System.Drawing.Point(957, 17);
            this.pic_Min.Name = "pic_Min";
            this.pic_Min.Size = new System.Drawing.Size(24, 24);
            this.pic_Min.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Min.TabIndex = 14;
            this.pic_Min.TabStop = false;
            this.pic_Min.Click += new System.EventHandler(this.pic_Min_Click);
            // 
            // pic_Close
            // 
            this.pic_Close.BackColor = System.Drawing.Color.Transparent;
            this.pic_Close.Image = TORBENIA.Properties.Resources.close1;
            this.pic_Close.Location = new System.Drawing.Point(995, 17);
            this.pic_Close.Name = "pic_Close";
            this.pic_Close.Size = new System.Drawing.Size(23, 24);
            this.pic_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Close.TabIndex = 13;
            this.pic_Close.TabStop = false;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            // 
            // pic_AllDevice
            // 
            this.pic_AllDevice.BackColor = System.Drawing.Color.Transparent;
            this.pic_AllDevice.Location = new System.Drawing.Point(817, 65);
            this.pic_AllDevice.Name = "pic_AllDevice";
            this.pic_AllDevice.Size = new System.Drawing.Size(94, 44);
            this.pic_AllDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_AllDevice.TabIndex = 7;
            this.pic_AllDevice.TabStop = false;
            this.pic_AllDevice.Click += new System.EventHandler(this.pic_AllDevice_Click);
            this.pic_AllDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_AllDevice_MouseDown);
            this.pic_AllDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_AllDevice_MouseUp);
            // 
            // pic_OverDevice
            // 
            this.pic_OverDevice.BackColor = System.Drawing.Color.Transparent;
            this.pic_OverDevice.Location = new System.Drawing.Point(672, 65);
            this.pic_OverDevice.Name = "pic_OverDevice";
            this.pic_OverDevice.Size = new System.Drawing.Size(94, 44);
            this.pic_OverDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_OverDevice.TabIndex = 6;
            this.pic_OverDevice.TabStop = false;
            this.pic_OverDevice.Click += new System.EventHandler(this.pic_OverDevice_Click);
            this.pic_OverDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_OverDevice_MouseDown);
            this.pic_OverDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_OverDevice_MouseUp);
            // 
            // pic_Delete
            // 
            this.pic_Delete.BackColor = System.Drawing.Color.Transparent;
            this.pic_Delete.Location = new System.Drawing.Point(527, 65);
            this.pic_Delete.Name = "pic_Delete";
            this.pic_Delete.Size = new System.Drawing.Size(94, 44);
            this.pic_Delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Delete.TabIndex = 5;
            this.pic_Delete.TabStop = false;
            this.pic_Delete.Click += new System.EventHandler(this.pic_Delete_Click);
            this.pic_Delete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Delete_MouseDown);
            this.pic_Delete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Delete_MouseUp);
            // 
            // pic_Show
            // 
            this.pic_Show.BackColor = System.Drawing.Color.Transparent;
            this.pic_Show.Location = new System.Drawing.Point(382, 65);
            this.pic_Show.Name = "pic_Show";
            this.pic_Show.Size = new System.Drawing.Size(94, 44);
            this.pic_Show.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Show.TabIndex = 4;
            this.pic_Show.TabStop = false;
            this.pic_Show.Click += new System.EventHandler(this.pic_Show_Click);
            this.pic_Show.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Show_MouseDown);
            this.pic_Show.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Show_MouseUp);
            // 
            // pic_SelectAll
            // 
            this.pic_SelectAll.BackColor = System.Drawing.Color.Transparent;
            this.pic_SelectAll.Location = new System.Drawing.Point(238, 65);
            this.pic_SelectAll.Name = "pic_SelectAll";
            this.pic_SelectAll.Size = new System.Drawing.Size(93, 44);
            this.pic_SelectAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_SelectAll.TabIndex = 3;
            this.pic_SelectAll.TabStop = false;
            this.pic_SelectAll.Click += new System.EventHandler(this.pic_SelectAll_Click);
            this.pic_SelectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_SelectAll_MouseDown);
            this.pic_SelectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_SelectAll_MouseUp);
            // 
            // pic_Back
            // 
            this.pic_Back.BackColor = System.Drawing.Color.Transparent;
            this.pic_Back.Location = new System.Drawing.Point(8, 407);
            this.pic_Back.Name = "pic_Back";
            this.pic_Back.Size = new System.Drawing.Size(66, 66);
            this.pic_Back.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Back.TabIndex = 2;
            this.pic_Back.TabStop = false;
            this.pic_Back.Click += new System.EventHandler(this.pic_Home_Click);
            this.pic_Back.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Home_MouseDown);
            this.pic_Back.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Home_MouseUp);
            // 
            // FrmQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1066, 660);
            this.Controls.Add(this.pic_SecondLog);
            this.Controls.Add(this.pic_Min);
            this.Controls.Add(this.pic_Close);
            this.Controls.Add(this.pic_AllDevice);
            this.Controls.Add(this.pic_OverDevice);
            this.Controls.Add(this.pic_Delete);
            this.Controls.Add(this.pic_Show);
            this.Controls.Add(this.pic_SelectAll);
            this.Controls.Add(this.pic_Back);
            this.Controls.Add(this.pnl_Form);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmQuery";
            this.Text = "DataBase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmQuery_FormClosed);
            this.Load += new System.EventHandler(this.FrmQuery_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmQuery_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmQuery_MouseMove);
            this.pnl_Form.ResumeLayout(false);
            this.tlp_DataList.ResumeLayout(false);
            this.pnl_End.ResumeLayout(false);
            this.pnl_End.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_SecondLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AllDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_OverDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Show)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_SelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Back)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Form;
        private System.Windows.Forms.TableLayoutPanel tlp_DataList;
        private System.Windows.Forms.Panel pnl_End;
        private System.Windows.Forms.PictureBox pbEnd;
        private System.Windows.Forms.PictureBox pbNext;
        private System.Windows.Forms.PictureBox pbPrev;
        private System.Windows.Forms.PictureBox pbFirst;
        private System.Windows.Forms.PictureBox pbGo;
        private System.Windows.Forms.TextBox txtPageNum;
        private System.Windows.Forms.Label lblPageCount;
        private System.Windows.Forms.Label lblSept;
        private System.Windows.Forms.Label lblMsg1;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.Label lblMsg2;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.ListView lvwDataName;
        private System.Windows.Forms.PictureBox pic_Back;
        private System.Windows.Forms.PictureBox pic_SelectAll;
        private System.Windows.Forms.PictureBox pic_Show;
        private System.Windows.Forms.PictureBox pic_Delete;
        private System.Windows.Forms.PictureBox pic_OverDevice;
        private System.Windows.Forms.PictureBox pic_AllDevice;
        private System.Windows.Forms.PictureBox pic_SecondLog;
        private System.Windows.Forms.PictureBox pic_Min;
        private System.Windows.Forms.PictureBox pic_Close;
        private System.Windows.Forms.Label lblMsg3;
    }
}
