using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class RoutesApi : ApiBase
{
    internal RoutesApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    /// <summary>
    /// The flag value is the enum member name in lower case, so the lowercase names below are the
    /// exact query values. Renaming one changes the request.
    /// </summary>
    public Task<EsiResponse<List<int>>> GetRoute(int origin, int destination, RoutePreference routePreference = RoutePreference.shortest) => Get<List<int>>($"v1/route/{origin}/{destination}/?flag={routePreference.ToString().ToLowerInvariant()}");

    public enum RoutePreference
    {
        /// <summary>
        /// Shortest route based on number of jumps.
        /// </summary>
        shortest,
        /// <summary>
        /// Route that avoids low and zero security systems.
        /// </summary>
        secure,
        /// <summary>
        /// Route that passes through any systems that need not be high security (low or zero security systems)
        /// </summary>
        insecure,
        Shortest = shortest
    }
}
