/*
 * Builds the same three-level stock tree as WarehouseBase.GetWarehouseTree, with Total above
 * owners and owners above systems. The records come from the business layer, narrowed by the given
 * owner and system arguments, rather than from a warehouse scope.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Utils;

internal static class WarehouseLogic
{
    internal static async Task<List<WarehouseTreeNode>> GetWarehouseTree(int typeId, int? warehouseOwner, int? systemId = null)
    {
        var business = AppState.Get.Business;

        var warehouses = business.GetWarehouseRecords(typeId, warehouseOwner, systemId);

        var warehouseRoot = new WarehouseTreeNode
        {
            Location = "Total",
            Children = []
        };

        foreach (var record in warehouses)
        {
            // Owner nodes are keyed by OwnerId so each owner's name is looked up once, and each
            // record's quantity is added to its system node, its owner node and the total.
            if (!warehouseRoot.Children.TryGetValue(record.OwnerId, out var warehouseLvl0))
            {
                var ownerName = await business.GetNameAsync(record.OwnerId).ConfigureAwait(false);
                warehouseLvl0 = new WarehouseTreeNode
                {
                    Location = ownerName,
                    Children = []
                };

                warehouseRoot.Children.Add(record.OwnerId, warehouseLvl0);
            }

            var system = business.LookupSystemModel(record.SystemId);
            if (system == null)
            {
                system = new SystemModel
                {
                    Name = "*** Asset Safety ***"
                };
            }
            if (!warehouseLvl0.Children.TryGetValue(record.SystemId, out var warehouseLvl1))
            {
                warehouseLvl1 = new WarehouseTreeNode
                {
                    Location = system.Name,
                    Region = system.RegionName
                };

                warehouseLvl0.Children.Add(record.SystemId, warehouseLvl1);
            }

            warehouseLvl1.Quantity += record.Quantity;
            warehouseLvl0.Quantity += record.Quantity;
            warehouseRoot.Quantity += record.Quantity;
        }

        // The list always holds exactly one node, the total, with owners and systems beneath it.
        return [warehouseRoot];
    }
}
