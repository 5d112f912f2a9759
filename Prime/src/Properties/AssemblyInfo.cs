using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Prime")]
[assembly: AssemblyDescription("PRIME Verwaltungsprogramm")]
[assembly: AssemblyProduct("PRIME")]
[assembly: ComVisible(false)]

// Major and minor must equal the server's, the build number is the client revision that the
// server's MinClientRevision is compared with (VersionCompatibility).
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
