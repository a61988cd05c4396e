using System.Threading.Tasks;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
using GalraTec.Tests.Reports;
using Xunit;

namespace GalraTec.Tests.Settings;

[Collection("CoreState")]
public class AccountTests
{
    /// <summary>
    /// Account Management over the account server's stand-in, which refuses the sign-in: the
    /// account shows the refusal and no subscription or balance.
    /// </summary>
    [Fact]
    public async Task AccountManagementShowsTheRefusedSignIn()
    {
        await SeededState.Start();
        // As the program starts: the account manager signs in with the character it holds.
        AppState.Get.Events.OnRun();
        var accountMgr = AppState.Get.AccountMgr;
        await accountMgr.InitializeAsync();

        var presenter = new AccountMgmtPresenter();
        await presenter.RefreshView();

        Assert.Equal("Login failed", accountMgr.GetLicenseText());
        Assert.Equal("Expired", presenter.ViewModel.SubscriptionStatus);
        Assert.Empty(presenter.ViewModel.ActiveSubscriptions);
        Assert.Null(presenter.ViewModel.AccountBalance);
    }
}
