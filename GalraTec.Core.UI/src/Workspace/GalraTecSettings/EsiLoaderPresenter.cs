/*
 * Builds the data shown by the ESI loader control, filling the view model with the stored item
 * type count and its last update time when constructed. Sync methods then run through the shared
 * business layer, and SyncTypes puts the new types into the view model.
 */
using EsiSharp;
using System.Threading.Tasks;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// Presenter of EsiLoaderControl
    /// </summary>
    internal class EsiLoaderPresenter
    {
        internal EsiLoaderViewModel ViewModel { get; set; } = new EsiLoaderViewModel();

        public EsiLoaderPresenter()
        {
            var bl = AppState.Get.Business;

            #region Item data

            ViewModel.ItemTypeCount = bl.GetItemTypeCount();
            var lsm_type = bl.GetLastModifiedRecord(Models.SyncGroup.TypeIDs);
            ViewModel.TypesLastUpdated = lsm_type.LastModified;

            #endregion
        }

        internal Task Esi_SyncNow_SolarSystems()
        {
            return AppState.Get.Business.SyncSolarSystems();
        }

        internal async Task SyncTypes()
        {
            // Makes the method yield at once, so the type sync and the NewTypes assignment run on
            // a pool thread and do not hold up the caller's context.
            await Task.Delay(1).ConfigureAwait(false);

            var newTypes = await AppState.Get.Business.SyncItemTypes().ConfigureAwait(false);
            ViewModel.NewTypes = newTypes;
        }
    }
}
