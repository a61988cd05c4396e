using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Workspace.Accounting;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Tests.Reports;
using GalraTec.Tests.Workspaces;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace GalraTec.Tests.Settings;

[Collection("CoreState")]
public class SettingsTests
{
    /// <summary>
    /// Shows the window with a dock panel in the program's theme filling it, as the main window holds one.
    /// </summary>
    static DockPanel ShowDockPanel(Form form)
    {
        var dock = new DockPanel { Dock = DockStyle.Fill, Theme = StyleManager.Get.CurrentStyleTable.DockTheme };
        form.Controls.Add(dock);
        form.Show();
        return dock;
    }

    /// <summary>
    /// Every entry of the settings menu, the preview ones too, opens its pane in a window on the
    /// screen without an error (the warehouse scopes pane binds its owner-group list while its
    /// presenter has it emptied).
    /// </summary>
    [Fact]
    public async Task SettingsMenuOpensEachOfItsPanes()
    {
        await SeededState.Start();
        typeof(CoreState).GetProperty(nameof(CoreState.Preview))!.SetValue(AppState.Get, true);
        try
        {
            using var form = new Form { Size = new Size(1200, 800) };
            var dock = ShowDockPanel(form);
            var workspace = new SettingsWorkspace(dock);
            workspace.BuildDefaultLayout();
            var menu = dock.Contents.OfType<UtilitySelectorPane>().Single();
            foreach (var button in menu.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>())
            {
                button.PerformClick();
                Application.DoEvents();
            }

            Assert.Equal(10, dock.Contents.Count);
            Assert.Contains(dock.Contents, c => c is WarehouseScopePane);
            Assert.Contains(dock.Contents, c => c is YamlLoaderPane);
            Assert.Contains(dock.Contents, c => c is EsiLoaderPane);
        }
        finally
        {
            typeof(CoreState).GetProperty(nameof(CoreState.Preview))!.SetValue(AppState.Get, false);
        }
    }

    /// <summary>
    /// Application Update compares the installed versions with the update catalogue of the account
    /// server's stand-in.
    /// </summary>
    [Fact]
    public async Task ApplicationUpdateComparesTheInstalledVersionsWithTheCatalogue()
    {
        await SeededState.Start();
        var state = AppState.Get;
        // The main window's presenter, as the program makes it; the window itself is not needed.
        state.MainPresenter = new MainFormPresenter((GalraTecAppBase)FormatterServices.GetUninitializedObject(typeof(GalraTecApp)));
        state.MainViewModel = state.MainPresenter.ViewModel;
        state.DB.SetEntityVersion(GuruVersionType.SDE, "2026.11.01");

        var presenter = new AppUpdatePresenter();
        try { await presenter.CheckForUpdates(); }
        finally
        {
            // The main presenter listens to the account manager; a new one leaves it behind.
            state.MainPresenter = null;
            state.Events.OnRun();
        }

        var vm = presenter.ViewModel;
        Assert.Equal("2026.11.01", vm.InstalledSdeVersion);
        Assert.Equal("application is up to date", vm.NewAppVersionText);
        Assert.Equal("new sde version available", vm.NewSdeVersionText);
    }

