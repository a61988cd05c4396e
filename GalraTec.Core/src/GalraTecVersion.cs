/*
 * Exposes the program's current version as a compile-time string constant.
 */
namespace GalraTec.Core;

public static class GalraTecVersion {
    /// <summary>
    /// Being const, this value is embedded into referencing assemblies when they compile.
    /// </summary>
    public const string Current = "2.1.253";
}
