/*
 * Pairs a key of any type with a display name. Only Name decides the order; a null other counts as
 * smaller, so it sorts first.
 */
using System;

namespace GalraTec.Core.UI.Workspace.Shared
{
    public class OptionItem<T> : IComparable<OptionItem<T>>
    {
        public OptionItem()
        {
        }

        public OptionItem(T key, string name)
        {
            Key = key;
            Name = name;
        }

        public T Key
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }

        public int CompareTo(OptionItem<T> other)
        {
            if (other == null)
            {
                return 1;
            }

            return Name.CompareTo(other.Name);
        }
    }
}
