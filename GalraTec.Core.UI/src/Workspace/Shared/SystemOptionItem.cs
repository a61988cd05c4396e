/*
 * Option item with a security value and a key-range wormhole test.
 */
namespace GalraTec.Core.UI.Workspace.Shared
{
    public class SystemOptionItem : OptionItem
    {
        public float SecurityGroup { get; set; }
        public bool IsWormhole => 31000000 <= Key && Key < 32000000;
    }
}
