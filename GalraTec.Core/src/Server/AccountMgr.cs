/*
 * Keeps the app's session with the remote account service. At construction it restores the stored
 * access/refresh token pair. Sign-in first tries a refresh; if the refresh token is rejected, it
 * logs in with the primary character's SSO access token. Every returned access token is validated
 * as a JWT against a cached signing-key set before its claims become the cookie, the pair is
 * written to the database and account info is fetched. Authenticated calls get their bearer token
 * through GetAccessToken, which refreshes the pair when it is within five minutes of expiry. The
 * class also builds the deployment migration request and derives licence text and remaining days
 * from the cookie and the transaction history.
 */
using EsiSharp;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.Utils;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace GalraTec.Core.Server
{
    /// <summary>
    /// _egToken is assigned only in SetCookie, so the authenticated methods depend on an earlier
    /// successful refresh or login through InitializeAsync, RefreshTokenAsync or LoginAsync.
    /// </summary>
    internal class AccountMgr
    {
        /// <summary>
        /// Raw access/refresh pair from the last token that passed strict verification; null until
        /// SetCookie succeeds.
        /// </summary>
        EgToken _egToken;
        /// <summary>
        /// Claims of the verified access token. The constructor may fill it from the stored token
        /// under relaxed checks, so subscription queries can answer before any network sign-in.
        /// </summary>
        private EgTokenData _cookie = EgTokenData.Empty;
        private readonly Data.DatabaseLogic _db;
        private readonly EgApiClient _guruClient;
        private readonly EsiClient _esi;
        private readonly Logger _logger;
        private readonly CoreState _coreState;
        /// <summary>
        /// Signing keys indexed by key id. They are seeded from the key set cached in the database
        /// and extended by GetSecurityKey whenever a token names an unknown kid.
        /// </summary>
        private readonly Dictionary<string, SecurityKey> _publicKeys = [];
        /// <summary>
        /// Stays null until SetCookie fetches account info; GetAccountTransactions and
        /// GetDaysUntilSubExpires check for null before using it.
        /// </summary>
        private AccountInfoModel _accountInfo;

        /// <summary>
        /// Backing field for Status; written only through the setter, so every change goes through
        /// the event check.
        /// </summary>
        AccountStatus _status;
        internal event Action<AccountStatus> AccountStatusChanged;
        
        internal AccountMgr(CoreState coreState)
        {
            _coreState = coreState;
            _db = coreState.DB;
            _guruClient = coreState.GuruClient;
            _esi = coreState.EsiClient;
            _logger = coreState.Logger;

            // If the cached key-set JSON cannot be parsed, the cache entry is cleared, and the
            // next unknown kid makes GetSecurityKey download a fresh set.
            var pKeys = _db.GetEntityVersion(GuruVersionType.GuruPublicKeySet);
            if(!string.IsNullOrEmpty(pKeys))
            {
                try
                {
                    var keySet = JsonWebKeySet.Create(pKeys);
                    foreach (var key in keySet.Keys)
                        _publicKeys[key.Kid] = key;
                }
                catch(Exception)
                {
                    _db.SetEntityVersion(GuruVersionType.GuruPublicKeySet, string.Empty);
                }
            }
            
            // Rebuilds the last persisted pair. It is verified in relaxed mode, so an access token
            // past its lifetime still yields a cookie while its subscription expiry lies in the
            // future. .Result blocks the constructor until verification ends, which can include a
            // key download.
            var lastToken = new EgToken()
            {
                accessToken = _db.GetEntityVersion(GuruVersionType.GuruToken),
                refreshToken = _db.GetEntityVersion(GuruVersionType.GuruRefreshToken)
            };
            var validToken = VerifyTokenAsync(lastToken, relaxed: true).Result;
            if (validToken != null)
                _cookie = validToken;

            // Whatever cookie was restored, the manager reports Disconnected until InitializeAsync
            // runs.
            Status = AccountStatus.Disconnected;
        }

        internal AccountStatus Status
        {
            get => _status;
            private set
            {
                // The event fires only on a real change, so setting the same status twice notifies
                // listeners once.
                if (value != _status)
                {
                    _status = value;
                    AccountStatusChanged?.Invoke(_status);
                }
            }
        }

        internal EgTokenData Cookie => _cookie;
        internal Task InitializeTask { get; private set; }
        /// <summary>
        /// InitializeInternalAsync catches its own exceptions, so this reports that the latest
        /// sign-in attempt finished, not that it succeeded; check Status for the outcome.
        /// </summary>
        internal bool IsInitilized => InitializeTask?.IsCompletedSuccessfully ?? false;
        /// <summary>
        /// Each call starts a new sign-in and replaces InitializeTask. SetAutoRenewAsync and
        /// PurchaseSubscriptionsAsync call it again to reload the cookie and account info.
        /// </summary>
        internal Task InitializeAsync()
        {
            InitializeTask = InitializeInternalAsync();
            return InitializeTask;
        }
        internal AccountInfoModel AccountInfo => _accountInfo;
        /// <summary>
        /// Maps the server transactions to display models, casting the decimal amounts to double.
        /// It returns them in the reverse of their order in _accountInfo.Transactions, or an empty
        /// list when no account info has been loaded.
        /// </summary>
        internal List<AccountEntryModel> GetAccountTransactions()
        {
            var entries = new List<AccountEntryModel>();
            if (_accountInfo == null)
                return entries;

            foreach (var entry in _accountInfo.Transactions)
            {
                var accountEntry = new AccountEntryModel()
                {
                    Id = entry.EntryId,
                    Date = entry.Date,
                    Amount = (double)entry.Amount,
                    Balance = (double)entry.Balance,
                    TransactionTypeId = (AccountTransactionType)entry.TransactionType,
                    ValidUntil = entry.ValidUntil
                };

                entries.Add(accountEntry);
            }

            entries.Reverse();
            return entries;
        }

        private async Task InitializeInternalAsync()
        {
            // Listeners see Connecting before any network call, then exactly one final status.
            Status = AccountStatus.Connecting;

            try
            {
                // Login is tried only when the refresh reports InvalidToken, for example when no
                // refresh token is stored or the server rejected it. Suspended, PendingMigration,
                // ServiceUnavailable and FailedLogin are kept as they are, without a login
                // attempt.
                AccountStatus status = await RefreshTokenAsync().ConfigureAwait(false);
                if (status == AccountStatus.InvalidToken)
                    status = await LoginAsync().ConfigureAwait(false);

                Status = status;
            }
            catch (Exception ex)
            {
                // Any exception that escapes both calls becomes FailedLogin, so InitializeTask
                // always completes rather than faults.
                _logger?.Error("Error signing in to GalraTec Server", ex);
                Status = AccountStatus.FailedLogin;
            }
        }

        /// <summary>
        /// Turns a server token response into session state. A null response or a token failing
        /// strict verification gives InvalidToken with nothing changed. Otherwise it persists the
        /// pair, swaps the cookie, loads account info and publishes the subscription change,
        /// returning Traditional or SubscriptionExpired.
        /// </summary>
        private async Task<AccountStatus> SetCookie(EgToken egToken)
        {
            if (egToken == null)
            {
                _logger?.Warning("No token response from GalraTec Server");
                return AccountStatus.InvalidToken;
            }

            var cookie = await VerifyTokenAsync(egToken).ConfigureAwait(false);
            if (cookie == null)
            {
                _logger?.Warning("GalraTec Token is invalid.");
                return AccountStatus.InvalidToken;
            }

            // The pair is persisted before account info is fetched. If GetAccountInfo then throws,
            // the new tokens are already stored and the caller's catch decides the status.
            _egToken = egToken;
            _db.SetEntityVersion(GuruVersionType.GuruRefreshToken, _egToken.refreshToken);
            _db.SetEntityVersion(GuruVersionType.GuruToken, _egToken.accessToken);

                // The previous cookie is kept only to detect a subscription change against the new
                // one.
                var oldCookie = _cookie;
            _cookie = cookie;

            // The cookie was just replaced, so GetAccessToken refreshes again only when the new
            // token itself expires within five minutes.
            var token = await GetAccessToken().ConfigureAwait(false);
            var accInfo = await _guruClient.GetAccountInfo(Cookie.AccountKey, token).ConfigureAwait(false);
                _accountInfo = accInfo.Data;

            bool subsChanged = cookie.HasSubsChanged(oldCookie);
                // A static on EsiClient, so this applies to the whole process: null when the
                // cookie carries a subscription, a SubscriptionExpiredException instance
                // otherwise.
                EsiClient.LicenseException = Cookie.HasSub() ? null : new SubscriptionExpiredException();
            _coreState.Events.RaiseSubscriptionUpdatedEvent(subsChanged);
            _logger?.Info("GalraTec account login successful");

            return Cookie.HasSub() ? AccountStatus.Traditional : AccountStatus.SubscriptionExpired;
        }
        /// <summary>
        /// Exchanges the refresh token for a new pair. It prefers the in-memory token and falls
        /// back to the database copy. Failures map to statuses instead of throwing: suspension
        /// clears both stored tokens; an unauthorized response clears only the refresh token and
        /// returns InvalidToken, which makes InitializeInternalAsync fall back to LoginAsync; an
        /// HttpRequestException leaves the tokens for a later retry.
        /// </summary>
        internal async Task<AccountStatus> RefreshTokenAsync()
        {
            AccountStatus state;
            try
            {
                var refreshToken = _egToken?.refreshToken ?? _db.GetEntityVersion(GuruVersionType.GuruRefreshToken);
                // Empty or whitespace counts as missing, so no request is sent and the caller can
                // go straight to login.
                if (string.IsNullOrWhiteSpace(refreshToken))
                    return AccountStatus.InvalidToken;

                var req = await _guruClient.RefreshTokenAsync(refreshToken).ConfigureAwait(false);
                state = await SetCookie(req.Data).ConfigureAwait(false);
            }
            catch (AccountSuspendedException ase)
            {
                _logger?.Warning("GalraTec account suspended", ase);
                // Both stored tokens are cleared, so a suspended account is not retried with them
                // on the next start.
                _db.SetEntityVersion(GuruVersionType.GuruRefreshToken, null);
                _db.SetEntityVersion(GuruVersionType.GuruToken, null);
                    
                state = AccountStatus.Suspended;
            }
            catch (PendingMigrationException pme)
            {
                _logger?.Info("GalraTec account pending migration", pme);
                state = AccountStatus.PendingMigration;
            }
            catch (UnathorizedException uex)
            {
                _logger?.Info("Refresh token unauthorized", uex);
                    
                _db.SetEntityVersion(GuruVersionType.GuruRefreshToken, null);
                state = AccountStatus.InvalidToken;
            }
            catch (HttpRequestException serviceExp)
            {
                _logger?.Info("Unable to contact account service", serviceExp);
                
                state = AccountStatus.ServiceUnavailable;
            }
            catch (Exception ex)
            {
                _logger?.Error("Failed GalraTec account login", ex);
                state = AccountStatus.FailedLogin;
            }
            
            return state;
        }
        /// <summary>
        /// Signs in from scratch with the primary character. An SSO token is requested for the
        /// scope string shown, and its access token is exchanged with the account service for a
        /// token pair that goes through SetCookie. No registered character gives NoAccount without
        /// any network call.
        /// </summary>
        internal async Task<AccountStatus> LoginAsync()
        {
            var primaryCharacter = GetPrimaryUserCharacter();
            if (primaryCharacter == null)
            {
                _logger?.Info("No characters registered.");
                return AccountStatus.NoAccount;
            }

            var esiToken = await CoreState.Get.Business.GetScopedToken(primaryCharacter, "blank").ConfigureAwait(false);
            // A null SSO token gives FailedLogin before the account service is contacted.
            if (esiToken == null)
                return AccountStatus.FailedLogin;

            AccountStatus state;
            try
            {
                var tokenResp = await _guruClient.LoginAsync(esiToken.AccessToken).ConfigureAwait(false);

                state = await SetCookie(tokenResp.Data).ConfigureAwait(false);
            }
            catch (AccountSuspendedException)
            {
                _logger?.Warning("GalraTec account suspended");

                _db.SetEntityVersion(GuruVersionType.GuruRefreshToken, null);
                _db.SetEntityVersion(GuruVersionType.GuruToken, null);

                state = AccountStatus.Suspended;
            }
            catch (PendingMigrationException)
            {
                _logger?.Info("GalraTec account pending migration");
                state = AccountStatus.PendingMigration;
            }
            catch (ApiException uex) when (uex.StatusCode == HttpStatusCode.NotFound)
            {
                _logger?.Error("The character is not associated with any account", uex);

                _db.SetEntityVersion(GuruVersionType.GuruRefreshToken, null);
                _db.SetEntityVersion(GuruVersionType.GuruToken, null);

                state = AccountStatus.NoAccount;
            }
            catch (HttpRequestException serviceExp)
            {
                _logger?.Info("Unable to contact account service", serviceExp);

                state = AccountStatus.ServiceUnavailable;
            }
            catch (Exception ex)
            {
                _logger?.Error("Failed GalraTec account login", ex);
                state = AccountStatus.FailedLogin;
            }

            return state;
        }
        /// <summary>
        /// Registers a new account with the primary character's SSO access token. The returned
        /// deployment key is stored, so GetPrimaryUserCharacter resolves from it on later logins.
        /// Any failure is logged and reported as false rather than thrown.
        /// </summary>
        internal async Task<bool> CreateAccountAsync()
        {
            var uc = GetPrimaryUserCharacter();
            var existingRefreshToken = _db.GetRefreshToken(uc.CharacterOwnerHash);

            UserRequest accountCharacter;
            try
            {
                var tokenData = await CoreState.Get.Business.GetScopedToken(uc, "blank").ConfigureAwait(false);
                accountCharacter = new UserRequest()
                {
                    CharacterToken = tokenData.AccessToken,
                };
            } catch (Exception ex)
            {
                _logger?.Warning("Error aquring PublicData-only token", ex, new { uc.CharacterId, uc.Name });
                return false;
            }
            Guid deploymentKey;
            try
            {
                var result = await _guruClient.CreateAccountAsync(accountCharacter).ConfigureAwait(false);
                deploymentKey = result.Data;
                // store the new deployment key
                _db.SetEntityVersion(GuruVersionType.DeploymentKey, deploymentKey.ToString());
            }
            catch (ApiException ual)
            {
                // ApiException is caught separately so its Error payload is written with the log
                // entry.
                _logger?.Error("Error Migrating Deployment", ual, new { ual.Error });
                return false;
            }
            catch (Exception ex)
            {
                _logger?.Error("Error Migrating Deployment", ex);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Gathers the local legacy state into one MigrateDeploymentRequest: auto-renew flags from
        /// settings, the deployment key, transactions, deposit claims, legacy licence and feature
        /// values, and a fresh SSO access token for each character. A token failure for any one
        /// character aborts the whole migration with false. The server may answer with a different
        /// key, which then replaces the stored one.
        /// </summary>
        internal async Task<bool> MigrateDeploymentAsync()
        {
            // Each enabled setting ORs in its licence flag; for example, industry and
            // station-trader renewal both on give Industrialist | Trader, which is later sent as a
            // byte.
            var autoRenewSubs = LicenseTypes.None;
            autoRenewSubs |= ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewIndustry"].GetValueOrDefault(false)
                ? LicenseTypes.Industrialist
                : LicenseTypes.None;

            autoRenewSubs |= ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewStationTrader"].GetValueOrDefault(false)
                ? LicenseTypes.Trader
                : LicenseTypes.None;

            autoRenewSubs |= ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewRegionalDayTrader"].GetValueOrDefault(false)
                ? LicenseTypes.EliteTrader
                : LicenseTypes.None;

            var creationDate = GetDeploymentCreationDate();
            var characters = _db.GetUserCharacters();
            // Ordering by DisplayOrder makes First() the character with the lowest display order.
            // With no characters, First throws, and that exception is not caught in this method.
            characters = [.. characters.OrderBy(static x => x.DisplayOrder)];

            //Get the deploymentKey or Generate a new one from list of characters
            if (!Guid.TryParse(_db.GetEntityVersion(GuruVersionType.DeploymentKey), out Guid deploymentKey))
            {
                // When the stored key is missing or not a valid Guid, one is generated from the
                // first character id and the creation date and persisted before the request is
                // sent.
                deploymentKey = DeploymentKey.Generate(characters.First().CharacterId, creationDate).Value;
                _db.SetEntityVersion(GuruVersionType.DeploymentKey, deploymentKey.ToString());
            }

            var transactions = _db.GetAccountTransactions();
            // if there are no DB transactions, then add a new trial account transaction
            if (transactions.Count == 0)
            {
                // The synthetic trial entry has a zero amount and runs 30 days from the creation
                // date. It is only added to the list sent in the request; nothing here writes it
                // to the database.
                var accEntry = new AccountEntryModel
                {
                    Date = creationDate,
                    Amount = 0,
                    TransactionTypeId = AccountTransactionType.BuyTrial,
                    ValidUntil = creationDate.AddDays(30),
                };

                transactions.Add(accEntry);
            }

            var claims = _db.GetClaims();

            // The collections start empty and are filled by the loops below; the legacy licence
            // and feature values are narrowed to the byte and ulong the request fields use.
            var requestBody = new MigrateDeploymentRequest()
            {
                DeploymentKey = deploymentKey,
                Characters = [],
                AccountTransactions = [],
                DepositClaims = [],
                Subscriptions = (byte) _coreState.LegacyLicenseTypes,
                AutoRenewSubscriptions = (byte) autoRenewSubs,
                FeatureSet = (ulong)_coreState.LegacyFeatureSet
            };

            foreach (var transaction in transactions)
            {
                var accEntry = new AccountEntryDto()
                {
                    Id = transaction.Id,
                    Date = transaction.Date,
                    TransactionTypeId = (int)transaction.TransactionTypeId,
                    Amount = transaction.Amount,
                    Balance = transaction.Balance,
                    ContextId = transaction.ContextId,
                    ValidUntil = transaction.ValidUntil
                };

                requestBody.AccountTransactions.Add(accEntry);
            }

            foreach (var claim in claims)
            {
                var claimEntry = new ClaimEntryDto
                {
                    Id = claim.Id,
                    Date = claim.Date,
                    CharacterId = claim.CharacterId,
                    Amount = claim.Amount,
                    KeyText = claim.KeyText
                };
                requestBody.DepositClaims.Add(claimEntry);
            }

            // Characters are sent in DisplayOrder. Each one needs a stored refresh token to get a
            // new SSO access token, which is verified before its access token is added.
            foreach (var uc in characters)
            {
                try
                {
                    var refreshToken = _db.GetRefreshToken(uc.CharacterOwnerHash);

                    var refresh = await _esi.SSO.RefreshTokenAsync(refreshToken, uc.CharacterId, uc.CharacterOwnerHash).ConfigureAwait(false);
                    var token = _esi.SSO.VerifyToken(refresh);

                    requestBody.Characters.Add(token.AccessToken);
                }
                catch (Exception ex)
                {
                    _logger?.Warning("Error aquring PublicData-only token", ex, new { uc.CharacterId, uc.Name });
                    return false;
                }
            }

            try
            {
                var result = await _guruClient.MigrateDeploymentAsync(requestBody).ConfigureAwait(false);
                Guid newKey = result.Data;
                // The stored key is rewritten only when the server returned a different one.
                if (requestBody.DeploymentKey != newKey)
                {
                    // update the new deploymentkey
                    _db.SetEntityVersion(GuruVersionType.DeploymentKey, newKey.ToString());
                }
            }
            catch (ApiException ual)
            {
                _logger?.Error("Error Migrating Deployment", ual, new { ual.Error });
                return false;
            }
            catch (Exception ex)
            {
                _logger?.Error("Error Migrating Deployment", ex);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Picks the character whose id the stored deployment key yields through DeploymentKey.
        /// With no stored key, Guid.Empty is used instead. If no character matches, it falls back
        /// to the lowest DisplayOrder, and it returns null when there are no characters. A
        /// non-empty value that is not a Guid makes new Guid throw.
        /// </summary>
        private UserCharacter GetPrimaryUserCharacter()
        {
            var depKey = _db.GetEntityVersion(GuruVersionType.DeploymentKey);

            if (string.IsNullOrWhiteSpace(depKey))
                depKey = Guid.Empty.ToString();

            var dk = DeploymentKey.FromGuid(new Guid(depKey));
            var depCharId = dk.GetCharacterId();

            var characters = _db.GetUserCharacters();

            var uc = characters.Find(x => x.CharacterId == depCharId);
            uc ??=  characters.OrderBy(x => x.DisplayOrder).FirstOrDefault();
            return uc;
        }
        /// <summary>
        /// Key resolver handed to token validation. A known kid is answered from the dictionary
        /// with no network call. An unknown kid makes it download the key set synchronously,
        /// persist it for the next start and add every key. An empty result means no key matched,
        /// and validation fails.
        /// </summary>
        private IEnumerable<SecurityKey> GetSecurityKey(string token, SecurityToken securityToken, string kid, TokenValidationParameters parameters)
        {
            if (!_publicKeys.TryGetValue(kid, out SecurityKey securityKey))
            {
                var jks = _guruClient.GetJwksAsync("/auth/.well-known/jwks.json").Result;
                _db.SetEntityVersion(GuruVersionType.GuruPublicKeySet, jks);
                var set = JsonWebKeySet.Create(jks);
                foreach (var key in set.Keys)
                {
                    _publicKeys[key.Kid] = key;
                    if (key.Kid == kid)
                        securityKey = key;
                }
            }
            if (securityKey != null)
                return [securityKey];

            return Array.Empty<SecurityKey>();
        }
        /// <summary>
        /// Checks signature, issuer, audience and lifetime, and returns the token's claims, or null
        /// on failure after logging. Relaxed mode is used only by the constructor: if expiry was
        /// the only failure, the token is validated again without the lifetime check and accepted
        /// only while its SubscriptionExpiresAt is still in the future.
        /// </summary>
        private async Task<EgTokenData> VerifyTokenAsync(EgToken token, bool relaxed = false)
        {
            var handler = new JsonWebTokenHandler();
            var validations = new TokenValidationParameters()
            {
                ValidateIssuerSigningKey = true,
                IssuerSigningKeyResolver = GetSecurityKey,
                ValidateIssuer = true,
                ValidIssuer = "app.accounts.example/auth",
                ValidateAudience = true,
                ValidAudience = "GalraTecApp",                                           //must be our app
                ValidateLifetime = true,
            };

            var valResult = await handler.ValidateTokenAsync(token.accessToken, validations).ConfigureAwait(false);
            if (valResult.IsValid)
                return new EgTokenData((JsonWebToken)valResult.SecurityToken);

            if (relaxed && 
                valResult.Exception is SecurityTokenExpiredException)
            {
                // The same parameters object is reused, so the second pass differs from the first
                // only in the lifetime check.
                validations.ValidateLifetime = false;
                valResult = await handler.ValidateTokenAsync(token.accessToken, validations).ConfigureAwait(false);
                if (valResult.IsValid)
                {
                    // wierd but we must check properly now on the expiry
                    var cookieTd = new EgTokenData((JsonWebToken)valResult.SecurityToken);
                    if (cookieTd.SubscriptionExpiresAt > DateTime.UtcNow)
                        return cookieTd;
                }
            }

            // The token is read without validation purely to log its subject, validity window and
            // issuer; CanReadToken keeps a malformed string from throwing here.
            var jwt = handler.CanReadToken(token.accessToken) ? handler.ReadToken(token.accessToken) as JsonWebToken : null;
            _coreState.Logger?.Error("Invalid Token", valResult.Exception, new { Subject = jwt?.Subject, ValidFrom = jwt?.ValidFrom, ValidTo = jwt?.ValidTo, Issuer = jwt?.Issuer });
            return null;
        }

        /// <summary>
        /// Statuses that are not a live session map to fixed text. For the remaining ones, such as
        /// Traditional, the cookie is checked in order: no subscription, then any paid
        /// subscription, then trial. The day count uses the "0" format, which rounds; for example,
        /// 12.6 days shows as 13.
        /// </summary>
        internal string GetLicenseText()
        {
            switch (Status)
            {
                case AccountStatus.NoAccount:
                    return "No Account";

                case AccountStatus.Disconnected:
                    return "Disconnected";

                case AccountStatus.Connecting:
                    return "Connecting...";

                case AccountStatus.FailedLogin:
                    return "Login failed";

                case AccountStatus.PendingMigration:
                    return "Pending Migration";

                case AccountStatus.Suspended:
                    return "Account Suspended";

                case AccountStatus.InvalidToken:
                    return "Invalid Token";

                case AccountStatus.SubscriptionExpired:
                    return "Subscription Expired";

                case AccountStatus.ServiceUnavailable:
                    return "Account Service Unavailable";
            }
            if (_cookie.HasSub(SubscriptionTypes.None))
                return "Subscription Expired";

            if (_cookie.HasSub(SubscriptionTypes.Industrialist) ||
                _cookie.HasSub(SubscriptionTypes.Trader) ||
                _cookie.HasSub(SubscriptionTypes.EliteTrader))
            {
                var daysUntilExpire = GetDaysUntilSubExpires();
                return $"Active Subscription ({daysUntilExpire:0} days)";
            }

            if (_cookie.HasSub(SubscriptionTypes.Trial))
            {
                var daysUntilExpire = GetDaysUntilSubExpires();
                return $"Free Trial ({daysUntilExpire:0} days)";
            }

            return "No Account";
        }
        /// <summary>
        /// Starts from the fractional days until the cookie's SubscriptionExpiresAt, which is
        /// negative once it has passed. With auto-renew and loaded account info, that is replaced
        /// by the whole-day estimate from CalculateActiveSubRemainingDays.
        /// </summary>
        internal double GetDaysUntilSubExpires()
        {
            var daysUntilExpires = _cookie.SubscriptionExpiresAt.Subtract(DateTime.UtcNow).TotalDays;
            if (_cookie.HasAutoRenew() && _accountInfo != null)
                daysUntilExpires = CalculateActiveSubRemainingDays();

            return daysUntilExpires;
        }
        /// <summary>
        /// Estimates expiry with auto-renewal. It starts from the earliest ValidUntil among
        /// unexpired transactions. The balance of the transaction with the highest EntryId is then
        /// spent in passes over the renewable ones, sorted by ValidUntil, each costing its listed
        /// price. When the balance reaches zero at transaction t in pass m, expiry is t.ValidUntil
        /// + 30·m days. Example: balance 500M with one Trader entry at D gives 300M, then 100M,
        /// then −100M in pass 2, so D + 60.
        /// </summary>
        private int CalculateActiveSubRemainingDays()
        {
            try
            {
                var calcExpiry = DateTime.MinValue;
                var utcnow = DateTime.UtcNow;
                var validTrans = _accountInfo.Transactions.FindAll(x => x.ValidUntil > utcnow);
                if (validTrans.Count > 0)
                {
                    //prepare applicable autorenew sub types
                    var indyRenew = _cookie.IsAutoRenew(SubscriptionTypes.Industrialist);
                    var traderRenew = _cookie.IsAutoRenew(SubscriptionTypes.Trader);
                    var elitetraderRenew = _cookie.IsAutoRenew(SubscriptionTypes.EliteTrader);

                    //filter out valid* transaction types that aren't tied to autorenew
                    var renewable = new List<AccountTransactionModel>();
                    foreach (var tr in validTrans)
                    {
                        // Only 30-day subscription transactions whose type has auto-renew enabled
                        // in the cookie count as renewable; every other unexpired transaction
                        // still takes part in the minimum ValidUntil below.
                        var include = ((AccountTransactionType)tr.TransactionType).AsPurchasableSubscription() switch
                        {
                            PurchasableSubscriptionType.Industrialist30Day => indyRenew,
                            PurchasableSubscriptionType.Trader30Day => traderRenew,
                            PurchasableSubscriptionType.EliteTrader30Day => elitetraderRenew,
                            _ => false
                        };

                        if (include)
                            renewable.Add(tr);
                    }

                    //get min ValidUntil
                    calcExpiry = validTrans.Min(x => x.ValidUntil).Value;
                    //prepare accountTransaction.Validuntil stacking for renewable transactions
                    if (renewable.Count > 0)
                    {
                        // If the balance is zero or less, the loop never runs and the estimate
                        // stays at the earliest ValidUntil.
                        var balance = _accountInfo.Transactions.MaxBy(x => x.EntryId).Balance;

                        var mult = 0;
                        renewable = [.. renewable.OrderBy(x => x.ValidUntil.Value)];
                        while (balance > 0)
                        {
                            foreach (var atx in renewable)
                            {
                                var txVal = ((AccountTransactionType)atx.TransactionType).AsPurchasableSubscription() switch
                                {
                                    PurchasableSubscriptionType.Industrialist30Day => 200000000m,
                                    PurchasableSubscriptionType.Trader30Day => 200000000m,
                                    PurchasableSubscriptionType.EliteTrader30Day => 1000000000m,
                                    _ => decimal.MaxValue  //this shouldn't happen
                                };

                                balance -= txVal;
                                if (balance <= 0)
                                {
                                    // The break leaves only the inner loop; mult is still
                                    // incremented, but the while condition then fails because the
                                    // balance is no longer positive.
                                    calcExpiry = atx.ValidUntil.Value.AddDays(30 * (mult));
                                    break;
                                }
                            }
                            mult++;
                        }
                    }
                }

                // With no unexpired transactions, calcExpiry stays at DateTime.MinValue and 0 is
                // returned.
                if (calcExpiry < utcnow)
                    return 0;

                // Counts calendar days between the dates, ignoring the time of day; for example,
                // an expiry tomorrow at 01:00 seen today at 23:00 counts as 1 day.
                int daysUntilExpiration = (calcExpiry.Date - utcnow.Date).Days;
                daysUntilExpiration = Math.Max(0, daysUntilExpiration);
                return daysUntilExpiration;
            }
            catch(Exception ex)
            {
                // Any failure in the estimate is logged and reported as 0 days instead of
                // propagating to the caller.
                CoreState.Get.Logger?.Error(ex);
                return 0;
            }
        }
        /// <summary>
        /// Sends the new auto-renew selection, then runs a full sign-in so the cookie and account
        /// info reflect it. Errors in the update give false instead of throwing. A failed
        /// re-sign-in does not throw, because InitializeInternalAsync catches it, so true only
        /// confirms the update call.
        /// </summary>
        internal async Task<bool> SetAutoRenewAsync(PurchasableSubscriptionType subscriptions)
        {
            try
            {
                var token = await GetAccessToken().ConfigureAwait(false);
                await _guruClient.UpdateAutoRenewAsync(Cookie.AccountKey, subscriptions, token).ConfigureAwait(false);

                // now runInit to get account Data/Access based on the new subscription
                await InitializeAsync().ConfigureAwait(false);
                return true;
            }
            catch (UnathorizedException uex)
            {
                _logger?.Error("Update AutoRenew Unauthorized", uex, new { subscriptions });
            }
            catch (Exception ex)
            {
                _logger?.Error("Failed updating AutoRenew status", ex, new { subscriptions });
            }
            return false;
        }        
        /// <summary>
        /// Unlike SetAutoRenewAsync, failures are logged with the code and then rethrown, so
        /// callers must handle them.
        /// </summary>
        internal async Task<bool> ValidateDiscountCodeAsync(string discountCode)
        {
            try
            {
                var token = await GetAccessToken().ConfigureAwait(false);
                var resp = await _guruClient.ValidateDiscountCodeAsync(discountCode, token).ConfigureAwait(false);

                return resp.Data;
            }
            catch (UnathorizedException uex)
            {
                _logger?.Error("ValidateDiscountCode Unauthorized", uex, new { discountCode });
                throw;
            }
            catch (Exception ex)
            {
                _logger?.Error("Failed ValidateDiscountCode", ex, new { discountCode });
                throw;
            }
        }        
        /// <summary>
        /// Refreshes when the cookie expires within five minutes, including a token that has
        /// already expired. The refresh status is ignored: after a failed refresh, the previous
        /// access token is still returned.
        /// </summary>
        private async Task<string> GetAccessToken()
        {
            // renew the access token when it is about to expire
            if (_cookie.ExpiresOnUtc.Subtract(DateTime.UtcNow).TotalMinutes < 5)
            {
                await RefreshTokenAsync().ConfigureAwait(false);
            }

            return _egToken.accessToken;
        }
        /// <summary>
        /// The purchase response is discarded; a full sign-in afterwards reloads the cookie and
        /// account info with the new subscriptions. Errors are logged with the comma-joined list
        /// and the code, then rethrown.
        /// </summary>
        internal async Task PurchaseSubscriptionsAsync(List<PurchasableSubscriptionType> subsToBuy, string discountCode)
        {
            try
            {
                var token = await GetAccessToken().ConfigureAwait(false);
                _ = await _guruClient.PurchaseSubscriptionsAsync(subsToBuy, discountCode, token).ConfigureAwait(false);

                await InitializeAsync().ConfigureAwait(false);
            }
            catch (UnathorizedException uex)
            {
                _logger?.Error("ValidateDiscountCode Unauthorized", uex, new { subs = string.Join(',', subsToBuy), discountCode });
                throw;
            }
            catch (Exception ex)
            {
                _logger?.Error("Failed Purchasing Subscriptions", ex, new { subs = string.Join(',', subsToBuy), discountCode });
                throw;
            }
        }
        internal async Task<NewAppUpdateInfo> GetUpdateInfoAsync()
        {
            try
            {
                var resp = await _guruClient.GetAppUpdateInfoAsync().ConfigureAwait(false);
                // The response is serialized only for the log entry; the object itself is
                // returned.
                var json = System.Text.Json.JsonSerializer.Serialize(resp.Data);
                _logger?.Info("Version info retrieved", new { json });

                return resp.Data;
            }
            catch (Exception ex)
            {
                _logger?.Error("Error retrieving AppUpdateInfo", ex);
                throw;
            }
        }
        internal async Task SubmitIncentivePrgApplicationAsync(string programCode, UserCharacter uc)
        {
            // Eligibility comes from the feature claims in the current cookie, checked before any
            // token or network work.
            if (!_cookie.HasFeature(FeatureSet.IncentiveProgram))
                throw new InvalidOperationException("Your account is not eligable for the Incentive Program.\nYou must have spent at least 200M on our app store to enter to program");

            // A fresh SSO access token proves control of the associated character; it needs that
            // character's stored refresh token.
            var refreshToken = _db.GetRefreshToken(uc.CharacterOwnerHash);
            var tokenResp = await _esi.SSO.RefreshTokenAsync(refreshToken, uc.CharacterId, uc.CharacterOwnerHash).ConfigureAwait(false);
            var token = _esi.SSO.VerifyToken(tokenResp);

            var application = new IncentivePrgApplication()
            {
                ReferralCode = programCode,
                AssociatedCharacterToken = token.AccessToken
            };

            var accToken = await GetAccessToken().ConfigureAwait(false);
            await _guruClient.SubmitIncentivePrgApplicationAsync(Cookie.AccountKey, application, accToken).ConfigureAwait(false);
        }
        internal async Task<IncentiveProgramStatus> GetIncentiveProgramStatusAsync()
        {
            var accToken = await GetAccessToken().ConfigureAwait(false);
            var prgStatus = await _guruClient.GetIncentiveProgramStatusAsync(Cookie.AccountKey, accToken).ConfigureAwait(false);
            return prgStatus.Data;
        }
        /// <summary>
        /// Adds a character to the account. Its SSO refresh token gives a new access token, which
        /// is sent together with the account bearer token under the cookie's AccountKey.
        /// </summary>
        internal async Task AddUserToAccountAsync(UserCharacter uc)
        {
            var refreshToken = _db.GetRefreshToken(uc.CharacterOwnerHash);
            var tokenResp = await _esi.SSO.RefreshTokenAsync(refreshToken, uc.CharacterId, uc.Name).ConfigureAwait(false);
            var token = _esi.SSO.VerifyToken(tokenResp);
            
            var body = new UserRequest() { CharacterToken = token.AccessToken };

            var accToken = await GetAccessToken().ConfigureAwait(false);
            await _guruClient.AddUserToAccountAsync(Cookie.AccountKey, uc.CharacterId, body, accToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Removes a character from the account by id, using the bearer token from GetAccessToken.
        /// </summary>
        internal async Task DeleteUserFromAccountAsync(int characterId)
        {
            var accToken = await GetAccessToken().ConfigureAwait(false);
            await _guruClient.DeleteUserFromAccountAsync(Cookie.AccountKey, characterId, accToken).ConfigureAwait(false);
        }

        // Methods help determine when the app and the database first get created. This is to help calulate the Trial subscription account transaction
        internal static DateTime GetDeploymentCreationDate()
        {
            // Takes the earlier of two creation times: the shared application-data folder and the
            // database file. A missing database file counts as now, and a missing folder falls
            // back to the file's time. For example, a folder created a year before the database
            // yields the folder's time.
            var commonPath = $"{System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)}/{CoreState.Get.UniqueName}";
            var dbPath = $"{CoreState.Get.DataFolder}{CoreState.Get.DbFile}";

            var dbFileDate = DateTime.UtcNow;
            if (System.IO.File.Exists(dbPath))
                dbFileDate = System.IO.File.GetCreationTimeUtc(dbPath);

            var commonFolderDate = System.IO.Directory.Exists(commonPath)
                ? System.IO.Directory.GetCreationTimeUtc(commonPath)
                : dbFileDate;
            return new[] { commonFolderDate, dbFileDate }.Min();
        }
    }
}
