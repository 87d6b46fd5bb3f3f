/*
 * Constructing it starts a new thread running a separate message loop for a TelaImpressao form, so
 * the constructor returns at once; the static jobs list is shared process-wide.
 */
using System.Collections.Generic;
using CamadaMetadados;
using System.Threading;
using System.Windows.Forms;
using CamadaDados;
using System.Data.OleDb;
using System.Management;
using System.Printing;


namespace IxmeTec
{
    public class AbreTelaImpressao
    {
        public static List<Impressao> jobs = new List<Impressao>();

        public AbreTelaImpressao()
        {
            Thread t = new Thread(Abrir);
            t.Start();
        }

        public void Abrir()
        {
            Application.Run(new TelaImpressao());
        }
    }
}
