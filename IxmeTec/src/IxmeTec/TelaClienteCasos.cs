/*
 * Lets the user search cases by text, either by client or globally, optionally including inactive
 * ones, and pick one by clicking a row. buscaCasos sends the same criteria to NGCaso for cases and
 * to NGCliente for clients. It binds the cases to dgvCasos and keeps the same list in casos. A row
 * click reads casos at the clicked index and copies that case into the fields behind the public
 * properties. It then closes the form, so the caller reads them after the dialog returns. A search
 * must run before any case can be picked, since casos starts empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

using CamadaNegocios;
using CamadaMetadados;

namespace IxmeTec
{
    /// <summary>
    /// Case search dialog. After a row click, IdCaso, NrPasta, NomePessoa and NomeCaso hold that
    /// case. They stay null or 0 if the dialog is closed another way.
    /// </summary>
    public class TelaClienteCasos : Form
    {
        private string nrPasta;
        private string nomePessoa;
        private string nomeCaso;
        private int idCaso;
        private int idCliente;

        private DataGridView dgvCasos;
        private TextBox campoPesquisa;
        private Button pesquisaCaso;
        private Label msgAviso;
        private RadioButton pesquisaCliente;
        private RadioButton pesquisaGlobal;
        private CheckBox mostrarInativos;
        private DataGridView dgvClientes;

        public string NrPasta
        {
            get { return nrPasta; }
        }
        public string NomePessoa
        {
            get { return nomePessoa; }
        }
        public string NomeCaso
        {
            get { return nomeCaso; }
        }
        public int IdCaso
        {
            get { return idCaso; }
        }
        public int IdCliente
        {
            get { return idCliente; }
        }

        /// <summary>
        /// Holds the list last bound to dgvCasos and is replaced by each search that has text. The
        /// click handler indexes it by row, so it must stay the same object as the grid's
        /// DataSource.
        /// </summary>
        private List<Caso> casos = new List<Caso>();

        private IContainer components = null;

        public TelaClienteCasos()
        {
            InitializeComponent();
            // Focus starts in the search box, so the user can type and press Enter straight away.
            campoPesquisa.Select();
        }

        private void pesquisaCaso_Click(object sender, EventArgs e)
        {
            buscaCasos();
        }

        private void campoPesquisa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter searches just as the button does.
            if (e.KeyChar == '\r')
                buscaCasos();
        }

        public void buscaCasos()
        {
            // Empty or blank text shows a message and clears the grid instead of searching.
            if (!campoPesquisa.Text.Trim().Equals(""))
            {
                int tipoBusca = 0;

                NGCaso ngCaso = new NGCaso();

                //tipoBusca = 0, busca todos. 1 = cliente, 2 = caso
                if (pesquisaCliente.Checked) tipoBusca = 1;
                else tipoBusca = 2;
                // Clearing the columns lets the grid regenerate them from Caso properties. Indexes
                // 0 to 6 below assume that property order and at least seven columns.
                dgvCasos.Columns.Clear();
                // Only 1 or 2 are passed from this form. Global maps to 2.
                casos = ngCaso.buscaCasos(campoPesquisa.Text, tipoBusca,mostrarInativos.Checked);
                // The clients grid gets its own query with the same text, type and inactive flag.
                // Its result is never checked for being empty, so it can show rows even when no
                // case matched.
                dgvClientes.DataSource = new NGCliente().buscaClientes(campoPesquisa.Text, tipoBusca, mostrarInativos.Checked);

                dgvCasos.DataSource = casos;
                // With AllowUserToAddRows off there is no placeholder row, so this count equals
                // casos.Count.
                if (dgvCasos.Rows.Count > 0)
                {
                    msgAviso.Visible = false;
                    // The two identifier columns are only hidden, not removed. The click handler
                    // reads the ids from casos rather than from the cells.
                    dgvCasos.Columns[0].Visible = false; //Remove o Ident
                    dgvCasos.Columns[1].Visible = false; //Remove o ident do cliente
                    dgvCasos.Columns[2].Width = 210;
                    dgvCasos.Columns[3].Width = 210;
                    dgvCasos.Columns[4].Width = 85;
                    dgvCasos.Columns[5].Width = 100;
                    dgvCasos.Columns[6].Width = 150;
                    dgvCasos.Columns[6].HeaderText = "Nr. Processo";
                }
                else
                {
                    // The empty list still generates columns, so they are cleared to leave a blank
                    // grid under the message.
                    dgvCasos.Columns.Clear();
                    msgAviso.Text = "Não foram encontrados registros. Tente novamente.";
                    msgAviso.Visible = true;                   
                }
            }
            else
            {
                // Only dgvCasos is cleared here. dgvClientes and casos keep the results of the
                // previous search.
                dgvCasos.Columns.Clear();
                msgAviso.Text = "Informe um critério de busca.";
                msgAviso.Visible = true;
            }
        }

        /// <summary>
        /// Bound to both CellClick and CellContentClick, so clicking a cell or its content selects
        /// that row's case.
        /// </summary>
        private void dgvCasos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row. Grid rows line up with casos by index because a bound
            // List does not reorder rows.
            if (e.RowIndex >= 0)
            {
                Caso caso = casos[e.RowIndex];
                // For example, a click on row 2 copies casos[2], with Idaut becoming IdCaso and
                // Cliente becoming NomePessoa.
                idCaso = caso.Idaut;
                idCliente = caso.IdCliente;
                nrPasta = caso.NrPasta;
                nomePessoa = caso.Cliente;
                nomeCaso = caso.Titulo;
                // The fields are set before Close, so they are ready once ShowDialog returns to
                // the caller.
                Close();
            }
        }

        private void dgvCasos_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            

        }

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
            this.dgvCasos = new DataGridView();
            this.campoPesquisa = new TextBox();
            this.pesquisaCaso = new Button();
            this.msgAviso = new Label();
            this.pesquisaCliente = new RadioButton();
            this.pesquisaGlobal = new RadioButton();
            this.mostrarInativos = new CheckBox();
            this.dgvClientes = new DataGridView();
            ((ISupportInitialize)(this.dgvCasos)).BeginInit();
            ((ISupportInitialize)(this.dgvClientes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCasos
            // 
            this.dgvCasos.AllowUserToAddRows = false;
            this.dgvCasos.AllowUserToDeleteRows = false;
            this.dgvCasos.AllowUserToOrderColumns = true;
            this.dgvCasos.BackgroundColor = SystemColors.InactiveCaption;
            this.dgvCasos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCasos.GridColor = SystemColors.ActiveCaption;
            this.dgvCasos.Location = new Point(222, 62);
            this.dgvCasos.MultiSelect = false;
            this.dgvCasos.Name = "dgvCasos";
            this.dgvCasos.ShowEditingIcon = false;
            this.dgvCasos.Size = new Size(562, 300);
            this.dgvCasos.TabIndex = 0;
            this.dgvCasos.CellClick += new DataGridViewCellEventHandler(this.dgvCasos_CellClick);
            this.dgvCasos.CellContentClick += new DataGridViewCellEventHandler(this.dgvCasos_CellClick);
            this.dgvCasos.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvCasos_ColumnHeaderMouseClick);
            // 
            // campoPesquisa
            // 
            this.campoPesquisa.Location = new Point(148, 13);
            this.campoPesquisa.Name = "campoPesquisa";
            this.campoPesquisa.Size = new Size(161, 20);
            this.campoPesquisa.TabIndex = 1;
            this.campoPesquisa.KeyPress += new KeyPressEventHandler(this.campoPesquisa_KeyPress);
            // 
            // pesquisaCaso
            // 
            this.pesquisaCaso.Location = new Point(561, 11);
            this.pesquisaCaso.Name = "pesquisaCaso";
            this.pesquisaCaso.Size = new Size(75, 23);
            this.pesquisaCaso.TabIndex = 2;
            this.pesquisaCaso.Text = "Pesquisar";
            this.pesquisaCaso.UseVisualStyleBackColor = true;
            this.pesquisaCaso.Click += new EventHandler(this.pesquisaCaso_Click);
            // 
            // msgAviso
            // 
            this.msgAviso.BackColor = SystemColors.InactiveCaption;
            this.msgAviso.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.msgAviso.ForeColor = Color.Red;
            this.msgAviso.Location = new Point(0, 45);
            this.msgAviso.Name = "msgAviso";
            this.msgAviso.Size = new Size(784, 17);
            this.msgAviso.TabIndex = 3;
            this.msgAviso.Text = "msgAviso";
            this.msgAviso.TextAlign = ContentAlignment.MiddleCenter;
            this.msgAviso.Visible = false;
            // 
            // pesquisaCliente
            // 
            this.pesquisaCliente.AutoSize = true;
            this.pesquisaCliente.Location = new Point(319, 14);
            this.pesquisaCliente.Name = "pesquisaCliente";
            this.pesquisaCliente.Size = new Size(57, 17);
            this.pesquisaCliente.TabIndex = 4;
            this.pesquisaCliente.Text = "Cliente";
            this.pesquisaCliente.UseVisualStyleBackColor = true;
            // 
            // pesquisaGlobal
            // 
            this.pesquisaGlobal.AutoSize = true;
            this.pesquisaGlobal.Checked = true;
            this.pesquisaGlobal.Location = new Point(390, 14);
            this.pesquisaGlobal.Name = "pesquisaGlobal";
            this.pesquisaGlobal.Size = new Size(55, 17);
            this.pesquisaGlobal.TabIndex = 5;
            this.pesquisaGlobal.TabStop = true;
            this.pesquisaGlobal.Text = "Global";
            this.pesquisaGlobal.UseVisualStyleBackColor = true;
            // 
            // mostrarInativos
            // 
            this.mostrarInativos.AutoSize = true;
            this.mostrarInativos.Location = new Point(456, 14);
            this.mostrarInativos.Name = "mostrarInativos";
            this.mostrarInativos.Size = new Size(100, 17);
            this.mostrarInativos.TabIndex = 6;
            this.mostrarInativos.Text = "Mostrar inativos";
            this.mostrarInativos.UseVisualStyleBackColor = true;
            // 
            // dgvClientes
            // 
            this.dgvClientes.AllowUserToAddRows = false;
            this.dgvClientes.AllowUserToDeleteRows = false;
            this.dgvClientes.AllowUserToOrderColumns = true;
            this.dgvClientes.BackgroundColor = SystemColors.InactiveCaption;
            this.dgvClientes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClientes.GridColor = SystemColors.ActiveCaption;
            this.dgvClientes.Location = new Point(0, 62);
            this.dgvClientes.MultiSelect = false;
            this.dgvClientes.Name = "dgvClientes";
            this.dgvClientes.ShowEditingIcon = false;
            this.dgvClientes.Size = new Size(222, 300);
            this.dgvClientes.TabIndex = 7;
            // 
            // TelaClienteCasos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(784, 362);
            this.Controls.Add(this.dgvClientes);
            this.Controls.Add(this.mostrarInativos);
            this.Controls.Add(this.pesquisaGlobal);
            this.Controls.Add(this.pesquisaCliente);
            this.Controls.Add(this.msgAviso);
            this.Controls.Add(this.pesquisaCaso);
            this.Controls.Add(this.campoPesquisa);
            this.Controls.Add(this.dgvCasos);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "TelaClienteCasos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Selecione o Caso/Pasta";
            ((ISupportInitialize)(this.dgvCasos)).EndInit();
            ((ISupportInitialize)(this.dgvClientes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
