/*
 * Points the account server at a local stub that answers every request with 401, then starts the
 * program's state with a stored refresh token. It runs the licence check and then the account
 * session. It checks that the refused token is wiped and no licence results. It then checks that a
 * subscription bought with ISK on the local ledger still leaves only LicenseTypes.None and sets
 * EsiClient.LicenseException to SubscriptionExpiredException.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Tests.Esi;
using Xunit;

// CoreState is one per process and EsiClient.LicenseException is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalraTec.Tests.Core;

[Collection("CoreState")]
public class LicenceTests
{
    [Fact]
    public async Task RefusingAccountServerLeavesNoLicenceAndLocalPurchaseSetsLicenceException()
    {
        var paths = new List<string>();
        using var server = new EsiTestServer((request, body, response) =>
        {
            // The handler runs on the server's background task, so the list is shared with the
            // test's thread that reads it later.
            lock (paths) paths.Add(request.Url.AbsolutePath);
            return (401, "{\"message\":\"refused\"}");
        });
        CoreEndpoints.AccountServerUrl = server.BaseUrl;
        // The exception is static and outlives each test, so it is cleared here before the run and
        // again at the end.
        EsiClient.LicenseException = null;
        var state = new TestCoreState();
        state.Business = new BusinessLogic(null, state.DataFolder);
        state.DB.SetEntityVersion(GuruVersionType.GuruRefreshToken, "stored-refresh-token");

        // As the program starts: the licence check, then the account session.
        state.Events.OnRun();
        await state.AccountMgr.InitializeAsync();

        Assert.Contains("/auth/refreshtoken", paths);
        Assert.True(string.IsNullOrEmpty(state.DB.GetEntityVersion(GuruVersionType.GuruRefreshToken)));
        Assert.Equal(AccountStatus.NoAccount, state.AccountMgr.Status);
        Assert.Equal(LicenseTypes.None, state.LegacyLicenseTypes);
        Assert.True(state.HasLicense(LicenseTypes.None));
        Assert.False(state.HasLicense(LicenseTypes.Industrialist));

        // ISK spent on the local ledger does not give the licence the checks read.
        state.Business.AddAccountEntry(new AccountEntryModel { Date = System.DateTime.UtcNow, Amount = 300_000_000, Balance = 300_000_000, TransactionTypeId = AccountTransactionType.Deposit });
        Assert.True(state.Business.PurchaseSubscription(AccountTransactionType.BuyIndustry30Day));

        Assert.True(state.HasLicense(LicenseTypes.None));
        Assert.IsType<SubscriptionExpiredException>(EsiClient.LicenseException);
        EsiClient.LicenseException = null;
    }
}
