/*
 * Serves type metadata from an in-memory table that starts with the published types in the
 * database, plus a second table keyed by name. A type that is not yet held is read from the
 * database on request and kept. If a type has no packaged volume, that volume is fetched from ESI,
 * written back to the database and set on the cached object.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


using EsiSharp;

using GalraTec.Core.Models;

using GalraTec.Core;

namespace GalraTec.Core.Cache{internal class ItemTypeCache{private static readonly ItemTypeCache s_instance = new ();

 public static ItemTypeCache Get => s_instance; private static readonly DateTime s_UnixEpochStart = new (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

 private readonly Dictionary<int, TypeMetaModel> _typeCache; private readonly Dictionary<string, TypeMetaModel> _nameCache = [];

 /// <summary>
 /// When two types share a name, the first one seen keeps the name. Types added later by
 /// GetItemType never enter the name table.
 /// </summary>
 private ItemTypeCache(){_typeCache = CoreState.Get.DB.GetPublishedTypeMetaModels(); foreach(var type in _typeCache.Values){_nameCache.TryAdd(type.Name, type);}}

 /// <summary>
 /// Blocks on the ESI call through Result. A type that is not found is logged and null is returned,
 /// but nothing is cached, so each request for it reads the database again. The fetched volume is
 /// set on the cached object itself, so later calls skip the fetch once ESI has returned a volume.
 /// </summary>
 public TypeMetaModel GetItemType(int id){if(!_typeCache.TryGetValue(id, out var itemType)){itemType = CoreState.Get.DB.GetTypeMetaModel(id); if(itemType == null){CoreState.Get.Logger?.Warning("ItemTypeCache: Item Type not found", new { TypeId = id });}else{_typeCache.Add(id, itemType);}}if(itemType != null){ if(!itemType.PackagedVolume.HasValue)itemType = FetchPackagedVolume(itemType).Result; }return itemType;}

 /// <summary>
 /// The ESI reply is stored in full before its volume is copied onto the model, which is the same
 /// instance held in the table.
 /// </summary>
 private async Task<TypeMetaModel> FetchPackagedVolume(TypeMetaModel model){var esiRes = await CoreState.Get.EsiClient.Universe.GetItemType(model.TypeId); CoreState.Get.DB.StoreItemType(esiRes.Data);model.PackagedVolume = esiRes.Data.PackagedVolume;return model;}

 public bool IsPublished(int typeId){return _typeCache.TryGetValue(typeId, out TypeMetaModel it) && it.IsPublished;}

 public TypeMetaModel LookupTypeName(string typeName){_nameCache.TryGetValue(typeName, out var result);return result;}

 /// <summary>
 /// Compares the ExpiryDuration attribute with the current time, counted as days since the Unix
 /// epoch. A type missing from the table, or one without the attribute, counts as not expired.
 /// </summary>
 public bool IsExpired(int typeId){if(_typeCache.TryGetValue(typeId, out TypeMetaModel it) && it.DogmaAttributes.TryGetValue(DogmaAttributesEnum.ExpiryDuration, out var expiryDate)){var now = DateTime.UtcNow - s_UnixEpochStart; var nowDays = now.TotalDays; return expiryDate < nowDays;}return false;}

 /// <summary>
 /// Runs the same test against a day count the caller supplies, so many checks can share one
 /// moment.
 /// </summary>
 public bool IsExpired(int typeId, double unixEpochDays){return _typeCache.TryGetValue(typeId, out TypeMetaModel it) && it.DogmaAttributes.TryGetValue(DogmaAttributesEnum.ExpiryDuration, out var expiryDate) && expiryDate < unixEpochDays;}}}
