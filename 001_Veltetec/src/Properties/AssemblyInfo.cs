using System.Reflection;
using System.Runtime.InteropServices;

// InitSoftware reads the title (window title, Documents folder, Res\<title>.ico), the trademark
// (Res\<trademark>.png), the company and the copyright, and parses the version.
[assembly: AssemblyTitle("Micro Cam")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Veltetec")]
[assembly: AssemblyProduct("Micro Cam")]
[assembly: AssemblyCopyright("Copyright © Veltetec")]
[assembly: AssemblyTrademark("Veltetec")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("5.4.0.0")]
[assembly: AssemblyFileVersion("5.4.0.0")]
