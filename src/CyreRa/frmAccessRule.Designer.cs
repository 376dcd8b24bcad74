namespace CyreRa
{
    partial class frmAccessRule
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
            this.lblApartamento = new System.Windows.Forms.Label();
            this.lblEntrada = new System.Windows.Forms.Label();
            this.cbEntrada = new System.Windows.Forms.ComboBox();
            this.lblSaida = new System.Windows.Forms.Label();
            this.cbSaida = new System.Windows.Forms.ComboBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.btLerTag = new System.Windows.Forms.Button();
            this.lblInicio = new System.Windows.Forms.Label();
            this.lblFim = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.chDataInicio = new System.Windows.Forms.CheckBox();
            this.dtpDataInicio = new System.Windows.Forms.DateTimePicker();
            this.chDataFim = new System.Windows.Forms.CheckBox();
            this.dtpDataFim = new System.Windows.Forms.DateTimePicker();
            this.lblHora = new System.Windows.Forms.Label();
            this.chHoraInicio = new System.Windows.Forms.CheckBox();
            this.dtpHoraInicio = new System.Windows.Forms.DateTimePicker();
            this.chHoraFim = new System.Windows.Forms.CheckBox();
            this.dtpHoraFim = new System.Windows.Forms.DateTimePicker();
            this.gbDias = new System.Windows.Forms.GroupBox();
            this.chDom = new System.Windows.Forms.CheckBox();
            this.chSeg = new System.Windows.Forms.CheckBox();
            this.chTer = new System.Windows.Forms.CheckBox();
            this.chQua = new System.Windows.Forms.CheckBox();
            this.chQui = new System.Windows.Forms.CheckBox();
            this.chSex = new System.Windows.Forms.CheckBox();
            this.chSab = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.gbDias.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblApartamento
            // 
            this.lblApartamento.AutoSize = true;
            this.lblApartamento.Location = new System.Drawing.Point(12, 12);
            this.lblApartamento.Name = "lblApartamento";
            this.lblApartamento.Size = new System.Drawing.Size(70, 13);
            this.lblApartamento.TabIndex = 0;
            this.lblApartamento.Text = "Apartamento:";
            // 
            // lblEntrada
            // 
            this.lblEntrada.AutoSize = true;
            this.lblEntrada.Location = new System.Drawing.Point(12, 42);
            this.lblEntrada.Name = "lblEntrada";
            this.lblEntrada.Size = new System.Drawing.Size(47, 13);
            this.lblEntrada.TabIndex = 1;
            this.lblEntrada.Text = "Entrada:";
            // 
            // cbEntrada
            // 
            this.cbEntrada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEntrada.FormattingEnabled = true;
            this.cbEntrada.Location = new System.Drawing.Point(100, 38);
            this.cbEntrada.Name = "cbEntrada";
            this.cbEntrada.Size = new System.Drawing.Size(221, 21);
            this.cbEntrada.TabIndex = 2;
            this.cbEntrada.SelectedIndexChanged += new System.EventHandler(this.cbEntrada_SelectedIndexChanged);
            // 
            // lblSaida
            // 
            this.lblSaida.AutoSize = true;
            this.lblSaida.Location = new System.Drawing.Point(12, 70);
            this.lblSaida.Name = "lblSaida";
            this.lblSaida.Size = new System.Drawing.Size(36, 13);
            this.lblSaida.TabIndex = 3;
            this.lblSaida.Text = "Saída:";
            // 
            // cbSaida
            // 
            this.cbSaida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaida.FormattingEnabled = true;
            this.cbSaida.Location = new System.Drawing.Point(100, 66);
            this.cbSaida.Name = "cbSaida";
            this.cbSaida.Size = new System.Drawing.Size(221, 21);
            this.cbSaida.TabIndex = 4;
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(12, 98);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(62, 13);
            this.lblSenha.TabIndex = 5;
            this.lblSenha.Text = "Senha/Tag:";
            // 
            // txtSenha
            // 
            this.txtSenha.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSenha.MaxLength = 16;
            this.txtSenha.Location = new System.Drawing.Point(100, 95);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new System.Drawing.Size(140, 20);
            this.txtSenha.TabIndex = 6;
            // 
            // btLerTag
            // 
            this.btLerTag.Location = new System.Drawing.Point(246, 93);
            this.btLerTag.Name = "btLerTag";
            this.btLerTag.Size = new System.Drawing.Size(75, 23);
            this.btLerTag.TabIndex = 7;
            this.btLerTag.Text = "Ler TAG";
            this.btLerTag.UseVisualStyleBackColor = true;
            this.btLerTag.Click += new System.EventHandler(this.btLerTag_Click);
            // 
            // lblInicio
            // 
            this.lblInicio.AutoSize = true;
            this.lblInicio.Location = new System.Drawing.Point(118, 124);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.Size = new System.Drawing.Size(34, 13);
            this.lblInicio.TabIndex = 8;
            this.lblInicio.Text = "Início";
            // 
            // lblFim
            // 
            this.lblFim.AutoSize = true;
            this.lblFim.Location = new System.Drawing.Point(236, 124);
            this.lblFim.Name = "lblFim";
            this.lblFim.Size = new System.Drawing.Size(23, 13);
            this.lblFim.TabIndex = 9;
            this.lblFim.Text = "Fim";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 145);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(33, 13);
            this.lblData.TabIndex = 10;
            this.lblData.Text = "Data:";
            // 
            // chDataInicio
            // 
            this.chDataInicio.AutoSize = true;
            this.chDataInicio.Location = new System.Drawing.Point(100, 147);
            this.chDataInicio.Name = "chDataInicio";
            this.chDataInicio.Size = new System.Drawing.Size(15, 14);
            this.chDataInicio.TabIndex = 11;
            this.chDataInicio.UseVisualStyleBackColor = true;
            this.chDataInicio.CheckedChanged += new System.EventHandler(this.chLimite_CheckedChanged);
            // 
            // dtpDataInicio
            // 
            this.dtpDataInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataInicio.Enabled = false;
            this.dtpDataInicio.Location = new System.Drawing.Point(118, 142);
            this.dtpDataInicio.Name = "dtpDataInicio";
            this.dtpDataInicio.Size = new System.Drawing.Size(95, 20);
            this.dtpDataInicio.TabIndex = 12;
            // 
            // chDataFim
            // 
            this.chDataFim.AutoSize = true;
            this.chDataFim.Location = new System.Drawing.Point(218, 147);
            this.chDataFim.Name = "chDataFim";
            this.chDataFim.Size = new System.Drawing.Size(15, 14);
            this.chDataFim.TabIndex = 13;
            this.chDataFim.UseVisualStyleBackColor = true;
            this.chDataFim.CheckedChanged += new System.EventHandler(this.chLimite_CheckedChanged);
            // 
            // dtpDataFim
            // 
            this.dtpDataFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataFim.Enabled = false;
            this.dtpDataFim.Location = new System.Drawing.Point(236, 142);
            this.dtpDataFim.Name = "dtpDataFim";
            this.dtpDataFim.Size = new System.Drawing.Size(95, 20);
            this.dtpDataFim.TabIndex = 14;
            // 
            // lblHora
            // 
            this.lblHora.AutoSize = true;
            this.lblHora.Location = new System.Drawing.Point(12, 171);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new System.Drawing.Size(33, 13);
            this.lblHora.TabIndex = 15;
            this.lblHora.Text = "Hora:";
            // 
            // chHoraInicio
            // 
            this.chHoraInicio.AutoSize = true;
            this.chHoraInicio.Location = new System.Drawing.Point(100, 173);
            this.chHoraInicio.Name = "chHoraInicio";
            this.chHoraInicio.Size = new System.Drawing.Size(15, 14);
            this.chHoraInicio.TabIndex = 16;
            this.chHoraInicio.UseVisualStyleBackColor = true;
            this.chHoraInicio.CheckedChanged += new System.EventHandler(this.chLimite_CheckedChanged);
            // 
            // dtpHoraInicio
            // 
            this.dtpHoraInicio.CustomFormat = "HH:mm";
            this.dtpHoraInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHoraInicio.ShowUpDown = true;
            this.dtpHoraInicio.Enabled = false;
            this.dtpHoraInicio.Location = new System.Drawing.Point(118, 168);
            this.dtpHoraInicio.Name = "dtpHoraInicio";
            this.dtpHoraInicio.Size = new System.Drawing.Size(95, 20);
            this.dtpHoraInicio.TabIndex = 17;
            // 
            // chHoraFim
            // 
            this.chHoraFim.AutoSize = true;
            this.chHoraFim.Location = new System.Drawing.Point(218, 173);
            this.chHoraFim.Name = "chHoraFim";
            this.chHoraFim.Size = new System.Drawing.Size(15, 14);
            this.chHoraFim.TabIndex = 18;
            this.chHoraFim.UseVisualStyleBackColor = true;
            this.chHoraFim.CheckedChanged += new System.EventHandler(this.chLimite_CheckedChanged);
            // 
            // dtpHoraFim
            // 
            this.dtpHoraFim.CustomFormat = "HH:mm";
            this.dtpHoraFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHoraFim.ShowUpDown = true;
            this.dtpHoraFim.Enabled = false;
            this.dtpHoraFim.Location = new System.Drawing.Point(236, 168);
            this.dtpHoraFim.Name = "dtpHoraFim";
            this.dtpHoraFim.Size = new System.Drawing.Size(95, 20);
            this.dtpHoraFim.TabIndex = 19;
            // 
            // gbDias
            // 
            this.gbDias.Controls.Add(this.chDom);
            this.gbDias.Controls.Add(this.chSeg);
            this.gbDias.Controls.Add(this.chTer);
            this.gbDias.Controls.Add(this.chQua);
            this.gbDias.Controls.Add(this.chQui);
            this.gbDias.Controls.Add(this.chSex);
            this.gbDias.Controls.Add(this.chSab);
            this.gbDias.Location = new System.Drawing.Point(12, 198);
            this.gbDias.Name = "gbDias";
            this.gbDias.Size = new System.Drawing.Size(330, 48);
            this.gbDias.TabIndex = 20;
            this.gbDias.Text = "Dias da semana";
            // 
            // chDom
            // 
            this.chDom.AutoSize = true;
            this.chDom.Checked = true;
            this.chDom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chDom.Location = new System.Drawing.Point(8, 20);
            this.chDom.Name = "chDom";
            this.chDom.Size = new System.Drawing.Size(44, 17);
            this.chDom.TabIndex = 21;
            this.chDom.Text = "Dom";
            this.chDom.UseVisualStyleBackColor = true;
            // 
            // chSeg
            // 
            this.chSeg.AutoSize = true;
            this.chSeg.Checked = true;
            this.chSeg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chSeg.Location = new System.Drawing.Point(54, 20);
            this.chSeg.Name = "chSeg";
            this.chSeg.Size = new System.Drawing.Size(44, 17);
            this.chSeg.TabIndex = 22;
            this.chSeg.Text = "Seg";
            this.chSeg.UseVisualStyleBackColor = true;
            // 
            // chTer
            // 
            this.chTer.AutoSize = true;
            this.chTer.Checked = true;
            this.chTer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chTer.Location = new System.Drawing.Point(100, 20);
            this.chTer.Name = "chTer";
            this.chTer.Size = new System.Drawing.Size(44, 17);
            this.chTer.TabIndex = 23;
            this.chTer.Text = "Ter";
            this.chTer.UseVisualStyleBackColor = true;
            // 
            // chQua
            // 
            this.chQua.AutoSize = true;
            this.chQua.Checked = true;
            this.chQua.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chQua.Location = new System.Drawing.Point(146, 20);
            this.chQua.Name = "chQua";
            this.chQua.Size = new System.Drawing.Size(44, 17);
            this.chQua.TabIndex = 24;
            this.chQua.Text = "Qua";
            this.chQua.UseVisualStyleBackColor = true;
            // 
            // chQui
            // 
            this.chQui.AutoSize = true;
            this.chQui.Checked = true;
            this.chQui.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chQui.Location = new System.Drawing.Point(192, 20);
            this.chQui.Name = "chQui";
            this.chQui.Size = new System.Drawing.Size(44, 17);
            this.chQui.TabIndex = 25;
            this.chQui.Text = "Qui";
            this.chQui.UseVisualStyleBackColor = true;
            // 
            // chSex
            // 
            this.chSex.AutoSize = true;
            this.chSex.Checked = true;
            this.chSex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chSex.Location = new System.Drawing.Point(238, 20);
            this.chSex.Name = "chSex";
            this.chSex.Size = new System.Drawing.Size(44, 17);
            this.chSex.TabIndex = 26;
            this.chSex.Text = "Sex";
            this.chSex.UseVisualStyleBackColor = true;
            // 
            // chSab
            // 
            this.chSab.AutoSize = true;
            this.chSab.Checked = true;
            this.chSab.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chSab.Location = new System.Drawing.Point(284, 20);
            this.chSab.Name = "chSab";
            this.chSab.Size = new System.Drawing.Size(44, 17);
            this.chSab.TabIndex = 27;
            this.chSab.Text = "Sáb";
            this.chSab.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(186, 258);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 28;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(267, 258);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(75, 23);
            this.btCancelar.TabIndex = 29;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            // 
            // frmAccessRule
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(354, 293);
            this.Controls.Add(this.lblApartamento);
            this.Controls.Add(this.lblEntrada);
            this.Controls.Add(this.cbEntrada);
            this.Controls.Add(this.lblSaida);
            this.Controls.Add(this.cbSaida);
            this.Controls.Add(this.lblSenha);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.btLerTag);
            this.Controls.Add(this.lblInicio);
            this.Controls.Add(this.lblFim);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.chDataInicio);
            this.Controls.Add(this.dtpDataInicio);
            this.Controls.Add(this.chDataFim);
            this.Controls.Add(this.dtpDataFim);
            this.Controls.Add(this.lblHora);
            this.Controls.Add(this.chHoraInicio);
            this.Controls.Add(this.dtpHoraInicio);
            this.Controls.Add(this.chHoraFim);
            this.Controls.Add(this.dtpHoraFim);
            this.Controls.Add(this.gbDias);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccessRule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Regra de acesso";
            this.Load += new System.EventHandler(this.frmAccessRule_Load);
            this.gbDias.ResumeLayout(false);
            this.gbDias.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblApartamento;
        private System.Windows.Forms.Label lblEntrada;
        internal System.Windows.Forms.ComboBox cbEntrada;
        private System.Windows.Forms.Label lblSaida;
        internal System.Windows.Forms.ComboBox cbSaida;
        private System.Windows.Forms.Label lblSenha;
        internal System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Button btLerTag;
        private System.Windows.Forms.Label lblInicio;
        private System.Windows.Forms.Label lblFim;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.CheckBox chDataInicio;
        private System.Windows.Forms.DateTimePicker dtpDataInicio;
        private System.Windows.Forms.CheckBox chDataFim;
        private System.Windows.Forms.DateTimePicker dtpDataFim;
        private System.Windows.Forms.Label lblHora;
        private System.Windows.Forms.CheckBox chHoraInicio;
        private System.Windows.Forms.DateTimePicker dtpHoraInicio;
        private System.Windows.Forms.CheckBox chHoraFim;
        private System.Windows.Forms.DateTimePicker dtpHoraFim;
        private System.Windows.Forms.GroupBox gbDias;
        private System.Windows.Forms.CheckBox chDom;
        private System.Windows.Forms.CheckBox chSeg;
        private System.Windows.Forms.CheckBox chTer;
        private System.Windows.Forms.CheckBox chQua;
        private System.Windows.Forms.CheckBox chQui;
        private System.Windows.Forms.CheckBox chSex;
        private System.Windows.Forms.CheckBox chSab;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancelar;
    }
}
