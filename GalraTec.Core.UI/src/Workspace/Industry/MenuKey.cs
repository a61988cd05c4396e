namespace GalraTec.Core.UI.Workspace.Industry
{
    /// <summary>
    /// Keys of the industry tools menu, handed back by the selector pane when a tool is picked.
    /// </summary>
    internal enum MenuKey
    {
        BlueprintLibrary,
        IndustryJobs,
        MiningLedger,
        CostIndex,
        NPCFacilities,
        AdjustedPrices,
        ResearchAgents,
        IndustryCalc,
        ProdLedger,
        ManufactSlots,
        BatchReprocess,
        MinConverter
    }
}
