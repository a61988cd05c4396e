/*
 * Supplies WarehouseBase with industry data for one scope id and scope type. It loads reserved
 * material amounts from the ledger and the warehouse levels of industry materials for the scope,
 * timing and logging the level query.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class IndustryWarehouse : WarehouseBase
    {
        public IndustryWarehouse(int scopeId, ScopeTypeEnum scopeType) : base(scopeId, scopeType)
        {
        }

        protected override Dictionary<int, long> LoadReservedWarehouseAssets()
        {
            return AppState.Get.DB.GetLedgerReservedMaterials();
        }

        /// <summary>
        /// Runs synchronously and returns a completed task; the levels go into the inherited
        /// _warehouse field rather than being returned.
        /// </summary>
        protected override Task GetWarehouseLevelsAsync()
        {
            var logger = AppState.Get.Logger;
            var sw = Stopwatch.StartNew();
            _warehouse = AppState.Get.DB.GetWarehouseLevelForIndustryMaterialsScope(ScopeId, ScopeType);
            sw.Stop();
            var timeSpan = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
            logger.Info($"Industry Warehouse: GetWarehouseLevelForIndustryMaterials", new { timeSpan });
            return Task.CompletedTask;
        }
    }
}
