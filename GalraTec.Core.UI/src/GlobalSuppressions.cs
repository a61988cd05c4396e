using System.Diagnostics.CodeAnalysis;

[assembly: SuppressMessage("Style", "IDE0300:Simplify collection initialization", Justification = "<Pending>")]
[assembly: SuppressMessage("Style", "IDE0301:Simplify collection initialization", Justification = "<Pending>")]
[assembly: SuppressMessage("Style", "IDE0305:Simplify collection initialization", Justification = "<Pending>")]
