using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using CamadaNegocios;
using CamadaMetadados;

namespace IxmeTec
{
    /// <summary>
    /// Keeps AlnevoDocs next to the executable, exposes it as a library and as drive B:, and watches
    /// it for new files.
    /// </summary>
    public class MonitoraPasta
    {
        public static String[] pathArq;     
        public MonitoraPasta()
        {
            // A new Thread is a foreground thread by default, and Monitora does not return once
            // its watch loop starts, so this thread keeps the process alive.
            Thread tempTask = new Thread(new ThreadStart(Monitora));
            tempTask.Start();
        }

        public void Monitora()
        {
            String path = Path.GetDirectoryName(Application.ExecutablePath) + "\\AlnevoDocs";

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Only a version string starting with 6, such as 6.1.7601, writes the library file.
            // File.Create rewrites it on every start, in the folder found by swapping "Templates"
            // for "Libraries".
            OperatingSystem os = Environment.OSVersion;

            //Atualiza/Cria biblioteca AlnevoDocs no Windows Explorer caso a versão do so comece com 6.
            if (os.Version.ToString().StartsWith("6"))
            {
                //Library XML
                string strXMLLibrary = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                    + " <libraryDescription xmlns=\"http://schemas.microsoft.com/windows/2009/library\"> "
                        + "<name>@shell32.dll,-34575</name> "
                        + "<isLibraryPinned>true</isLibraryPinned> "
                        + "<iconReference>imageres.dll,-1002</iconReference> "
                        + "<propertyStore> "
                            + "<property name=\"HasModifiedLocations\" type=\"boolean\"><![CDATA[true]]></property> "
                        + "</propertyStore> "
                        + "<searchConnectorDescriptionList> "
                            + "<searchConnectorDescription> "
                                + "<isDefaultSaveLocation>true</isDefaultSaveLocation> "
                                + "<isSupported>true</isSupported> "
                                + "<simpleLocation> "
                                    + "<url>" + path + "</url> "
                                + "</simpleLocation> "
                            + "</searchConnectorDescription> "
                        + "</searchConnectorDescriptionList> "
                    + "</libraryDescription>";

                // Path of Libraries
                string path_libraries = Environment.GetFolderPath(Environment.SpecialFolder.Templates).Replace("Templates", "Libraries");

                // Saving / Updating library
                using (FileStream stmFile = File.Create(path_libraries + "\\Alnevo.library-ms"))
                {
                    // Disposing the writer flushes the XML before the outer using closes the
                    // stream.
                    using (StreamWriter sw = new StreamWriter(stmFile))
                    {
                        sw.Write(strXMLLibrary);
                    }
                }
            }

            //Mapeia a unidade B: para a pasta, removendo o mapeamento anterior se existir
            Boolean mapeado = false;
            // Each pass either removes an existing B: mapping and checks again, or maps B: when it
            // is not ready. The loop ends only after the map command has run.
            while(!mapeado)
            {
                DriveInfo drive = new DriveInfo("B:");
                string network = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\net.exe";
                if (!drive.IsReady)
                {
                    // The drive colon becomes the administrative share, so C:\App\AlnevoDocs maps
                    // to \\localhost\C$\App\AlnevoDocs.
                    Process p = Process.Start(network, "use B: \"\\\\localhost\\" + path.Replace(":", "$") + "\" /persistent:yes /yes");
                    p.WaitForExit();
                    mapeado = true;
                }
                else
                {
                    Process p = Process.Start(network, "use B: /delete /yes");
                    // Waiting lets the next DriveInfo check see the deletion instead of deleting
                    // again.
                    p.WaitForExit();
                }
            }

            if (Directory.Exists(path))
            {
                FileSystemWatcher watcher = new FileSystemWatcher(path);
                watcher.IncludeSubdirectories = true;
                watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.CreationTime;
                watcher.Filter = "*.*";
                watcher.EnableRaisingEvents = true;

                // WaitForChanged blocks until a file is created. result.Name is relative to path
                // and may include subfolders, which is why the "~$" test uses GetFileName.
                while (true)
                {
                    //Aguarda por mudanças na pasta Alnevo.
                    WaitForChangedResult result = watcher.WaitForChanged(WatcherChangeTypes.Created);

                    /**Extensões segundo: http://msdn.microsoft.com/en-us/library/ff731005.aspx **/
                    // O arquivo provisório gerado pelos windows tem extensão .tmp
                    // Arquivos provisórios gerados pelo word tem o nome iniciado com "~$"
                    if (!(Path.GetFileName(result.Name).StartsWith("~$")) &&
                       !Path.GetExtension(result.Name).ToUpper().Equals(".TMP"))
                    {
                        arquivoCriado(path + "\\" + result.Name);
                    }
                }
            }
            // Reached only when the folder is missing after creation, because the loop above never
            // exits.
            MessageBox.Show("Não foi possível criar o diretório de arquivos do Sise. Entre em contato com suporte.");
        }

        private void arquivoCriado(string arquivo)
        {
            // Abre a tela de transferência para o arquivo novo, no modo monitor, nesta mesma thread.
            TelaClassificao tela = new TelaClassificao(new string[] { arquivo }, "monitor");
            tela.ShowDialog();
        }
    }
}
