/*
 * Looks up a user in the Usuarios table, joined to its contact and linked person, either by login
 * and password or by network name, and maps the first row found into a Usuario object. A second
 * method returns only the Idaut for a network name. Both pass positional OleDb parameters to one
 * static ConnectionManager shared by all instances, and log any failure through
 * ControleLog.GravaErro instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using CamadaMetadados;
using System.Security.Cryptography;

namespace CamadaDados
{
    // classe de Usuario
    public class DBUsuario
    {
        // objeto de ConnectionManager
        private static ConnectionManager objConnManager = new ConnectionManager();
  
        // Função que verifica se o Usuario(e a senha) existe
        public Usuario VerificaUsuario(string usuario, string senha, string usuarioWindows)
        {
            // Returned even when nothing matches, so callers get an unfilled object rather than
            // null; on failure its Erro field carries the message.
            Usuario objUsuario = new Usuario();

            try
            {
                List<OleDbParameter> parametros = new List<OleDbParameter>();

                // The left joins keep users with no contact or person. The OR matches a person
                // either through the contact's IdPessoa or through a VinculoCont link, so one user
                // can yield several rows. Person columns are aliased so they don't collide with
                // user columns.
                string query =
                    "SELECT U.*, C.*, P.Idaut AS IdTab, P.Classe, P.IdEmpresa AS IdEmpresaU, P.Status AS StatusP " +
                    " FROM Usuarios U " +
                    "LEFT OUTER JOIN Contatos C ON C.Idaut = U.IdContato " +
                    "LEFT OUTER JOIN VinculoCont AS V ON V.IdContato = C.Idaut " +
                    "LEFT OUTER JOIN Pessoas AS P ON P.Idaut = C.IdPessoa OR V.IdTab = P.Idaut ";
                // A blank usuarioWindows means login by Id and password; any other value means
                // login by network name alone.
                if (usuarioWindows.Trim().Equals(""))
                {
                    query = query +
                            "WHERE UPPER(U.Id) = ? AND U.Senha = ?";

                    // OleDb binds parameters by position to each ?, so the order Id then password
                    // must match the WHERE clause.
                    parametros.Add(new OleDbParameter("@p01", usuario));
                    parametros.Add(new OleDbParameter("@p02", senha));
                }
                else
                {
                    query = query + "WHERE UPPER(U.NomeRede) = ?";
                    parametros.Add(new OleDbParameter("@p01", usuarioWindows));
                }
                
                DataTable lista = objConnManager.retornarTabela(query, parametros, "Usuario");

                // se existir, recupera os dados e cria um objeto de Usuario
                if (lista.Rows.Count > 0)
                {
                    // When the joins yield several rows, only the first is read, and the query has
                    // no ORDER BY to fix which one that is.
                    DataRow registro = lista.Rows[0];

                    objUsuario.Idaut = Conversores.Inteiro(registro["Idaut"].ToString());
                    objUsuario.Id = registro["Id"].ToString();
                    objUsuario.Status = Conversores.Inteiro(registro["Status"].ToString());
                    objUsuario.StatusP = Conversores.Inteiro(registro["StatusP"].ToString());
                    objUsuario.Ramal = registro["Ramal"].ToString().Trim();
                    
                }

            }
            catch (Exception erro)
            {
                // Exception.ToString includes the stack trace, so both Erro and the event log
                // entry with code 1 get the full details.
                objUsuario.Erro = "ERRO:" + erro.ToString();
                IxmeTec .ControleLog.GravaErro(objUsuario.Erro,1);
            }

            return objUsuario;
        }
        
        /// <summary>
        /// Returns the Idaut of the first user whose NomeRede matches, or the unset Idaut of a new
        /// Usuario when none matches or the query fails.
        /// </summary>
        public int buscarIdPorNomeRede(string usuario)
        {
            Usuario objUsuario = new Usuario();

            try
            {
                
                string query = "SELECT * FROM Usuarios WHERE NomeRede = ?";

                List<OleDbParameter> parametros = new List<OleDbParameter>();
                parametros.Add(new OleDbParameter("@p01", usuario));
                DataTable lista = objConnManager.retornarTabela(query, parametros, "Usuario");

                // se existir, recupera os dados e cria um objeto de Usuario
                if (lista.Rows.Count > 0)
                {
                    DataRow registro = lista.Rows[0];

                    objUsuario.Idaut = Conversores.Inteiro(registro["Idaut"].ToString());
                }

            }
            catch (Exception erro)
            {
                objUsuario.Erro = "ERRO:" + erro.ToString();
                // Logged with event code 15 so it can be told apart from the login lookup's code
                // 1.
                IxmeTec.ControleLog.GravaErro(objUsuario.Erro, 15);
            }

            return objUsuario.Idaut;
        }


    }

}
