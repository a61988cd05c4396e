/*
 * Builds one HttpClient and hands it to every endpoint group, so all groups share the same base
 * address, JSON Accept header, user agent and decompression. Each group property is set only in
 * the constructor. LicenseException is static and shared by every client; each ImageApi method
 * throws it when it is set.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace EsiSharp;

sealed class EsiClient
{
    /// <summary>
    /// Because it is static, setting it affects every client in the process, not just this
    /// instance.
    /// </summary>
    internal static Exception LicenseException { get; set; }
    private static string EsiEndpoint => EsiEndpoints.EsiBaseUrl;
    private readonly HttpClient _http;
    private readonly IEsiLogger _logger;

    internal EsiClient(string clientId, string redirectUri, AuthHandler authHandler, IEsiLogger logger = null, params ProductInfoHeaderValue[] userAgent)
    {
        _logger = logger;
        HttpClientHandler handler = new();
        // Decompression is enabled only where the handler supports it; otherwise bodies are read
        // as they arrive.
        if(handler.SupportsAutomaticDecompression)
            handler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
        _http = new(handler);
        // Relative routes such as "v1/universe/races/" resolve against this address. The image
        // methods build absolute URIs, so they bypass it.
        _http.BaseAddress = new Uri(EsiEndpoint);
        _http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        // Each product value is appended in order. With none given, no User-Agent entry is added
        // here.
        foreach (ProductInfoHeaderValue productInfoHeaderValue in userAgent)
            _http.DefaultRequestHeaders.UserAgent.Add(productInfoHeaderValue);
        _logger?.Info("EsiSharp.EsiClient created", new[] { _http.DefaultRequestHeaders.UserAgent.ToString() });
        // Only SSO also receives clientId, redirectUri and authHandler. It gets _logger while the
        // others get logger, which is the same value.
        SSO = new(_http, clientId, redirectUri, authHandler, _logger);
        Character = new(_http, logger);
        Corporation = new(_http, logger);
        Universe = new(_http, logger);
        Images = new(_http, logger);
        Assets = new(_http, logger);
        Market = new(_http, logger);
        UserInterface = new(_http, logger);
        Wallet = new(_http, logger);
        Contracts = new(_http, logger);
        Loyalty = new(_http, logger);
        Fleets = new(_http, logger);
        Industry = new(_http, logger);
        Skills = new(_http, logger);
        Search = new(_http, logger);
        Route = new(_http, logger);
    }
    public EveSso SSO { get; }
    public CharacterApi Character { get; }
    public CorporationApi Corporation { get; }
    public UniverseApi Universe { get; }
    public ImageApi Images { get; }
    public AssetsApi Assets { get; }
    public MarketApi Market { get; }
    public UserInterfaceApi UserInterface { get; }
    public WalletApi Wallet { get; }
    public ContractsApi Contracts { get; }
    /// <summary>
    /// Unlike the groups above, these six have public setters, so a caller can replace one after
    /// construction.
    /// </summary>
    public LoyaltyApi Loyalty { get; set; }
    public FleetsApi Fleets { get; set; }
    public IndustryApi Industry { get; set; }
    public SkillsApi Skills { get; set; }
    public SearchApi Search { get; set; }
    public RoutesApi Route { get; set; }
}
