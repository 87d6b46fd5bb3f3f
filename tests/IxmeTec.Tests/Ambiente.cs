using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Npgsql;
using Xunit;

// Os testes dividem o banco, o registro e o /Alnevo.lnk: um de cada vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxmeTec.Tests
{
    /// <summary>
    /// Banco, registro, pastas e diálogos dos testes. O banco é o que o .ci/run prepara (stubs/OleDb/db.sh).
    /// </summary>
    static class Ambiente
    {
        const string Conexao = "Host=localhost;Database=DBSISEA;Username=alnevo;Password=alnevo";

        public static string Raiz
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "IxmeTec.slnx")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        public static string NovaPasta()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ixmetec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Banco só com um usuário, o do Linux em maiúsculas (NomeRede), ligado ao cliente João da Silva (pessoa 2),
        /// e o caso 1 dele na pasta 1001; DirDocumentos numa pasta nova, que é devolvida. Limpa os valores do
        /// programa no registro.
        /// </summary>
        public static string NovoBanco()
        {
            string docs = NovaPasta();
            Sql("ALTER TABLE Textos DROP CONSTRAINT IF EXISTS falha;" +
                "TRUNCATE Pessoas, Contatos, VinculoCont, Usuarios, Processos, DesdProc, LitisCons, Textos, LogPrinter RESTART IDENTITY;" +
                "INSERT INTO Pessoas (Id, Classe, Apelido) VALUES ('FN', 'F', 'Fornecedor'), ('JS', 'C', 'Silva');" +
                "INSERT INTO Contatos (IdPessoa, Nome) VALUES (2, 'João da Silva');" +
                "INSERT INTO Usuarios (Id, Senha, NomeRede, IdContato) VALUES ('ADM', 'segredo', @u, 1);" +
                "INSERT INTO Processos (Titulo, Apelido) VALUES ('Ação de cobrança', 'Cobrança');" +
                "INSERT INTO DesdProc (IdProcesso, NrProcesso, NrUnificado) VALUES (1, '123', '0001234-56.2024');" +
                "INSERT INTO LitisCons (IdProcesso, IdCliente, NrPasta) VALUES (1, 2, '1001');" +
                "UPDATE Parametros SET DirDocumentos = @d, NM_Pasta = 'Pasta'; UPDATE AlnevoSrv SET MonitoraImp = 1",
                "u", Environment.UserName.ToUpper(), "d", docs);
            LimparRegistro();
            return docs;
        }

        public static void LimparRegistro()
        {
            using (RegistryKey chave = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\TORNEVIO\Addin"))
                foreach (string nome in chave.GetValueNames())
                    chave.DeleteValue(nome);
        }

        /// <summary>Roda o SQL com os parâmetros dados em pares nome, valor e devolve o primeiro valor.</summary>
        public static object Sql(string sql, params object[] parametros)
        {
            using (NpgsqlConnection conexao = new NpgsqlConnection(Conexao))
            {
                conexao.Open();
                using (NpgsqlCommand comando = new NpgsqlCommand(sql, conexao))
                {
                    for (int i = 0; i < parametros.Length; i += 2)
                        comando.Parameters.AddWithValue((string)parametros[i], parametros[i + 1]);
                    return comando.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Roda a ação fechando cada MessageBox que abrir, cujos textos devolve, e passando a responder cada
        /// outro formulário que aparecer (fora do timer, para que os diálogos que o responder abrir também fechem).
        /// </summary>
        public static List<string> Dialogos(Action acao, Action<Form> responder = null)
        {
            List<string> mensagens = new List<string>();
            HashSet<Form> vistos = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!form.Visible || !vistos.Add(form))
                            continue;
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            mensagens.Add((string)Campo(form, "msgbox_text"));
                            form.Close();
                        }
                        else if (responder != null)
                            form.BeginInvoke(responder, form);
                    }
                };
                timer.Start();
                acao();
            }
            return mensagens;
        }

        /// <summary>Processa as mensagens da tela até a condição valer, por no máximo 20 segundos.</summary>
        public static bool Esperar(Func<bool> condicao)
        {
            for (DateTime fim = DateTime.Now.AddSeconds(20); !condicao(); System.Threading.Thread.Sleep(50))
            {
                if (DateTime.Now > fim)
                    return false;
                Application.DoEvents();
            }
            return true;
        }

        public static object Campo(object alvo, string nome)
        {
            for (Type tipo = alvo.GetType(); ; tipo = tipo.BaseType)
            {
                FieldInfo campo = tipo.GetField(nome, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (campo != null)
                    return campo.GetValue(alvo);
            }
        }

        public static T Campo<T>(object alvo, string nome)
        {
            return (T)Campo(alvo, nome);
        }

        public static object Chamar(object alvo, string metodo, params object[] argumentos)
        {
            try
            {
                return alvo.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(alvo, argumentos);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
