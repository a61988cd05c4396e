/*
 * A node in a market group tree: ParentId names the parent and Children holds sub-groups, which
 * stay null until assigned. ToString returns Name, so formatting the object shows the group's
 * name.
 */
namespace GalraTec.Core.Models
{
    public class MarketGroupModel
    {
        internal int MarketGroupId;
        public string Name;
        internal int? ParentId;
        internal string IconFile;
        internal List<MarketGroupModel> Children;
        internal int TypeId;

        public override string ToString()
        {
            return Name;
        }
    }
}
