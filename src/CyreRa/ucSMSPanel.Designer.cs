namespace CyreRa
{
    partial class ucSMSPanel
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
            this.btAdd = new System.Windows.Forms.Button();
            this.listAlarme = new System.Windows.Forms.ListBox();
            this.btClear = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(125, 10);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(45, 23);
            this.btAdd.TabIndex = 17;
            this.btAdd.Text = "->";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // listAlarme
            // 
            this.listAlarme.FormattingEnabled = true;
            this.listAlarme.Location = new System.Drawing.Point(192, 12);
            this.listAlarme.Name = "listAlarme";
            this.listAlarme.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listAlarme.Size = new System.Drawing.Size(147, 121);
            this.listAlarme.TabIndex = 16;
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(19, 90);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(100, 23);
            this.btClear.TabIndex = 15;
            this.btClear.Text = "Limpar agenda";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(19, 50);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(100, 23);
            this.btDelete.TabIndex = 14;
            this.btDelete.Text = "Deletar";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // txtItem
            // 
            this.txtItem.AcceptsReturn = true;
            this.txtItem.Location = new System.Drawing.Point(19, 12);
            this.txtItem.MaxLength = 16;
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(100, 20);
            this.txtItem.TabIndex = 13;
            this.txtItem.TextChanged += new System.EventHandler(this.txtItem_TextChanged);
            this.txtItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            // 
            // ucSMSPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.listAlarme);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.txtItem);
            this.Name = "ucSMSPanel";
            this.Size = new System.Drawing.Size(350, 198);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btAdd;
        public System.Windows.Forms.ListBox listAlarme;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.TextBox txtItem;
    }
}
