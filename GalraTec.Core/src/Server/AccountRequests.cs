/*
 * Bodies sent to and read from the account server as JSON. Each property takes its wire name from
 * JsonPropertyName, so renaming a C# property leaves the JSON unchanged, but changing a name
 * string breaks the exchange. With nullable checks off, the reference properties stay null until
 * set.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using GalraTec.Core.Subscription;

#nullable disable

namespace GalraTec.Core.Server
{
    /// <summary>
    /// Body of account creation and of adding a character to an account: the character's ESI
    /// access token.
    /// </summary>
    internal class UserRequest
    {
        [JsonPropertyName("characterToken")]
        public string CharacterToken { get; set; }
    }

    /// <summary>
    /// Body of /app/api/accounts/migrate: the local deployment with its characters' tokens, its
    /// local ledger, claims and licence state.
    /// </summary>
    internal class MigrateDeploymentRequest
    {
        /// <summary>
        /// Identifies the local deployment whose data is moved onto the account.
        /// </summary>
        [JsonPropertyName("deploymentKey")]
        public Guid DeploymentKey { get; set; }
        [JsonPropertyName("characters")]
        public List<string> Characters { get; set; }
        [JsonPropertyName("accountTransactions")]
        public List<AccountEntryDto> AccountTransactions { get; set; }
        [JsonPropertyName("depositClaims")]
        public List<ClaimEntryDto> DepositClaims { get; set; }
        /// <summary>
        /// Subscription flags travel here as a raw byte, so a flag value above 255 cannot be sent
        /// in this field.
        /// </summary>
        [JsonPropertyName("subscriptions")]
        public byte Subscriptions { get; set; }
        [JsonPropertyName("autoRenewSubscriptions")]
        public byte AutoRenewSubscriptions { get; set; }
        /// <summary>
        /// Features travel as a raw ulong.
        /// </summary>
        [JsonPropertyName("featureSet")]
        public ulong FeatureSet { get; set; }
    }

    /// <summary>
    /// One entry of the local ledger, sent with a migration.
    /// </summary>
    internal class AccountEntryDto
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }
        [JsonPropertyName("date")]
        public DateTime Date { get; set; }
        [JsonPropertyName("transactionTypeId")]
        public int TransactionTypeId { get; set; }
        [JsonPropertyName("amount")]
        public double Amount { get; set; }
        [JsonPropertyName("balance")]
        public double Balance { get; set; }
        /// <summary>
        /// ContextId and ValidUntil may be null, and a missing JSON value leaves them null.
        /// </summary>
        [JsonPropertyName("contextId")]
        public int? ContextId { get; set; }
        [JsonPropertyName("validUntil")]
        public DateTime? ValidUntil { get; set; }
    }

    /// <summary>
    /// One deposit claim, sent with a migration and tied to a character through CharacterId.
    /// </summary>
    internal class ClaimEntryDto
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }
        [JsonPropertyName("date")]
        public DateTime Date { get; set; }
        [JsonPropertyName("characterId")]
        public int CharacterId { get; set; }
        [JsonPropertyName("amount")]
        public double Amount { get; set; }
        [JsonPropertyName("keyText")]
        public string KeyText { get; set; }
    }

    /// <summary>
    /// Body that applies a referral code, linked to a character through that character's token.
    /// </summary>
    internal class IncentivePrgApplication
    {
        [JsonPropertyName("referralCode")]
        public string ReferralCode { get; set; }
        [JsonPropertyName("associatedCharacterToken")]
        public string AssociatedCharacterToken { get; set; }
    }

    /// <summary>
    /// The server's answer about a referral code. Status is read into IncentiveCodeStatus, and a
    /// missing associatedCharId leaves AssociatedCharId at 0.
    /// </summary>
    internal class IncentiveProgramStatus
    {
        [JsonPropertyName("code")]
        public string Code { get; set; }
        [JsonPropertyName("status")]
        public IncentiveCodeStatus Status { get; set; }
        [JsonPropertyName("associatedCharId")]
        public int AssociatedCharId { get; set; }
    }
}
