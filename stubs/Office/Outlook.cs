// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook); it is not Outlook and reaches no Outlook.
// The mailbox is the folder named by the environment variable OUTLOOK_MAILBOX: one file per item, named by its
// EntryID, holding header lines "Name: value", a blank line and the body. A mail has "Class: IPM.Note", a
// "Subject:" and a "Received:" time (yyyy-MM-dd HH:mm:ss); an item of any other class is no MailItem.
// The explorer shows that folder and its selection is every item in it, in name order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlSaveAsType
    {
        olMSG,
        olHTML
    }

    public class Application
    {
        private readonly MAPIFolder caixa = new MAPIFolder(Environment.GetEnvironmentVariable("OUTLOOK_MAILBOX"));

        public Explorer ActiveExplorer()
        {
            return new Explorer(caixa);
        }

        public NameSpace GetNamespace(string type)
        {
            return new NameSpace(caixa);
        }
    }

    internal class MAPIFolder
    {
        internal readonly string Path;

        internal MAPIFolder(string path)
        {
            Path = path;
        }

        internal string[] EntryIDs()
        {
            return Directory.GetFiles(Path).Select(f => System.IO.Path.GetFileName(f)).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        internal object Item(string entryID)
        {
            string arquivo = System.IO.Path.Combine(Path, entryID);
            Dictionary<string, string> cabecalho = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] linhas = File.ReadAllLines(arquivo);
            int i = 0;
            for (; i < linhas.Length && linhas[i].Trim() != ""; i++)
            {
                int p = linhas[i].IndexOf(':');
                if (p > 0)
                    cabecalho[linhas[i].Substring(0, p).Trim()] = linhas[i].Substring(p + 1).Trim();
            }
            string classe;
            if (!cabecalho.TryGetValue("Class", out classe) || classe != "IPM.Note")
                return new object();
            string assunto, recebido;
            cabecalho.TryGetValue("Subject", out assunto);
            cabecalho.TryGetValue("Received", out recebido);
            return new MailItem(arquivo, entryID, assunto,
                DateTime.ParseExact(recebido, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                string.Join("\n", linhas.Skip(i + 1)));
        }
    }

    public class Explorer
    {
        private readonly MAPIFolder pasta;

        internal Explorer(MAPIFolder pasta)
        {
            this.pasta = pasta;
        }

        public Selection Selection
        {
            get { return new Selection(pasta); }
        }
    }

    public class Selection
    {
        private readonly MAPIFolder pasta;
        private readonly string[] ids;

        internal Selection(MAPIFolder pasta)
        {
            this.pasta = pasta;
            ids = pasta.EntryIDs();
        }

        public int Count
        {
            get { return ids.Length; }
        }

        /// <summary>1-based, as in Outlook.</summary>
        public object this[int index]
        {
            get
            {
                if (index < 1 || index > ids.Length)
                    throw new IndexOutOfRangeException();
                return pasta.Item(ids[index - 1]);
            }
        }
    }

    public class NameSpace
    {
        private readonly MAPIFolder pasta;

        internal NameSpace(MAPIFolder pasta)
        {
            this.pasta = pasta;
        }

        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            return pasta.Item(EntryIDItem);
        }
    }

    public class MailItem
    {
        private readonly string arquivo;
        private readonly string corpo;

        internal MailItem(string arquivo, string entryID, string subject, DateTime receivedTime, string corpo)
        {
            this.arquivo = arquivo;
            this.corpo = corpo;
            EntryID = entryID;
            Subject = subject;
            ReceivedTime = receivedTime;
        }

        public string EntryID { get; private set; }
        public string Subject { get; private set; }
        public DateTime ReceivedTime { get; private set; }

        /// <summary>olMSG writes the mail as plain text, olHTML as a small HTML page.</summary>
        public void SaveAs(string Path, OlSaveAsType Type)
        {
            if (Type == OlSaveAsType.olHTML)
                File.WriteAllText(Path, "<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Subject) + "</title></head><body><h1>"
                    + WebUtility.HtmlEncode(Subject) + "</h1><p>" + ReceivedTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "</p><pre>"
                    + WebUtility.HtmlEncode(corpo) + "</pre></body></html>");
            else
                File.WriteAllText(Path, "Subject: " + Subject + "\nReceived: " + ReceivedTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "\n\n" + corpo);
        }

        public void Delete()
        {
            File.Delete(arquivo);
        }
    }

    public class Inspector
    {
    }
}
