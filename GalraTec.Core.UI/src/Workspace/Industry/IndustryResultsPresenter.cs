namespace GalraTec.Core.UI.Workspace.Industry;

/// <summary>
/// Icon lookups shared by the industry result views.
/// </summary>
internal static class IndustryResultsPresenter
{
    /// <summary>
    /// Downloads the type icon of the structure a job runs in. A facility that is not a known
    /// structure (an NPC station, or a structure never resolved) gives false.
    /// </summary>
    internal static async Task<bool> TryFetchStructureIcon(long facilityId)
    {
        var structure = AppState.Get.DB.GetStructure(facilityId);
        if (structure?.TypeId is not int typeId)
            return false;

        return await AppState.Get.Business.DownloadMissingAssetIcon(typeId).ConfigureAwait(false);
    }
}
