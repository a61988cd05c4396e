namespace GalraTec.Core.UI.Workspace.MarketOrders;

/// <summary>
/// The undercut scope a scope selection stores: Local (-1, the "Station" option) compares an order
/// only with orders at its own location; any other key compares it with its whole region.
/// </summary>
internal enum UnderCutScopeSelection
{
    Local = -1,
}
