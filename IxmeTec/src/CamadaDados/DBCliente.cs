/*
 * Looks up clients by name in Contatos joined to Pessoas. It keeps contacts linked to a person
 * whose Classe contains C, P or F and, unless inactive ones are requested, whose Situacao is 0.
 * Results are ordered by name and mapped to Cliente objects, and failures are logged through
 * ControleLog rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using CamadaMetadados;
using IxmeTec;

namespace CamadaDados
{
    public class DBCliente
    {
        /// <summary>
        /// Static, so all DBCliente instances share one manager.
        /// </summary>
        private static ConnectionManager objConnManager = new ConnectionManager();

        public System.Collections.Generic.List<Cliente> BuscaClientes(string texto, int tipoPesquisa, bool mostrarInativos)
        {
            System.Collections.Generic.List<Cliente> lstCliente = new System.Collections.Generic.List<Cliente>();

            // Always matches anywhere in the name: "silva" becomes "%silva%", and a null text
            // becomes "%%", which matches every name.
            texto = "%" + texto + "%";
            try
            {
                string strSql = "SELECT C.Idaut AS IdContatoP, P.Idaut AS IdPessoa, P.Id, P.Classe, C.Nome, P.Apelido FROM Contatos AS C " +
                                    "LEFT OUTER JOIN Pessoas AS P ON P.Idaut = C.IdPessoa WHERE (NOT (C.IdPessoa IS NULL)) AND (C.IdPessoa <> 0) AND (P.Classe LIKE '%C%' OR P.Classe LIKE '%P%' OR P.Classe LIKE '%F%') AND (C.Nome LIKE ?) ";

                List<OleDbParameter> lstParams = new List<OleDbParameter>();
                lstParams.Add(new OleDbParameter("@p01", texto));

                if (!mostrarInativos)
                {
                    strSql += "AND (P.Situacao = 0) "; // Se este campo é 0, o cliente é ativo.
                }

                strSql += "ORDER BY C.Nome";

                DataTable dtnCursor = objConnManager.retornarTabela(strSql, lstParams, "Cliente");
                // A connection failure falls to the outer catch and returns an empty list.
                if (dtnCursor.Rows.Count > 0)
                {
                    foreach (DataRow drwTemp in dtnCursor.Rows)
                    {
                        Cliente objCliente = new Cliente();
                        // Both ids are converted outside the inner try, so a bad value ends the
                        // loop in the outer catch and returns the clients added so far.
                        objCliente.IdContatoP = Convert.ToInt32(drwTemp["IdContatoP"].ToString());
                        objCliente.IdPessoa = Convert.ToInt32(drwTemp["IdPessoa"].ToString());

                            // On a failure here, the fields already set are kept, the error text
                            // goes into Erro, and the client is still added.
                            try
                            {
                                objCliente.Id = drwTemp["Id"].ToString();
                                objCliente.Classe = drwTemp["Classe"].ToString();
                                objCliente.Nome = drwTemp["Nome"].ToString();
                                objCliente.Apelido = drwTemp["Apelido"].ToString();
                            }
                            catch (System.Exception ex)
                            {
                                objCliente.Erro = "ERRO: " + ex.ToString();
                                ControleLog.GravaErro(objCliente.Erro, 6);
                            }
                        lstCliente.Add(objCliente);
                    }
                }
            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 7);
            }

            return lstCliente;
        }
    }
}
