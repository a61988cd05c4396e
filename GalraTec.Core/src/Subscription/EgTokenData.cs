using Microsoft.IdentityModel.JsonWebTokens;

namespace GalraTec.Core.Subscription;

/// <summary>
/// What a verified account token grants: the account, its subscriptions, auto-renewals, features
/// and edition, and when the subscription and the token expire. Empty stands until a token has
/// been verified and grants nothing.
/// </summary>
internal class EgTokenData
{
    internal static readonly EgTokenData Empty = new();

    private EgTokenData()
    {
        Edition = GalraTecEditions.Professional;
    }

    internal EgTokenData(JsonWebToken token)
    {
        AccountKey = token.TryGetPayloadValue("account_key", out string accountKey) && Guid.TryParse(accountKey, out var key) ? key : Guid.Empty;
        Subscriptions = token.TryGetPayloadValue("subscriptions", out int subs) ? (SubscriptionTypes)subs : SubscriptionTypes.None;
        AutoRenewSubscriptions = token.TryGetPayloadValue("auto_renew", out int autoRenew) ? (SubscriptionTypes)autoRenew : SubscriptionTypes.None;
        Features = token.TryGetPayloadValue("feature_set", out long features) ? (FeatureSet)features : FeatureSet.None;
        Edition = token.TryGetPayloadValue("edition", out int edition) ? (GalraTecEditions)edition : GalraTecEditions.Professional;
        SubscriptionExpiresAt = token.TryGetPayloadValue("subscription_expires", out long expires) ? DateTimeOffset.FromUnixTimeSeconds(expires).UtcDateTime : DateTime.MinValue;
        ExpiresOnUtc = token.ValidTo;
    }

    internal Guid AccountKey { get; }
    internal SubscriptionTypes Subscriptions { get; }
    internal SubscriptionTypes AutoRenewSubscriptions { get; }
    internal FeatureSet Features { get; }
    internal GalraTecEditions Edition { get; }
    internal DateTime SubscriptionExpiresAt { get; }
    internal DateTime ExpiresOnUtc { get; }

    /// <summary>
    /// True when the token holds any subscription.
    /// </summary>
    internal bool HasSub() => Subscriptions != SubscriptionTypes.None;

    /// <summary>
    /// SubscriptionTypes.None asks whether the token holds no subscription at all.
    /// </summary>
    internal bool HasSub(SubscriptionTypes sub) => sub == SubscriptionTypes.None
        ? Subscriptions == SubscriptionTypes.None
        : (Subscriptions & sub) != 0;

    internal bool HasFeature(FeatureSet feature) => (Features & feature) != 0;

    internal bool IsEdition(GalraTecEditions edition) => Edition == edition;

    internal bool HasAutoRenew() => AutoRenewSubscriptions != SubscriptionTypes.None;

    internal bool IsAutoRenew(SubscriptionTypes sub) => (AutoRenewSubscriptions & sub) != 0;

    internal bool HasSubsChanged(EgTokenData other) => other == null
        || other.Subscriptions != Subscriptions
        || other.Features != Features
        || other.Edition != Edition;
}
