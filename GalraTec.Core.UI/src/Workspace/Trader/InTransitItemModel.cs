/*
 * Holds one in-transit item's identity, quantity, per-unit volume and icon slot.
 */
using GalraTec.Controls;

namespace GalraTec.Core.UI.Workspace.Trader
{
    public sealed class InTransitItemModel
    {
        public int TypeId;
        public string Name;
        public long Quantity;
        internal float? UnitVolume;
        /// <summary>
        /// Lifted arithmetic makes this null while UnitVolume is unset; 10 units at 2.5 give 25.
        /// </summary>
        public double? Volume => Quantity * UnitVolume;
        internal bool HasIcon = true;
        internal int IconIndex = -1;
    }
}
