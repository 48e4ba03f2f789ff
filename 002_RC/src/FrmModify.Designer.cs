namespace RC
{
    partial class FrmModify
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModify));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_AlarmDown3_1 = new System.Windows.Forms.TextBox();
            this.txt_AlarmDown2_1 = new System.Windows.Forms.TextBox();
            this.txt_AlarmUp2_1 = new System.Windows.Forms.TextBox();
            this.txt_AlarmUp3_1 = new System.Windows.Forms.TextBox();
            this.txt_AlarmUp4_1 = new System.Windows.Forms.TextBox();
            this.lb_Low3 = new System.Windows.Forms.Label();
            this.lb_Low2 = new System.Windows.Forms.Label();
            this.lb_High4 = new System.Windows.Forms.Label();
            this.lb_High3 = new System.Windows.Forms.Label();
            this.lb_High2 = new System.Windows.Forms.Label();
            this.lb_TemUnit5 = new System.Windows.Forms.Label();
            this.lb_TemUnit4 = new System.Windows.Forms.Label();
            this.lb_TemUnit1 = new System.Windows.Forms.Label();
            this.lb_TemUnit2 = new System.Windows.Forms.Label();
            this.lb_TemUnit3 = new System.Windows.Forms.Label();
            this.txt_AlarmDown3 = new System.Windows.Forms.TextBox();
            this.txt_AlarmDown2 = new System.Windows.Forms.TextBox();
            this.txt_AlarmUp4 = new System.Windows.Forms.TextBox();
            this.txt_AlarmUp3 = new System.Windows.Forms.TextBox();
            this.txt_AlarmUp2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txt_AlarmDown3_1);
            this.panel1.Controls.Add(this.txt_AlarmDown2_1);
            this.panel1.Controls.Add(this.txt_AlarmUp2_1);
            this.panel1.Controls.Add(this.txt_AlarmUp3_1);
            this.panel1.Controls.Add(this.txt_AlarmUp4_1);
            this.panel1.Controls.Add(this.lb_Low3);
            this.panel1.Controls.Add(this.lb_Low2);
            this.panel1.Controls.Add(this.lb_High4);
            this.panel1.Controls.Add(this.lb_High3);
            this.panel1.Controls.Add(this.lb_High2);
            this.panel1.Controls.Add(this.lb_TemUnit5);
            this.panel1.Controls.Add(this.lb_TemUnit4);
            this.panel1.Controls.Add(this.lb_TemUnit1);
            this.panel1.Controls.Add(this.lb_TemUnit2);
            this.panel1.Controls.Add(this.lb_TemUnit3);
            this.panel1.Controls.Add(this.txt_AlarmDown3);
            this.panel1.Controls.Add(this.txt_AlarmDown2);
            this.panel1.Controls.Add(this.txt_AlarmUp4);
            this.panel1.Controls.Add(this.txt_AlarmUp3);
            this.panel1.Controls.Add(this.txt_AlarmUp2);
            this.panel1.Location = new System.Drawing.Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(231, 178);
            this.panel1.TabIndex = 264;
            // 
            // txt_AlarmDown3_1
            // 
            this.txt_AlarmDown3_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmDown3_1.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmDown3_1.Location = new System.Drawing.Point(143, 146);
            this.txt_AlarmDown3_1.Name = "txt_AlarmDown3_1";
            this.txt_AlarmDown3_1.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmDown3_1.TabIndex = 283;
            this.txt_AlarmDown3_1.Visible = false;
            // 
            // txt_AlarmDown2_1
            // 
            this.txt_AlarmDown2_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmDown2_1.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmDown2_1.Location = new System.Drawing.Point(143, 115);
            this.txt_AlarmDown2_1.Name = "txt_AlarmDown2_1";
            this.txt_AlarmDown2_1.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmDown2_1.TabIndex = 282;
            this.txt_AlarmDown2_1.Visible = false;
            // 
            // txt_AlarmUp2_1
            // 
            this.txt_AlarmUp2_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmUp2_1.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmUp2_1.Location = new System.Drawing.Point(142, 77);
            this.txt_AlarmUp2_1.Name = "txt_AlarmUp2_1";
            this.txt_AlarmUp2_1.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmUp2_1.TabIndex = 281;
            this.txt_AlarmUp2_1.Visible = false;
            // 
            // txt_AlarmUp3_1
            // 
            this.txt_AlarmUp3_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmUp3_1.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmUp3_1.Location = new System.Drawing.Point(142, 46);
            this.txt_AlarmUp3_1.Name = "txt_AlarmUp3_1";
            this.txt_AlarmUp3_1.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmUp3_1.TabIndex = 280;
            this.txt_AlarmUp3_1.Visible = false;
            // 
            // txt_AlarmUp4_1
            // 
            this.txt_AlarmUp4_1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmUp4_1.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmUp4_1.Location = new System.Drawing.Point(142, 16);
            this.txt_AlarmUp4_1.Name = "txt_AlarmUp4_1";
            this.txt_AlarmUp4_1.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmUp4_1.TabIndex = 279;
            this.txt_AlarmUp4_1.Visible = false;
            // 
            // lb_Low3
            // 
            this.lb_Low3.AutoSize = true;
            this.lb_Low3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Low3.ForeColor = System.Drawing.Color.Snow;
            this.lb_Low3.Location = new System.Drawing.Point(7, 149);
            this.lb_Low3.Name = "lb_Low3";
            this.lb_Low3.Size = new System.Drawing.Size(114, 15);
            this.lb_Low3.TabIndex = 278;
            this.lb_Low3.Text = "Temperature Low2";
            // 
            // lb_Low2
            // 
            this.lb_Low2.AutoSize = true;
            this.lb_Low2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Low2.ForeColor = System.Drawing.Color.Snow;
            this.lb_Low2.Location = new System.Drawing.Point(7, 118);
            this.lb_Low2.Name = "lb_Low2";
            this.lb_Low2.Size = new System.Drawing.Size(114, 15);
            this.lb_Low2.TabIndex = 277;
            this.lb_Low2.Text = "Temperature Low1";
            // 
            // lb_High4
            // 
            this.lb_High4.AutoSize = true;
            this.lb_High4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_High4.ForeColor = System.Drawing.Color.Snow;
            this.lb_High4.Location = new System.Drawing.Point(7, 19);
            this.lb_High4.Name = "lb_High4";
            this.lb_High4.Size = new System.Drawing.Size(115, 15);
            this.lb_High4.TabIndex = 276;
            this.lb_High4.Text = "Temperature High3";
            // 
            // lb_High3
            // 
            this.lb_High3.AutoSize = true;
            this.lb_High3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_High3.ForeColor = System.Drawing.Color.Snow;
            this.lb_High3.Location = new System.Drawing.Point(7, 49);
            this.lb_High3.Name = "lb_High3";
            this.lb_High3.Size = new System.Drawing.Size(115, 15);
            this.lb_High3.TabIndex = 275;
            this.lb_High3.Text = "Temperature High2";
            // 
            // lb_High2
            // 
            this.lb_High2.AutoSize = true;
            this.lb_High2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_High2.ForeColor = System.Drawing.Color.Snow;
            this.lb_High2.Location = new System.Drawing.Point(7, 76);
            this.lb_High2.Name = "lb_High2";
            this.lb_High2.Size = new System.Drawing.Size(115, 15);
            this.lb_High2.TabIndex = 274;
            this.lb_High2.Text = "Temperature High1";
            // 
            // lb_TemUnit5
            // 
            this.lb_TemUnit5.AutoSize = true;
            this.lb_TemUnit5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_TemUnit5.ForeColor = System.Drawing.Color.Snow;
            this.lb_TemUnit5.Location = new System.Drawing.Point(203, 149);
            this.lb_TemUnit5.Name = "lb_TemUnit5";
            this.lb_TemUnit5.Size = new System.Drawing.Size(15, 15);
            this.lb_TemUnit5.TabIndex = 273;
            this.lb_TemUnit5.Text = "C";
            // 
            // lb_TemUnit4
            // 
            this.lb_TemUnit4.AutoSize = true;
            this.lb_TemUnit4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_TemUnit4.ForeColor = System.Drawing.Color.Snow;
            this.lb_TemUnit4.Location = new System.Drawing.Point(203, 118);
            this.lb_TemUnit4.Name = "lb_TemUnit4";
            this.lb_TemUnit4.Size = new System.Drawing.Size(15, 15);
            this.lb_TemUnit4.TabIndex = 272;
            this.lb_TemUnit4.Text = "C";
            // 
            // lb_TemUnit1
            // 
            this.lb_TemUnit1.AutoSize = true;
            this.lb_TemUnit1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_TemUnit1.ForeColor = System.Drawing.Color.Snow;
            this.lb_TemUnit1.Location = new System.Drawing.Point(204, 19);
            this.lb_TemUnit1.Name = "lb_TemUnit1";
            this.lb_TemUnit1.Size = new System.Drawing.Size(15, 15);
            this.lb_TemUnit1.TabIndex = 271;
            this.lb_TemUnit1.Text = "C";
            // 
            // lb_TemUnit2
            // 
            this.lb_TemUnit2.AutoSize = true;
            this.lb_TemUnit2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_TemUnit2.ForeColor = System.Drawing.Color.Snow;
            this.lb_TemUnit2.Location = new System.Drawing.Point(204, 49);
            this.lb_TemUnit2.Name = "lb_TemUnit2";
            this.lb_TemUnit2.Size = new System.Drawing.Size(15, 15);
            this.lb_TemUnit2.TabIndex = 270;
            this.lb_TemUnit2.Text = "C";
            // 
            // lb_TemUnit3
            // 
            this.lb_TemUnit3.AutoSize = true;
            this.lb_TemUnit3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_TemUnit3.ForeColor = System.Drawing.Color.Snow;
            this.lb_TemUnit3.Location = new System.Drawing.Point(204, 80);
            this.lb_TemUnit3.Name = "lb_TemUnit3";
            this.lb_TemUnit3.Size = new System.Drawing.Size(15, 15);
            this.lb_TemUnit3.TabIndex = 267;
            this.lb_TemUnit3.Text = "C";
            // 
            // txt_AlarmDown3
            // 
            this.txt_AlarmDown3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmDown3.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmDown3.Location = new System.Drawing.Point(143, 146);
            this.txt_AlarmDown3.Name = "txt_AlarmDown3";
            this.txt_AlarmDown3.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmDown3.TabIndex = 269;
            // 
            // txt_AlarmDown2
            // 
            this.txt_AlarmDown2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmDown2.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmDown2.Location = new System.Drawing.Point(143, 115);
            this.txt_AlarmDown2.Name = "txt_AlarmDown2";
            this.txt_AlarmDown2.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmDown2.TabIndex = 268;
            // 
            // txt_AlarmUp4
            // 
            this.txt_AlarmUp4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmUp4.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmUp4.Location = new System.Drawing.Point(142, 16);
            this.txt_AlarmUp4.Name = "txt_AlarmUp4";
            this.txt_AlarmUp4.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmUp4.TabIndex = 266;
            // 
            // txt_AlarmUp3
            // 
            this.txt_AlarmUp3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmUp3.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmUp3.Location = new System.Drawing.Point(142, 46);
            this.txt_AlarmUp3.Name = "txt_AlarmUp3";
            this.txt_AlarmUp3.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmUp3.TabIndex = 265;
            // 
            // txt_AlarmUp2
            // 
            this.txt_AlarmUp2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_AlarmUp2.ForeColor = System.Drawing.Color.Snow;
            this.txt_AlarmUp2.Location = new System.Drawing.Point(142, 77);
            this.txt_AlarmUp2.Name = "txt_AlarmUp2";
            this.txt_AlarmUp2.Size = new System.Drawing.Size(55, 21);
            this.txt_AlarmUp2.TabIndex = 264;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Snow;
            this.button1.Location = new System.Drawing.Point(127, 186);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 283;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Save.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.ForeColor = System.Drawing.Color.Snow;
            this.btn_Save.Location = new System.Drawing.Point(27, 186);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 282;
            this.btn_Save.Text = "Modify";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // FrmModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(234, 212);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModify";
            this.Text = "ThresholdMod";
            this.Load += new System.EventHandler(this.FrmModification_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lb_Low3;
        private System.Windows.Forms.Label lb_Low2;
        private System.Windows.Forms.Label lb_High4;
        private System.Windows.Forms.Label lb_High3;
        private System.Windows.Forms.Label lb_High2;
        private System.Windows.Forms.Label lb_TemUnit5;
        private System.Windows.Forms.Label lb_TemUnit4;
        private System.Windows.Forms.Label lb_TemUnit1;
        private System.Windows.Forms.Label lb_TemUnit2;
        private System.Windows.Forms.Label lb_TemUnit3;
        private System.Windows.Forms.TextBox txt_AlarmDown3;
        private System.Windows.Forms.TextBox txt_AlarmDown2;
        private System.Windows.Forms.TextBox txt_AlarmUp4;
        private System.Windows.Forms.TextBox txt_AlarmUp3;
        private System.Windows.Forms.TextBox txt_AlarmUp2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.TextBox txt_AlarmDown3_1;
        private System.Windows.Forms.TextBox txt_AlarmDown2_1;
        private System.Windows.Forms.TextBox txt_AlarmUp2_1;
        private System.Windows.Forms.TextBox txt_AlarmUp3_1;
        private System.Windows.Forms.TextBox txt_AlarmUp4_1;
    }
}
