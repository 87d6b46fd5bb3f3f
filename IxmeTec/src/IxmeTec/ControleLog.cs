/*
 * Writes messages to the Windows event log through the shared Program.eventoDeLog object as
 * information, error or warning entries with a caller-chosen event code. Each method swallows any
 * exception, so logging never interrupts the caller.
 */
using System.Windows.Forms;
using CamadaDados;

namespace IxmeTec
{
    class ControleLog
    {
        public static void GravaLog(string msgLog, int codEvento)
        {
            try
            {
                // gravando log no evento do windows
                Program.eventoDeLog.WriteEntry(msgLog,
                    System.Diagnostics.EventLogEntryType.Information, codEvento);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The data layer's catch blocks call this with event codes such as 1 and 15.
        /// </summary>
        public static void GravaErro(string msgLog, int codEvento)
        {
            try
            {
                // gravando log no evento do windows
                Program.eventoDeLog.WriteEntry(msgLog,
                    System.Diagnostics.EventLogEntryType.Error, codEvento);
            }
            catch
            {
            }
        }

        public static void GravaAviso(string msgLog, int codEvento)
        {
            try
            {
                // gravando log no evento do windows
                Program.eventoDeLog.WriteEntry(msgLog,
                    System.Diagnostics.EventLogEntryType.Warning, codEvento);
            }
            catch
            {
            }
        }

    }
}
