/*
 * Describes an item type with its group, category, market group, tags and meta group; the ids stay
 * internal.
 */
namespace GalraTec.Core.Models;

public class TaggedTypeModel
{
    internal int TypeId;
    internal int? GroupId;
    internal int CategoryId;
    internal int? MarketGroupId;
    internal ItemTypeTags Tags;

    public string? Name;
    public string? Group;
    public string? Category;
    public MetaGroupEnum? MetaGroup;
}
