/*
 * Holds one process-wide StyleManager whose StyleTable, created with it, both static accessors
 * return.
 */
namespace GalraTec.Core.UI.Style
{
    internal class StyleManager
    {
        private static readonly StyleManager _mgr = new ();
        internal static StyleManager Get => _mgr;
        internal static StyleTable CurrentStyle => _mgr.CurrentStyleTable;
        internal StyleTable CurrentStyleTable { get; private set; } = new StyleTable();
    }
}
