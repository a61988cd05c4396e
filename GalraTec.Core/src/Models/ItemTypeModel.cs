/*
 * Describes one item type by id, group, name and published flag. Its dogma attribute values and
 * effect flags are keyed by enum and start as empty dictionaries.
 */
namespace GalraTec.Core.Models
{
    public class ItemTypeModel
    {
        internal string Description;
        public Dictionary<DogmaAttributesEnum, float> DogmaAttributes = [];
        public Dictionary<DogmaEffectsEnum, bool> DogmaEffects = [];
        public int TypeId;
        public int GroupId;
        public string Name;
        public bool Published;
    }
}
