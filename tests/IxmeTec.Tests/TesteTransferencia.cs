using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CamadaMetadados;
using Microsoft.Win32;
using Xunit;
using static IxmeTec.Tests.Ambiente;

namespace IxmeTec.Tests
{
    /// <summary>
    /// A tela de transferência, o log de eventos e os conversores, contra o PostgreSQL.
    /// </summary>
    public class TesteTransferencia
    {
        private readonly string docs = NovoBanco();
        private readonly string temp = NovaPasta();
        private readonly string fila;

        public TesteTransferencia()
        {
            Environment.SetEnvironmentVariable("TEMP", temp);
            fila = Path.Combine(temp, "Alnevo_Outlook_Excluir.txt");
        }

        private string Arquivo(string nome, string conteudo = "novo")
        {
            string caminho = Path.Combine(temp, nome);
            File.WriteAllText(caminho, conteudo);
            return caminho;
        }

        private static TelaClassificao Abrir(params string[] arquivos)
        {
            TelaClassificao tela = new TelaClassificao(arquivos, "enviar");
            tela.Show();
            return tela;
        }

        private static string[] Pasta(TelaClassificao tela, string numero)
        {
            Campo<TextBox>(tela, "NrPasta").Text = numero;
            return Dialogos(() => Chamar(tela, "NrPasta_KeyPress", null, new KeyPressEventArgs('\r'))).ToArray();
        }

        private static string[] Confirmar(TelaClassificao tela, Action<Form> responder = null)
        {
            return Dialogos(() => Chamar(tela, "SalvarArqs", null, EventArgs.Empty), responder).ToArray();
        }

        [Fact]
        public void ComArquivosAbreATransferenciaComOLoginIntegrado()
        {
            string arquivo = Arquivo("ContratoDATAINI14122026 103000DATAFIM.msg");
            string[] tela = null;
            MethodInfo main = typeof(TelaClassificao).Assembly.GetType("IxmeTec.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Dialogos(() => main.Invoke(null, new object[] { new[] { arquivo } }), form =>
            {
                tela = new[] { "txtUsuario", "txtSenha", "boxUsuarioSenha" }.Select(c => Campo<Control>(form, c).Text)
                    .Concat(new[] { Campo<Control>(form, "txtUsuario").Enabled.ToString() }).ToArray();
                form.Close();
            });
            Assert.Equal(new[] { "ADM", "integrado", "O arquivo \"Contrato\" será gravado para o usuário:", "False" }, tela);
        }

        [Theory]
        [InlineData("", "errada", "ID ou Senha inválida. Acesso Negado!")]
        [InlineData("UPDATE Pessoas SET Status = 1", "segredo", "Você está vinculado a uma Pessoa Inativa.")]
        [InlineData("UPDATE Usuarios SET Status = 1", "segredo", "Seu acesso ao Sistema está temporariamente Bloqueado.")]
        [InlineData("UPDATE Usuarios SET Status = 2", "segredo", "Esta Conta foi Cancelada.")]
        [InlineData("UPDATE Parametros SET DirDocumentos = ''", "segredo", "Não foi configurado nenhum caminho")]
        public void SemUsuarioDeRedeEntraPorIdESenhaEVerificaASituacao(string sql, string senha, string mensagem)
        {
            Sql("UPDATE Usuarios SET NomeRede = 'outro';" + sql);
            TelaClassificao tela = Abrir(Arquivo("a.txt"));
            Assert.Equal("Informe ID e Senha do Alnevo para vincular os documentos.", Campo<GroupBox>(tela, "boxUsuarioSenha").Text);
            Campo<TextBox>(tela, "txtUsuario").Text = "ADM";
            Campo<TextBox>(tela, "txtSenha").Text = senha;
            string[] mensagens = Dialogos(() => Chamar(tela, "BuscaClienteCaso_Click", null, EventArgs.Empty)).ToArray();
            tela.Close();
            Assert.StartsWith(mensagem, Assert.Single(mensagens));
        }

