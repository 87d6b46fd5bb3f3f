/*
 * Turns a print-queue job into a LogPrinter record, resolves the submitter to a user id, and saves
 * the record through the data layer; updates go straight to that layer.
 */
using System.Printing;
using CamadaDados;
using CamadaMetadados;

namespace IxmeTec.CamadaNegocios
{
    public class NGLogPrinter
    {
        public int incluirLogPrinter(PrintSystemJobInfo job, LogPrinter objLogPrinter)
        {
            DBLogPrinter dbLogPrinter = new DBLogPrinter();

            // The caller's object is filled in place, so it still holds these job values after the
            // call returns.
            objLogPrinter.DataHoraT = job.TimeJobSubmitted;
            objLogPrinter.Id = job.JobIdentifier;
            objLogPrinter.Maquina = job.HostingPrintServer.Name;
            objLogPrinter.Usuario = job.Submitter;
            DBUsuario dbUsuario = new DBUsuario();
            // Links the log to a user record through the submitter's network name.
            objLogPrinter.IdUsuario = dbUsuario.buscarIdPorNomeRede(job.Submitter);
            objLogPrinter.PaginasImpr = job.NumberOfPages;
            objLogPrinter.Impressora = job.HostingPrintQueue.FullName;
            objLogPrinter.Documento = job.Name;

            return dbLogPrinter.gravarLogPrinter(objLogPrinter);
        }

        public void atualizarLogPrinter(LogPrinter objLogPrinter)
        {
            DBLogPrinter dbLogPrinter = new DBLogPrinter();
            dbLogPrinter.atualizarLogPrinter(objLogPrinter);
        }
    }
}
