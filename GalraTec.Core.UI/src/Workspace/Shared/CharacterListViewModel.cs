/*
 * Stores the character items by CharacterId in a concurrent dictionary and keeps their portraits
 * in an image list keyed by portrait name, with the bundled portrait under "default". Adds,
 * removes and refreshes are announced through events that the list pane handles.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Shared;

internal class CharacterListViewModel : ViewModelBase
{
    private static readonly string Default_Portrait = AppState.Get.DataFolder + @"Media/portrait.jfif";
    private string? _listMessage;
    private readonly ConcurrentDictionary<int, CharacterItem> _itemList = [];
    private readonly ImageList _portraits = new();

    public CharacterListViewModel()
    {
        // Portraits are kept at 95 by 95 pixels with 32-bit color, which fits the list's 100-pixel
        // rows.
        _portraits.ImageSize = new(95, 95);
        _portraits.ColorDepth = ColorDepth.Depth32Bit;
        _portraits.Images.Add("default", System.Drawing.Image.FromFile(Default_Portrait));
    }

    public event Action<CharacterItem>? ItemAdded;
    public event Action<CharacterItem>? ItemRemoved;
    public event Action? ModelsRefreshed;


    public CharacterItem? GetItem(int id)
    {
        if (!_itemList.TryGetValue(id, out CharacterItem? item))
            return null;
        return item;
    }

    public List<CharacterItem> Characters
    {
        get
        {
            // Returns a sorted copy, so callers get DisplayOrder order and can change the list
            // without touching the store.
            List<CharacterItem> lst = _itemList.Values.ToList();
            lst.Sort();
            return lst;
        }
    }
    public ImageList PortraitList { get => _portraits; }

    public string? EmptyListMessage { get => _listMessage; set { if (value != _listMessage) { _listMessage = value; NotifyPropertyChanged("EmptyListMessage"); } } }
    public void AddItem(CharacterItem item, Image? portrait = null)
    {
        if (portrait != null)
            _portraits.Images.Add(item.Portrait, portrait);
        // On a duplicate id TryAdd keeps the existing item, and ItemAdded is raised in either
        // case.
        _itemList.TryAdd(item.CharacterId, item);
        ItemAdded?.Invoke(item);
    }

    public void RemoveItem(CharacterItem item)
    {
        // ItemRemoved fires only when the id was present.
        if (_itemList.TryRemove(item.CharacterId, out _))
            ItemRemoved?.Invoke(item);
    }

    internal void SignalModelsRefreshed()
    {
        ModelsRefreshed?.Invoke();
    }
}
