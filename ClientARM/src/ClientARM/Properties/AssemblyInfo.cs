using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Application.ProductName is the module name under which settings, registry and database know this workstation.
[assembly: AssemblyTitle("ClientARM")]
[assembly: AssemblyDescription("Клиентский АРМ")]
[assembly: AssemblyCompany("DALDATIX")]
[assembly: AssemblyProduct("SFM.ClientARM")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Client.Tests")]
[assembly: InternalsVisibleTo("ClientForms.Tests")]
