/*
 * Watches a host through WMI for newly created print jobs and builds an Impressao record from each
 * one. Jobs owned by the current Windows user on printers whose names contain neither PDF nor XPS
 * are paused and added to AbreTelaImpressao.jobs. The handler is static and reads the static
 * computador, so it uses the host given to the most recent constructor.
 */
using System;
using System.Management;
using System.Linq;
using System.Printing;
using CamadaNegocios;
using CamadaMetadados;

namespace IxmeTec
{
    class PrintJob
    {
        private static string computador = "";
        public PrintJob(string host)
        {
            computador = host;
            ManagementScope scope = new ManagementScope("\\\\"+host+"\\root\\cimv2");
            scope.Connect();
            manEWatch = new ManagementEventWatcher(scope,
            new EventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 0.1 WHERE TargetInstance ISA 'Win32_PrintJob'"));
            manEWatch.EventArrived += new EventArrivedEventHandler(mewPrintJobs_EventArrived);
            manEWatch.Start();
        }

        private ManagementEventWatcher manEWatch;

        static void mewPrintJobs_EventArrived(object sender, EventArrivedEventArgs e)
        {
            ManagementBaseObject oInst = (ManagementBaseObject)e.NewEvent.Properties["TargetInstance"].Value;

            CamadaMetadados.Impressao imp = new CamadaMetadados.Impressao();
            imp.JobId = Convert.ToInt32(oInst.Properties["JobId"].Value.ToString());
            imp.Computador = computador;

            string caption = oInst.Properties["Caption"].Value.ToString();
            // The printer name is the Caption text before its first comma. For example, "Printer1,
            // 7" gives "Printer1".
            imp.Impressora = caption.Substring(0, caption.IndexOf(","));

            imp.DataHora = System.DateTime.Now;
            imp.Documento = oInst.Properties["Document"].Value.ToString();
            imp.Usuario = oInst.Properties["Owner"].Value.ToString();

            // Só a impressão deste usuário, fora das impressoras PDF e XPS, é pausada e entra em
            // AbreTelaImpressao.jobs; as outras seguem.
            if (imp.Usuario == Environment.UserName &&
               !imp.Impressora.ToUpper().Contains("PDF") &&
               !imp.Impressora.ToUpper().Contains("XPS"))
            {
                // The job is found on the same host by printer queue name and JobId, and is paused
                // there before being queued.
                using (PrintServer printer = new PrintServer("\\\\" + computador))
                using (PrintQueue queue = printer.GetPrintQueue(imp.Impressora))
                using (PrintSystemJobInfo job = queue.GetJob(imp.JobId))
                    job.Pause();
                AbreTelaImpressao.jobs.Add(imp);
            }
        }

    }
}
