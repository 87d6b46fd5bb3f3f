using System.Collections.Generic;
using CamadaMetadados;
using CamadaDados;

namespace CamadaNegocios
{
    public class NGCliente
    {
        /// <summary>
        /// Clientes cujo nome contém o texto, para a lista de clientes da tela de pesquisa.
        /// </summary>
        public System.Collections.Generic.List<Cliente> buscaClientes(string texto, int tipoPesquisa, bool mostrarInativos)
        {
            DBCliente objCliente = new DBCliente();
            return objCliente.BuscaClientes(texto, tipoPesquisa, mostrarInativos);
        }
    }
}
