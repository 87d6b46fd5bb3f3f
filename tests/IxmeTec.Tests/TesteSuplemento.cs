using System;
using System.IO;
using System.Linq;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using Xunit;
using static IxmeTec.Tests.Ambiente;

namespace IxmeTec.Tests
{
    /// <summary>
    /// O suplemento do Outlook, carregado como o Outlook o carrega.
    /// </summary>
    public class TesteSuplemento
    {
        // Globals aceita um só suplemento por processo.
        private static readonly ThisAddIn suplemento = new ThisAddIn(new Factory());
        private readonly string temp = NovaPasta();
        private readonly string caixa = NovaPasta();

        public TesteSuplemento()
        {
            LimparRegistro();
            Environment.SetEnvironmentVariable("TEMP", temp);
            Environment.SetEnvironmentVariable("OUTLOOK_MAILBOX", caixa);
        }

        private static BarraFerramenta Barra()
        {
            BarraFerramenta barra = (BarraFerramenta)Assert.Single(suplemento.CreateRibbonObjects());
            barra.RaiseLoad();
            return barra;
        }

        private void Item(string entryId, string classe, string assunto)
        {
            File.WriteAllText(Path.Combine(caixa, entryId), "Class: " + classe + "\nSubject: " + assunto + "\nReceived: 2026-12-14 10:30:00\n\ncorpo");
        }

        /// <summary>
        /// Clica no botão com o /Alnevo.lnk trocado por um script que anota seus argumentos, um por linha;
        /// devolve as mensagens e os argumentos (nenhum se o atalho não foi iniciado).
        /// </summary>
        private static Tuple<string[], string[]> Clicar(BarraFerramenta barra, string botao)
        {
            string atalho = "/Alnevo.lnk", guardado = atalho + ".original", anotados = Path.Combine(NovaPasta(), "argumentos");
            if (File.Exists(atalho))
                File.Move(atalho, guardado);
            try
            {
                File.WriteAllText(atalho, "#!/bin/sh\nprintf '%s\\n' \"$@\" > " + anotados + ".tmp\nmv " + anotados + ".tmp " + anotados + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + atalho).WaitForExit();
                string[] mensagens = Dialogos(() => Campo<RibbonButton>(barra, botao).PerformClick()).ToArray();
                Esperar(() => File.Exists(anotados) || mensagens.Length > 0);
                return Tuple.Create(mensagens, File.Exists(anotados) ? File.ReadAllLines(anotados) : new string[0]);
            }
            finally
            {
                File.Delete(atalho);
                if (File.Exists(guardado))
                    File.Move(guardado, atalho);
            }
        }

        [Fact]
        public void LoadDaBarraRestauraExcluirAoEnviar()
        {
            Assert.False(Campo<RibbonCheckBox>(Barra(), "cbExcluir").Checked);
            using (RegistryKey chave = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\TORNEVIO\Addin"))
                chave.SetValue("acaoExcluir", true);
            Assert.True(Campo<RibbonCheckBox>(Barra(), "cbExcluir").Checked);
        }

        [Theory]
        [InlineData("btnSalvar", ".msg", true)]
        [InlineData("btnSalvarHTML", ".html", false)]
        public void BotoesSalvamOsEmailsSelecionadosEEnviamAoAlnevo(string botao, string extensao, bool excluir)
        {
            Item("0001", "IPM.Note", "Re: A/B? \"x\" <y>|*");
            Item("0002", "IPM.Appointment", "Reunião");
            Item("0003", "IPM.Note", " ");
            BarraFerramenta barra = Barra();
            Campo<RibbonCheckBox>(barra, "cbExcluir").Checked = excluir;
            string[] nomes = { "Re AB x yDATAINI14122026 103000DATAFIM", "Sem assuntoDATAINI14122026 103000DATAFIM" };

            Tuple<string[], string[]> clique = Clicar(barra, botao);
            Assert.Empty(clique.Item1);
            Assert.Equal(nomes.Select(n => temp + "\\" + n + extensao), clique.Item2);
            Assert.Equal((excluir ? new[] { "Alnevo_Outlook_Excluir.txt" } : new string[0]).Concat(nomes.Select(n => n + extensao)),
                Directory.GetFiles(temp).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.StartsWith(extensao == ".html" ? "<html>" : "Subject: Re: A/B?", File.ReadAllText(Path.Combine(temp, nomes[0] + extensao)));
            if (excluir)
                Assert.Equal("0001\n0003", File.ReadAllText(Path.Combine(temp, "Alnevo_Outlook_Excluir.txt")));
            using (RegistryKey chave = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\TORNEVIO\Addin"))
                Assert.Equal(excluir.ToString(), chave.GetValue("acaoExcluir"));
        }

        [Fact]
        public void MaisDeTrintaItensNaoSalvamNada()
        {
            for (int i = 10; i <= 40; i++)
                Item("00" + i, "IPM.Note", "Assunto " + i);
            BarraFerramenta barra = Barra();
            Campo<RibbonCheckBox>(barra, "cbExcluir").Checked = true;
            Tuple<string[], string[]> clique = Clicar(barra, "btnSalvar");
            Assert.Equal(new[] { "Foram selecionados 31 itens, por favor reduza para no máximo 30." }, clique.Item1);
            Assert.Empty(clique.Item2);
            Assert.Empty(Directory.GetFiles(temp));
        }
    }
}
