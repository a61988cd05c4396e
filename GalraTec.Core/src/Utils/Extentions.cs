/*
 * Gathers small unrelated helpers: a substring check, a zero-to-NaN mapping, folding a role list
 * into one flags value and splitting a flags value back into its members, a generic maximum, and a
 * mapping from account transaction types to subscription plans. OrderIssuedDescComparer sorts
 * market orders newest first and is used by UtilityFunctions.Merge. RegionLists holds fixed arrays
 * of numeric ids.
 */
using System;
using System.Collections.Generic;
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core.Utils
{
    public static class Extentions
    {
        public static bool ContainsAll(this string @this, params string[] values)
        {
            foreach (var val in values)
            {
                if (@this.IndexOf(val) == -1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only a value equal to zero, including -0, becomes NaN; every other value, NaN included,
        /// passes through unchanged.
        /// </summary>
        public static double IfZeroThenNan(this double @this)
        {
            return @this == 0 ? double.NaN : @this;
        }

        /// <summary>
        /// ORs each role into a value that starts with no bits set, so an empty list gives (Roles)0
        /// and repeated roles change nothing; with members worth 1 and 4, the list [1, 4, 1] gives
        /// 5.
        /// </summary>
        public static Roles AsBitFlagsEnum(this List<Roles> roleList)
        {
            var workList = (Roles)0;
            foreach (var role in roleList)
            {
                workList |= role;
            }

            return workList;
        }

        /// <summary>
        /// Yields every defined member whose bits are all set in input, including composite
        /// members. HasFlag of a zero-valued member is always true, so such a member is always
        /// yielded. A value with several names is yielded once.
        /// </summary>
        public static IEnumerable<Enum> GetFlags(this Enum input)
        {
            foreach (Enum value in Enum.GetValues(input.GetType()).Cast<Enum>().Distinct())
                if (input.HasFlag(value))
                    yield return value;
        }

        /// <summary>
        /// Returns first only when it compares strictly greater, so a tie returns second;
        /// Comparer&lt;T&gt;.Default throws at compare time if T implements neither
        /// IComparable&lt;T&gt; nor IComparable.
        /// </summary>
        public static T Max<T>(T first, T second)
        {
            return Comparer<T>.Default.Compare(first, second) > 0
                       ? first
                       : second;
        }

        /// <summary>
        /// Folds the plain, auto-buy and discounted variants of each plan onto one subscription
        /// type; any transaction type not listed gives None.
        /// </summary>
        public static PurchasableSubscriptionType AsPurchasableSubscription(this AccountTransactionType transType)
        {
            switch (transType)
            {
                case AccountTransactionType.BuyTrial:
                    return PurchasableSubscriptionType.Trial30Day;

                case AccountTransactionType.BuyIndustry30Day:
                case AccountTransactionType.AutoBuyIndustry30Day:
                case AccountTransactionType.BuyDiscountedIndustry30Day:
                    return PurchasableSubscriptionType.Industrialist30Day;

                case AccountTransactionType.BuyStationTrader30Day:
                case AccountTransactionType.AutoBuyStationTrader30Day:
                case AccountTransactionType.BuyDiscountedStationTrader30Day:
                    return PurchasableSubscriptionType.Trader30Day;

                case AccountTransactionType.BuyRegionDayTrader30Day:
                case AccountTransactionType.AutoBuyRegionDayTrader30Day:
                case AccountTransactionType.BuyDiscountedRegionDayTrader30Day:
                    return PurchasableSubscriptionType.EliteTrader30Day;

                default:
                    return PurchasableSubscriptionType.None;
            }
        }
    }

    /// <summary>
    /// Sorting with this puts the most recently issued order first, and null entries before every
    /// non-null one.
    /// </summary>
    internal class OrderIssuedDescComparer : IComparer<MarketOrdersModel>
    {
        public int Compare(MarketOrdersModel x, MarketOrdersModel y)
        {
            if (x == null)
            {
                return y == null ? 0 : -1;
            }
            if (y == null)
            {
                return 1;
            }

            // Example: x issued at 10:05 and y at 10:00 gives a difference of +5 minutes, so
            // Compare returns -1 and x sorts ahead of y.
            var timeDiff = x.Issued - y.Issued;
            if (timeDiff.TotalMilliseconds == 0)
            {
                return 0;
            }
            return (timeDiff.TotalMilliseconds > 0) ? -1 : 1;
        }
    }

    /// <summary>
    /// The readonly modifier fixes only the array references; the elements themselves are constant
    /// only by convention.
    /// </summary>
    internal static class RegionLists
    {
        /// <summary>
        /// All Empire regions
        /// </summary>
        internal static readonly int[] EmpireRegions =
        [
            10000054,
            10000069,
            10000038,
            10000033,
            10000001,
            10000036,
            10000043,
            10000064,
            10000037,
            10000002,
            10000067,
            10000030,
            10000052,
            10000049,
            10000065,
            10000016,
            10000042,
            10000028,
            10000048,
            10000032,
            10000044,
            10000020,
            10000068
        ];

        internal static readonly int[] MajorTradeHubs =
        [
            60003760,
            60008494,
            60005686,
            60011866,
            60004588
        ];

        internal static readonly int[] MajorTradeHubRegions =
        [
            10000002,
            10000043,
            10000042,
            10000032,
            10000030
        ];
    }
}
