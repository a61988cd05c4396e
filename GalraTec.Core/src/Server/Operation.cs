/*
 * Describes an account payload as plain data for System.Text.Json: AccountInfoModel bundles one
 * AccountModel with lists of AccountUserModel and AccountTransactionModel entries. Each property
 * is bound to the JSON key named in its JsonPropertyName attribute, not to its C# name. The types
 * hold no logic or state beyond what the serializer fills in or reads out. A key missing from the
 * JSON leaves its property at its default, so Account and both lists can be null, and numbers and
 * dates can be zero or DateTime.MinValue.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

#nullable disable

namespace GalraTec.Core.Server
{
    /// <summary>
    /// With nullable checks off, nothing here guarantees that Account, Users or Transactions are
    /// set, so readers must check for null.
    /// </summary>
    internal class AccountInfoModel
    {
        [JsonPropertyName("account")]
        public AccountModel Account { get; set; }
        [JsonPropertyName("users")]
        public List<AccountUserModel> Users { get; set; }
        [JsonPropertyName("transactions")]
        public List<AccountTransactionModel> Transactions { get; set; }
    }

    /// <summary>
    /// Balance is decimal, so amounts keep their exact base-10 digits instead of passing through
    /// binary floating point.
    /// </summary>
    internal class AccountModel
    {
        [JsonPropertyName("accountKey")]
        public Guid AccountKey { get; set; }
        [JsonPropertyName("createdAt")]
        public DateTime CreatedAt { get; set; }
        [JsonPropertyName("balance")]
        public decimal Balance { get; set; }

        [JsonPropertyName("primaryCharId")]
        public int PrimaryCharId { get; set; }
        [JsonPropertyName("primaryCharOwnerHash")]
        public string PrimaryCharOwnerHash { get; set; }
        [JsonPropertyName("edition")]
        public short Edition { get; set; }
        [JsonPropertyName("subscriptions")]
        public ulong Subscriptions { get; set; }
        [JsonPropertyName("autoRenew")]
        public ulong AutoRenew { get; set; }
        [JsonPropertyName("subscriptionExpiresAt")]
        public DateTime SubscriptionExpiresAt { get; set; }
        [JsonPropertyName("status")]
        public byte Status { get; set; }
        [JsonPropertyName("modifiedAt")]
        public DateTime ModifiedAt { get; set; }

    }

    public class AccountUserModel
    {
        [JsonPropertyName("characterId")]
        public int CharacterId { get; set; }
        [JsonPropertyName("characterOwnerHash")]
        public string CharacterOwnerHash { get; set; }
        [JsonPropertyName("CreatedAt")]
        public DateTime CreatedAt { get; set; }
        [JsonPropertyName("modifiedAt")]
        public DateTime ModifiedAt { get; set; }
        [JsonPropertyName("isDeleted")]
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// ValidUntil is nullable, so an entry with no such key, or with a JSON null, keeps null rather
    /// than DateTime.MinValue.
    /// </summary>
    public class AccountTransactionModel
    {
        [JsonPropertyName("entryId")]
        public int EntryId { get; set; }
        [JsonPropertyName("date")]
        public DateTime Date { get; set; }
        [JsonPropertyName("transactionType")]
        public int TransactionType { get; set; }
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }
        [JsonPropertyName("balance")]
        public decimal Balance { get; set; }
        [JsonPropertyName("validUntil")]
        public DateTime? ValidUntil { get; set; }
    }

}
