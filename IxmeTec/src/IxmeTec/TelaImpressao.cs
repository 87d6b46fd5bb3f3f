using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows.Forms;
using CamadaNegocios;
using CamadaMetadados;
using IxmeTec.CamadaNegocios;

namespace IxmeTec
{
    /// <summary>
    /// Classe que representa a tela de controle de impressão do IxmeTec, aberta pelo AbreTelaImpressao.
    /// Aparece enquanto houver impressão do usuário parada pelo PrintJob e, para cada uma, pede o caso,
    /// as vias e a justificativa antes de liberá-la.
    /// </summary>
    public partial class TelaImpressao : Form
    {
        #region Atributos
        /// <summary>
        /// Objeto que representa uma classe de negócios dos parametros.
        /// </summary>
        private NGParametro objNGParametro = new NGParametro();

        /// <summary>
        /// Objeto que representa uma classe de metadados dos parâmetros.
        /// </summary>
        private Parametro objParametro = new Parametro();

        /// <summary>
        /// Objeto que representa uma classe de negócios do log de impressão.
        /// </summary>
        private NGLogPrinter objNGLogPrinter = new NGLogPrinter();

        /// <summary>
        /// Tela de pesquisa usada para selecionar o cliente e o caso.
        /// </summary>
        private TelaClienteCasos telaCasos = new TelaClienteCasos();

        /// <summary>
        /// Impressões ainda não concluídas, na ordem em que aparecem na lista da tela.
        /// </summary>
        private List<Impressao> pendentes = new List<Impressao>();

        /// <summary>
        /// Caso escolhido para a impressão; 0 enquanto nenhum foi encontrado.
        /// </summary>
        private int idProcesso = 0;
        private string tituloMensagem = "IxmeTec-in";
        #endregion

        #region Construtor
        public TelaImpressao()
        {
            InitializeComponent();
            objParametro = objNGParametro.buscaParametros();
            boxClienteCaso.Text = "Selecione o Cliente/" + objParametro.NM_Pasta.TrimEnd();
            timerImpressoes.Start();
        }
        #endregion

        #region Events
        /// <summary>
        /// Mostrada pelo Application.Run, a tela some logo se não houver impressão pendente.
        /// </summary>
        private void TelaImpressao_Shown(object sender, EventArgs e)
        {
            atualizarImpressoes();
        }

        private void timerImpressoes_Tick(object sender, EventArgs e)
        {
            atualizarImpressoes();
        }

        private void NrPasta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                NGCaso ngCaso = new NGCaso();
                Caso objCaso = ngCaso.buscaCaso(NrPasta.Text);

                if (!objCaso.NrPasta.Equals(""))
                {
                    idProcesso = objCaso.Idaut;
                    ExibirClienteCaso.Text = objCaso.Cliente + System.Environment.NewLine + objCaso.Titulo;
                }
                else
                    MessageBox.Show(objParametro.NM_Pasta.TrimEnd() + " não encontrado. Use a tela de pesquisa para localizar.", tituloMensagem);
            }
        }

        private void BuscaClienteCaso_Click(object sender, EventArgs e)
        {
            // Enquanto a pesquisa está aberta, o timer não mostra esta tela por cima dela.
            timerImpressoes.Stop();
            this.Visible = false;
            telaCasos.ShowDialog();
            this.Visible = true;
            timerImpressoes.Start();
            if (telaCasos.NrPasta != null)
            {
                NrPasta.Text = telaCasos.NrPasta;
                ExibirClienteCaso.Text = telaCasos.NomePessoa + System.Environment.NewLine + telaCasos.NomeCaso;
                idProcesso = telaCasos.IdCaso;
            }
        }

        /// <summary>
        /// Grava as respostas no log da impressão escolhida e a libera.
        /// </summary>
        private void BtnConfirmar_Click(object sender, EventArgs e)
        {
            if (idProcesso == 0)
            {
                MessageBox.Show("Informe \"" + objParametro.NM_Pasta.TrimEnd() + "\" antes de confirmar a impressão.", tituloMensagem);
                return;
            }
            Impressao imp = pendentes[Math.Max(lstImpressoes.SelectedIndex, 0)];

            LogPrinter objLogPrinter = new LogPrinter();
            objLogPrinter.Idaut = imp.IdLogPrinter;
            objLogPrinter.NrVias = Convert.ToInt32(NrVias.Value);
            objLogPrinter.IdProcesso = idProcesso;
            objLogPrinter.Justificativa = Justificativa.Text;
            objLogPrinter.FlagTransf = 1;
            objNGLogPrinter.atualizarLogPrinter(objLogPrinter);

            buscarJob(imp).Resume();
            imp.Concluido = true;
            atualizarImpressoes();
        }
        #endregion

        #region Auxiliares
        /// <summary>
        /// Cada impressão nova é gravada uma vez no LogPrinter; a lista mostra as que não foram concluídas, e a tela
        /// só fica visível enquanto houver alguma.
        /// </summary>
        private void atualizarImpressoes()
        {
            List<Impressao> lista = new List<Impressao>();
            foreach (Impressao imp in AbreTelaImpressao.jobs.ToArray())
            {
                if (imp.Concluido)
                    continue;
                if (imp.IdLogPrinter == 0)
                    imp.IdLogPrinter = objNGLogPrinter.incluirLogPrinter(buscarJob(imp), new LogPrinter());
                lista.Add(imp);
            }
            if (!lista.SequenceEqual(pendentes))
            {
                pendentes = lista;
                lstImpressoes.Items.Clear();
                foreach (Impressao imp in pendentes)
                    lstImpressoes.Items.Add(imp.Documento + " - " + imp.Impressora + " - " + imp.DataHora.ToString("dd/MM/yyyy HH:mm"));
                if (pendentes.Count > 0)
                    lstImpressoes.SelectedIndex = 0;
            }
            this.Visible = pendentes.Count > 0;
        }

        /// <summary>
        /// O trabalho de impressão no spooler do computador.
        /// </summary>
        private PrintSystemJobInfo buscarJob(Impressao imp)
        {
            PrintServer servidor = new PrintServer("\\\\" + imp.Computador);
            return servidor.GetPrintQueue(imp.Impressora).GetJob(imp.JobId);
        }
        #endregion
    }
}
