using System.Diagnostics; 
using System.Collections; 
using System.ComponentModel; 
using System.Configuration.Install; 
namespace Dependencias { 
[RunInstallerAttribute(true)] 
public class Dependencias : Installer
    { 
     public override void Commit(IDictionary savedState)
     { 
     base.Commit(savedState); 

     Process.Start(@"C:\Alnevo\IxmeTec.exe");
     } 
    }
} 
