using System;
using System.Collections.Generic;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace IxmeTec
{
    /// <summary>
    /// O suplemento que o Outlook carrega: guarda a fábrica e a si mesmo em Globals e cria a barra do Alnevo.
    /// </summary>
    public class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        public ThisAddIn(Factory factory)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
        }

        public override RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[] { new BarraFerramenta() };
        }

        /// <summary>
        /// O suplemento não tem regiões de formulário.
        /// </summary>
        internal IList<IFormRegion> GetFormRegions()
        {
            return new List<IFormRegion>();
        }

        internal FormRegionCollectionBase GetFormRegions(object janela, Type tipo)
        {
            return (FormRegionCollectionBase)Activator.CreateInstance(tipo, GetFormRegions());
        }
    }

    /// <summary>
    /// Os campos das propriedades de Globals.
    /// </summary>
    internal sealed partial class Globals
    {
        private static ThisAddIn _ThisAddIn;
        private static ThisRibbonCollection _ThisRibbonCollection;
        private static ThisFormRegionCollection _ThisFormRegionCollection;
    }
}
