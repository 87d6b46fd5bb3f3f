/*
 * Gives typed access to this add-in's ribbons through the RibbonCollectionBase helpers. The
 * indexers return a collection of the same type scoped to one Outlook window, so BarraFerramenta
 * can be read per inspector or per explorer.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;


namespace IxmeTec
{
    /// <summary>
    /// Generated accessor for this add-in's ribbons: BarraFerramenta returns that ribbon.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase {
        
        internal BarraFerramenta BarraFerramenta {
            get {
                return this.GetRibbon<BarraFerramenta>();
            }
        }

        #region Constructor        
        /// <summary>
        /// Receives the ribbon factory, as in Globals.Ribbons, and passes it on to the base class.
        /// </summary>
        internal ThisRibbonCollection(RibbonFactory factory)
            : base(factory)
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the ribbons tied to the given inspector window. Reading BarraFerramenta on the
        /// result yields that window's instance.
        /// </summary>
        internal IxmeTec.ThisRibbonCollection this[Outlook.Inspector inspector]
        {
            get
            {
                return this.GetRibbonContextCollection<IxmeTec.ThisRibbonCollection>(inspector);
            }
        }
        /// <summary>
        /// Same as the inspector indexer, but scoped to an explorer window, which is the ribbon
        /// type BarraFerramenta is declared for.
        /// </summary>
        internal IxmeTec.ThisRibbonCollection this[Outlook.Explorer explorer]
        {
            get
            {
                return this.GetRibbonContextCollection<IxmeTec.ThisRibbonCollection>(explorer);
            }
        }
        #endregion
    }
}
