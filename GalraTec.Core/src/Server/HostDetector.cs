using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace GalraTec.Core.Server;

/// <summary>
/// Describes the machine the program runs on, for the user agent comment and the
/// X-ClientSignature header sent to the account server.
/// </summary>
internal static class HostDetector
{
    /// <summary>
    /// Operating system, process architecture and runtime, e.g. "Windows 10.0.19045; X64; .NET
    /// Framework". Parentheses are left out so the text fits in a user agent comment.
    /// </summary>
    internal static string ClientUserAgentDetailed()
    {
        string os = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? "Windows"
            : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? "macOS"
            : RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? "Linux"
            : "Unknown";
        string runtime = Type.GetType("Mono.Runtime") != null ? "Mono" : ".NET Framework";
        string text = $"{os} {Environment.OSVersion.Version}; {RuntimeInformation.ProcessArchitecture}; {runtime}";
        return text.Replace("(", string.Empty).Replace(")", string.Empty);
    }

    /// <summary>
    /// Hex SHA-256 of the machine name, the user name and the user agent details: the same value
    /// on every start on one machine for one user.
    /// </summary>
    internal static string ClientSignatureHash()
    {
        string source = $"{Environment.MachineName}|{Environment.UserName}|{ClientUserAgentDetailed()}";
        using SHA256 sha = SHA256.Create();
        byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
        StringBuilder sb = new(hash.Length * 2);
        foreach (byte b in hash)
        {
            sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
    }
}
