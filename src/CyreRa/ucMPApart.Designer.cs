namespace CyreRa
{
    partial class ucMPApart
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
            this.txtApart = new System.Windows.Forms.TextBox();
            this.txtContato = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkRemove = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtApart
            // 
            this.txtApart.Location = new System.Drawing.Point(88, 3);
            this.txtApart.Name = "txtApart";
            this.txtApart.Size = new System.Drawing.Size(100, 20);
            this.txtApart.TabIndex = 0;
            // 
            // txtContato
            // 
            this.txtContato.Location = new System.Drawing.Point(255, 3);
            this.txtContato.Name = "txtContato";
            this.txtContato.Size = new System.Drawing.Size(100, 20);
            this.txtContato.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Apartamento";
            // 
            // linkRemove
            // 
            this.linkRemove.ActiveLinkColor = System.Drawing.Color.Blue;
            this.linkRemove.AutoSize = true;
            this.linkRemove.LinkColor = System.Drawing.Color.Red;
            this.linkRemove.Location = new System.Drawing.Point(372, 6);
            this.linkRemove.Name = "linkRemove";
            this.linkRemove.Size = new System.Drawing.Size(14, 13);
            this.linkRemove.TabIndex = 3;
            this.linkRemove.TabStop = true;
            this.linkRemove.Text = "X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Contato";
            // 
            // ucMPApart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.linkRemove);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtContato);
            this.Controls.Add(this.txtApart);
            this.Name = "ucMPApart";
            this.Size = new System.Drawing.Size(389, 29);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtApart;
        private System.Windows.Forms.TextBox txtContato;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkRemove;
        private System.Windows.Forms.Label label2;

    }
}
