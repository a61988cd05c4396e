using EsiSharp;
using System.Security.Cryptography;
using System.Text;

namespace EsiSharp;

public static class EncodingExtensions
{
    /// <summary>
    /// hash text
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static byte[] GetSha256Hash(this string text)
    {
        var sha256 = SHA256.Create();
        // The text is hashed as UTF-8 bytes, and the result is always 32 bytes.
        return sha256.ComputeHash(Encoding.UTF8.GetBytes(text));
    }

    /// <summary>
    /// make it unicode safe to use in URLs 
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static string ToBase64UrlEncoding(this byte[] data)
    {
        // Base64url uses '-' and '_' without padding, so a 32-byte hash gives 43 characters.
        return Microsoft.IdentityModel.Tokens.Base64UrlEncoder.Encode(data);
    }
}
