namespace GalraTec.Core.Subscription;

/// <summary>
/// Held in EsiClient.LicenseException while the account has no subscription; every call that
/// checks it throws it.
/// </summary>
public class SubscriptionExpiredException : Exception
{
    public SubscriptionExpiredException() : base("Subscription Expired")
    {
    }
}
