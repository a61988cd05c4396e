// .NET 8 members the code calls that .NET Framework 4.8 lacks and Polyfill does not give, each
// doing the net48 equivalent, as extension members so the call sites stay as written.
using System.Globalization;
using System.Net;

namespace GalraTec.Core;

internal static class NetCompat
{
    extension(Task task)
    {
        internal bool IsCompletedSuccessfully => task.Status == TaskStatus.RanToCompletion;
    }

    extension(HttpRequestException ex)
    {
        /// <summary>
        /// net48 does not carry the response status on the exception.
        /// </summary>
        internal HttpStatusCode? StatusCode => null;

        /// <summary>
        /// On net48 the transport error is the status of the inner WebException.
        /// </summary>
        internal WebExceptionStatus? HttpRequestError => (ex.InnerException as WebException)?.Status;
    }

    extension(HttpStatusCode)
    {
        internal static HttpStatusCode TooManyRequests => (HttpStatusCode)429;
    }

    extension(DecompressionMethods)
    {
        /// <summary>
        /// net48 cannot decompress Brotli, so this adds no method.
        /// </summary>
        internal static DecompressionMethods Brotli => DecompressionMethods.None;
    }

    extension(HttpMethod)
    {
        internal static HttpMethod Patch => new("PATCH");
    }

    extension(int)
    {
        internal static int Parse(ReadOnlySpan<char> s, NumberStyles style) => int.Parse(s.ToString(), style);
    }


    extension(DateTime)
    {
        internal static DateTime ParseExact(ReadOnlySpan<char> s, string format, IFormatProvider provider) => DateTime.ParseExact(s.ToString(), format, provider);
    }
}

internal static class NetCompatInt64
{
    extension(long)
    {
        internal static long Parse(ReadOnlySpan<char> s, NumberStyles style) => long.Parse(s.ToString(), style);
    }
}
