using System;

namespace CamadaMetadados
{
    /// <summary>
    /// A print job as seen by the add-in; these values are not saved by the code here.
    /// </summary>
    public class Impressao
    {
        // *** ID da impressao ***
        public int JobId
        {
            get;
            set;
        }

        // *** DataHora da Impressao ***
        public DateTime DataHora
        {
            get;
            set;
        }

        // *** Id da impressora
        public String Impressora
        {
            get;
            set;
        }

        // *** Computador
        public String Computador
        {
            get;
            set;
        }

        // *** Usuario
        public String Usuario
        {
            get;
            set;
        }


        // *** Id do Documento
        public String Documento
        {
            get;
            set;
        }

        // *** Total de imagens para impressão ***
        public int TotalPaginas
        {
            get;
            set;
        }
        // *** Status da impressao ***
        public String Status
        {
            get;
            set;
        }

        // *** ID do Log de impressão
        public int IdLogPrinter
        {
            get;
            set;
        }

        // *** Sinaliza se a impressao está ok e pode ser impressa ***
        public Boolean Concluido
        {
            // False until the job is confirmed ready to print.
            get;
            set;
        }

        // *** Inicialização dos campos ***
        public Impressao()
        {
            JobId = 0;
            // Starts 30 days in the past, so an unset job looks old rather than current.
            DataHora = DateTime.Now.AddDays(-30);
            Impressora = String.Empty;
            Computador = String.Empty;
            Usuario = String.Empty;
            Documento = String.Empty;
            TotalPaginas = 0;
            Status = String.Empty;
            IdLogPrinter = 0;
            Concluido = false;

        }
    }
}
