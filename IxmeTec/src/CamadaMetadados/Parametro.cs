/*
 * Holds the system settings that DBParametro reads: client code, folder name, documents directory,
 * and the print and phone monitoring values.
 */
using System;

namespace CamadaMetadados
{
    public class Parametro
    {
        public int CodCliente
        {
            get;
            set;
        }

        public String NM_Pasta
        {
            get;
            set;
        }

        public String DirDocumentos
        {
            get;
            set;
        }

        public int EJustifTel
        {
            get;
            set;
        }

        public int MonitoraImp
        {
            get;
            set;
        }

        public int MonitoraTel
        {
            get;
            set;
        }

        public Parametro()
        {
            CodCliente = 0;
            NM_Pasta = string.Empty;
            DirDocumentos = string.Empty;
            EJustifTel = 0;
            MonitoraImp = 0;
            MonitoraTel = 0;
        }
        /// <summary>
        /// A single static instance, created with the defaults when the class is first used and
        /// shared through the class.
        /// </summary>
        public static Parametro objParametro = new Parametro();
    }
}
