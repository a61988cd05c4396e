/*
 * Maps each solar system id to a shared security band holding a rounded security value and a
 * display colour. The static constructor reads the full security table once and assigns each
 * system one of 21 precomputed bands from -1.0 to 1.0 in 0.1 steps. Lookups afterwards only read
 * the resulting dictionary, and systems not in the table get a purple band with a NaN value.
 */
using GalraTec.Core.Models;
using System.Drawing;
namespace GalraTec.Core.Cache
{
    internal static class SystemSecurityCache
    {
        /// <summary>
        /// Returned for any system id absent from the table; NaN marks the value as unknown.
        /// </summary>
        public static readonly SecurityGroup UnknownSecurity = new()
        {
            SecGroup = float.NaN,
            SecColor = Color.MediumPurple
        };

        static SystemSecurityCache()
        {
            foreach (KeyValuePair<int, float> item in CoreState.Get.Business.GetSystemSecurityTable())
            {
                var sec = item.Value;
                // Rounds to one decimal, away from zero at midpoints, and shifts by 10 to index
                // the bands: 0.46 becomes 0.5, then 5, then index 15, and -1.0 becomes index 0.
                // Values must round into -1.0..1.0, or the index falls outside the 21 bands and
                // the static constructor throws.
                var rounded = (int)(Math.Round(sec, 1, MidpointRounding.AwayFromZero) * 10) + 10;
                // A small positive value such as 0.04 rounds to 0.0 and index 10; bumping it to 11
                // files it under the 0.1 band and its colour instead of the 0.0 band.
                if (rounded == 10 && sec > 0)
                {
                    ++rounded;
                }
                s_securityCache.Add(item.Key, s_securityGroups[rounded]);
            }
        }

        internal static SecurityGroup GetSecurityGroup(int systemId)
        {
            if (s_securityCache.ContainsKey(systemId))
            {
                return s_securityCache[systemId];
            }
            return UnknownSecurity;
        }

        /// <summary>
        /// Static initializers run in text order before the static constructor, so this array must
        /// stay above s_securityGroups, which reads it while being built.
        /// </summary>
        private static Color[] s_secColor = new Color[] {
                Color.DarkRed, Color.Red, Color.OrangeRed, Color.DarkOrange, Color.Orange,
                Color.Yellow, Color.GreenYellow, Color.Lime, Color.SpringGreen, Color.Turquoise, Color.CornflowerBlue
            };
        /// <summary>
        /// Index i holds the band (i - 10) / 10; every band at 0.0 or below shares the first
        /// colour, and each positive band has its own.
        /// </summary>
        private static SecurityGroup[] s_securityGroups = new SecurityGroup[] {
                new()
                {
                    SecGroup = -1,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = -0.9f,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = -0.8f,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = -0.7f,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = -0.6f,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = -0.5f,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = -0.4f,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = -0.3f,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = -0.2f,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = -0.1f,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = 0,
                    SecColor = s_secColor[0]
                },
                new()
                {
                    SecGroup = 0.1f,
                    SecColor = s_secColor[1]
                },
                new()
                {
                    SecGroup = 0.2f,
                    SecColor = s_secColor[2]
                },
                new()
                {
                    SecGroup = 0.3f,
                    SecColor = s_secColor[3]
                },
                new()
                {
                    SecGroup = 0.4f,
                    SecColor = s_secColor[4]
                },
                new()
                {
                    SecGroup = 0.5f,
                    SecColor = s_secColor[5]
                },
                new()
                {
                    SecGroup = 0.6f,
                    SecColor = s_secColor[6]
                },
                new()
                {
                    SecGroup = 0.7f,
                    SecColor = s_secColor[7]
                },
                new()
                {
                    SecGroup = 0.8f,
                    SecColor = s_secColor[8]
                },
                new()
                {
                    SecGroup = 0.9f,
                    SecColor = s_secColor[9]
                },
                new()
                {
                    SecGroup = 1,
                    SecColor = s_secColor[10]
                }};
        private static Dictionary<int, SecurityGroup> s_securityCache = [];
    }

}
