namespace CyreRa
{
    partial class frmWriteTag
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblApart = new System.Windows.Forms.Label();
            this.txtApart = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btGravar = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblApart
            // 
            this.lblApart.AutoSize = true;
            this.lblApart.Location = new System.Drawing.Point(12, 15);
            this.lblApart.Name = "lblApart";
            this.lblApart.Size = new System.Drawing.Size(70, 13);
            this.lblApart.TabIndex = 0;
            this.lblApart.Text = "Apartamento:";
            // 
            // txtApart
            // 
            this.txtApart.Location = new System.Drawing.Point(95, 12);
            this.txtApart.MaxLength = 16;
            this.txtApart.Name = "txtApart";
            this.txtApart.Size = new System.Drawing.Size(130, 20);
            this.txtApart.TabIndex = 1;
            this.txtApart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtApart_KeyPress);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 42);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(210, 13);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "Aproxime a tag do leitor e clique em Gravar.";
            // 
            // btGravar
            // 
            this.btGravar.Location = new System.Drawing.Point(69, 68);
            this.btGravar.Name = "btGravar";
            this.btGravar.Size = new System.Drawing.Size(75, 23);
            this.btGravar.TabIndex = 3;
            this.btGravar.Text = "Gravar";
            this.btGravar.UseVisualStyleBackColor = true;
            this.btGravar.Click += new System.EventHandler(this.btGravar_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(150, 68);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 4;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // frmWriteTag
            // 
            this.AcceptButton = this.btGravar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(240, 104);
            this.Controls.Add(this.lblApart);
            this.Controls.Add(this.txtApart);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btGravar);
            this.Controls.Add(this.btCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWriteTag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gravar tag";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblApart;
        internal System.Windows.Forms.TextBox txtApart;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btGravar;
        private System.Windows.Forms.Button btCancelar;
    }
}
