namespace RC
{
    partial class FrmExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExport));
            this.pic_Close = new System.Windows.Forms.PictureBox();
            this.pic_Excel = new System.Windows.Forms.PictureBox();
            this.pic_Back = new System.Windows.Forms.PictureBox();
            this.lb_Export = new System.Windows.Forms.Label();
            this.pic_PDF = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Excel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PDF)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Close
            // 
            this.pic_Close.BackColor = System.Drawing.Color.Transparent;
            this.pic_Close.Image = global::TORBENIA.Properties.Resources.close1;
            this.pic_Close.Location = new System.Drawing.Point(638, 4);
            this.pic_Close.Name = "pic_Close";
            this.pic_Close.Size = new System.Drawing.Size(23, 24);
            this.pic_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Close.TabIndex = 1;
            this.pic_Close.TabStop = false;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            // 
            // pic_Excel
            // 
            this.pic_Excel.BackColor = System.Drawing.Color.Transparent;
            this.pic_Excel.Location = new System.Drawing.Point(231, 203);
            this.pic_Excel.Name = "pic_Excel";
            this.pic_Excel.Size = new System.Drawing.Size(54, 54);
            this.pic_Excel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Excel.TabIndex = 5;
            this.pic_Excel.TabStop = false;
            this.pic_Excel.Click += new System.EventHandler(this.pic_Excel_Click);
            this.pic_Excel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Excel_MouseDown);
            this.pic_Excel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_Excel_MouseUp);
            // 
            // pic_Back
            // 
            this.pic_Back.BackColor = System.Drawing.Color.Transparent;
            this.pic_Back.Location = new System.Drawing.Point(524, 320);
            this.pic_Back.Name = "pic_Back";
            this.pic_Back.Size = new System.Drawing.Size(54, 55);
            this.pic_Back.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Back.TabIndex = 7;
            this.pic_Back.TabStop = false;
            this.pic_Back.Click += new System.EventHandler(this.pic_Back_Click);
            // 
            // lb_Export
            // 
            this.lb_Export.AutoSize = true;
            this.lb_Export.BackColor = System.Drawing.Color.Transparent;
            this.lb_Export.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Export.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lb_Export.Location = new System.Drawing.Point(44, 111);
            this.lb_Export.Name = "lb_Export";
            this.lb_Export.Size = new System.Drawing.Size(188, 34);
            this.lb_Export.TabIndex = 18;
            this.lb_Export.Text = "Export Data:";
            // 
            // pic_PDF
            // 
            this.pic_PDF.BackColor = System.Drawing.Color.Transparent;
            this.pic_PDF.Location = new System.Drawing.Point(382, 203);
            this.pic_PDF.Name = "pic_PDF";
            this.pic_PDF.Size = new System.Drawing.Size(54, 54);
            this.pic_PDF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_PDF.TabIndex = 19;
            this.pic_PDF.TabStop = false;
            this.pic_PDF.Click += new System.EventHandler(this.pic_PDF_Click);
            this.pic_PDF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_PDF_MouseDown);
            this.pic_PDF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_PDF_MouseUp);
            // 
            // FrmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(670, 417);
            this.Controls.Add(this.pic_PDF);
            this.Controls.Add(this.lb_Export);
            this.Controls.Add(this.pic_Back);
            this.Controls.Add(this.pic_Excel);
            this.Controls.Add(this.pic_Close);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export/Import";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmExport_FormClosed);
            this.Load += new System.EventHandler(this.FrmExport_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmExport_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmExport_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Excel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PDF)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pic_Close;
        private System.Windows.Forms.PictureBox pic_Excel;
        private System.Windows.Forms.PictureBox pic_Back;
        private System.Windows.Forms.Label lb_Export;
        private System.Windows.Forms.PictureBox pic_PDF;
    }
}
