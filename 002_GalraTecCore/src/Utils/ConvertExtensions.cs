using GalraTec.Core.Models;
using GalraTec.Core.Structures;
using System.Numerics;
using System.Runtime.Intrinsics.X86;

namespace GalraTec.Core.Utils
{
    public static class ConvertExtensions
    {
        /// <summary>
        /// Plain casts to the underlying value, with no range check.
        /// </summary>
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
