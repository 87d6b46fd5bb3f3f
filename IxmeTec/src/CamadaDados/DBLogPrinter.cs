/*
 * Records print jobs in the LogPrinter table: gravarLogPrinter inserts a row and returns its new
 * key, and atualizarLogPrinter later rewrites copies, case, justification and transfer flag on the
 * row whose Idaut holds that key. Both go through one static ConnectionManager, whose
 * retornarTabela opens and closes a connection on each call. Query failures are logged with codes
 * 8 and 9 instead of reaching the caller, but a null argument throws while the parameters are
 * built, before either try.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using IxmeTec;

namespace CamadaDados
{
    public class DBLogPrinter
    {
        /// <summary>
        /// Shared by every instance of the class; no connection stays open between calls.
        /// </summary>
        private static ConnectionManager objConnManager = new ConnectionManager();

        public int gravarLogPrinter(CamadaMetadados.LogPrinter p_LogPrinter)
        {
            // The insert and SELECT @@Identity go as one batch, so the new key comes back as the
            // only row of the result.
            string strSql_InsertIntoLogPrinter = "INSERT INTO LogPrinter(Id, Impressora, Usuario, Maquina, Documento, DataHoraT, NrVias, IdUsuario, IdProcesso, FlagTransf, PaginasImpr, Justificativa) " +
                                                    "VALUES(?,?,?,?,?,?,?,?,?,?,?,?) " +
                                                    "SELECT @@Identity";

            // The twelve parameters must follow the column order of the INSERT list, since binding
            // goes by position.
            List<OleDbParameter> lstParams = new List<OleDbParameter>();
            lstParams.Add(new OleDbParameter("@p01", p_LogPrinter.Id));
            lstParams.Add(new OleDbParameter("@p02", p_LogPrinter.Impressora));
            lstParams.Add(new OleDbParameter("@p03", p_LogPrinter.Usuario));
            lstParams.Add(new OleDbParameter("@p04", p_LogPrinter.Maquina));
            lstParams.Add(new OleDbParameter("@p05", p_LogPrinter.Documento));
            lstParams.Add(new OleDbParameter("@p06", p_LogPrinter.DataHoraT));
            lstParams.Add(new OleDbParameter("@p07", p_LogPrinter.NrVias));
            lstParams.Add(new OleDbParameter("@p08", p_LogPrinter.IdUsuario));
            lstParams.Add(new OleDbParameter("@p09", p_LogPrinter.IdProcesso));
            lstParams.Add(new OleDbParameter("@p10", p_LogPrinter.FlagTransf));
            lstParams.Add(new OleDbParameter("@p11", p_LogPrinter.PaginasImpr));
            lstParams.Add(new OleDbParameter("@p12", p_LogPrinter.Justificativa));
            // Any failure, including a failed connection or an empty result, is logged and returns 0.
            try
            {
                DataTable dtnCursor = objConnManager.retornarTabela(strSql_InsertIntoLogPrinter, lstParams, "LogPrinter");
                DataRow drwTemp = dtnCursor.Rows[0];
                // The first column of the first row holds the identity; it goes through text so
                // Convert.ToInt32 accepts the type the provider returns.
                return Convert.ToInt32(drwTemp[0].ToString());
            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 8);
                // Since 0 signals failure, callers should check it before using the key in
                // atualizarLogPrinter.
                return 0;
            }
        }

        public void atualizarLogPrinter(CamadaMetadados.LogPrinter p_LogPrinter)
        {
            try
            {
                // Matches on Idaut, the key gravarLogPrinter returned, and not on Id.
                string strSql_UpdateLogPrinter = "UPDATE LogPrinter SET NrVias = ?, IdProcesso = ?, Justificativa = ?, FlagTransf = ? WHERE Idaut = ?";

                // The order is the four SET columns, then Idaut for the WHERE clause; reordering
                // would update the wrong fields or row.
                List<OleDbParameter> lstParams = new List<OleDbParameter>();
                lstParams.Add(new OleDbParameter("@p01", p_LogPrinter.NrVias));
                lstParams.Add(new OleDbParameter("@p02", p_LogPrinter.IdProcesso));
                lstParams.Add(new OleDbParameter("@p03", p_LogPrinter.Justificativa));
                lstParams.Add(new OleDbParameter("@p04", p_LogPrinter.FlagTransf));
                lstParams.Add(new OleDbParameter("@p05", p_LogPrinter.Idaut));

                // The command returns no rows; only exceptions show a failure, and those are just
                // logged.
                objConnManager.retornarTabela(strSql_UpdateLogPrinter, lstParams, "LogPrinter");
            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 9);
            }
        }


    }
}
