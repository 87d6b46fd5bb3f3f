/*
 * Holds a user record returned by the login check: a numeric Idaut and a text Id, two status
 * codes, a phone extension and an Erro text, all starting empty or 0.
 */
using System;

namespace CamadaMetadados
{
    public class Usuario
    {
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
        public String Id
        {
            set;
            get;
        }
        public int Status
        {
            set;
            get;
        }
        public int StatusP
        {
            set;
            get;
        }
        public String Ramal
        {
            get;
            set;
        }

        public Usuario()
        {
            Erro = String.Empty;
            Idaut = 0;
            Id = String.Empty;
            Status = 0;
            StatusP = 0;
            Ramal = String.Empty;
        }
    }
}
