namespace IxmeTec
{
    partial class TelaImpressao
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.boxImpressoes = new System.Windows.Forms.GroupBox();
            this.lstImpressoes = new System.Windows.Forms.ListBox();
            this.boxClienteCaso = new System.Windows.Forms.GroupBox();
            this.BuscaClienteCaso = new System.Windows.Forms.Button();
            this.ExibirClienteCaso = new System.Windows.Forms.TextBox();
            this.NrPasta = new System.Windows.Forms.TextBox();
            this.lbVias = new System.Windows.Forms.Label();
            this.NrVias = new System.Windows.Forms.NumericUpDown();
            this.lbJustificativa = new System.Windows.Forms.Label();
            this.Justificativa = new System.Windows.Forms.TextBox();
            this.BtnConfirmar = new System.Windows.Forms.Button();
            this.timerImpressoes = new System.Windows.Forms.Timer(this.components);
            this.boxImpressoes.SuspendLayout();
            this.boxClienteCaso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NrVias)).BeginInit();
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
            this.label1.Text = "Controle de impressão do Alnevo";
            // 
            // boxImpressoes
            // 
            this.boxImpressoes.Controls.Add(this.lstImpressoes);
            this.boxImpressoes.Location = new System.Drawing.Point(14, 42);
            this.boxImpressoes.Name = "boxImpressoes";
            this.boxImpressoes.Size = new System.Drawing.Size(484, 100);
            this.boxImpressoes.TabIndex = 2;
            this.boxImpressoes.TabStop = false;
            this.boxImpressoes.Text = "Impressões aguardando liberação";
            // 
            // lstImpressoes
            // 
            this.lstImpressoes.Location = new System.Drawing.Point(6, 19);
            this.lstImpressoes.Name = "lstImpressoes";
            this.lstImpressoes.Size = new System.Drawing.Size(472, 69);
            this.lstImpressoes.TabIndex = 3;
            // 
            // boxClienteCaso
            // 
            this.boxClienteCaso.Controls.Add(this.BuscaClienteCaso);
            this.boxClienteCaso.Controls.Add(this.ExibirClienteCaso);
            this.boxClienteCaso.Controls.Add(this.NrPasta);
            this.boxClienteCaso.Location = new System.Drawing.Point(14, 148);
            this.boxClienteCaso.Name = "boxClienteCaso";
            this.boxClienteCaso.Size = new System.Drawing.Size(484, 60);
            this.boxClienteCaso.TabIndex = 4;
            this.boxClienteCaso.TabStop = false;
            // 
            // BuscaClienteCaso
            // 
            this.BuscaClienteCaso.Location = new System.Drawing.Point(448, 19);
            this.BuscaClienteCaso.Name = "BuscaClienteCaso";
            this.BuscaClienteCaso.Size = new System.Drawing.Size(29, 29);
            this.BuscaClienteCaso.TabIndex = 7;
            this.BuscaClienteCaso.Text = "...";
            this.BuscaClienteCaso.UseVisualStyleBackColor = true;
            this.BuscaClienteCaso.Click += new System.EventHandler(this.BuscaClienteCaso_Click);
            // 
            // ExibirClienteCaso
            // 
            this.ExibirClienteCaso.BackColor = System.Drawing.SystemColors.Info;
            this.ExibirClienteCaso.Enabled = false;
            this.ExibirClienteCaso.Location = new System.Drawing.Point(106, 16);
            this.ExibirClienteCaso.Multiline = true;
            this.ExibirClienteCaso.Name = "ExibirClienteCaso";
            this.ExibirClienteCaso.Size = new System.Drawing.Size(338, 35);
            this.ExibirClienteCaso.TabIndex = 6;
            // 
            // NrPasta
            // 
            this.NrPasta.BackColor = System.Drawing.SystemColors.Info;
            this.NrPasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NrPasta.Location = new System.Drawing.Point(5, 16);
            this.NrPasta.Name = "NrPasta";
            this.NrPasta.Size = new System.Drawing.Size(95, 23);
            this.NrPasta.TabIndex = 5;
            this.NrPasta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NrPasta_KeyPress);
            // 
            // lbVias
            // 
            this.lbVias.AutoSize = true;
            this.lbVias.Location = new System.Drawing.Point(14, 217);
            this.lbVias.Name = "lbVias";
            this.lbVias.Size = new System.Drawing.Size(30, 13);
            this.lbVias.TabIndex = 8;
            this.lbVias.Text = "Vias:";
            // 
            // NrVias
            // 
            this.NrVias.Location = new System.Drawing.Point(55, 214);
            this.NrVias.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.NrVias.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NrVias.Name = "NrVias";
            this.NrVias.Size = new System.Drawing.Size(60, 20);
            this.NrVias.TabIndex = 9;
            this.NrVias.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbJustificativa
            // 
            this.lbJustificativa.AutoSize = true;
            this.lbJustificativa.Location = new System.Drawing.Point(14, 243);
            this.lbJustificativa.Name = "lbJustificativa";
            this.lbJustificativa.Size = new System.Drawing.Size(68, 13);
            this.lbJustificativa.TabIndex = 10;
            this.lbJustificativa.Text = "Justificativa:";
            // 
            // Justificativa
            // 
            this.Justificativa.BackColor = System.Drawing.SystemColors.Info;
            this.Justificativa.Location = new System.Drawing.Point(14, 259);
            this.Justificativa.Multiline = true;
            this.Justificativa.Name = "Justificativa";
            this.Justificativa.Size = new System.Drawing.Size(484, 40);
            this.Justificativa.TabIndex = 11;
            // 
            // BtnConfirmar
            // 
            this.BtnConfirmar.Location = new System.Drawing.Point(218, 308);
            this.BtnConfirmar.Name = "BtnConfirmar";
            this.BtnConfirmar.Size = new System.Drawing.Size(76, 23);
            this.BtnConfirmar.TabIndex = 12;
            this.BtnConfirmar.Text = "Confirmar";
            this.BtnConfirmar.UseVisualStyleBackColor = true;
            this.BtnConfirmar.Click += new System.EventHandler(this.BtnConfirmar_Click);
            // 
            // timerImpressoes
            // 
            this.timerImpressoes.Interval = 1000;
            this.timerImpressoes.Tick += new System.EventHandler(this.timerImpressoes_Tick);
            // 
            // TelaImpressao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 340);
            this.Controls.Add(this.BtnConfirmar);
            this.Controls.Add(this.Justificativa);
            this.Controls.Add(this.lbJustificativa);
            this.Controls.Add(this.NrVias);
            this.Controls.Add(this.lbVias);
            this.Controls.Add(this.boxClienteCaso);
            this.Controls.Add(this.boxImpressoes);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TelaImpressao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alnevo - Controle de impressão";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.TelaImpressao_Shown);
            this.boxImpressoes.ResumeLayout(false);
            this.boxClienteCaso.ResumeLayout(false);
            this.boxClienteCaso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NrVias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox boxImpressoes;
        private System.Windows.Forms.ListBox lstImpressoes;
        private System.Windows.Forms.GroupBox boxClienteCaso;
        private System.Windows.Forms.Button BuscaClienteCaso;
        private System.Windows.Forms.TextBox ExibirClienteCaso;
        private System.Windows.Forms.TextBox NrPasta;
        private System.Windows.Forms.Label lbVias;
        private System.Windows.Forms.NumericUpDown NrVias;
        private System.Windows.Forms.Label lbJustificativa;
        private System.Windows.Forms.TextBox Justificativa;
        private System.Windows.Forms.Button BtnConfirmar;
        private System.Windows.Forms.Timer timerImpressoes;
    }
}