        [Theory]
        [InlineData("", "errada", "ID ou Senha inválida. Acesso Negado!")]
        [InlineData("UPDATE Usuarios SET Status = 2", "segredo", "Esta Conta foi Cancelada.")]
        public void ConfirmarComAPastaLembradaTambemVerificaOUsuario(string sql, string senha, string mensagem)
        {
            Sql("UPDATE Usuarios SET NomeRede = 'outro';" + sql);
            using (RegistryKey chave = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\TORNEVIO\Addin"))
                chave.SetValue("nrPastaText", "1001");
            TelaClassificao tela = Abrir(Arquivo("a.txt"));
            Campo<TextBox>(tela, "txtUsuario").Text = "ADM";
            Campo<TextBox>(tela, "txtSenha").Text = senha;
            Assert.Equal(new[] { mensagem }, Confirmar(tela));
            Assert.Equal(0L, Sql("SELECT count(*) FROM Textos"));
            tela.Close();
        }

        [Fact]
        public void BuscaAbreAPesquisaEMostraOCasoEscolhido()
        {
            TelaClassificao tela = Abrir(Arquivo("a.txt"));
            // Fechada sem escolha, a pesquisa deixa o caso da pasta como estava.
            Pasta(tela, "1001");
            Dialogos(() => Chamar(tela, "BuscaClienteCaso_Click", null, EventArgs.Empty), form => (form as TelaClienteCasos)?.Close());
            Assert.Equal(1, Campo<Texto>(tela, "objTexto").IDProcesso);
            int clientes = 0;
            Dialogos(() => Chamar(tela, "BuscaClienteCaso_Click", null, EventArgs.Empty), form =>
            {
                TelaClienteCasos pesquisa = form as TelaClienteCasos;
                if (pesquisa == null)
                    return;
                Campo<TextBox>(pesquisa, "campoPesquisa").Text = "silva";
                pesquisa.buscaCasos();
                clientes = Campo<DataGridView>(pesquisa, "dgvClientes").Rows.Count;
                Chamar(pesquisa, "dgvCasos_CellClick", null, new DataGridViewCellEventArgs(2, 0));
            });
            Texto texto = Campo<Texto>(tela, "objTexto");
            Assert.Equal(1, clientes);
            Assert.Equal(new object[] { "1001", "João da Silva" + Environment.NewLine + "Ação de cobrança", 1, 2 },
                new object[] { Campo<TextBox>(tela, "NrPasta").Text, Campo<TextBox>(tela, "ExibirClienteCaso").Text, texto.IDProcesso, texto.IDCliente });
            tela.Close();
        }

        [Fact]
        public void PesquisaPorClienteOuGlobalComOuSemInativos()
        {
            TelaClienteCasos pesquisa = new TelaClienteCasos();
            pesquisa.Show();
            DataGridView casos = Campo<DataGridView>(pesquisa, "dgvCasos");
            Label aviso = Campo<Label>(pesquisa, "msgAviso");
            Func<string, bool, bool, int> buscar = (texto, cliente, inativos) =>
            {
                Campo<TextBox>(pesquisa, "campoPesquisa").Text = texto;
                Campo<RadioButton>(pesquisa, cliente ? "pesquisaCliente" : "pesquisaGlobal").Checked = true;
                Campo<CheckBox>(pesquisa, "mostrarInativos").Checked = inativos;
                pesquisa.buscaCasos();
                return casos.Rows.Count;
            };

            Assert.Equal(0, buscar(" ", false, false));
            Assert.Equal("Informe um critério de busca.", aviso.Text);
            Assert.Equal(0, buscar("xyz", false, false));
            Assert.Equal("Não foram encontrados registros. Tente novamente.", aviso.Text);
            Assert.Equal(0, buscar("1001", true, false));
            Assert.Equal(1, buscar("1001", false, false));
            Assert.Equal(1, buscar("SILVA", true, false));
            Assert.False(aviso.Visible || casos.Columns[0].Visible || casos.Columns[1].Visible);
            Assert.Equal(new object[] { "Nr. Processo", "Numero", "0001234-56.2024 (123)" },
                new[] { casos.Columns[6].HeaderText, casos.Columns[6].DataPropertyName, casos.Rows[0].Cells[6].Value });

            Sql("UPDATE Processos SET Situacao = 1; UPDATE Pessoas SET Situacao = 1");
            Assert.Equal(0, buscar("silva", false, false));
            Assert.Equal(0, Campo<DataGridView>(pesquisa, "dgvClientes").Rows.Count);
            Assert.Equal(1, buscar("silva", false, true));
            Assert.Equal(1, Campo<DataGridView>(pesquisa, "dgvClientes").Rows.Count);
            pesquisa.Close();
        }

        [Fact]
        public void NumeroDaPastaEncontraOCasoEFicaLembrado()
        {
            TelaClassificao tela = Abrir(Arquivo("a.txt"));
            Assert.Equal(new[] { "Pasta não encontrado. Use a tela de pesquisa para localizar." }, Pasta(tela, "999"));
            Assert.Empty(Pasta(tela, "1001"));
            Assert.Equal(1, Campo<Texto>(tela, "objTexto").IDProcesso);
            tela.Close();

            TelaClassificao outra = Abrir(Arquivo("b.txt"));
            Assert.Equal("1001", Campo<TextBox>(outra, "NrPasta").Text);
            Assert.Equal("João da Silva" + Environment.NewLine + "Ação de cobrança", Campo<TextBox>(outra, "ExibirClienteCaso").Text);
            Assert.Equal(2, Campo<Texto>(outra, "objTexto").IDCliente);
            outra.Close();
        }

        [Fact]
        public void ConfirmarGravaNoCasoEExcluiOsEmailsDaFila()
        {
            string caixa = NovaPasta();
            Environment.SetEnvironmentVariable("OUTLOOK_MAILBOX", caixa);
            File.WriteAllText(Path.Combine(caixa, "0001"), "Class: IPM.Note\nSubject: Prazo\nReceived: 2026-12-14 10:30:00\n\ncorpo");
            File.WriteAllText(fila, "0001");
            TelaClassificao tela = Abrir(Arquivo("peticao.txt"), Arquivo("PrazoDATAINI14122026 103000DATAFIM.msg"));

            Assert.Equal(new[] { "Informe \"Pasta\" antes de confirmar a transferência dos arquivos." }, Confirmar(tela));
            Pasta(tela, "1001");
            Assert.Equal(new[] { "Foram gravados 2 arquivos de um total de 2. " }, Confirmar(tela));

            Assert.Equal("novo", File.ReadAllText(Path.Combine(docs, "PE2", "PR1", "1.txt")));
            Assert.True(File.Exists(Path.Combine(docs, "PE2", "PR1", "2.msg")));
            Assert.Equal("peticao.txt 1 2 1 4 1 Prazo.msg 1 2 1 4 14/12/2026 10:30:00",
                Sql("SELECT string_agg(Titulo || '.' || Terminacao || ' ' || IDUsuario || ' ' || IDCliente || ' ' || IDProcesso || ' ' || Tamanho " +
                    "|| CASE WHEN Idaut = 2 THEN to_char(Criacao, ' DD/MM/YYYY HH24:MI:SS') ELSE ' ' || Idaut END, ' ' ORDER BY Idaut) FROM Textos"));
            Assert.False(File.Exists(Path.Combine(caixa, "0001")) || File.Exists(fila));
        }

        [Fact]
        public void EmailQueNaoEstaMaisNaCaixaNaoDesfazAGravacao()
        {
            Environment.SetEnvironmentVariable("OUTLOOK_MAILBOX", NovaPasta());
            File.WriteAllText(fila, "0001");
            TelaClassificao tela = Abrir(Arquivo("peticao.txt"));
            Pasta(tela, "1001");
            Assert.Equal(new[] { "Foram gravados 1 arquivos de um total de 1. " }, Confirmar(tela));
            Assert.Equal(1L, Sql("SELECT count(*) FROM Textos"));
            Assert.True(File.Exists(Path.Combine(docs, "PE2", "PR1", "1.txt")));
        }

        [Theory]
        [InlineData("PrazoDATAINI14122026 103000DATAFIM.msg", false, "Prazo")]
        [InlineData("PrazoDATAINI1412DATAFIM.msg", true, "PrazoDATAINI1412DATAFIM")]
        public void SemUsarDataOuComDataRuimValeACriacaoDoArquivo(string nome, bool usarData, string titulo)
        {
            TelaClassificao tela = Abrir(Arquivo(nome));
            Campo<CheckBox>(tela, "usarData").Checked = usarData;
            Pasta(tela, "1001");
            Confirmar(tela);
            Assert.Equal(titulo, Sql("SELECT Titulo::text FROM Textos"));
            Assert.InRange((DateTime)Sql("SELECT Criacao FROM Textos"), DateTime.Now.AddMinutes(-5), DateTime.Now);
        }

        /// <summary>Um texto "peticao" já gravado no caso, como 1.txt.</summary>
        private void Existente()
        {
            Sql("INSERT INTO Textos (IDUsuario, IDCliente, IDProcesso, Titulo, Terminacao) VALUES (1, 2, 1, 'Peticao', 'txt')");
            Directory.CreateDirectory(Path.Combine(docs, "PE2", "PR1"));
            File.WriteAllText(Path.Combine(docs, "PE2", "PR1", "1.txt"), "antigo");
        }

        [Theory]
        [InlineData("btnSubstituir_Click", "novo", 1, "Foram gravados 1 arquivos de um total de 1. ")]
        [InlineData("btnAcrescentar_Click", "antigo", 2, "Foram gravados 1 arquivos de um total de 1. ")]
        [InlineData("btnIgnorar_Click", "antigo", 1, "\nLista de arquivos ignorados:\npeticao.txt")]
        [InlineData("btnSubstituir_Click", "antigo", 1, "Erro na gravação.\nLista de arquivos com erro:\npeticao.txt", true)]
        public void ConflitoDeTituloPerguntaOQueFazer(string resposta, string primeiro, long textos, string mensagem, bool travado = false)
        {
            Existente();
            string arquivo = Arquivo("peticao.txt");
            TelaClassificao tela = Abrir(arquivo);
            Pasta(tela, "1001");
            string pergunta = null;
            string[] mensagens;
            // Travado por outro programa, o arquivo novo não pode ser copiado: o texto que já estava fica.
            using (travado ? File.Open(arquivo, FileMode.Open, FileAccess.Read, FileShare.None) : null)
                mensagens = Confirmar(tela, form =>
                {
                    if (form.GetType().Name != "OpcoesGravacao")
                        return;
                    pergunta = Campo<GroupBox>(form, "grBoxPergunta").Text;
                    Chamar(form, resposta, null, EventArgs.Empty);
                });
            Assert.Equal("O arquivo \"peticao.txt\" já existe.", pergunta);
            Assert.Equal(new[] { mensagem.Replace("\n", Environment.NewLine) }, mensagens);
            Assert.Equal(primeiro, File.ReadAllText(Path.Combine(docs, "PE2", "PR1", "1.txt")));
            Assert.Equal(textos, Sql("SELECT count(*) FROM Textos"));
        }

        [Fact]
        public void RespostaLembradaValeParaTodosSemPerguntarDeNovo()
        {
            Existente();
            TelaClassificao tela = Abrir(Arquivo("peticao.txt"));
            Pasta(tela, "1001");
            Confirmar(tela, form =>
            {
                if (form.GetType().Name != "OpcoesGravacao")
                    return;
                Campo<CheckBox>(form, "cbTodos").Checked = true;
                Campo<CheckBox>(form, "cbLembrar").Checked = true;
                Chamar(form, "btnAcrescentar_Click", null, EventArgs.Empty);
            });

            TelaClassificao outra = Abrir(Arquivo("peticao.txt"), Arquivo("Peticao.doc"));
            int perguntas = 0;
            Confirmar(outra, form => perguntas += form.GetType().Name == "OpcoesGravacao" ? 1 : 0);
            Assert.Equal(0, perguntas);
            Assert.Equal(4L, Sql("SELECT count(*) FROM Textos"));
        }

        [Fact]
        public void FalhaAoGravarLiberaAReservaENaoDeixaArquivo()
        {
            Sql("ALTER TABLE Textos ADD CONSTRAINT falha CHECK (Terminacao <> 'falha')");
            TelaClassificao tela = Abrir(Arquivo("laudo.falha"));
            Pasta(tela, "1001");
            Assert.Equal(new[] { "Erro na gravação." + Environment.NewLine + "Lista de arquivos com erro:" + Environment.NewLine + "laudo.falha" }, Confirmar(tela));
            Assert.Equal(0L, Sql("SELECT count(*) FROM Textos"));
            Assert.Empty(Directory.GetFiles(Path.Combine(docs, "PE2", "PR1")));
        }

        [Fact]
        public void CancelarDescartaAFilaDeExclusaoEFecha()
        {
            File.WriteAllText(fila, "0001");
            TelaClassificao tela = Abrir(Arquivo("a.txt"));
            Chamar(tela, "cancelarTela_Click", null, EventArgs.Empty);
            Assert.True(tela.IsDisposed);
            Assert.False(File.Exists(fila));
        }

        [Fact]
        public void ErrosVaoParaOLogDeEventos()
        {
            string pasta = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE").Substring("local:".Length);
            new global::CamadaNegocios.NGCaso().buscaCasos(null, 3, false);
            Assert.Contains(Directory.GetFiles(pasta, "*", SearchOption.AllDirectories).Select(File.ReadAllText),
                entrada => entrada.Contains("IxmeTec") && entrada.Contains("NullReferenceException"));
        }

        [Fact]
        public void ConversoresDeHoraDataNumeroERTF()
        {
            Assert.Equal(new[] { "2:15", "", "" }, new[] { "135", "abc", "99999" }.Select(CamadaDados.Conversores.Hora));
            Assert.Equal(new[] { 135, 0 }, new[] { "02:15", "2:15" }.Select(CamadaDados.Conversores.Minuto));
            Assert.Equal(new DateTime(2026, 12, 14), CamadaDados.Conversores.Data("14/12/2026"));
            Assert.Equal(new DateTime(1900, 1, 1), CamadaDados.Conversores.Data("ontem"));
            Assert.Equal(new[] { 12, 0 }, new[] { "12", "doze" }.Select(CamadaDados.Conversores.Inteiro));
            Assert.Equal(new[] { 1.5, 0 }, new[] { "1,5", "x" }.Select(CamadaDados.Conversores.Double));
            Assert.Equal("Olá", CamadaDados.Conversores.RTFToStr(CamadaDados.Conversores.StrToRTF("Olá")).TrimEnd());
        }
    }
}
