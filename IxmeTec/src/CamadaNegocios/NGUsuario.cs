/*
 * Checks a login by passing the user name, password and Windows user to DBUsuario and returning
 * its Usuario unchanged.
 */
using CamadaDados;


namespace CamadaNegocios
{
    public class NGUsuario
    {
        public CamadaMetadados.Usuario verificaUsuario(string usuario, string senha, string usuarioWindows)
        {
            CamadaDados.DBUsuario objUsuario = new CamadaDados.DBUsuario();

            return objUsuario.VerificaUsuario(usuario, senha, usuarioWindows);
        }
    }
}
