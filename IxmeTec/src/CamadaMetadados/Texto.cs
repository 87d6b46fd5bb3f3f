/*
 * Describes one entry of the Textos table. It holds ids for the record, user, service, client,
 * process and template, plus the title, size, file ending, status and two dates. NGTexto and
 * DBTexto pass it along when a reserved row is completed.
 */
using System;

namespace CamadaMetadados
{
    public class Texto
    {
        public int Idaut
        {
            set;
            get;
        }
        public int IDUsuario
        {
            set;
            get;
        }
        public int IDServico
        {
            set;
            get;
        }
        public int IDCliente
        {
            set;
            get;
        }
        public int IDProcesso
        {
            set;
            get;
        }
        public String Titulo
        {
            set;
            get;
        }
        public DateTime UltRevisao
        {
            set;
            get;
        }
        public DateTime Criacao
        {
            set;
            get;
        }
        public int Tamanho
        {
            set;
            get;
        }
        public String Terminacao
        {
            set;
            get;
        }
        public String Status
        {
            set;
            get;
        }

        public int IdModelo
        {
            set;
            get;
        }
        public Texto()
        {
            Idaut = 0;
            IDUsuario = 0;
            IDServico = 0;
            IDCliente = 0;
            IDProcesso = 0;
            Titulo = String.Empty;
            // Both dates default to 1 January 1900. NGTexto overwrites UltRevisao with the current
            // time but copies Criacao from the caller, so this default can reach the database.
            UltRevisao = Convert.ToDateTime("1/1/1900");
            Criacao = Convert.ToDateTime("1/1/1900");
            Tamanho = 0;
            Terminacao = String.Empty;
            Status = String.Empty;
            IdModelo = 0;
        }
    }
}
