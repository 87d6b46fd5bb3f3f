/*
 * Opens an OLE DB connection from a data link file beside the executable, runs one query or
 * command on it, and then closes it. retornarTabela and executarComando each call conectar, which
 * builds a fresh connection object into conexao, and call desconectar once the work ends or fails.
 * The two methods handle a failed open differently: retornarTabela throws the cause kept in
 * erroConexao, while executarComando returns -1. Classes that keep an instance in a static field
 * share it among all their callers, and each call replaces conexao.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Windows;
using System.IO;


namespace CamadaDados
{
    public class ConnectionManager
    {

        /// <summary>
        /// The connection object; each open replaces it with a new one.
        /// </summary>
        public System.Data.OleDb.OleDbConnection conexao;

        /// <summary>
        /// Full path of the data link file. conectar rebuilds the connection string from it on
        /// every call, so a change takes effect at the next open.
        /// </summary>
        public string strFileConn;

        /// <summary>
        /// Causa da última falha do conectar, que o retornarTabela repassa.
        /// </summary>
        private System.Exception erroConexao;
        public ConnectionManager()
        {
            // The "File Name" keyword makes OLE DB read the provider and connection settings from
            // a .udl file; this one must sit in the executable's own folder.
            this.strFileConn = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\DBSISEA.udl";
            // Gives conexao a value before any open, so desconectar can read its State even if
            // conectar was never called.
            this.conexao = new OleDbConnection("File Name = " + this.strFileConn);
        }

        /// <summary>
        /// Any failure to open is reported as false; its cause is kept in erroConexao.
        /// </summary>
        public bool conectar()
        {
            this.conexao = new OleDbConnection("File Name = " + this.strFileConn);
            try
            {

                this.conexao.Open();
                return true;
            }
            catch (System.Exception ex)
            {
                this.erroConexao = ex;
                return false;
            }
        }

        public bool desconectar()
        {
            try
            {
                // An already closed connection, such as one that never opened, is left as it is
                // and still counts as success.
                if (this.conexao.State != ConnectionState.Closed)
                {
                    this.conexao.Close();
                    this.conexao.Dispose();
                }

                return true;
            }

            catch (System.Exception Ex)
            {

                throw Ex;
            }
        }

        /// <summary>
        /// Opens and closes a connection on every call. When the connection can't open, the
        /// cause is thrown to the caller.
        /// </summary>
        public DataTable retornarTabela(string p_strSql, System.Collections.Generic.List<OleDbParameter> p_obParams, string p_strNmTabelaRetorno)
        {
            if (!this.conectar())
            {
                throw this.erroConexao;
            }
            else
            {
                OleDbDataAdapter adpAdapter = new OleDbDataAdapter(p_strSql, this.conexao);
                // Null means no parameters; DBParametro relies on this.
                if (p_obParams != null)
                {
                    foreach (OleDbParameter param in p_obParams)
                    {
                        adpAdapter.SelectCommand.Parameters.Add(param);
                    }
                }

                DataSet dstreturn = new DataSet();

                try
                {
                    // Fill leaves an already open connection open, so desconectar below does the
                    // closing.
                    adpAdapter.Fill(dstreturn, p_strNmTabelaRetorno);
                    adpAdapter.Dispose();
                    this.desconectar();
                    return dstreturn.Tables[p_strNmTabelaRetorno];
                }
                catch (System.Exception ex)
                {
                    // Closes before rethrowing, so a failed query does not leave the connection
                    // open.
                    this.desconectar();
                    throw ex;
                }

            }

        }

        /// <summary>
        /// Returns the affected row count. It is 0 when no row matches and -1 when either the open
        /// or the execution fails, with no cause kept.
        /// </summary>
        public int executarComando(string p_strSql, System.Collections.Generic.List<OleDbParameter> p_objParams)
        {
            int linhasAfetadas = 0;

            if (!this.conectar())
            {
                linhasAfetadas = -1;
            }
            else
            {
                OleDbCommand cmdComando = new OleDbCommand(p_strSql, this.conexao);

                // Parameters bind to the ? marks by position, so the list must follow their order
                // in p_strSql.
                foreach (OleDbParameter param in p_objParams)
                {
                    cmdComando.Parameters.Add(param);
                }

                try
                {
                    linhasAfetadas = cmdComando.ExecuteNonQuery();
                }
                catch
                {
                    linhasAfetadas = -1;
                }

            }
            // Runs after both branches. After a failed open the state is Closed, so this call only
            // returns true.
            this.desconectar();
            return linhasAfetadas;
        }
    }
}
