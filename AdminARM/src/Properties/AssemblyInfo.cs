using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Application.ProductName is the module name: it keys the settings folder, the registry key and the database session.
[assembly: AssemblyTitle("AdminARM")]
[assembly: AssemblyDescription("АРМ администратора")]
[assembly: AssemblyCompany("DALDATIX")]
[assembly: AssemblyProduct("SFM.AdminARM")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Admin.Tests")]
