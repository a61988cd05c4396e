using GalraTec.Core.Data;

namespace GalraTec.Core.Cache;

/// <summary>
/// A cache of type material data.
/// </summary>
/// <remarks>
/// The cache contains a mapping of type IDs to material IDs and quantities, and the ores that yield each material.
/// </remarks>
internal class TypeMaterialCache {
    /// <summary>
    /// Contains the type materials for each type ID.
    /// </summary>
    Dictionary<int, Dictionary<int, int>> _materialsCache;

    /// <summary>
    /// Created when the type is first used, so the first access to Get loads every material mapping
    /// from the database.
    /// </summary>
    static TypeMaterialCache s_instance = new TypeMaterialCache();

    public static TypeMaterialCache Get {
        get { return s_instance; }
    }
    readonly Dictionary<int, List<int>> _reverseLookup = [];
    readonly Dictionary<int, List<int>> _relevantOres = [];

    readonly SemaphoreSlim _preloadLock = new SemaphoreSlim(1);
    readonly Dictionary<long, Task> _loadTasks = [];

    private TypeMaterialCache() {
        BuildCaches();
    }

    private void BuildCaches() {
        HashSet<int> oreIds = CoreState.Get.DB.GetOreTypes();
        _materialsCache = CoreState.Get.DB.GetTypeMaterials();

        foreach ((int typeId, Dictionary<int, int> materials) in _materialsCache) {
            foreach ((int materialId, int quantity) in materials) {
                // reverse lookup for materials to asking types
                if (!_reverseLookup.TryGetValue(materialId, out var asking)) {
                    asking = [];
                    _reverseLookup.Add(materialId, asking);
                }
                // Each type appears at most once per material, because a type's materials are
                // keyed by material ID.
                asking.Add(typeId);

                // relevant ores for materials
                if (oreIds.Contains(typeId)) {
                    if (!_relevantOres.TryGetValue(materialId, out var relevant)) {
                        relevant = [];
                        _relevantOres.Add(materialId, relevant);
                    }
                    relevant.Add(typeId);
                }
            }
        }
    }

    internal Dictionary<int, int> GetMaterials(int typeId) {
        // Returns null for an unknown type ID.
        _materialsCache.TryGetValue(typeId, out var materials);
        return materials;
    }
    internal Dictionary<int, Dictionary<int, int>> GetRelevantOres(int materialId) {
        var result = new Dictionary<int, Dictionary<int, int>>();
        if (_relevantOres.TryGetValue(materialId, out var possible)) {
            foreach (var r in possible) {
                // Each listed ore came from _materialsCache, so this lookup cannot miss. Callers
                // receive the cache's own inner dictionaries.
                result.Add(r, _materialsCache[r]);
            }
        }
        return result;
    }

    internal void Reload() {
        _materialsCache.Clear();
        // BuildCaches appends to these lists, so they must be emptied first or every entry would
        // be duplicated.
        _reverseLookup.Clear();
        _relevantOres.Clear();

        BuildCaches();
    }
}
