/*
 * Combines current market orders with older ones so that each LocationId and TypeId pair is
 * represented once. Every active order is kept as given. For each pair without an active order,
 * the most recently issued old order is added and older ones for that pair are dropped. Example:
 * active [A at (5,3)], old [B at (5,3), C at (7,3) issued 09:00, D at (7,3) issued 11:00] gives
 * [A, D].
 */
using GalraTec.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text.Json.Serialization;

namespace GalraTec.Core.Utils
{
    internal static class UtilityFunctions
    {
        /// <summary>
        /// This overload sorts the caller's oldOrders list in place, so the caller sees it
        /// reordered newest first afterward.
        /// </summary>
        internal static List<MarketOrdersModel> Merge(List<MarketOrdersModel> activeOrders, List<MarketOrdersModel> oldOrders)
        {
            // The copy keeps additions of old orders out of the caller's activeOrders list.
            List<MarketOrdersModel> orders = new(activeOrders);
            // Holds every pair already present in the result; it starts with the active pairs and
            // grows as old orders are added.
            HashSet<(long, long)> locationsWithActiveOrders = [];

            if (activeOrders != null)
            {
                foreach (var iOrder in activeOrders)
                {
                    // Key is the LocationId and TypeId pair. For example, LocationId 5 and TypeId 3
                    // give key (5, 3).
                    var locationTypeId = (iOrder.LocationId, iOrder.TypeId);
                    locationsWithActiveOrders.Add(locationTypeId);
                }
            }

            if (oldOrders != null)
            {
                // Because the list is newest first, the first old order met for a pair is the one
                // kept. List.Sort is not stable, so which of several orders with equal Issued
                // times wins is not fixed.
                oldOrders.Sort(new OrderIssuedDescComparer());

                foreach (var iOldOrder in oldOrders)
                {
                    var locationTypeId = (iOldOrder.LocationId, iOldOrder.TypeId);
                    if (!locationsWithActiveOrders.Contains(locationTypeId))
                    {
                        var isInList = false;
                        foreach (var iActiveOrder in activeOrders)
                        {
                            if (iOldOrder.LocationId == iActiveOrder.LocationId &&
                                iOldOrder.TypeId == iActiveOrder.TypeId)
                            {
                                isInList = true;
                                break;
                            }
                        }
                        if (!isInList)
                        {
                            // Recording the pair makes every later, older order for it fail the
                            // Contains check above.
                            locationsWithActiveOrders.Add(locationTypeId);
                            orders.Add(iOldOrder);
                        }
                    }
                }
            }
            return orders;
        }

        /// <summary>
        /// This overload leaves oldOrders unreordered and enumerates activeOrders several times, so
        /// a lazily built sequence is re-run on each pass.
        /// </summary>
        internal static List<MarketOrdersModel> Merge(IEnumerable<MarketOrdersModel> activeOrders, IEnumerable<MarketOrdersModel> oldOrders)
        {
            List<MarketOrdersModel> orders = [.. activeOrders];
            HashSet<(long, long)> locationsWithActiveOrders = [];

            if (activeOrders != null)
            {
                foreach (var iOrder in activeOrders)
                {
                    var locationTypeId = (iOrder.LocationId, iOrder.TypeId);
                    locationsWithActiveOrders.Add(locationTypeId);
                }
            }

            if (oldOrders != null)
            {
                // OrderByDescending is stable, so among old orders with equal Issued times the one
                // that comes first in the input is kept.
                foreach (var iOldOrder in oldOrders.OrderByDescending(x => x.Issued))
                {
                    var locationTypeId = (iOldOrder.LocationId, iOldOrder.TypeId);
                    if (!locationsWithActiveOrders.Contains(locationTypeId))
                    {
                        var isInList = false;
                        foreach (var iActiveOrder in activeOrders)
                        {
                            if (iOldOrder.LocationId == iActiveOrder.LocationId &&
                                iOldOrder.TypeId == iActiveOrder.TypeId)
                            {
                                isInList = true;
                                break;
                            }
                        }
                        if (!isInList)
                        {
                            locationsWithActiveOrders.Add(locationTypeId);
                            orders.Add(iOldOrder);
                        }
                    }
                }
            }
            return orders;
        }
    }
}
