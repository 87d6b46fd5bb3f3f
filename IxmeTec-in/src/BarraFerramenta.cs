/*
 * Adds the ribbon logic that saves the mail items selected in the Outlook explorer into the TEMP
 * folder, as .msg or as .html depending on the button clicked, and then starts a shortcut from the
 * user's SendTo folder with the quoted paths of the saved files as its arguments. The "Excluir ao
 * Enviar" checkbox is kept in a per-user registry value. On load, the checkbox is restored from
 * that value. On each click, the value is written back first, and the flag then decides whether
 * each saved item's EntryID is appended to an exclusion list file in TEMP.
 */
using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Collections.Generic;
using System.Diagnostics;
using System;
using System.IO;
using System.Windows.Forms;

namespace IxmeTec
{
    public partial class BarraFerramenta
    {
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER that holds the acaoExcluir value, which both handlers
        /// read or write.
        /// </summary>
        static readonly String path = @"SOFTWARE\TORNEVIO\Addin";

        /// <summary>
        /// Estado de "Excluir ao Enviar": os e-mails salvos entram na lista de exclusão do Outlook.
        /// </summary>
        private bool acaoExcluir = false;
        private void BarraFerramenta_Load(object sender, RibbonUIEventArgs e)
        {
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path);

            // A missing key or value means false. Otherwise the stored text is parsed with
            // Convert.ToBoolean, which throws on anything but "True" or "False".
            if (rk == null || rk.GetValue("acaoExcluir") == null) acaoExcluir = false;
            else acaoExcluir = Convert.ToBoolean(rk.GetValue("acaoExcluir").ToString());

            if (acaoExcluir)
                cbExcluir.Checked = true;
            else
                cbExcluir.Checked = false;

            if (rk != null)
                rk.Close();
        }

        /// <summary>
        /// Both buttons use this handler, and the sender decides the format. Because the checkbox
        /// state is saved before the selection is checked, it persists even when nothing is saved.
        /// </summary>
        private void btnSalvar_Click(object sender, RibbonControlEventArgs e)
        {
            //Ponto de partida: chave do registro aponta para conteúdo válido.
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(path);

            //Checkbox de exclusão
            acaoExcluir = cbExcluir.Checked;
            rk.SetValue("acaoExcluir", acaoExcluir);
            rk.Close();

            //Salvamento de arquivos
            List<String> listaCaminhos = new List<string>();
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            // Outlook's Selection collection is 1-based, which is why the loop below runs from 1
            // to Count inclusive.
            int selectionCount = outlookApp.ActiveExplorer().Selection.Count;

            // More than 30 selected items only shows a message, and nothing is saved or sent.
            if (selectionCount > 30)
            {
                System.Windows.Forms.MessageBox.Show("Foram selecionados " + selectionCount + " itens, por favor reduza para no máximo 30.", "IxmeTec-in", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                for (int itemNum = 1; itemNum <= selectionCount; itemNum++)
                {
                    String fileName = "";
                    object item = outlookApp.ActiveExplorer().Selection[itemNum];
                    if (item is Outlook.MailItem)
                    {
                        Outlook.MailItem mailItem = item as Outlook.MailItem;
                        //replace e if para remover caracteres nao aceitos no nome do arquivo.

                        String assunto = mailItem.Subject;
                        // A null or blank subject becomes "Sem assunto". Subjects longer than 254
                        // characters have their tabs turned into spaces and are cut to 254, so a
                        // 300-character subject keeps its first 254.
                        if (assunto == null || (assunto.Trim().Equals("")))
                            assunto = "Sem assunto";
                        else if (assunto.Length > 254)
                        {
                            assunto = mailItem.Subject.Replace("\t"," ");
                            assunto = assunto .Substring(0, 254);    
                        }
                        
                        // The received time is placed between the DATAINI and DATAFIM markers. The
                        // next line removes tabs and the characters Windows forbids in file names,
                        // so a subject like "Re: Pedido?" becomes "Re Pedido".
                        fileName = assunto + "DATAINI" + mailItem.ReceivedTime + "DATAFIM";
                        fileName = fileName.Replace("\t", "").Replace("\\", "").Replace("/", "").Replace(":", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("|", "");
                        // Two items with the same subject and received time map to the same path,
                        // so the later SaveAs writes over the earlier file.
                        fileName = Environment.GetEnvironmentVariable("TEMP") + "\\" + fileName;

                        try
                        {
                            if (sender.Equals(btnSalvarHTML))
                            {
                                fileName += ".html";
                                mailItem.SaveAs(fileName, Microsoft.Office.Interop.Outlook.OlSaveAsType.olHTML);
                            }
                            else
                            {
                                fileName += ".msg";
                                mailItem.SaveAs(fileName, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                            }

                            //Criar arquivo de exclusao.
                            if (acaoExcluir)
                            {
                                // FileMode.Append creates the file if it is missing. The first
                                // EntryID is written bare and each later one is prefixed with a
                                // newline, which gives one ID per line and no trailing newline.
                                String strExcluir = Environment.GetEnvironmentVariable("TEMP") + "\\Alnevo_Outlook_Excluir.txt";
                                if (!System.IO.File.Exists(strExcluir))
                                {
                                    FileStream f = new FileStream(strExcluir, FileMode.Append, FileAccess.Write);
                                    StreamWriter s = new StreamWriter(f);
                                    s.Write(mailItem.EntryID);
                                    s.Close();
                                    f.Close();
                                }
                                else
                                {
                                    FileStream f = new FileStream(strExcluir, FileMode.Append, FileAccess.Write);
                                    StreamWriter s = new StreamWriter(f);
                                    s.Write("\n" + mailItem.EntryID);
                                    s.Close();
                                    f.Close();
                                }
                            }
                            // Only mail items that were saved reach the list. Selected items that
                            // are not MailItem are skipped silently.
                            listaCaminhos.Add(fileName);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }

                }
                // Each path is wrapped in quotes and followed by a space, so two files give
                // "\"a.msg\" \"b.msg\" ". An empty list still starts the shortcut, with no
                // arguments.
                String todosArquivos = "";
                foreach (String s in listaCaminhos)
                {
                    if (todosArquivos.Equals(""))
                        todosArquivos = "\"" + s + "\" ";
                    else
                        todosArquivos = todosArquivos + "\"" + s + "\" ";
                }
                try
                {
                    //Enviar para o Alnevo
                    ProcessStartInfo start = new ProcessStartInfo();
                    // Process.Start opens the .lnk through the shell, and the shortcut's target
                    // receives the file list.
                    start.FileName = System.Environment.GetFolderPath(Environment.SpecialFolder.SendTo) + @"\Alnevo.lnk";
                    start.Arguments = todosArquivos;
                    Process.Start(start);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
    }
}
