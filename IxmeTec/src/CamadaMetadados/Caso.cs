/*
 * Carries one case as built by DBCaso: its ids, client name, title, folder, nickname and combined
 * process number, plus an Erro text set when a column failed to convert.
 */
using System;

namespace CamadaMetadados
{
    public class Caso
    {
        // Fora das colunas da grade de pesquisa, cujos índices começam em Idaut.
        [System.ComponentModel.Browsable(false)]
        public String Erro
        {
            set;
            get;
        }

        public int Idaut
        {
            set;
            get;
        }
        public int IdCliente
        {
            set;
            get;
        }
        public String Cliente
        {
            set;
            get;
        }
        public String Titulo
        {
            set;
            get;
        }
        public String NrPasta
        {
            set;
            get;
        }
        public String Apelido
        {
            set;
            get;
        }

        //Campo para NrProcesso + NrUnificado
        public String Numero
        {
            set;
            get;
        }

        /// <summary>
        /// Starts every string empty and every id at 0, so a Caso from a failed or empty search has
        /// no null fields.
        /// </summary>
        public Caso()
        {
            Erro = String.Empty;
            Idaut = 0;
            IdCliente = 0;
            Cliente = String.Empty;
            Titulo = String.Empty;
            NrPasta = String.Empty;
            Apelido = String.Empty;
            Numero = String.Empty;
        }
    }
}
