/*
 * Holds one printer log record: the printer, user, machine and document, the time, and the counts
 * of copies and pages. It also carries a justification text, integer ids for the record, user and
 * process, and a FlagTransf value. It is plain data; the constructor only sets defaults.
 */
using System;

namespace CamadaMetadados
{
    public class LogPrinter
    {
        public int Idaut
        {
            get;
            set;
        }
        public int Id
        {
            get;
            set;
        }
        public String Impressora
        {
            get;
            set;
        }
        public String Usuario
        {
            get;
            set;
        }
        public String Maquina
        {
            get;
            set;
        }
        public String Documento
        {
            get;
            set;
        }
        public DateTime DataHoraT
        {
            get;
            set;
        }
        public int NrVias
        {
            get;
            set;
        }
        public int IdUsuario
        {
            get;
            set;
        }
        public int IdProcesso
        {
            get;
            set;
        }
        public String Justificativa
        {
            get;
            set;
        }
        public int FlagTransf
        {
            get;
            set;
        }

        public int PaginasImpr
        {
            get;
            set;
        }

        // Setagem dos campos para inicialização publica.
        public LogPrinter()
        {
            Idaut = 0;
            Id = 0;
            Impressora = String.Empty;
            Usuario = String.Empty;
            Maquina = String.Empty;
            Documento = String.Empty;
            // Defaults to 1 January 1900, the same date Conversores.Data returns for unparseable
            // text. "1/1/1900" reads the same in day-first and month-first cultures.
            DataHoraT = Convert.ToDateTime("1/1/1900");
            NrVias = 0;
            IdUsuario = 0;
            IdProcesso = 0;
            Justificativa = String.Empty;
            FlagTransf = 0;
            PaginasImpr = 0;
        }
    }
}
