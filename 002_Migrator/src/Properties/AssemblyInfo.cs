using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Migrator")]
[assembly: AssemblyDescription("Moves a CRM database into Dynamics CRM")]
[assembly: AssemblyProduct("Migrator")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
