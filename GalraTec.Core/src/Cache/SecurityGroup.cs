using System.Drawing;

namespace GalraTec.Core.Cache;

/// <summary>
/// The security group.
/// </summary>
public struct SecurityGroup {
    /// <summary>
    /// The sec group.
    /// </summary>
    public float SecGroup;
    /// <summary>
    /// The name.
    /// </summary>
    public string Name;
    /// <summary>
    /// The color of the sec.
    /// </summary>
    public Color SecColor;
}
