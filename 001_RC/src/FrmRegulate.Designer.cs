namespace RC
{
    partial class FrmRegulate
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRegulate));
            this.Num_RegulateT = new System.Windows.Forms.NumericUpDown();
            this.btn_Set = new System.Windows.Forms.Button();
            this.lb_Resulate = new System.Windows.Forms.Label();
            this.rtbNote = new System.Windows.Forms.RichTextBox();
            this.pic_Log2 = new System.Windows.Forms.PictureBox();
            this.pic_Close = new System.Windows.Forms.PictureBox();
            this.pic_Log1 = new System.Windows.Forms.PictureBox();
            this.tim_Connect = new System.Windows.Forms.Timer(this.components);
            this.lb_TemUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Num_RegulateT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Log2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Log1)).BeginInit();
            this.SuspendLayout();
            // 
            // Num_RegulateT
            // 
            this.Num_RegulateT.DecimalPlaces = 1;
            this.Num_RegulateT.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Num_RegulateT.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.Num_RegulateT.Location = new System.Drawing.Point(406, 69);
            this.Num_RegulateT.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Num_RegulateT.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.Num_RegulateT.Name = "Num_RegulateT";
            this.Num_RegulateT.Size = new System.Drawing.Size(104, 29);
            this.Num_RegulateT.TabIndex = 265;
            // 
            // btn_Set
            // 
            this.btn_Set.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(280, 355);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(75, 35);
            this.btn_Set.TabIndex = 267;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.button1_Click);
            // 
            // lb_Resulate
            // 
            this.lb_Resulate.AutoSize = true;
            this.lb_Resulate.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Resulate.Location = new System.Drawing.Point(156, 71);
            this.lb_Resulate.Name = "lb_Resulate";
            this.lb_Resulate.Size = new System.Drawing.Size(185, 22);
            this.lb_Resulate.TabIndex = 268;
            this.lb_Resulate.Text = "Sensor adjustment";
            // 
            // rtbNote
            // 
            this.rtbNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rtbNote.Location = new System.Drawing.Point(12, 109);
            this.rtbNote.Name = "rtbNote";
            this.rtbNote.Size = new System.Drawing.Size(646, 226);
            this.rtbNote.TabIndex = 269;
            this.rtbNote.Text = "";
            // 
            // pic_Log2
            // 
            this.pic_Log2.BackColor = System.Drawing.Color.Transparent;
            this.pic_Log2.Image = global::TORBENIA.Properties.Resources.Log2_S;
            this.pic_Log2.Location = new System.Drawing.Point(10, 40);
            this.pic_Log2.Name = "pic_Log2";
            this.pic_Log2.Size = new System.Drawing.Size(83, 12);
            this.pic_Log2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Log2.TabIndex = 273;
            this.pic_Log2.TabStop = false;
            this.pic_Log2.Visible = false;
            // 
            // pic_Close
            // 
            this.pic_Close.BackColor = System.Drawing.Color.Transparent;
            this.pic_Close.Image = global::TORBENIA.Properties.Resources.Close_S;
            this.pic_Close.Location = new System.Drawing.Point(627, 9);
            this.pic_Close.Name = "pic_Close";
            this.pic_Close.Size = new System.Drawing.Size(18, 17);
            this.pic_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Close.TabIndex = 271;
            this.pic_Close.TabStop = false;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            // 
            // pic_Log1
            // 
            this.pic_Log1.BackColor = System.Drawing.Color.Transparent;
            this.pic_Log1.Image = global::TORBENIA.Properties.Resources.LogoSmall;
            this.pic_Log1.Location = new System.Drawing.Point(280, 7);
            this.pic_Log1.Name = "pic_Log1";
            this.pic_Log1.Size = new System.Drawing.Size(94, 20);
            this.pic_Log1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Log1.TabIndex = 270;
            this.pic_Log1.TabStop = false;
            // 
            // tim_Connect
            // 
            this.tim_Connect.Enabled = true;
            this.tim_Connect.Interval = 1000;
            this.tim_Connect.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lb_TemUnit
            // 
            this.lb_TemUnit.AutoSize = true;
            this.lb_TemUnit.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_TemUnit.Location = new System.Drawing.Point(516, 72);
            this.lb_TemUnit.Name = "lb_TemUnit";
            this.lb_TemUnit.Size = new System.Drawing.Size(21, 22);
            this.lb_TemUnit.TabIndex = 274;
            this.lb_TemUnit.Text = "0";
            // 
            // FrmRegulate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TORBENIA.Properties.Resources.SecondFrm;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(670, 415);
            this.Controls.Add(this.lb_TemUnit);
            this.Controls.Add(this.pic_Log2);
            this.Controls.Add(this.pic_Close);
            this.Controls.Add(this.pic_Log1);
            this.Controls.Add(this.rtbNote);
            this.Controls.Add(this.lb_Resulate);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.Num_RegulateT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRegulate";
            this.Text = "SensorAdjustment";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRegulate_FormClosed);
            this.Load += new System.EventHandler(this.FrmRegulate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Num_RegulateT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Log2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Log1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.NumericUpDown Num_RegulateT;
        private System.Windows.Forms.Button btn_Set;
        internal System.Windows.Forms.Label lb_Resulate;
        private System.Windows.Forms.RichTextBox rtbNote;
        private System.Windows.Forms.PictureBox pic_Log2;
        private System.Windows.Forms.PictureBox pic_Close;
        private System.Windows.Forms.PictureBox pic_Log1;
        private System.Windows.Forms.Timer tim_Connect;
        internal System.Windows.Forms.Label lb_TemUnit;
    }
}
