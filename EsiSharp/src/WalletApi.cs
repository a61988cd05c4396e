/*
 * Reads character and corporation wallet data (balances, journals and market transactions), always
 * with an access token. Corporation journal and transaction routes also put a division number in
 * the path. Transaction reads come in two forms: without from_id, or with from_id to start from a
 * given transaction ID. Neither form takes a page number.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class WalletApi : ApiBase
{
    internal WalletApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    /// <summary>
    /// The body is parsed as a bare double, not as an object.
    /// </summary>
    public Task<EsiResponse<double>> GetBalance(int characterId, string accessToken) => Get<double>($"v1/characters/{characterId}/wallet/", accessToken);
    /// <summary>
    /// The character journal uses v6, while the corporation journal below uses v4.
    /// </summary>
    public Task<EsiResponse<List<JournalEntry>>> GetJournal(int characterId, string accessToken, int page = 1) => Get<List<JournalEntry>>($"v6/characters/{characterId}/wallet/journal/?page={page}", accessToken);
    public Task<EsiResponse<List<MarketTransaction>>> GetTransactions(int characterId, string accessToken) => Get<List<MarketTransaction>>($"v1/characters/{characterId}/wallet/transactions/", accessToken);
    /// <summary>
    /// fromTransactionId is a long, so IDs beyond the int range can be passed.
    /// </summary>
    public Task<EsiResponse<List<MarketTransaction>>> GetTransactionsFromId(int characterId, long fromTransactionId, string accessToken) => Get<List<MarketTransaction>>($"v1/characters/{characterId}/wallet/transactions/?from_id={fromTransactionId}", accessToken);
    public Task<EsiResponse<List<CorporationWallet>>> GetCorporationWallets(int corporationId, string accessToken) => Get<List<CorporationWallet>>($"v1/corporations/{corporationId}/wallets/", accessToken);
    /// <summary>
    /// division is a byte, so it is limited to 0–255 and goes into the path as a number.
    /// </summary>
    public Task<EsiResponse<List<JournalEntry>>> GetCorporationJournal(int corporationId, byte division, string accessToken, int page = 1) => Get<List<JournalEntry>>($"v4/corporations/{corporationId}/wallets/{division}/journal/?page={page}", accessToken);
    public Task<EsiResponse<List<MarketTransaction>>> GetCorporationTransactions(int corporationId, byte division, string accessToken) => Get<List<MarketTransaction>>($"v1/corporations/{corporationId}/wallets/{division}/transactions/", accessToken);
    public Task<EsiResponse<List<MarketTransaction>>> GetCorporationTransactionsFromId(int corporationId, byte division, long fromTransactionId, string accessToken) => Get<List<MarketTransaction>>($"v1/corporations/{corporationId}/wallets/{division}/transactions/?from_id={fromTransactionId}", accessToken);
}
