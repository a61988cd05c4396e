/*
 * Casts the WellKnownLocations and WellKnownStructures enums to their underlying numbers, as int
 * and long respectively.
 */
using GalraTec.Core.Models;
using System.Numerics;

namespace GalraTec.Core.Utils
{
    public static class ConvertExtensions
    {
        internal static int ToInt(this WellKnownLocations loc)
        {
            return (int)loc;
        }

        internal static long ToLong(this WellKnownStructures loc)
        {
            return (long)loc;
        }
    }
}
