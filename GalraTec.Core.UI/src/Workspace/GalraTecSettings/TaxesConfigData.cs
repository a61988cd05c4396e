namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// Keys of MarketTaxesViewModel.TaxConfigOptions that the tax panel tells apart: the manual
    /// fixed levels, and the per-character levels that leave the fixed levels unused.
    /// </summary>
    internal enum TaxesConfigData
    {
        LocationFixed = 0,
        LocationUpwell = 3
    }

    /// <summary>
    /// Keys of MarketTaxesViewModel.UpwellOptions: the manual upwell broker fee.
    /// </summary>
    internal enum UpwellConfigData
    {
        Access = 0
    }
}
