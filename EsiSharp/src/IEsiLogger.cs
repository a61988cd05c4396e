using System;
using System.Runtime.CompilerServices;

namespace EsiSharp;

/// <summary>
/// The log EsiSharp writes to. data is any object the log serialises beside the message; caller is
/// filled in by the compiler.
/// </summary>
public interface IEsiLogger
{
    void Error(Exception ex, object data = null, [CallerMemberName] string caller = null);
    void Warning(string msg, Exception ex, object data = null, [CallerMemberName] string caller = null);
    void Info(string msg, object data = null, [CallerMemberName] string caller = null);
}
