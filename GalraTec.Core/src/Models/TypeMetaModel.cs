/*
 * Holds an item type's name, group, market and meta groups, volumes, portion size, dogma
 * attributes and published flag.
 */
namespace GalraTec.Core.Models;

internal class TypeMetaModel
{
    internal int TypeId;
    internal string? Name;
    internal int GroupId;
    internal int? MarketGroupId;
    internal MetaGroupEnum? MetaGroup;
    internal float? Volume;
    internal float? PackagedVolume;
    internal int? PortionSize;
    internal Dictionary<DogmaAttributesEnum, float>? DogmaAttributes;
    internal bool IsPublished;
}
