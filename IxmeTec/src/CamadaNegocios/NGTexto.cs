/*
 * Business layer for texts that hands each step to a fresh DBTexto: reserving an id, completing
 * the reserved row, deleting a reservation, or looking up an existing title within a process.
 */
using System;
using CamadaDados;
using CamadaMetadados;

namespace CamadaNegocios
{
    public class NGTexto
    {
        public int reservarIdaut(int idUsuario)
        {
            DBTexto objArquivo = new DBTexto();

            return objArquivo.ReservaIdaut(idUsuario);
        }

        /// <summary>
        /// Builds a new Texto so that only chosen fields reach the UPDATE. IDServico is not copied,
        /// so it is written as 0, and UltRevisao is always set to the current time.
        /// </summary>
        public bool finalizarInclusao(int idTexto, Texto objTexto)
        {
            Texto objArquivo = new Texto();

            objArquivo.Idaut = idTexto;
            objArquivo.IDCliente = objTexto.IDCliente;
            objArquivo.IDProcesso = objTexto.IDProcesso;
            objArquivo.IDUsuario = objTexto.IDUsuario;
            objArquivo.Tamanho = objTexto.Tamanho;
            objArquivo.Terminacao = objTexto.Terminacao;
            objArquivo.Titulo = objTexto.Titulo;

            DateTime agora = DateTime.Now;

            objArquivo.Criacao = agora;

            try
            {
                // Criacao comes from the caller; the time set just above remains only if this
                // assignment fails.
                objArquivo.Criacao = objTexto.Criacao;

            }

            catch (System.Exception )
            {
                objArquivo.Criacao = agora;

            }
            
            objArquivo.UltRevisao = agora;

            objArquivo.IdModelo = objTexto.IdModelo;
            

            DBTexto objArquivoInserir = new DBTexto();
            return objArquivoInserir.finalizarInclusao(objArquivo);
        }

        public void excluirReserva(int idTexto)
        {
            DBTexto objArquivo = new DBTexto();
            objArquivo.excluirReserva(idTexto);
        }

        public int verificaNomeArquivo(string nomeArquivo, int idProcesso)
        {
            DBTexto objArquivo = new DBTexto();

            return objArquivo.VerificaNomeArquivo(nomeArquivo, idProcesso);
        }
    }
}
