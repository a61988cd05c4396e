/*
 * Holds the adjusted price of each type ID in memory, loaded from the database. The whole table is
 * reloaded each time the business layer reports that an ESI sync has completed.
 */
using System.Collections.Generic;
namespace GalraTec.Core.Cache{internal class AdjustedPricesCache{private Dictionary<int, double> _priceCache = [];

 public static AdjustedPricesCache Get => s_instance; private static readonly AdjustedPricesCache s_instance = new ();

 private AdjustedPricesCache(){_priceCache = CoreState.Get.DB.GetAdjustedPrices();CoreState.Get.Business.EsiSyncCompleted += Business_EsiSyncCompleted;}

 private void Business_EsiSyncCompleted(){Clear();}

 internal void Clear(){_priceCache = CoreState.Get.DB.GetAdjustedPrices();}

 /// <summary>
 /// A type ID with no entry gives 0.0 rather than null, so callers cannot tell a missing price from
 /// a zero one.
 /// </summary>
 public double? GetAdjustedPrice(int typeID){if(!_priceCache.TryGetValue(typeID, out var price)) return 0.0; return price;}}}
