/*
 * Pairs a long key with a display name and orders items by name, using culture-sensitive string
 * comparison; a null other counts as smaller.
 */
using System;

namespace GalraTec.Core.UI.Workspace.Shared
{
    public class LongOptionItem : IComparable<LongOptionItem>
    {
        public long Key
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }

        public int CompareTo(LongOptionItem other)
        {
            if (other == null)
            {
                return 1;
            }

            return Name.CompareTo(other.Name);
        }
    }
}
