/*
 * Shows a modal dialog asking what to do when a file named from the given Texto already exists:
 * replace, append or ignore. Each button stores its answer in Resultado and calls rkOpcoes, then
 * closes the form. rkOpcoes copies both check boxes into fields, writes the choice to a key under
 * HKEY_CURRENT_USER when "Não mostrar mais esta tela" is checked, and closes the key. The
 * constructor reads that key back to preselect cbTodos. After the form closes, Resultado and
 * AcaoTodos hold the outcome.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CamadaMetadados;
using System.Reflection;
using System.IO;
using Microsoft.Win32;


namespace IxmeTec
{
    class OpcoesGravacao : Form
    {
        private Button btnSubstituir;
        private Button btnAcrescentar;
        private Button btnIgnorar;
        private CheckBox cbTodos;
        private GroupBox grBoxPergunta;
        /// <summary>
        /// Holds "SUBSTITUIR", "ACRESCENTAR" or "IGNORAR". It stays null if the form is closed
        /// without pressing a button.
        /// </summary>
        private string resultado;
        /// <summary>
        /// Subkey of HKEY_CURRENT_USER shared by the field initializer, the constructor and
        /// rkOpcoes.
        /// </summary>
        private static string path = "SOFTWARE\\TORNEVIO\\Addin";
        public string Resultado
        {
            get
            {
                return resultado;
            }
        }
        private CheckBox cbLembrar;
        public bool AcaoTodos
        {
            get
            {
                return acaoTodos;
            }
        }
        /// <summary>
        /// Stays false unless a button click copies cbTodos into it.
        /// </summary>
        private bool acaoTodos = false;
        private bool acaoLembrar = false;
        private Texto objTexto = new CamadaMetadados.Texto();

        /// <summary>
        /// Field initializers run before the constructor body, so CreateSubKey has already made the
        /// key before the constructor calls OpenSubKey. That call therefore finds the key rather
        /// than returning null.
        /// </summary>
        private RegistryKey rk = Registry.CurrentUser.CreateSubKey(path);

        private IContainer components = null;

        public OpcoesGravacao(Texto texto)
        {
            InitializeComponent();
            objTexto = texto;
            /** Verifica registros **/
            RegistryKey rk1     = Registry.CurrentUser.OpenSubKey(path);
            // rkOpcoes stores the bool through SetValue as text such as "True". Convert.ToBoolean
            // parses that text back, so a saved choice preselects the box.
            if (rk1.GetValue("acaoTodos") != null)        
                 cbTodos.Checked = Convert.ToBoolean(rk1.GetValue("acaoTodos").ToString());  
               
            rk1.Close();
            // No Mono, fechar uma chave fecha também as outras abertas no mesmo caminho: reabre rk.
            rk = Registry.CurrentUser.CreateSubKey(path);
        }
        public string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // Fallback for a missing or empty title. CodeBase is a file URI, so a path ending
                // in IxmeTec.dll gives "IxmeTec".
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }
        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }
        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }
        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        /// <summary>
        /// Shows the clashing file name. For example, Titulo "relatorio" and Terminacao "docx"
        /// give: O arquivo "relatorio.docx" já existe.
        /// </summary>
        private void OpcoesGravacao_Load(object sender, EventArgs e)
        {
            grBoxPergunta.Text = "O arquivo \"" + objTexto.Titulo + "." + objTexto.Terminacao + "\" já existe.";
        }

        private void btnSubstituir_Click(object sender, EventArgs e)
        {
            resultado = "SUBSTITUIR";
            // Runs before Close() so the check boxes and rk are still usable when the choice is
            // saved.
            rkOpcoes(resultado);
            Close();
        }

        private void btnAcrescentar_Click(object sender, EventArgs e)
        {
            resultado = "ACRESCENTAR";
            rkOpcoes(resultado);
            Close();
        }

        private void btnIgnorar_Click(object sender, EventArgs e)
        {
            resultado = "IGNORAR";
            rkOpcoes(resultado);
            Close();
        }

        /** Adiciona opções selecionadas pelo usuário no registro **/
        private void rkOpcoes(string resultado)
        {
            // These copies are taken on every button click, whether or not anything is written to
            // the registry.
            acaoTodos = cbTodos.Checked;
            acaoLembrar = cbLembrar.Checked;

            // Nothing is written unless "Não mostrar mais" is checked. For example, Substituir
            // with both boxes checked stores acaoTodos=True, acaoLembrar=True and
            // resultado=SUBSTITUIR.
            if (acaoLembrar)
            {
                rk.SetValue("acaoTodos", acaoTodos);

                // Caso a solução seja Ignorar, mesmo se a caixa de "lembrar" esteja marcada, ela não deve ser lembrada.
                if (resultado.Equals("IGNORAR"))
                    rk.SetValue("acaoLembrar", false);
                else
                    rk.SetValue("acaoLembrar", acaoLembrar);

                rk.SetValue("resultado", resultado);
            }
            // Closes the key after every button, whether or not anything was written.
            // OpcoesGravacao_FormClosed then closes it again when the form shuts.
            rk.Close();
        }

        /// <summary>
        /// Fechada sem botão (pela caixa de fechar), a chave do registro também é fechada.
        /// </summary>
        private void OpcoesGravacao_FormClosed(object sender, FormClosedEventArgs e)
        {
            rk.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSubstituir = new Button();
            this.btnAcrescentar = new Button();
            this.btnIgnorar = new Button();
            this.cbTodos = new CheckBox();
            this.grBoxPergunta = new GroupBox();
            this.cbLembrar = new CheckBox();
            this.grBoxPergunta.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubstituir
            // 
            this.btnSubstituir.Location = new Point(6, 32);
            this.btnSubstituir.Name = "btnSubstituir";
            this.btnSubstituir.Size = new Size(75, 23);
            this.btnSubstituir.TabIndex = 1;
            this.btnSubstituir.Text = "Substituir";
            this.btnSubstituir.UseVisualStyleBackColor = true;
            this.btnSubstituir.Click += new EventHandler(this.btnSubstituir_Click);
            // 
            // btnAcrescentar
            // 
            this.btnAcrescentar.Location = new Point(104, 32);
            this.btnAcrescentar.Name = "btnAcrescentar";
            this.btnAcrescentar.Size = new Size(75, 23);
            this.btnAcrescentar.TabIndex = 3;
            this.btnAcrescentar.Text = "Acrescentar";
            this.btnAcrescentar.UseVisualStyleBackColor = true;
            this.btnAcrescentar.Click += new EventHandler(this.btnAcrescentar_Click);
            // 
            // btnIgnorar
            // 
            this.btnIgnorar.Location = new Point(202, 32);
            this.btnIgnorar.Name = "btnIgnorar";
            this.btnIgnorar.Size = new Size(75, 23);
            this.btnIgnorar.TabIndex = 4;
            this.btnIgnorar.Text = "Ignorar";
            this.btnIgnorar.UseVisualStyleBackColor = true;
            this.btnIgnorar.Click += new EventHandler(this.btnIgnorar_Click);
            // 
            // cbTodos
            // 
            this.cbTodos.AutoSize = true;
            this.cbTodos.Location = new Point(6, 68);
            this.cbTodos.Name = "cbTodos";
            this.cbTodos.Size = new Size(200, 17);
            this.cbTodos.TabIndex = 5;
            this.cbTodos.Text = "Fazer isso para os próximos conflitos.";
            this.cbTodos.UseVisualStyleBackColor = true;
            // 
            // grBoxPergunta
            // 
            this.grBoxPergunta.Controls.Add(this.cbLembrar);
            this.grBoxPergunta.Controls.Add(this.btnSubstituir);
            this.grBoxPergunta.Controls.Add(this.cbTodos);
            this.grBoxPergunta.Controls.Add(this.btnAcrescentar);
            this.grBoxPergunta.Controls.Add(this.btnIgnorar);
            this.grBoxPergunta.Location = new Point(12, 12);
            this.grBoxPergunta.Name = "grBoxPergunta";
            this.grBoxPergunta.Size = new Size(285, 109);
            this.grBoxPergunta.TabIndex = 6;
            this.grBoxPergunta.TabStop = false;
            this.grBoxPergunta.Text = "grBoxPergunta";
            // 
            // cbLembrar
            // 
            this.cbLembrar.AutoSize = true;
            this.cbLembrar.Location = new Point(6, 87);
            this.cbLembrar.Name = "cbLembrar";
            this.cbLembrar.Size = new Size(153, 17);
            this.cbLembrar.TabIndex = 6;
            this.cbLembrar.Text = "Não mostrar mais esta tela.";
            this.cbLembrar.UseVisualStyleBackColor = true;
            // 
            // OpcoesGravacao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 133);
            this.Controls.Add(this.grBoxPergunta);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpcoesGravacao";
            this.Padding = new Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "IxmeTec-in - Conflito de gravação";
            this.Load += new EventHandler(this.OpcoesGravacao_Load);
            this.FormClosed += new FormClosedEventHandler(this.OpcoesGravacao_FormClosed);
            this.grBoxPergunta.ResumeLayout(false);
            this.grBoxPergunta.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
