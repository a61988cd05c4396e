namespace GalraTec.Core.UI.Workspace.Assets
{
    /// <summary>
    /// Item type ids the asset tree treats specially.
    /// </summary>
    internal static class ItemTypeIds
    {
        /// <summary>
        /// A corporation office; AssetTreeNode.OpenInGame leaves it without a market link.
        /// </summary>
        internal const int OfficeItemTypeId = 27;
    }
}
