/*
 * A named int-keyed option that also records a scope type, System by default, and a first flag,
 * false by default, for other code in the assembly to read.
 */
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Shared
{
    public class ScopeOption : OptionItem<int>
    {
        internal bool First;
        internal ScopeTypeEnum ScopeType;

        public ScopeOption() { }
        public ScopeOption(int key, string name, ScopeTypeEnum scopeType = ScopeTypeEnum.System, bool first = false)
            : base(key, name)
        {
            ScopeType = scopeType;
            First = first;
        }
    }
}
