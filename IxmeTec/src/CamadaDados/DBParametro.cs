/*
 * Reads the system settings into a Parametro by selecting from AlnevoSrv and Parametros with no
 * join condition. Each pair of rows therefore forms one result row, and only the first is used.
 * Failures are logged, and the returned Parametro keeps its defaults.
 */
using System;
using System.Data.OleDb;
using System.Data;
using CamadaMetadados;
using IxmeTec;


namespace CamadaDados
{
    public class DBParametro
    {
        private static ConnectionManager objConnManager = new ConnectionManager();

        public Parametro LerParametros()
        {
            Parametro objParametro = new Parametro();

            try
            {
                string strSql = "SELECT P.IdCliente, P.NM_Pasta, P.DirDocumentos, S.MonitoraImp, S.MonitoraTel FROM AlnevoSrv AS S, Parametros AS P";

                // Passes no parameters; retornarTabela accepts null and adds none.
                DataTable dtnCursor = objConnManager.retornarTabela(strSql, null, "Parametro");
                if (dtnCursor.Rows.Count > 0)
                {
                    DataRow drwTemp = dtnCursor.Rows[0];

                    // Conversores.Inteiro turns empty or non-numeric values, such as a NULL read
                    // as "", into 0. EJustifTel is not read here and stays 0.
                    objParametro.CodCliente = Conversores.Inteiro(drwTemp["IdCliente"].ToString());
                    objParametro.NM_Pasta = drwTemp["NM_Pasta"].ToString();
                    objParametro.DirDocumentos = drwTemp["DirDocumentos"].ToString();
                    objParametro.MonitoraImp = Conversores.Inteiro(drwTemp["MonitoraImp"].ToString());
                    objParametro.MonitoraTel = Conversores.Inteiro(drwTemp["MonitoraTel"].ToString());
                }
            }
            catch (System.Exception exp)
            {
                ControleLog.GravaErro("Erro: " + exp.ToString(), 10);
            }

            return objParametro;
        }
    }
}
