/*
 * Takes a list of file paths and a mode, and identifies the user either by the Windows login name
 * or by a typed ID and password. The user picks a client and case by typing a folder number and
 * pressing Enter, by using the search dialog, or by accepting the number restored from the
 * registry at Load. SalvarArqs then copies each file into a PE<client>\PR<case> directory under
 * the configured documents root, names the copy by a reserved record id, and commits the record
 * through the business layer. The registry key under the current user holds the last folder number
 * and the remembered answer to name conflicts; it is read at Load and closed at FormClosed.
 * objTexto is shared state: the case ids are set before saving, and the per-file fields are
 * refilled for each file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CamadaNegocios;
using CamadaMetadados;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;

namespace IxmeTec
{
    /// <summary>
    /// Classe que representa a tela de classificação do IxmeTec. 
    /// Extends um Form.
    /// </summary>
    public partial class TelaClassificao : Form
    {
        #region Atributos
        /// <summary>
        /// Variável usada para mostrar e gravar no registro do Windows.
        /// </summary>
        private static string path = "SOFTWARE\\TORNEVIO\\Addin";

        /// <summary>
        /// Objeto que representa uma classe de negócios dos parametros. 
        /// Inicializado com um novo objeto da classe de negócios do parâmetro.
        /// </summary>
        private NGParametro objNGParametro = new NGParametro();

        /// <summary>
        /// Objeto que representa uma classe de metadados dos parâmetros. 
        /// Inicializado com um novo objeto da classe de metadados da parâmetros.
        /// </summary>
        private Parametro objParametro = new Parametro();

        /// <summary>
        /// Objeto que representa uma classe de metadados de usuário.
        /// Inicializado com um novo objeto da classe de metadados de usuário.
        /// </summary>
        private Usuario objUsuario = new Usuario();

        /// <summary>
        /// Objeto que representa uma classe de negócios do texto. 
        /// Inicializado com um novo objeto da classe de negócios do texto.
        /// </summary>
        private NGTexto objNGTexto = new NGTexto();

        /// <summary>
        /// Objeto que representa uma classe de metadados do texto. 
        /// Inicializado com um novo objeto da classe de metadados do texto.
        /// </summary>
        private Texto objTexto = new Texto();

        /// <summary>
        /// Tela de pesquisa usada para selecionar o cliente e o caso. 
        /// Inicializado com uma nova tela de casos.
        /// </summary>
        private TelaClienteCasos telaCasos = new TelaClienteCasos();

        /// <summary>
        /// Variável do tipo lista de string, usado para guardar os arquivos que foram selecionados. 
        /// Inicializado com um novo objeto da string.
        /// </summary>
        private List<string> arquivos = new List<string>();

        /// <summary>
        /// Variável do tipo lista de string, usado caso ocorra erro na gravação. 
        /// Inicializado com um novo objeto da string.
        /// </summary>
        private List<string> arquivosErro = new List<string>();

        /// <summary>
        /// Variável do tipo lista de string, usado para guardar os arquivos ignorados na gravação. 
        /// Inicializado com um novo objeto da string.
        /// </summary>
        private List<string> arquivosIgnorado = new List<string>();

        /// <summary>
        /// Compared only against "monitor" in this code; any other value gives the batch behaviour,
        /// with counts and an error list in the final message.
        /// </summary>
        private string modo = "";
        /// <summary>
        /// Kept as a field so the failure paths can delete the copied file; it keeps its value from
        /// one loop iteration to the next.
        /// </summary>
        private string arqFinal = "";
        private string tituloMensagem = "IxmeTec-in";
        /// <summary>
        /// "SUBSTITUIR" reuses the existing record, "ACRESCENTAR" reserves a new one, and any other
        /// value makes SalvarArqs skip the clashing file.
        /// </summary>
        private string resultAcaoConflito = "";
        /// <summary>
        /// While either flag is true, the conflict dialog is not shown and the last stored answer
        /// applies to every later clash.
        /// </summary>
        private bool acaoTodos = false;
        private bool acaoLembrar = false;
        /// <summary>
        /// Text file in the TEMP folder with one mail item id per line; ExcluirEmail reads it after
        /// each successful save.
        /// </summary>
        private string txtIdMsgExc = Environment.GetEnvironmentVariable("TEMP") + "\\Alnevo_Outlook_Excluir.txt";

        // Objecto do Registo do Windows para gravação das opções de resposta a um conflito
        private RegistryKey rk = Registry.CurrentUser.CreateSubKey(path);
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor do IxmeTec.
        /// </summary>
        /// <param name="args">Recebe os caminhos dos arquivos a serem gravados.</param>
        /// <param name="_modo">Recebe o modo de execução da tela.</param>
        public TelaClassificao(string[] args, string _modo)
        {
            this.TopMost = true;
            InitializeComponent();

            // The order of args is the save order, so it is also the order in which conflict
            // prompts appear.
            foreach (string s in args)
            {
                arquivos.Add(s);
            }
            modo = _modo;
            NGUsuario ngUsuario = new NGUsuario();
            // Looks the user up by Windows user name only; an Idaut above zero counts as already
            // identified, so both login checks in the handlers are skipped for the rest of the
            // form's life.
            objUsuario = ngUsuario.verificaUsuario("", "", Environment.UserName);
            if (objUsuario.Idaut > 0)
            {
                if (arquivos.Count == 1)
                {
                    string arqName = Path.GetFileName(arquivos[0]);
                    // For a file name such as "ContratoDATAINI...DATAFIM....pdf", only the text
                    // before the marker, "Contrato", is shown in the caption.
                    if (arqName.Contains("DATAINI") && arqName.Contains("DATAFIM"))
                    {
                        int p = arqName.IndexOf("DATAINI");
                        boxUsuarioSenha.Text = "O arquivo \"" + arqName.Substring(0, p) + "\" será gravado para o usuário:";
                    }
                    else
                        boxUsuarioSenha.Text = "O arquivo \"" + arqName + "\" será gravado para o usuário:";
                }
                else
                    boxUsuarioSenha.Text = "Os arquvios serão gravados para o usuário:";
                // The fields are locked because the user is known; the password text is only a
                // visible placeholder and is never checked, since Idaut is already above zero.
                lbUsuario.Enabled = false;
                txtUsuario.Enabled = false;
                lbSenha.Enabled = false;
                txtSenha.Enabled = false;
                txtUsuario.Text = objUsuario.Id;
                txtSenha.Text = "integrado";
            }
            else
                boxUsuarioSenha.Text = "Informe ID e Senha do Alnevo para vincular os documentos.";
            // Supplies the documents root (DirDocumentos) and the label used for the folder
            // (NM_Pasta). TrimEnd removes trailing padding before the label is used in captions
            // and messages.
            objParametro = objNGParametro.buscaParametros();
            boxClienteCaso.Text = "Selecione o Cliente/" + objParametro.NM_Pasta.TrimEnd();
        }
        #endregion

        #region Events
        /// <summary>
        /// Checks the user first and opens the search only for an active account when a documents
        /// root is set; the chosen case ids are what SalvarArqs needs.
        /// </summary>
        private void BuscaClienteCaso_Click(object sender, EventArgs e)
        {
            // The lookup runs before the empty-field checks. If it leaves Idaut at zero, the
            // invalid-ID message is shown as well as the empty-field message.
            if (objUsuario.Idaut == 0)
            {
                NGUsuario ngUsuario = new NGUsuario();
                objUsuario = ngUsuario.verificaUsuario(txtUsuario.Text, txtSenha.Text, "");
                if (txtUsuario.Text.Trim().Equals(""))
                    MessageBox.Show("O campo \"Usuário\" é de preenchimento obrigatório.", tituloMensagem);
                else
                    if (txtSenha.Text.Trim().Equals(""))
                        MessageBox.Show("O campo \"Senha\" é de preenchimento obrigatório.", tituloMensagem);
            }
            if (objUsuario.Idaut > 0)
            {
                // The checks run in a fixed order: an inactive person first, then status 1
                // (blocked) and status 2 (cancelled); any other status value lets the user
                // continue.
                if (objUsuario.StatusP == 1)
                    MessageBox.Show("Você está vinculado a uma Pessoa Inativa.", tituloMensagem);
                else
                    if (objUsuario.Status == 1)
                        MessageBox.Show("Seu acesso ao Sistema está temporariamente Bloqueado.", tituloMensagem);
                    else
                        if (objUsuario.Status == 2)
                            MessageBox.Show("Esta Conta foi Cancelada.", tituloMensagem);
                        else
                        {
                            // Without a root directory there is nowhere to copy files, so the
                            // search is not offered.
                            if (objParametro.DirDocumentos.Trim().Equals(""))
                                MessageBox.Show("Não foi configurado nenhum caminho para salvar os documentos. Verifique a configuração do Alnevo no menu \"Parâmetros\", submenu \"Parâmetros Gerais\".", tituloMensagem);
                            else
                            {
                                this.Visible = false;
                                // The same telaCasos instance serves every search made from this
                                // form.
                                telaCasos.ShowDialog();
                                this.Visible = true;
                                // A null NrPasta means the search was closed without a choice; the
                                // folder and the ids shown stay as they were.
                                if (telaCasos.NrPasta != null)
                                {
                                    NrPasta.Text = telaCasos.NrPasta;
                                    ExibirClienteCaso.Text = telaCasos.NomePessoa + System.Environment.NewLine + telaCasos.NomeCaso;
                                    // IDProcesso above zero is the condition SalvarArqs tests
                                    // before saving. Unlike the Enter-key path, choosing here does
                                    // not store the folder number in the registry.
                                    this.objTexto.IDProcesso = telaCasos.IdCaso;
                                    this.objTexto.IDCliente = telaCasos.IdCliente;
                                }
                            }
                        }
            }
            else
                MessageBox.Show("ID ou Senha inválida. Acesso Negado!", tituloMensagem);
        }

        /// <summary>
        /// Copies and registers each file in turn, resolving name clashes, counting saved, ignored
        /// and failed files, then reports once and closes the form.
        /// </summary>
        private void SalvarArqs(object sender, EventArgs e)
        {
            if (objUsuario.Idaut == 0)
            {
                NGUsuario ngUsuario = new NGUsuario();
                objUsuario = ngUsuario.verificaUsuario(txtUsuario.Text, txtSenha.Text, "");
                if (txtUsuario.Text.Trim().Equals(""))
                    MessageBox.Show("O campo \"Usuário\" é de preenchimento obrigatório.", tituloMensagem);
                else
                    if (txtSenha.Text.Trim().Equals(""))
                    MessageBox.Show("O campo \"Senha\" é de preenchimento obrigatório.", tituloMensagem);
            }
            // As mesmas verificações da busca: o caso pode ter vindo do registro, sem a busca.
            string msgAcesso = objUsuario.Idaut == 0 ? "ID ou Senha inválida. Acesso Negado!"
                : objUsuario.StatusP == 1 ? "Você está vinculado a uma Pessoa Inativa."
                : objUsuario.Status == 1 ? "Seu acesso ao Sistema está temporariamente Bloqueado."
                : objUsuario.Status == 2 ? "Esta Conta foi Cancelada." : "";
            // Any access problem stops the save before any directory or file is touched.
            if (!msgAcesso.Equals(""))
            {
                MessageBox.Show(msgAcesso, tituloMensagem);
                return;
            }
            // Taken before the loop, so the final message counts ignored and failed files in the
            // total.
            int totalArq = arquivos.Count;
            int cont = 0;
            int contErro = 0;
            int contIgnorado = 0;

            if (objTexto.IDProcesso > 0)
            {
                NGTexto ngTexto = new NGTexto();
                // For client 12 and case 345, files go to DirDocumentos\PE12\PR345; each level is
                // created only if it is missing.
                string dirCliente = "\\PE" + objTexto.IDCliente;
                string dirCaso = "\\PR" + objTexto.IDProcesso;

                if (!System.IO.Directory.Exists(objParametro.DirDocumentos + dirCliente))
                    System.IO.Directory.CreateDirectory(objParametro.DirDocumentos + dirCliente);
                if (!System.IO.Directory.Exists(objParametro.DirDocumentos + dirCliente + dirCaso))
                    System.IO.Directory.CreateDirectory(objParametro.DirDocumentos + dirCliente + dirCaso);
                foreach (string nArquivo in arquivos)
                {
                    // These values are reset for every file; the catch uses them to decide whether
                    // there is a reservation to release.
                    int idarq = 0;
                    int idaut = 0;
                    bool gravado = false;
                    try
                    {
                        FileInfo fi = new FileInfo(nArquivo);

                        // Convert.ToInt32 throws for files larger than Int32.MaxValue bytes, which
                        // sends that file to the catch as an error.
                        objTexto.Tamanho = Convert.ToInt32(fi.Length);
                        // For "Relatorio.pdf" this gives Terminacao "pdf" and Titulo "Relatorio".
                        objTexto.Terminacao = System.IO.Path.GetExtension(nArquivo).Replace(".", "");
                        objTexto.Titulo = System.IO.Path.GetFileNameWithoutExtension(nArquivo);

                        if (nArquivo.Contains("DATAINI") && nArquivo.Contains("DATAFIM") && usarData.Checked)
                        {
                            try
                            {
                                // The text between the markers is read by position: two-digit day,
                                // two-digit month, four-digit year, one separator character, then
                                // two digits each for hours, minutes and seconds.
                                int pIni = nArquivo.IndexOf("DATAINI") + "DATAINI".Length;
                                int pFim = nArquivo.IndexOf("DATAFIM");
                                string pDT = nArquivo.Substring(pIni, pFim - pIni);
                                DateTime newCriacao = new DateTime(Convert.ToInt16(pDT.Substring(4, 4)), Convert.ToInt16(pDT.Substring(2, 2)),
                                            Convert.ToInt16(pDT.Substring(0, 2)), Convert.ToInt16(pDT.Substring(9, 2)),
                                            Convert.ToInt16(pDT.Substring(11, 2)), Convert.ToInt16(pDT.Substring(13, 2)));
                                objTexto.Criacao = newCriacao;
                                objTexto.Titulo = objTexto.Titulo.Substring(0, objTexto.Titulo.IndexOf("DATAINI"));
                            }
                            catch (System.Exception)
                            {
                                // The fallback keeps the file's creation time. Because the title
                                // cut comes after the parse, a failed parse also leaves the marker
                                // text in the title.
                                objTexto.Criacao = fi.CreationTime;
                            }
                        }
                        else if (nArquivo.Contains("DATAINI") && nArquivo.Contains("DATAFIM") && !usarData.Checked)
                        {
                            // With the box unchecked the markers are still stripped from the
                            // title, but the date always comes from the file.
                            objTexto.Criacao = fi.CreationTime;
                            objTexto.Titulo = objTexto.Titulo.Substring(0, objTexto.Titulo.IndexOf("DATAINI"));
                        }
                        else
                            objTexto.Criacao = fi.CreationTime;
                        // A result above zero is treated as a clash with an existing record of the
                        // same title in this case, and that record's id is kept in idaut.
                        idaut = ngTexto.verificaNomeArquivo(objTexto.Titulo, objTexto.IDProcesso);
                        if (idaut > 0)
                        {
                            // The dialog can set acaoTodos but not acaoLembrar. acaoLembrar is
                            // only loaded from the registry at Load, so one "all" answer covers
                            // the rest of this batch.
                            if (acaoTodos == false && acaoLembrar == false)
                            {
                                this.Visible = false;
                                OpcoesGravacao telaOpcoes = new OpcoesGravacao(objTexto);
                                telaOpcoes.ShowDialog();
                                resultAcaoConflito = telaOpcoes.Resultado;
                                acaoTodos = telaOpcoes.AcaoTodos;
                                this.Visible = true;
                            }
                            // A skipped file is counted as ignored and left out before any id is
                            // reserved or any copy is made.
                            if (resultAcaoConflito.Equals("SUBSTITUIR"))
                                idarq = idaut;
                            else
                                if (resultAcaoConflito.Equals("ACRESCENTAR"))
                                {
                                    idarq = ngTexto.reservarIdaut(objUsuario.Idaut);
                                }
                                else
                                {
                                    contIgnorado++;
                                    arquivosIgnorado.Add(nArquivo);
                                    continue;
                                }
                        }
                        else
                        {
                            idarq = ngTexto.reservarIdaut(objUsuario.Idaut);
                        }
                        // The copy is named by record id, not by its original name: id 987 with
                        // ".docx" becomes ...\PR345\987.docx.
                        arqFinal = objParametro.DirDocumentos + dirCliente + dirCaso + "\\" + idarq + Path.GetExtension(nArquivo);
                        // Overwriting is needed when the target exists, which happens in the
                        // Substituir case because the existing record's file has the same name.
                        if (!System.IO.File.Exists(arqFinal))
                            System.IO.File.Copy(nArquivo, arqFinal);
                        else 
                            System.IO.File.Copy(nArquivo, arqFinal, true);

                        // Commits the record with the metadata currently in objTexto; a false
                        // result takes the undo path below.
                        if (ngTexto.finalizarInclusao(idarq, objTexto))
                        {
                            // Gravado: uma falha depois daqui não desfaz a gravação.
                            gravado = true;
                            cont++;
                            if (modo.Equals("monitor"))
                            {
                                // If the file is still locked, the user is told once before the
                                // wait starts.
                                if (!verificaFechamento(fi))
                                    MessageBox.Show("Feche o arquivo para concluir a gravação no Alnevo.", tituloMensagem);
                                // Resets the reminder clock so the first repeated reminder in
                                // aguardarFechamento comes only after a full 10 seconds.
                                horaAlerta = DateTime.Now;
                                // The loop runs on the UI thread and keeps retrying the exclusive
                                // open until the file is released; meanwhile the only interaction
                                // is through the reminder message boxes.
                                while (!aguardarFechamento(fi))
                                {
                                }
                                // The source is deleted only once nothing holds it open, and then
                                // the stored copy is opened.
                                System.IO.File.Delete(nArquivo);
                                // No Linux, o Mono nunca abre um documento pelo Process.Start: lá quem abre é o xdg-open.
                                if (Environment.OSVersion.Platform == PlatformID.Unix)
                                    System.Diagnostics.Process.Start("xdg-open", "\"" + arqFinal.Replace('\\', '/') + "\"");
                                else
                                    System.Diagnostics.Process.Start(arqFinal);
                            }
                            //Verifica se email foi incluído e exclui do Outlook
                            if (System.IO.File.Exists(txtIdMsgExc))
                                ExcluirEmail();
                        }
                        else
                        {
                            // Failures are counted only when an id was reserved. The record that
                            // Substituir reuses is not a reservation: it stays, with its file.
                            if (idarq > 0)
                            {
                                if (idarq != idaut)
                                {
                                    ngTexto.excluirReserva(idarq);
                                    System.IO.File.Delete(arqFinal);
                                }
                                // Only files that reached a reservation are counted here; a false
                                // result with idarq at zero leaves the file in no list.
                                contErro++;
                                arquivosErro.Add(nArquivo);
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        // A file already saved stays saved. Otherwise only a reserved id is released
                        // (arqFinal may still hold the previous file's path if the failure came
                        // before it was set), and the file is counted and listed even when the
                        // failure came before any id was reserved.
                        if (!gravado)
                        {
                            if (idarq > 0 && idarq != idaut)
                            {
                                ngTexto.excluirReserva(idarq);
                                System.IO.File.Delete(arqFinal);
                            }
                            contErro++;
                            arquivosErro.Add(nArquivo);
                        }
                    }
                }
                // Example: 3 files with 2 saved and 1 ignored gives "Foram gravados 2 arquivos de
                // um total de 3." followed by the ignored file's name.
                string msgFinal = "";
                // When nothing was saved or ignored, the message is the generic error, and the
                // error list may still be added after it.
                if (cont.Equals(0) && contIgnorado.Equals(0))
                {
                    msgFinal = "Erro na gravação.";
                }
                else
                {
                    // Monitor mode uses the single-file success text, and its errors are left out
                    // of the message (see the test below).
                    if (modo.Equals("monitor") && cont > 0)
                        msgFinal = "Arquivo gravado com sucesso no Alnevo!";
                    else
                        if (cont > 0)
                        {
                            msgFinal = "Foram gravados " + cont + " arquivos de um total de " + totalArq + ". ";
                        }
                    if (contIgnorado>0)
                    {
                        msgFinal += System.Environment.NewLine + "Lista de arquivos ignorados:";
                        foreach (string g in arquivosIgnorado)
                        {
                            // Empty entries are skipped so they don't add blank lines.
                            if (g.Length > 0)
                                msgFinal += System.Environment.NewLine + Path.GetFileName(g);
                        }
                    }
                }

                if (contErro > 0 && !modo.Equals("monitor"))
                {
                    msgFinal += System.Environment.NewLine + "Lista de arquivos com erro:";
                    foreach (string g in arquivosErro)
                    {
                        if (g.Length > 0)
                            msgFinal += System.Environment.NewLine + Path.GetFileName(g);
                    }
                }
                // Dialogs and the wait loop may have hidden the form, so it is shown before the
                // summary; Close then raises FormClosed, which closes the registry key.
                this.Visible = true;
                MessageBox.Show(msgFinal, tituloMensagem);
                this.Close();
            }
            else
            {
                // Nothing has been copied or reserved on this path.
                MessageBox.Show("Informe \"" + objParametro.NM_Pasta.TrimEnd() + "\" antes de confirmar a transferência dos arquivos.", tituloMensagem);
                return;
            }
        }

        /// <summary>
        /// Deleting the id list here means no later save, in this run or another, will delete the
        /// mails it names.
        /// </summary>
        private void cancelarTela_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(txtIdMsgExc))
                System.IO.File.Delete(txtIdMsgExc);
            Close();
        }

        /// <summary>
        /// Only Enter triggers a lookup; every other key passes through unchanged.
        /// </summary>
        private void NrPasta_KeyPress(object sender, KeyPressEventArgs e)
        {
            NGCaso ngCaso = new NGCaso();
            if (e.KeyChar == '\r')
            {
                Caso objCaso = new Caso();

                objCaso = ngCaso.buscaCaso(NrPasta.Text);

                // An empty NrPasta on the returned case means no match was found.
                if (!objCaso.NrPasta.Equals(""))
                {
                    objTexto.IDProcesso = objCaso.Idaut;
                    objTexto.IDCliente = objCaso.IdCliente;
                    ExibirClienteCaso.Text = objCaso.Cliente + System.Environment.NewLine + objCaso.Titulo;
                    // Only a folder number that was found is stored; Load reads it back in the
                    // next session.
                    rk.SetValue("nrPastaText", NrPasta.Text);
                }
                else
                    MessageBox.Show(objParametro.NM_Pasta.TrimEnd() + " não encontrado. Use a tela de pesquisa para localizar.", tituloMensagem);
            }
        }
        #endregion

        #region Auxiliares
        /// <summary>
        /// Opens with FileShare.None. An IOException (another process holds the file) gives false;
        /// other exceptions, such as denied access, propagate to SalvarArqs' catch.
        /// </summary>
        private bool verificaFechamento(FileInfo arquivo)
        {
            System.IO.FileStream stream = null;
            try
            {
                stream = arquivo.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch (IOException)
            {
                return false;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return true;
        }
        /// <summary>
        /// Time of the last reminder, shared between SalvarArqs, which resets it, and
        /// aguardarFechamento, which reads and updates it.
        /// </summary>
        private DateTime horaAlerta;
        private DialogResult resulConflito;
        /// <summary>
        /// Uses the same exclusive-open test, but while the file is locked it hides the form and
        /// shows a reminder at most every 10 seconds. Example: a reminder at 0 s, a check at 4 s
        /// returns false silently, and a check at 10 s shows the reminder and resets the clock.
        /// </summary>
        private bool aguardarFechamento(FileInfo arquivo)
        {
            System.IO.FileStream stream = null;
            try
            {
                stream = arquivo.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch (IOException)
            {
                this.Visible = false;
                if ((horaAlerta.AddSeconds(10) <= DateTime.Now))
                {
                    this.Visible = true;
                    MessageBox.Show("Aguardando o fechamento do arquivo para concluir a gravação no Alnevo.", tituloMensagem);
                    horaAlerta = DateTime.Now;
                }
                return false;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return true;
        }
        #endregion

        private void TelaClassificao_Load(object sender, EventArgs e)
        {
            //Cria a chave de registro caso não exista
            RegistryKey rr = Registry.CurrentUser.CreateSubKey(path);
            rr.Close();
            // No Mono, fechar uma chave fecha também as outras abertas no mesmo caminho: reabre rk.
            rk = Registry.CurrentUser.CreateSubKey(path);
            // acaoTodos and the stored answer are loaded only when acaoLembrar is true, so a
            // stored answer without that flag has no effect. Convert.ToBoolean throws on text
            // other than "True" or "False".
            if (rk.GetValue("acaoLembrar") != null)
            {
                acaoLembrar = Convert.ToBoolean(rk.GetValue("acaoLembrar").ToString());
                if (acaoLembrar)
                {
                    if (rk.GetValue("acaoTodos") != null)
                        acaoTodos = Convert.ToBoolean(rk.GetValue("acaoTodos").ToString());
                    if (rk.GetValue("resultado") != null)
                        resultAcaoConflito = rk.GetValue("resultado").ToString();
                }
            }
            // Restores the last folder number and its case ids, so files can be confirmed without
            // a search; the value is written back unchanged.
            if (rk.GetValue("nrPastaText") != null)
            {
                NGCaso ngCaso = new NGCaso();
                Caso objCaso = new Caso();
                NrPasta.Text = rk.GetValue("nrPastaText").ToString();
                objCaso = ngCaso.buscaCaso(NrPasta.Text);

                if (!objCaso.NrPasta.Equals(""))
                {
                    objTexto.IDProcesso = objCaso.Idaut;
                    objTexto.IDCliente = objCaso.IdCliente;
                    ExibirClienteCaso.Text = objCaso.Cliente + System.Environment.NewLine + objCaso.Titulo;
                    rk.SetValue("nrPastaText", NrPasta.Text);
                }
                else
                    MessageBox.Show(objParametro.NM_Pasta.TrimEnd() + " não encontrado. Use a tela de pesquisa para localizar.", tituloMensagem);
            }
        }
        /// <summary>
        /// Ao fechar a tela, a chave do registro do Windows é fechada.
        /// </summary>
        private void TelaClassificao_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after SalvarArqs' Close and after cancelling; rk is not used after this point.
            rk.Close();
        }
        /// <summary>
        /// Reads one mail id per line and skips blank lines. For each id it creates an Outlook
        /// Application and MAPI namespace, then looks the item up with no store id and deletes it.
        /// </summary>
        private void ExcluirEmail()
        {
            using (StreamReader sr = File.OpenText(txtIdMsgExc))
            {
                string s = "";
                while ((s = sr.ReadLine()) != null)
                {
                    if (!s.Trim().Equals(""))
                    {
                        Microsoft.Office.Interop.Outlook.Application OutLk;
                        Microsoft.Office.Interop.Outlook.NameSpace ns;
                        OutLk = new Microsoft.Office.Interop.Outlook.Application();
                        ns = OutLk.GetNamespace("MAPI");
                        // Delete mail
                        MailItem MI = ns.GetItemFromID(s, null) as MailItem;
                        MI.Delete();
                    }
                }
            }
            // The list is removed only after every line is processed. If an exception occurs
            // first, the using block closes the reader, the list stays, and the exception reaches
            // SalvarArqs' catch, where gravado keeps the file from being counted as an error.
            File.Delete(txtIdMsgExc);
        }
    }
}
