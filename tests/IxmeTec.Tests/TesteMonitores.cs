using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CamadaMetadados;
using Xunit;
using static IxmeTec.Tests.Ambiente;

namespace IxmeTec.Tests
{
    /// <summary>
    /// O que o programa inicia sem argumentos: o instalador, o monitor da pasta e o de impressão.
    /// </summary>
    public class TesteMonitores
    {
        private readonly string docs = NovoBanco();

        [Fact]
        public void CommitDoInstaladorIniciaOPrograma()
        {
            Environment.SetEnvironmentVariable("PRINT_SPOOL", NovaPasta());
            Process.Start("bash", Path.Combine(Raiz, "IxmeTec", "instalar.sh")).WaitForExit();
            ProcessStartInfo instalador = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe Dependencias.dll");
            instalador.WorkingDirectory = "/Alnevo";
            instalador.UseShellExecute = false;
            Process.Start(instalador).WaitForExit();

            // Com MonitoraImp, o programa iniciado fica no ar com o monitor de impressão.
            Func<string> programa = () => Directory.GetDirectories("/proc").FirstOrDefault(p =>
                File.Exists(p + "/cmdline") && File.ReadAllText(p + "/cmdline").Contains("\\Alnevo\\IxmeTec.exe"));
            Assert.True(Esperar(() => programa() != null));
            System.Threading.Thread.Sleep(3000);
            Assert.NotNull(programa());
            Process.GetProcessById(int.Parse(Path.GetFileName(programa()))).Kill();
        }

        [Fact]
        public void ArquivoNovoNaPastaAbreATransferenciaNoModoMonitor()
        {
            string pasta = NovaPasta();
            string arquivo = Path.Combine(pasta, "laudo.txt");
            File.WriteAllText(arquivo, "laudo");
            // O documento gravado é aberto com o xdg-open, trocado aqui por um que anota o que abriu.
            string aberto = Path.Combine(pasta, "aberto");
            File.WriteAllText(Path.Combine(pasta, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + aberto + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(pasta, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", pasta + ":" + path);

            MonitoraPasta monitor = (MonitoraPasta)FormatterServices.GetUninitializedObject(typeof(MonitoraPasta));
            string[] mensagens = Dialogos(() => Chamar(monitor, "arquivoCriado", arquivo), form =>
            {
                Campo<TextBox>(form, "NrPasta").Text = "1001";
                Chamar(form, "NrPasta_KeyPress", null, new KeyPressEventArgs('\r'));
                Chamar(form, "SalvarArqs", null, EventArgs.Empty);
            }).ToArray();
            Environment.SetEnvironmentVariable("PATH", path);

            string gravado = Path.Combine(docs, "PE2", "PR1", "1.txt");
            Assert.Equal(new[] { "Arquivo gravado com sucesso no Alnevo!" }, mensagens);
            Assert.False(File.Exists(arquivo));
            Assert.Equal("laudo", File.ReadAllText(gravado));
            Assert.True(Esperar(() => File.Exists(aberto)));
            Assert.Equal(gravado, File.ReadAllText(aberto).Trim());
        }

        [Fact]
        public void ImpressaoDoUsuarioParaAteAConfirmacaoNaTelaDeImpressao()
        {
            string spool = NovaPasta();
            Environment.SetEnvironmentVariable("PRINT_SPOOL", spool);
            Activator.CreateInstance(typeof(TelaClassificao).Assembly.GetType("IxmeTec.PrintJob"), Environment.MachineName);
            Func<string, int, string, string> imprimir = (impressora, id, dono) =>
            {
                Directory.CreateDirectory(Path.Combine(spool, impressora));
                string job = Path.Combine(spool, impressora, id + ".job");
                File.WriteAllText(job + ".tmp", "Document=contrato.docx\nOwner=" + dono + "\nPages=3\nSubmitted=2026-12-14T10:00:00\nPaused=False\n");
                File.Move(job + ".tmp", job);
                return job;
            };
            // O spool é lido em ordem de caminho: as duas primeiras chegam antes da deste usuário.
            string[] jobs = { imprimir("Sala2", 5, "outro"), imprimir("PDF Creator", 6, Environment.UserName), imprimir("Sala2", 7, Environment.UserName) };

            // Só a deste usuário, numa impressora que não é PDF nem XPS, para e vai para a tela; as outras seguem.
            Assert.True(Esperar(() => AbreTelaImpressao.jobs.Count > 0));
            Assert.Equal(new[] { "Paused=False", "Paused=False", "Paused=True" }, jobs.Select(j => File.ReadAllLines(j).Last()));
            Impressao impressao = Assert.Single(AbreTelaImpressao.jobs);
            Assert.Equal(new object[] { 7, "Sala2", "contrato.docx" }, new object[] { impressao.JobId, impressao.Impressora, impressao.Documento });

            // A tela roda na thread do AbreTelaImpressao: o teste age nela com Invoke.
            new AbreTelaImpressao();
            TelaImpressao tela = null;
            Func<Func<object>, object> nela = acao => tela.Invoke(acao);
            // Sem processar mensagens nesta thread: a tela tem de aparecer sozinha, como no programa.
            for (int i = 0; i < 100 && (tela == null || !tela.Visible); i++, System.Threading.Thread.Sleep(100))
                tela = Application.OpenForms.OfType<TelaImpressao>().FirstOrDefault();
            Assert.True(tela.Visible);
            Assert.Equal(1, nela(() => Campo<ListBox>(tela, "lstImpressoes").Items.Count));
            tela.BeginInvoke((Action)(() => Chamar(tela, "BtnConfirmar_Click", null, EventArgs.Empty)));
            Form aviso = null;
            Assert.True(Esperar(() => (aviso = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null));
            Assert.Equal("Informe \"Pasta\" antes de confirmar a impressão.", aviso.Invoke((Func<object>)(() => Campo(aviso, "msgbox_text"))));
            aviso.Invoke((Action)aviso.Close);
            nela(() =>
            {
                Campo<TextBox>(tela, "NrPasta").Text = "1001";
                Chamar(tela, "NrPasta_KeyPress", null, new KeyPressEventArgs('\r'));
                Campo<NumericUpDown>(tela, "NrVias").Value = 2;
                Campo<TextBox>(tela, "Justificativa").Text = "Cópia para o cliente";
                return Chamar(tela, "BtnConfirmar_Click", null, EventArgs.Empty);
            });

            Assert.Equal("7 Sala2 " + Environment.UserName + " \\\\" + Environment.MachineName + " contrato.docx 14/12/2026 10:00 3 1 2 1 Cópia para o cliente 1",
                Sql("SELECT concat_ws(' ', Id, Impressora, Usuario, Maquina, Documento, to_char(DataHoraT, 'DD/MM/YYYY HH24:MI'), PaginasImpr, " +
                    "IdUsuario, NrVias, IdProcesso, Justificativa, FlagTransf) FROM LogPrinter"));
            Assert.Contains("Paused=False", File.ReadAllText(jobs[2]));
            Assert.True(impressao.Concluido);
            Assert.False((bool)nela(() => tela.Visible));
            tela.Invoke((Action)tela.Close);
        }
    }
}
