// Exemplo de hospedeiro: faz a parte do Outlook, e só ela, para usar o suplemento IxmeTec-in fora do Outlook.
// Carrega o suplemento, dispara o Load da barra, marca ou não "Excluir ao Enviar" e clica no botão pedido.
// Uso: ExemploOutlook.exe original|html [excluir]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace ExemploOutlook
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length == 0 || (args[0] != "original" && args[0] != "html"))
            {
                Console.Error.WriteLine("Uso: ExemploOutlook.exe original|html [excluir]");
                return 1;
            }
            Assembly suplemento = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxmeTec-in.dll"));
            Type tipo = suplemento.GetTypes().First(t => typeof(AddInBase).IsAssignableFrom(t));
            AddInBase addIn = (AddInBase)Activator.CreateInstance(tipo, new Factory());
            foreach (RibbonBase barra in addIn.CreateRibbonObjects())
            {
                barra.RaiseLoad();
                RibbonControl[] controles = barra.Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).ToArray();
                controles.OfType<RibbonCheckBox>().First(c => c.Label == "Excluir ao Enviar").Checked = args.Contains("excluir");
                controles.OfType<RibbonButton>().First(b => b.Name == (args[0] == "html" ? "btnSalvarHTML" : "btnSalvar")).PerformClick();
            }
            return 0;
        }
    }
}
