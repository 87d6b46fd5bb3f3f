/*
 * Carries one client row from DBCliente: the contact and person ids, the Classe codes, name and
 * nickname, plus an Erro text set when a column failed to convert.
 */
using System;

namespace CamadaMetadados
{
    public class Cliente
    {
        public String Erro
        {
            set;
            get;
        }

        public int IdContatoP
        {
            set;
            get;
        }
        public int IdPessoa
        {
            set;
            get;
        }
        public String Id
        {
            set;
            get;
        }
        public String Classe
        {
            set;
            get;
        }
        public String Nome
        {
            set;
            get;
        }
        public String Apelido
        {
            set;
            get;
        }

        /// <summary>
        /// All strings start empty and ids at 0, so fields that a failed mapping never reached hold
        /// no nulls.
        /// </summary>
        public Cliente()
        {
            Erro = String.Empty;
            IdContatoP = 0;
            IdPessoa = 0;
            Id = String.Empty;
            Classe = String.Empty;
            Nome = String.Empty;
            Apelido = String.Empty;
        }
    }
}
