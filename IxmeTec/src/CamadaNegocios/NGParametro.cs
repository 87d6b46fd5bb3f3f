/*
 * Reads the system settings by delegating to a new DBParametro on each call.
 */
using CamadaMetadados;
using CamadaDados;

namespace CamadaNegocios
{
    public class NGParametro
    {
        public CamadaMetadados.Parametro buscaParametros()
        {
            CamadaDados.DBParametro objParametro = new CamadaDados.DBParametro();
            return objParametro.LerParametros();
        }
    }
}
