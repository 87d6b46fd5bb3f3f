using Office = Microsoft.Office.Core;

namespace IxmeTec
{
    partial class BarraFerramenta : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BarraFerramenta()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        internal Microsoft.Office.Tools.Ribbon.RibbonTab IxmeTecin;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSalvar;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSalvarHTML;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox cbExcluir; 

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarraFerramenta));
            this.IxmeTecin = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.btnSalvar = this.Factory.CreateRibbonButton();
            this.btnSalvarHTML = this.Factory.CreateRibbonButton();
            this.cbExcluir = this.Factory.CreateRibbonCheckBox();
            this.IxmeTecin.SuspendLayout();
            this.group1.SuspendLayout();
            // 
            // IxmeTecin
            // 
            this.IxmeTecin.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.IxmeTecin.Groups.Add(this.group1);
            this.IxmeTecin.Label = "Alnevo";
            this.IxmeTecin.Name = "IxmeTecin"; 
            // 
            // group1 
            // 
            this.group1.Items.Add(this.btnSalvar);
            this.group1.Items.Add(this.btnSalvarHTML);
            this.group1.Items.Add(this.cbExcluir);
            this.group1.Label = "Alnevo Sistemas";
            this.group1.Name = "group1";
            // 
            // btnSalvar
            // 
            this.btnSalvar.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSalvar.Description = "Salvar itens selecionados no Alnevo";
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Label = "Salvar no Formato Original (Outlook)";
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.ShowImage = true;
            this.btnSalvar.Tag = "0";
            this.btnSalvar.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSalvar_Click);
            // 
            // btnSalvarHTML
            // 
            this.btnSalvarHTML.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSalvarHTML.Description = "Salvar itens selecionados no Alnevo";
            this.btnSalvarHTML.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvarHTML.Image")));
            this.btnSalvarHTML.Label = "Salvar no Formato HTML (sem anexos)";
            this.btnSalvarHTML.Name = "btnSalvarHTML";
            this.btnSalvarHTML.ShowImage = true;
            this.btnSalvarHTML.Tag = "1";
            this.btnSalvarHTML.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSalvar_Click);
            // 
            // cbExcluir
            // 
            this.cbExcluir.Label = "Excluir ao Enviar";
            this.cbExcluir.Name = "cbExcluir";
            // 
            // BarraFerramenta
            // 
            this.Name = "BarraFerramenta";
            this.RibbonType = "Microsoft.Outlook.Explorer";
            this.Tabs.Add(this.IxmeTecin);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.BarraFerramenta_Load);
            this.IxmeTecin.ResumeLayout(false);
            this.IxmeTecin.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();

        }
    }
}
