/*
 * SSO exception built from a deserialized SsoError: it passes error, status, host and URI to the
 * base, and also keeps the error's description plus the character name and id.
 */
using System;
using System.Net;
using EsiSharp;
using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// EVE Single Sign-On error.
/// </summary>
public class SsoErrorException : SsoException
{
    public SsoErrorException(SsoError error, HttpStatusCode statusCode, string host, Uri requestUri, string? characterName, int characterId)
        : base(error, statusCode, host, requestUri)
    {
        Description = error.Description;
        Character = characterName;
        CharacterId = characterId;
    }

    public string Description { get; }
    public string? Character { get; }
    public int CharacterId { get; }
}
