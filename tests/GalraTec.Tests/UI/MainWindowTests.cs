using System.Runtime.Serialization;
using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.UI;
using GalraTec.Tests.Reports;
using Xunit;

namespace GalraTec.Tests.UI;

[Collection("CoreState")]
public class MainWindowTests
{
    /// <summary>
    /// The update check against the stand-in's catalogue, whose app is the installed version and whose
    /// static data the database doesn't hold: the notification panel offers the static data, but not
    /// while the setup wizard runs, nor once the database holds that version.
    /// </summary>
    [Fact]
    public async Task UpdateCheckOffersNewStaticDataOutsideTheSetupWizard()
    {
        SeededState.UiState();
        // The presenter hands the app on only to dialogs and navigation, which the check doesn't reach.
        var presenter = new MainFormPresenter((GalraTecAppBase)FormatterServices.GetUninitializedObject(typeof(GalraTec.GalraTecApp)));
        var vm = presenter.ViewModel;

        try
        {
            Assert.Equal("2.1.253", (await presenter.CheckUpdateInfo()).Version);
            Assert.Equal(NotificationType.SdeUpdate, vm.AlertType);
            Assert.True(vm.ShowAlertPanel);

            presenter.SetSetupWizardRunningState(true);
            await presenter.CheckUpdateInfo();
            Assert.False(vm.ShowAlertPanel);
            presenter.SetSetupWizardRunningState(false);

            AppState.Get.DB.SetEntityVersion(GuruVersionType.Sde, vm.SdeUpdateInfo.Version);
            await presenter.CheckUpdateInfo();
            Assert.False(vm.ShowAlertPanel);
        }
        finally
        {
            presenter.SetSetupWizardRunningState(false);
            // The presenter listens to the account manager; a new one leaves it behind.
            AppState.Get.Events.OnRun();
        }
    }
}
