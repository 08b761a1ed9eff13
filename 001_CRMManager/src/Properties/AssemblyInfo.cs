using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("CRMManager")]
[assembly: AssemblyDescription("CRM management workbench")]
[assembly: AssemblyProduct("CRMManager")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("6.0.18.0")]
[assembly: AssemblyFileVersion("6.0.18.0")]
