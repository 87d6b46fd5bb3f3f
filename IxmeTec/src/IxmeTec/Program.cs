using System;
using System.Diagnostics;
using System.Windows.Forms;
using CamadaMetadados;
using CamadaNegocios;

namespace IxmeTec
{
    static class Program
    {
        /// <summary>
        /// Log de eventos do Windows onde o ControleLog grava erros, avisos e informações.
        /// </summary>
        public static EventLog eventoDeLog = new EventLog("Application", ".", "IxmeTec");

        /// <summary>
        /// Com arquivos (o "Enviar para" do Alnevo), abre a tela de transferência; sem argumentos, inicia os
        /// monitores de impressão (quando MonitoraImp está ligado) e da pasta AlnevoDocs.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length > 0)
                Application.Run(new TelaClassificao(args, "enviar"));
            else
            {
                Parametro objParametro = new NGParametro().buscaParametros();
                if (objParametro.MonitoraImp == 1)
                {
                    new PrintJob(Environment.MachineName);
                    new AbreTelaImpressao();
                }
                new MonitoraPasta();
            }
        }
    }
}