    /// <summary>
    /// Esi sync profiles: a new profile joins the built-in one in the list, and deleting it takes it
    /// off the list and out of the database.
    /// </summary>
    [Fact]
    public async Task EsiSyncListsANewProfileUntilItIsDeleted()
    {
        await SeededState.Start();
        var db = AppState.Get.DB;
        // What New Profile stores once its name dialog is answered.
        var profile = new SyncProfileModel { Name = "Hauling", Enabled = true };
        db.StoreNewSyncProfile(profile);

        var presenter = new EsiSyncSettingsPresenter();
        var vm = presenter.ViewModel;
        SeededProgram.Until(() => vm.ProfileList?.Count == 3);
        Assert.Equal(["no profile selected", "Standard Esi Sync (built-in)", "Hauling"], vm.ProfileList.Select(o => o.Name));
        // Picking it builds its module tree: the pilot's own modules under its node.
        vm.SelectedProfile = profile.ProfileId;
        SeededProgram.Until(() => vm.ModuleList != null);
        var pilot = vm.ModuleList.Single(n => n.Name == "Characters").Children.Single();
        Assert.Equal("Tavi Ostrava", pilot.Name);
        Assert.Contains(pilot.Children, n => n.Name == "Wallet Balance");

        await presenter.DeleteProfile(profile.ProfileId);
        Assert.Equal(["no profile selected", "Standard Esi Sync (built-in)"], vm.ProfileList.Select(o => o.Name));
        Assert.False(db.GetSyncProfiles().ContainsKey(profile.ProfileId));
    }

    /// <summary>
    /// Adding an NPC market: the dialog lists the stations of the picked system, and picking one
    /// fetches its region's orders from the stand-in.
    /// </summary>
    [Fact]
    public async Task NpcMarketDialogVerifiesThePickedStationsMarket()
    {
        await SeededState.Start();
        var presenter = new MarketSettingsPresenter();
        var add = presenter.AddNpcMarketViewModel;
        add.SelectedSystem = 30000142;
        await presenter.AddNpcMarketSystemChanged();

        Assert.True(await presenter.AddNpcMarketSelected(add.StationList.Single(s => s.StationId == 60003760)));
        Assert.Equal("Station market orders updated sucessfully", add.MarketStatus);
        Assert.Equal(10000002, add.RegionId);
    }

    /// <summary>
    /// Station Search in the NPC market dialog asks the stand-in, as the first listed character,
    /// for the stations by name, and lists those of the picked system that the static data lacks.
    /// </summary>
    [Fact]
    public async Task NpcMarketStationSearchListsTheSystemsStationsFoundOnEsi()
    {
        await SeededState.Start();
        var presenter = new MarketSettingsPresenter();
        var add = presenter.AddNpcMarketViewModel;
        add.SelectedSystem = 30000144;
        await presenter.AddNpcMarketSystemChanged();
        Assert.Empty(add.StationList);

        await presenter.AddNpcStationSearchClicked("Perimeter");
        var station = Assert.Single(add.StationList);
        Assert.Equal((60003757, "Perimeter II - Moon 1 - Caldari Navy Logistic Support", 10000002), (station.StationId, station.Name, station.RegionId));
    }

    /// <summary>
    /// Deleting one of two NPC markets in one region takes it off the list of NPC markets; the other
    /// stays.
    /// </summary>
    [Fact]
    public async Task DeletingAnNpcMarketThatSharesItsRegionTakesItOffTheList()
    {
        await SeededState.Start();
        var db = AppState.Get.DB;
        await AppState.Get.Business.GetStationAsync(60003757);
        db.StoreStation(new EsiSharp.Station { StationId = 60003758, Name = "Perimeter III - Caldari Navy Assembly Plant", TypeId = 1529, SystemId = 30000144, RegionId = 10000002, Owner = 1000035, Servcies = [] });
        foreach (var id in new[] { 60003757, 60003758 })
            db.StoreNewNpcMarket(new NpcMarketModel { StationId = id, Name = id.ToString(), OwnerId = 1000035, SystemId = 30000144, RegionId = 10000002 });

        var presenter = new MarketSettingsPresenter();
        SeededProgram.Until(() => presenter.NpcMarketsViewModel.NpcMarkets?.Count == 2);
        await presenter.DeleteNpcMarket(presenter.NpcMarketsViewModel.NpcMarkets.Single(m => m.StationId == 60003758));

        Assert.Equal([60003757], db.GetNpcMarketOptions().Select(m => m.StationId));
    }

