/*
 * Searches cases by joining each case in Processos to its DesdProc and LitisCons rows and to the
 * client's contact and person records, keeping only clients whose Classe contains C, P or F.
 * BuscaCasos builds its filter from a search mode and returns a list, while BuscaCaso matches one
 * folder number exactly and fills a single Caso. Both send the search text as OLE DB parameters
 * through one static ConnectionManager shared by every DBCaso. Errors are logged through
 * ControleLog rather than thrown, so callers get an empty or partly filled result.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using CamadaMetadados;
using IxmeTec;

namespace CamadaDados
{
    public class DBCaso
    {
        /// <summary>
        /// Static, so every DBCaso instance uses the same manager and its conexao field, which is
        /// replaced on each call.
        /// </summary>
        private static ConnectionManager objConnManager = new ConnectionManager();

        public System.Collections.Generic.List<Caso> BuscaCasos(string texto, int tipoPesquisa, bool mostrarInativos)
        {
            System.Collections.Generic.List<Caso> lstCaso = new System.Collections.Generic.List<Caso>();

            try
            {
                // Mode 3 compares the folder number exactly, so separators are stripped:
                // "12.345/6-7" becomes "1234567". All other modes wrap the text in % for LIKE, so
                // "ana" becomes "%ana%".
                if(tipoPesquisa == 3)
                    texto = texto.Replace("/", "").Replace("-", "").Replace(".", "");
                else
                    texto = "%" + texto + "%";

                // Numero is NrProcesso when NrUnificado is empty, NrUnificado when NrProcesso is
                // empty, and otherwise both; for example, 0001 and 123 give "0001 (123)". The
                // outer joins produce one row per DesdProc and LitisCons combination of a case.
                string strSql = "SELECT P.Idaut AS IdCaso, C.Nome AS Cliente, P.Titulo, L.NrPasta, P.Apelido, PE.Idaut AS IdCliente, (CASE WHEN SUBSTRING(D.NrUnificado, 1, 1) = '' THEN D.NrProcesso " +
                                    "ELSE CASE WHEN D.NrProcesso = '' THEN D.NrUnificado ELSE D.NrUnificado + ' ('+ D.NrProcesso + ')' END END) AS Numero " +
                                    "FROM Processos AS P " +
                                    "LEFT OUTER JOIN DesdProc AS D ON D.IdProcesso = P.Idaut " +
                                    "LEFT OUTER JOIN LitisCons AS L ON L.IdProcesso = P.Idaut " +
                                    "LEFT OUTER JOIN Contatos AS C ON C.IdPessoa = L.IdCliente " +
                                    "LEFT OUTER JOIN Pessoas AS PE ON PE.Idaut = C.IdPessoa " +
		                            "WHERE (C.Nome IS NOT Null) AND (PE.Classe LIKE '%C%' OR PE.Classe LIKE '%P%' OR PE.Classe LIKE '%F%') ";

                List<OleDbParameter> lstParams = new List<OleDbParameter>();

                if (tipoPesquisa == 1)
                {
                    //Pesquisa por Cliente
                    strSql += "AND (C.Nome LIKE ?) ";
                    lstParams.Add(new OleDbParameter("@p01", texto));
                }
                else if(tipoPesquisa == 2)
                {
                    //Pesquisa pelos campos Caso, Abertura, Título e Pasta
                    strSql += "AND (C.Nome LIKE ? OR P.Abertura LIKE ? OR P.Titulo LIKE ? " +
                            "OR L.NrPasta LIKE ? OR P.Apelido LIKE ? OR D.NrProcesso LIKE ? " +
                            "OR D.NrUnificado LIKE ?) ";
                    // Adds one value per ? mark. OLE DB binds by position, so the seven copies
                    // must match the seven LIKE tests in order.
                    for (int i = 1; i <= 7; i++)
                    {
                        lstParams.Add(new OleDbParameter("@p0" + i, texto));
                    }
                }
                else
                {
                    //Pesquisa por pasta
                    strSql += "AND (L.NrPasta  = ?) ";
                    // Every mode other than 1 and 2 reaches this branch. Only mode 3 skipped the %
                    // wrapping above, so any other value compares the folder against text like
                    // "%x%".
                    lstParams.Add(new OleDbParameter("@p01", texto));
                }
                

                // This filter is left out when inactive cases are wanted, so both active and
                // inactive ones are returned.
                if (!mostrarInativos)
                {
                    strSql += "AND (P.Situacao = 0) "; // Se este campo é 0, o caso é ativo.
                }

                strSql += "ORDER BY C.Nome";

                // Throws when the connection can't open; the outer catch then logs the error and
                // returns the list as it stands.
                DataTable dtnCursor = objConnManager.retornarTabela(strSql, lstParams, "Caso");
                if (dtnCursor.Rows.Count > 0)
                {
                    foreach (DataRow drwTemp in dtnCursor.Rows)
                    {
                        Caso objCaso = new Caso();
                        // This line is outside the inner try, so a failure here ends the loop in
                        // the outer catch and the rows already added are returned.
                        objCaso.Idaut = Convert.ToInt32(drwTemp["IdCaso"].ToString());
                        try
                        {
                            objCaso.IdCliente = Convert.ToInt32(drwTemp["IdCliente"].ToString());
                            objCaso.Cliente = drwTemp["Cliente"].ToString();
                            objCaso.Titulo = drwTemp["Titulo"].ToString();
                            objCaso.NrPasta = drwTemp["NrPasta"].ToString();
                            objCaso.Apelido = drwTemp["Apelido"].ToString();
                            objCaso.Numero = drwTemp["Numero"].ToString();
                        }
                        catch (System.Exception ex)
                        {
                            // A column that fails to convert leaves the remaining fields at their
                            // defaults, but the row is still added with the error text in Erro.
                            objCaso.Erro = "ERRO: " + ex.ToString();
                            ControleLog.GravaErro(objCaso.Erro, 2);
                        }

                        lstCaso.Add(objCaso);
                    }
                }
            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 3);
            }

            return lstCaso;
        }

        public Caso BuscaCaso(string texto)
        {
            Caso objCaso = new Caso();

            // A null text becomes empty, which matches only cases whose folder number is empty.
            texto = texto ?? string.Empty;
            try
            {
                string strSql = "SELECT P.Idaut AS IdCaso, C.Nome AS Cliente, P.Titulo, L.NrPasta, P.Apelido, PE.Idaut AS IdCliente, (CASE WHEN SUBSTRING(D.NrUnificado, 1, 1) = '' THEN D.NrProcesso " +
                                    "ELSE CASE WHEN D.NrProcesso = '' THEN D.NrUnificado ELSE D.NrUnificado + ' ('+ D.NrProcesso + ')' END END) AS Numero " +
                                    "FROM Processos AS P " +
                                    "LEFT OUTER JOIN DesdProc AS D ON D.IdProcesso = P.Idaut " +
                                    "LEFT OUTER JOIN LitisCons AS L ON L.IdProcesso = P.Idaut " +
                                    "LEFT OUTER JOIN Contatos AS C ON C.IdPessoa = L.IdCliente " +
                                    "LEFT OUTER JOIN Pessoas AS PE ON PE.Idaut = C.IdPessoa " +
                    "WHERE (C.Nome IS NOT Null) AND (PE.Classe LIKE '%C%' OR PE.Classe LIKE '%P%' OR PE.Classe LIKE '%F%') AND L.NrPasta = ?";

                List<OleDbParameter> lstParams = new List<OleDbParameter>();
                lstParams.Add(new OleDbParameter("@p01", texto));

                DataTable dtnCursor = objConnManager.retornarTabela(strSql, lstParams, "Caso");
                if (dtnCursor.Rows.Count > 0)
                {
                    // Every row writes into the same Caso, so when several rows match, the last
                    // row's values remain.
                    foreach (DataRow drwTemp in dtnCursor.Rows)
                    {
                        objCaso.Idaut = Convert.ToInt32(drwTemp["IdCaso"].ToString());
                        try
                        {
                            objCaso.IdCliente = Convert.ToInt32(drwTemp["IdCliente"].ToString());
                            objCaso.Cliente = drwTemp["Cliente"].ToString();
                            objCaso.Titulo = drwTemp["Titulo"].ToString();
                            objCaso.NrPasta = drwTemp["NrPasta"].ToString();
                            objCaso.Apelido = drwTemp["Apelido"].ToString();
                            objCaso.Numero = drwTemp["Numero"].ToString();
                        }
                        catch (System.Exception ex)
                        {
                            objCaso.Erro = "ERRO: " + ex.ToString();
                            ControleLog.GravaErro(objCaso.Erro, 4);
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 5);
            }

            // With no match, the Caso keeps its constructor values: Idaut 0 and empty strings.
            return objCaso;
        }
    }
}
