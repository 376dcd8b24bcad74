namespace CyreRa
{
    partial class frmAvaliableWifi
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
            this.lvRedes = new System.Windows.Forms.ListView();
            this.colRede = new System.Windows.Forms.ColumnHeader();
            this.colSinal = new System.Windows.Forms.ColumnHeader();
            this.btAtualizar = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvRedes
            // 
            this.lvRedes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRede,
            this.colSinal});
            this.lvRedes.FullRowSelect = true;
            this.lvRedes.HideSelection = false;
            this.lvRedes.Location = new System.Drawing.Point(12, 12);
            this.lvRedes.MultiSelect = false;
            this.lvRedes.Name = "lvRedes";
            this.lvRedes.Size = new System.Drawing.Size(300, 200);
            this.lvRedes.TabIndex = 0;
            this.lvRedes.UseCompatibleStateImageBehavior = false;
            this.lvRedes.View = System.Windows.Forms.View.Details;
            this.lvRedes.SelectedIndexChanged += new System.EventHandler(this.lvRedes_SelectedIndexChanged);
            this.lvRedes.DoubleClick += new System.EventHandler(this.lvRedes_DoubleClick);
            // 
            // colRede
            // 
            this.colRede.Text = "Rede";
            this.colRede.Width = 200;
            // 
            // colSinal
            // 
            this.colSinal.Text = "Sinal";
            this.colSinal.Width = 80;
            // 
            // btAtualizar
            // 
            this.btAtualizar.Location = new System.Drawing.Point(12, 222);
            this.btAtualizar.Name = "btAtualizar";
            this.btAtualizar.Size = new System.Drawing.Size(75, 23);
            this.btAtualizar.TabIndex = 1;
            this.btAtualizar.Text = "Atualizar";
            this.btAtualizar.UseVisualStyleBackColor = true;
            this.btAtualizar.Click += new System.EventHandler(this.btAtualizar_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Enabled = false;
            this.btOK.Location = new System.Drawing.Point(156, 222);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(237, 222);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 3;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // frmAvaliableWifi
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(324, 257);
            this.Controls.Add(this.lvRedes);
            this.Controls.Add(this.btAtualizar);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAvaliableWifi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Redes Wi-Fi disponíveis";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListView lvRedes;
        private System.Windows.Forms.ColumnHeader colRede;
        private System.Windows.Forms.ColumnHeader colSinal;
        private System.Windows.Forms.Button btAtualizar;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancelar;
    }
}
