/*
 * Holds an int key and a display name, sorted by name with culture-sensitive string comparison. A
 * null other sorts before this item because CompareTo returns 1.
 */
using System;

namespace GalraTec.Core.UI.Workspace.Shared
{
    public class OptionItem : IComparable<OptionItem>
    {
        public OptionItem()
        {
        }

        public OptionItem(int key, string name)
        {
            Key = key;
            Name = name;
        }

        public int Key
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }

        public int CompareTo(OptionItem other)
        {
            if (other == null)
            {
                return 1;
            }

            return Name.CompareTo(other.Name);
        }
    }
}
