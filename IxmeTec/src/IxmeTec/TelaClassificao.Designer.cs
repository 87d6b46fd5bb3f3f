namespace IxmeTec
{
    partial class TelaClassificao
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaClassificao));
            this.label1 = new System.Windows.Forms.Label();
            this.boxClienteCaso = new System.Windows.Forms.GroupBox();
            this.BuscaClienteCaso = new System.Windows.Forms.Button();
            this.ExibirClienteCaso = new System.Windows.Forms.TextBox();
            this.NrPasta = new System.Windows.Forms.TextBox();
            this.BtnSalvarArqs = new System.Windows.Forms.Button();
            this.cancelarTela = new System.Windows.Forms.Button();
            this.boxUsuarioSenha = new System.Windows.Forms.GroupBox();
            this.lbSenha = new System.Windows.Forms.Label();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.usarData = new System.Windows.Forms.CheckBox();
            this.boxClienteCaso.SuspendLayout();
            this.boxUsuarioSenha.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(69, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(375, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Transferência de arquivos para o Alnevo";
            // 
            // boxClienteCaso
            // 
            this.boxClienteCaso.Controls.Add(this.BuscaClienteCaso);
            this.boxClienteCaso.Controls.Add(this.ExibirClienteCaso);
            this.boxClienteCaso.Controls.Add(this.NrPasta);
            this.boxClienteCaso.Location = new System.Drawing.Point(14, 109);
            this.boxClienteCaso.Name = "boxClienteCaso";
            this.boxClienteCaso.Size = new System.Drawing.Size(484, 60);
            this.boxClienteCaso.TabIndex = 7;
            this.boxClienteCaso.TabStop = false;
            // 
            // BuscaClienteCaso
            // 
            this.BuscaClienteCaso.Image = ((System.Drawing.Image)(resources.GetObject("BuscaClienteCaso.Image")));
            this.BuscaClienteCaso.Location = new System.Drawing.Point(448, 19);
            this.BuscaClienteCaso.Name = "BuscaClienteCaso";
            this.BuscaClienteCaso.Size = new System.Drawing.Size(29, 29);
            this.BuscaClienteCaso.TabIndex = 10;
            this.BuscaClienteCaso.UseVisualStyleBackColor = true;
            this.BuscaClienteCaso.Click += new System.EventHandler(this.BuscaClienteCaso_Click);
            // 
            // ExibirClienteCaso
            // 
            this.ExibirClienteCaso.BackColor = System.Drawing.SystemColors.Info;
            this.ExibirClienteCaso.Enabled = false;
            this.ExibirClienteCaso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExibirClienteCaso.Location = new System.Drawing.Point(106, 16);
            this.ExibirClienteCaso.Multiline = true;
            this.ExibirClienteCaso.Name = "ExibirClienteCaso";
            this.ExibirClienteCaso.Size = new System.Drawing.Size(338, 35);
            this.ExibirClienteCaso.TabIndex = 9;
            // 
            // NrPasta
            // 
            this.NrPasta.BackColor = System.Drawing.SystemColors.Info;
            this.NrPasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NrPasta.Location = new System.Drawing.Point(5, 16);
            this.NrPasta.Name = "NrPasta";
            this.NrPasta.Size = new System.Drawing.Size(95, 23);
            this.NrPasta.TabIndex = 7;
            this.NrPasta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NrPasta_KeyPress);
            // 
            // BtnSalvarArqs
            // 
            this.BtnSalvarArqs.Image = ((System.Drawing.Image)(resources.GetObject("BtnSalvarArqs.Image")));
            this.BtnSalvarArqs.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.BtnSalvarArqs.Location = new System.Drawing.Point(177, 195);
            this.BtnSalvarArqs.Name = "BtnSalvarArqs";
            this.BtnSalvarArqs.Size = new System.Drawing.Size(76, 23);
            this.BtnSalvarArqs.TabIndex = 15;
            this.BtnSalvarArqs.Text = "Confirmar";
            this.BtnSalvarArqs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnSalvarArqs.UseVisualStyleBackColor = true;
            this.BtnSalvarArqs.Click += new System.EventHandler(this.SalvarArqs);
            // 
            // cancelarTela
            // 
            this.cancelarTela.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelarTela.Image = ((System.Drawing.Image)(resources.GetObject("cancelarTela.Image")));
            this.cancelarTela.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelarTela.Location = new System.Drawing.Point(259, 195);
            this.cancelarTela.Name = "cancelarTela";
            this.cancelarTela.Size = new System.Drawing.Size(76, 23);
            this.cancelarTela.TabIndex = 16;
            this.cancelarTela.Text = "Cancelar";
            this.cancelarTela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cancelarTela.UseMnemonic = false;
            this.cancelarTela.UseVisualStyleBackColor = true;
            this.cancelarTela.Click += new System.EventHandler(this.cancelarTela_Click);
            // 
            // boxUsuarioSenha
            // 
            this.boxUsuarioSenha.Controls.Add(this.lbSenha);
            this.boxUsuarioSenha.Controls.Add(this.lbUsuario);
            this.boxUsuarioSenha.Controls.Add(this.txtSenha);
            this.boxUsuarioSenha.Controls.Add(this.txtUsuario);
            this.boxUsuarioSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boxUsuarioSenha.Location = new System.Drawing.Point(14, 42);
            this.boxUsuarioSenha.Name = "boxUsuarioSenha";
            this.boxUsuarioSenha.Size = new System.Drawing.Size(484, 68);
            this.boxUsuarioSenha.TabIndex = 11;
            this.boxUsuarioSenha.TabStop = false;
            this.boxUsuarioSenha.Text = "txtInfoUsuario";
            // 
            // lbSenha
            // 
            this.lbSenha.AutoSize = true;
            this.lbSenha.Location = new System.Drawing.Point(155, 33);
            this.lbSenha.Name = "lbSenha";
            this.lbSenha.Size = new System.Drawing.Size(41, 13);
            this.lbSenha.TabIndex = 10;
            this.lbSenha.Text = "Senha:";
            // 
            // lbUsuario
            // 
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Location = new System.Drawing.Point(7, 33);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(21, 13);
            this.lbUsuario.TabIndex = 9;
            this.lbUsuario.Text = "ID:";
            // 
            // txtSenha
            // 
            this.txtSenha.BackColor = System.Drawing.SystemColors.Info;
            this.txtSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSenha.Location = new System.Drawing.Point(209, 30);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '●';
            this.txtSenha.Size = new System.Drawing.Size(95, 23);
            this.txtSenha.TabIndex = 8;
            // 
            // txtUsuario
            // 
            this.txtUsuario.BackColor = System.Drawing.SystemColors.Info;
            this.txtUsuario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(35, 30);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(95, 23);
            this.txtUsuario.TabIndex = 7;
            // 
            // usarData
            // 
            this.usarData.AutoSize = true;
            this.usarData.Checked = true;
            this.usarData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.usarData.Location = new System.Drawing.Point(14, 174);
            this.usarData.Name = "usarData";
            this.usarData.Size = new System.Drawing.Size(239, 17);
            this.usarData.TabIndex = 17;
            this.usarData.Text = "Usar data do arquivo/e-mail como referência.";
            this.usarData.UseVisualStyleBackColor = true;
            // 
            // TelaClassificao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(513, 228);
            this.Controls.Add(this.usarData);
            this.Controls.Add(this.boxUsuarioSenha);
            this.Controls.Add(this.cancelarTela);
            this.Controls.Add(this.BtnSalvarArqs);
            this.Controls.Add(this.boxClienteCaso);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TelaClassificao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alnevo - Tela de transferência de arquivos para o Alnevo";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TelaClassificao_FormClosed);
            this.Load += new System.EventHandler(this.TelaClassificao_Load);
            this.boxClienteCaso.ResumeLayout(false);
            this.boxClienteCaso.PerformLayout();
            this.boxUsuarioSenha.ResumeLayout(false);
            this.boxUsuarioSenha.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox boxClienteCaso;
        private System.Windows.Forms.TextBox ExibirClienteCaso;
        private System.Windows.Forms.TextBox NrPasta;
        private System.Windows.Forms.Button BtnSalvarArqs;
        private System.Windows.Forms.Button cancelarTela;
        private System.Windows.Forms.Button BuscaClienteCaso;
        private System.Windows.Forms.GroupBox boxUsuarioSenha;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Label lbSenha;
        private System.Windows.Forms.Label lbUsuario;
        private System.Windows.Forms.CheckBox usarData;
    }
}
