using GalraTec.Core.UI.Workspace.Industry.Calc;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal static class IndustryUtils
    {
        /// <summary>
        /// Create a calculation key for recursive calculation.
        /// Group the same products from product node with same runs, me and te value.
        /// </summary>
        public static long GetClusterKey(this IndustryCalcTreeNode productNode)
        {
            // The key consists of the lower 24 bits of the type id, the Material Efficiency from
            // bit 24 on, the Time Efficiency from bit 28 on, and the runs in the upper 31 bits.

            if (productNode.IsBlueprint)
            {
                var type = (long)productNode.TypeId & 0xFFFFFF;
                // Infinite runs become -1. After the shift, that fills the upper 31 bits with
                // ones.
                long runs = productNode.Runs.GetValueOrDefault() == double.PositiveInfinity ? -1 : (int)productNode.Runs!.Value;
                var me = (long)(byte)productNode.ME!.Value;
                var te = (long)(byte)productNode.TE!.Value;

                // Example: type 34, 10 runs, ME 0, TE 0 gives (10 << 33) | 34 = 85899345954.
                var key = (type | (runs << 33)) ^ (me << 24) ^ (te << 28);
                return key;
            }
            else
            {
                // Non-blueprint nodes use the type id alone, so all their runs and efficiency
                // settings share one key.
                return productNode.TypeId;
            }
        }
    }
}
