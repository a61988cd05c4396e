/*
 * Holds one character's display data for the list: id, name, portrait key, corporation and display
 * order. Changes to the portrait key or the corporation raise change notifications, so bound views
 * redraw. Equality and ordering both go by DisplayOrder alone, so sorting a list of these orders
 * it by display slot.
 */
namespace GalraTec.Core.UI.Workspace.Shared;

using GalraTec.Core.Models;

public class CharacterItem : ViewModelBase, IEquatable<CharacterItem>, IComparable<CharacterItem>
{
    private string _portrait = "default";
    public int CharacterId { get; set; }
    public string Name { get; set; } = null!;
    public string Portrait { get => _portrait; set { if (value != _portrait) { _portrait = value; NotifyPropertyChanged("Portrait"); } } }
    public byte DisplayOrder;
    private string? _corp;
    internal UserCharacter? UserCharacter;
    public DateTime? CharacterUpdated;
    public DateTime? CorpUpdated;

    public string? Corporation { get => _corp; set { if (value != _corp) { _corp = value; NotifyPropertyChanged("Corporation"); } } }
    public Image? PortraitImage { get; internal set; }
    public int CorporationId { get; internal set; }

    public CharacterItem() { }

    public CharacterItem(int characterId, string name, byte displayOrder) : this()
    {
        CharacterId = characterId;
        Name = name;
        DisplayOrder = displayOrder;
    }


    public bool Equals(CharacterItem? other)
    {
        if (other == null)
            return false;

        return DisplayOrder == other.DisplayOrder;
    }

    public int CompareTo(CharacterItem? other)
    {
        if (other == null)
            return 1;

        // Bytes widen to int, so the difference lies in -255..255 and cannot overflow; order 2
        // against order 5 gives -3.
        return (DisplayOrder - other.DisplayOrder);
    }
}
