namespace GalraTec.Core.UI.Workspace.Shared;

/// <summary>
/// One entry of a UtilitySelectorPane menu. An entry left without a Key is reported by its place
/// in the list, counting from 0.
/// </summary>
public class UtilityMenuItem
{
    public Image Image { get; set; }
    public string Text { get; set; }
    public int Key { get; set; } = -1;
}