    /// <summary>
    /// Market Settings: the NPC Markets tab opens after the read-only Base Sales Tax box, which shows
    /// its rate as a percent, had the focus.
    /// </summary>
    [Fact]
    public async Task MarketSettingsOpensTheNpcMarketsTabFromTheReadOnlyTaxBox()
    {
        await SeededState.Start();
        using var form = new Form { Size = new Size(1200, 800) };
        var dock = ShowDockPanel(form);
        var pane = new MarketSettingsPane(new MarketSettingsPresenter());
        pane.Show(dock);
        Application.DoEvents();
        var tabs = (TabControl)pane.Controls.Find("tabHost", true).Single();
        var taxBox = pane.Controls.Find("baseSalesTaxValue", true).Single();
        Assert.True(taxBox.Focus());

        // As a click on the tab: the tabs take the focus, then the tab opens.
        tabs.Focus();
        tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == "NPC Markets");
        Application.DoEvents();

        Assert.True(tabs.Focused);
        Assert.Equal("NPC Markets", tabs.SelectedTab.Text);
    }

    /// <summary>
    /// Accounting: the Wallet Journal Report, opened as its tool opens it and not built, whose tree
    /// and empty-list message are still null, lets its window validate, as a click outside it or
    /// a close request does.
    /// </summary>
    [Fact]
    public async Task AnUnbuiltJournalReportLetsItsWindowValidate()
    {
        await SeededState.Start();
        using var form = new Form { Size = new Size(1200, 800) };
        var dock = ShowDockPanel(form);
        var pane = new JournalPivotPane(new JournalPivotPresenter(new AccountingWorkspace(dock)));
        pane.Show(dock, DockState.Document);
        pane.Activate();
        Application.DoEvents();

        Assert.True(form.ValidateChildren());
    }

    /// <summary>
    /// The tax level sets the fees from the base rates: the manual level takes them as they are, the
    /// perfect-skills levels lower sales tax and broker fee and raise the relist discount. The test
    /// ends on the default level, with the default fees.
    /// </summary>
    [Fact]
    public void TaxLevelSetsTheFeesFromTheBaseRates()
    {
        SeededState.UiState();
        var vm = new MarketTaxesViewModel();
        vm.TaxConfig = 0;
        Assert.Equal((vm.BaseSalesTax, vm.BaseBrokerFee, vm.BaseRelistDiscount), (vm.SalesTax / 100, vm.NpcBrokerFee / 100, vm.RelistDiscount / 100));
        vm.TaxConfig = 2;
        Assert.Equal((vm.BaseSalesTax * 0.45m, vm.BaseBrokerFee - 0.02m, vm.BaseRelistDiscount + 0.3m), (vm.SalesTax / 100, vm.NpcBrokerFee / 100, vm.RelistDiscount / 100));
        vm.TaxConfig = 1;
        Assert.Equal((vm.BaseSalesTax * 0.45m, vm.BaseBrokerFee - 0.015m, vm.BaseRelistDiscount + 0.3m), (vm.SalesTax / 100, vm.NpcBrokerFee / 100, vm.RelistDiscount / 100));
    }

    /// <summary>
    /// A new accounting group offers the pilot among the unassigned members; adding it moves it to
    /// the group's members and into the database.
    /// </summary>
    [Fact]
    public async Task AccountingGroupTakesThePilotFromTheUnassigned()
    {
        var uc = await SeededState.Start();
        // What New Group stores once its name dialog is answered.
        var group = new AccountingGroupModel { Name = "Traders" };
        AppState.Get.DB.CreateAccountingGroup(group, true);

        var presenter = new AccountingGroupsPresenter();
        var vm = presenter.AllGroupsViewModel;
        SeededProgram.Until(() => vm.AccountingGroups != null);
        vm.SelectedGroup = vm.AccountingGroups.Single(g => g.Id == group.Id);
        SeededProgram.Until(() => vm.Unselected != null);
        var pilot = vm.Unselected.Single(n => n.MemberType == AccountingGroupMemberType.Character).Children.Single(n => n.MemberId == uc.CharacterId);
        await presenter.AddGroupMembers(new[] { pilot });

        Assert.Contains(pilot, vm.GroupMembers.Single(n => n.MemberType == AccountingGroupMemberType.Character).Children);
        Assert.True(AppState.Get.DB.GetAccountingGroups()[group.Id].Members.ContainsKey(uc.CharacterId));
    }

    /// <summary>
    /// Accounting Groups: once the groups list's selection empties, as after Delete Group, no group
    /// stays selected.
    /// </summary>
    [Fact]
    public async Task AccountingGroupsListWithNoSelectionLeavesNoGroupSelected()
    {
        await SeededState.Start();
        var group = new AccountingGroupModel { Name = "Haulers" };
        AppState.Get.DB.CreateAccountingGroup(group, true);
        using var form = new Form { Size = new Size(1200, 800) };
        var dock = ShowDockPanel(form);
        var presenter = new AccountingGroupsPresenter();
        var pane = new AccountingGroupsPane(presenter);
        pane.Show(dock);
        var vm = presenter.AllGroupsViewModel;
        SeededProgram.Until(() => vm.AccountingGroups != null);
        var list = (ObjectListView)pane.Controls.Find("groupsListView", true).Single();
        list.SelectedObject = vm.AccountingGroups.Single(g => g.Id == group.Id);
        Application.DoEvents();
        Assert.Equal("Haulers", vm.GroupTitle);

        list.SelectedIndex = -1;
        Application.DoEvents();

        Assert.Null(vm.SelectedGroup);
        Assert.Equal("(no group selected)", vm.GroupTitle);
    }

    /// <summary>
    /// Warehouse Scopes: switching between two scopes of the same owner group still lists the
    /// group's locations that the scope lacks.
    /// </summary>
    [Fact]
    public async Task WarehouseScopeOfTheSameGroupListsTheUnassignedLocations()
    {
        await SeededState.Start();
        int groupId = AppState.Get.DB.GetAccountingGroups().Values.First().Id;
        AppState.Get.DB.CreateAssetScope(new AssetScopeModel { Name = "North", GroupId = groupId });
        AppState.Get.DB.CreateAssetScope(new AssetScopeModel { Name = "South", GroupId = groupId });
        var presenter = new WarehouseScopesPresenter();
        var vm = presenter.ScopesViewModel;
        SeededProgram.Until(() => vm.ScopeList != null);
        await presenter.RefreshScopesView();
        vm.SelectedScope = vm.ScopeList.Single(s => s.Name == "North");
        Assert.NotNull(vm.Unselected);

        vm.SelectedScope = vm.ScopeList.Single(s => s.Name == "South");

        Assert.NotNull(vm.Unselected);
    }

    /// <summary>
    /// Miscellaneous: "Open in Windows Explorer..." hands the data folder to the desktop's opener,
    /// which on Linux is xdg-open (here a script on the PATH that notes what it was given).
    /// </summary>
    [Fact]
    public void OpenFolderHandsTheDataFolderToTheDesktopsOpener()
    {
        SeededState.UiState();
        string bin = Core.TestCoreState.NewDataFolder();
        File.WriteAllText(bin + "xdg-open", $"#!/bin/sh\necho \"$1\" > {bin}opened\n");
        System.Diagnostics.Process.Start("chmod", $"+x {bin}xdg-open").WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try
        {
            using var pane = new GeneralPane(new GeneralPresenter());
            pane.Show();
            ((Button)pane.Controls.Find("dataFolderButton", true).Single()).PerformClick();
            SeededProgram.Until(() => File.Exists(bin + "opened") && File.ReadAllText(bin + "opened").Length > 0);
        }
        finally { Environment.SetEnvironmentVariable("PATH", path); }
        Assert.Equal(AppState.Get.DataFolder, File.ReadAllText(bin + "opened").Trim());
    }
}
