namespace CyreRa
{
    partial class ucGRPSPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chExclusiveGPRS = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtAPN = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.txtKeepAliveTime = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chExclusiveGPRS
            // 
            this.chExclusiveGPRS.AutoSize = true;
            this.chExclusiveGPRS.Location = new System.Drawing.Point(293, 8);
            this.chExclusiveGPRS.Name = "chExclusiveGPRS";
            this.chExclusiveGPRS.Size = new System.Drawing.Size(104, 17);
            this.chExclusiveGPRS.TabIndex = 37;
            this.chExclusiveGPRS.Text = "Exclusivo GPRS";
            this.chExclusiveGPRS.UseVisualStyleBackColor = true;
            this.chExclusiveGPRS.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(17, 161);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(32, 13);
            this.label39.TabIndex = 36;
            this.label39.Text = "Porta";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(117, 158);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 20);
            this.txtPort.TabIndex = 35;
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidNumeric);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(17, 135);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(45, 13);
            this.label38.TabIndex = 34;
            this.label38.Text = "IP/DNS";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(117, 132);
            this.txtIP.MaxLength = 64;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(209, 20);
            this.txtIP.TabIndex = 33;
            this.txtIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidChar);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(17, 110);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(29, 13);
            this.label37.TabIndex = 32;
            this.label37.Text = "APN";
            // 
            // txtAPN
            // 
            this.txtAPN.Location = new System.Drawing.Point(117, 107);
            this.txtAPN.MaxLength = 32;
            this.txtAPN.Name = "txtAPN";
            this.txtAPN.Size = new System.Drawing.Size(100, 20);
            this.txtAPN.TabIndex = 31;
            this.txtAPN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidChar);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(17, 84);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(38, 13);
            this.label36.TabIndex = 30;
            this.label36.Text = "Senha";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(117, 81);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(100, 20);
            this.txtPassword.TabIndex = 29;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidChar);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(17, 58);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(43, 13);
            this.label35.TabIndex = 28;
            this.label35.Text = "Usuário";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(117, 55);
            this.txtUser.MaxLength = 32;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(100, 20);
            this.txtUser.TabIndex = 27;
            this.txtUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidChar);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(17, 32);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 13);
            this.label34.TabIndex = 26;
            this.label34.Text = "Conta";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(117, 29);
            this.txtAccount.MaxLength = 4;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(100, 20);
            this.txtAccount.TabIndex = 25;
            this.txtAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidNumeric);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(17, 6);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(44, 13);
            this.label31.TabIndex = 24;
            this.label31.Text = "Numero";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(117, 3);
            this.txtNumber.MaxLength = 16;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(100, 20);
            this.txtNumber.TabIndex = 23;
            this.txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidNumeric);
            // 
            // txtKeepAliveTime
            // 
            this.txtKeepAliveTime.Location = new System.Drawing.Point(117, 184);
            this.txtKeepAliveTime.MaxLength = 3;
            this.txtKeepAliveTime.Name = "txtKeepAliveTime";
            this.txtKeepAliveTime.Size = new System.Drawing.Size(100, 20);
            this.txtKeepAliveTime.TabIndex = 38;
            this.txtKeepAliveTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidNumeric);
            this.txtKeepAliveTime.Leave += new System.EventHandler(this.txtKeepAliveTime_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Tempo Keep Alive";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(223, 187);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 40;
            this.label2.Text = "( seg. )";
            // 
            // ucGRPSPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtKeepAliveTime);
            this.Controls.Add(this.chExclusiveGPRS);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.txtAPN);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.txtNumber);
            this.Name = "ucGRPSPanel";
            this.Size = new System.Drawing.Size(409, 268);
            this.Load += new System.EventHandler(this.ucGRPSPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label39;
        public System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label38;
        public System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label label37;
        public System.Windows.Forms.TextBox txtAPN;
        private System.Windows.Forms.Label label36;
        public System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label35;
        public System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label label34;
        public System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.TextBox txtNumber;
        public System.Windows.Forms.CheckBox chExclusiveGPRS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtKeepAliveTime;
    }
}
