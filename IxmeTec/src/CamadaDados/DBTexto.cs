/*
 * Manages rows of the Textos table in two steps. First, ReservaIdaut inserts a row holding only
 * the user id and returns its identity value. Then finalizarInclusao fills the remaining columns
 * of that row by Idaut, or excluirReserva deletes it. VerificaNomeArquivo finds an existing text
 * by title and process. All methods log failures through ControleLog instead of throwing, and all
 * go through one static ConnectionManager.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using CamadaMetadados;
using IxmeTec;

namespace CamadaDados
{
    public class DBTexto
    {
        private static ConnectionManager objConnManager = new ConnectionManager();

        public int ReservaIdaut(int p_IdUsuario)
        {
            try
            {
                // Runs the insert and the identity query as one batch through retornarTabela, so
                // the new id comes back as the first column of the first row.
                string strSql_InsertIntoTextos = "INSERT INTO Textos(IDUsuario) " +
                                                    "VALUES(?) SELECT @@Identity";

                List<OleDbParameter> lstParams = new List<OleDbParameter>();
                lstParams.Add(new OleDbParameter("@p01", p_IdUsuario));

                DataTable dtnCursor = objConnManager.retornarTabela(strSql_InsertIntoTextos, lstParams, "Texto");
                DataRow drwTemp = dtnCursor.Rows[0];
                // Any failure, including an empty result, lands in the catch and returns 0, so 0
                // means no id was reserved.
                return Convert.ToInt32(drwTemp[0].ToString());
            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 11);
                return 0;
            }
        }

        public bool finalizarInclusao(Texto p_objArquivo)
        {
            try
            {
                // IDUsuario and Status are not in the SET list, so the user id stays as the
                // reservation wrote it.
                string strSql_UpdateTextos = "UPDATE Textos SET IDServico = ?, IDCliente = ?, IDProcesso = ?, Titulo = ?, UltRevisao = ?, Criacao = ?, Tamanho = ?, Terminacao = ?, IdModelo = ? WHERE Idaut = ?";

                List<OleDbParameter> lstParams = new List<OleDbParameter>();
                // Ten values in the order of the ? marks; Idaut goes last to match the WHERE
                // clause.
                lstParams.Add(new OleDbParameter("@p01", p_objArquivo.IDServico));
                lstParams.Add(new OleDbParameter("@p02", p_objArquivo.IDCliente));
                lstParams.Add(new OleDbParameter("@p03", p_objArquivo.IDProcesso));
                lstParams.Add(new OleDbParameter("@p04", p_objArquivo.Titulo));
                lstParams.Add(new OleDbParameter("@p05", p_objArquivo.UltRevisao));
                lstParams.Add(new OleDbParameter("@p06", p_objArquivo.Criacao));
                lstParams.Add(new OleDbParameter("@p07", p_objArquivo.Tamanho));
                lstParams.Add(new OleDbParameter("@p08", p_objArquivo.Terminacao));
                lstParams.Add(new OleDbParameter("@p09", p_objArquivo.IdModelo));
                lstParams.Add(new OleDbParameter("@p10", p_objArquivo.Idaut));

                // executarComando gives -1 on failure and 0 when no row has this Idaut; both come
                // back as false.
                return objConnManager.executarComando(strSql_UpdateTextos, lstParams) > 0;
            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 12);
                return false;
            }
        }

        public void excluirReserva(int idTexto)
        {
            try
            {
                string strSql = "DELETE FROM Textos WHERE Idaut = ?";

                List<OleDbParameter> lstParams = new List<OleDbParameter>();
                lstParams.Add(new OleDbParameter("@p01", idTexto));

                // The row count is discarded, so a delete that fails or finds no row is not
                // reported.
                objConnManager.executarComando(strSql, lstParams);
            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 13);
            }
        }

        public int VerificaNomeArquivo(string p_nomeArquivo, int p_idProcesso)
        {

            try
            {
                // Descending order puts the newest match first, so the highest Idaut is returned.
                // A result of 0 means either no match or an error.
                string strSql = "SELECT Idaut FROM Textos WHERE Titulo = ? AND IdProcesso = ? ORDER BY Idaut DESC";
                List<OleDbParameter> lstParams = new List<OleDbParameter>();
                lstParams.Add(new OleDbParameter("@p01", p_nomeArquivo));
                lstParams.Add(new OleDbParameter("@p02", p_idProcesso));
                
                DataTable dtnCursor = objConnManager.retornarTabela(strSql, lstParams, "Texto");
                if (dtnCursor.Rows.Count > 0)
                {
                    DataRow drwTemp = dtnCursor.Rows[0];
                    return Convert.ToInt32(drwTemp[0].ToString());
                }
                else
                    return 0;

            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 14);
                return 0;
            }
        }
    }
}
