using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("GalraTec Core")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("GalraTec Core")]
[assembly: AssemblyCopyright("Copyright ©  2014-2025")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: Guid("53ba1bdc-7bf9-4de2-be2a-dd40cf5d7fef")]
[assembly: AssemblyVersion("2.1.253.0")]
[assembly: SatelliteContractVersion("2.0.0.0")]
[assembly: NeutralResourcesLanguage("en-US")]
