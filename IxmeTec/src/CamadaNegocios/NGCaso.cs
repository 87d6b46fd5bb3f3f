/*
 * Passes case searches straight to DBCaso, creating a new DBCaso for each call; the static manager
 * inside DBCaso is shared regardless.
 */
using System.Collections.Generic;
using CamadaMetadados;
using CamadaDados;

namespace CamadaNegocios
{
    public class NGCaso
    {
        public System.Collections.Generic.List<Caso> buscaCasos(string texto, int tipoPesquisa, bool mostrarInativos)
        {
            DBCaso objCaso = new DBCaso();
            return objCaso.BuscaCasos(texto, tipoPesquisa, mostrarInativos);
        }

        public Caso buscaCaso(string texto)
        {
            DBCaso objCaso = new DBCaso();
            return objCaso.BuscaCaso(texto);
        }
    }
}
