/*
 * Serves as the main window's code-behind. The constructor themes the window and creates a
 * one-minute timer, OnLoad restores the saved window bounds, and OnClosing writes them back.
 * SetPresenter has to run before Load, because Load binds the form's properties to the presenter's
 * view model. From then on the property setters turn view-model values into status strip, toolbar
 * and sync-menu state. After the form is shown it picks a starting workspace and starts the timer,
 * whose ticks move to the UI thread to refresh both clocks and the sync-age label.
 */
using System.ComponentModel;
using System.Diagnostics;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI;

internal partial class MainForm : Form
{
    /// <summary>
    /// Parsed with Version.Parse in several places, so it must stay a dotted version string.
    /// Versions compare field by field: 2.1.253 against 2.1.260 counts as older, which marks an
    /// update as available.
    /// </summary>
    private const string InstalledVersion = "2.1.253";

    /// <summary>
    /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why EveTime_Tick has to
    /// marshal to the UI thread. At 60000 ms the HH:mm clocks can lag by up to a minute.
    /// </summary>
    private readonly System.Timers.Timer _timer;
    /// <summary>
    /// Stays null until SetPresenter runs, yet Bind, several property setters and most handlers
    /// dereference it.
    /// </summary>
    private MainFormPresenter _presenter = null;
    /// <summary>
    /// Holds the last value accepted by the UpdateInfo setter. StatusVersionLabel_Click reads it to
    /// decide whether to show the update panel without fetching again.
    /// </summary>
    private PackageUpdateInfo _updateInfo = null;
    private bool _fresh = false;

    /// <summary>
    /// InitializeComponent must come first, because every later line touches designer-created
    /// controls. The timer is only created here; it is hooked up and started in MainForm_Shown.
    /// </summary>
    internal MainForm()
    {
        InitializeComponent();

        DarkModeSupport.ThemeAllControls(rightToolStrip);

        // The dock panel's handle may not exist yet, so its dark explorer theme is applied from
        // this event once the handle is created.
        dockPanel.HandleCreated += DockPanel_HandleCreated;

        _ = CurrentAutoScaleDimensions;
        _timer = new System.Timers.Timer(60000);
        UpdateStyles(StyleManager.Get.CurrentStyleTable);
    }

    /// <summary>
    /// The dark-mode window attributes need a native handle, so they are set only after the base
    /// class has created one.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        DarkModeSupport.UseImmersiveDarkMode(Handle, true);
        DarkModeSupport.SetDarkModeExplorer(Handle);
    }

    /// <summary>
    /// RestoreBounds is saved for a maximized or minimized window because Location and Size then
    /// describe that state rather than the normal window. Restoring the normal bounds lets the form
    /// come back at its real size.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
        base.OnClosing(e);

        if (WindowState == FormWindowState.Maximized) {
            Settings.Default.Location = RestoreBounds.Location;
            Settings.Default.Size = RestoreBounds.Size;
            Settings.Default.Maximized = true;
            Settings.Default.Minimized = false;

        }
        else if (WindowState == FormWindowState.Normal) {
            Settings.Default.Location = Location;
            Settings.Default.Size = Size;
            Settings.Default.Maximized = false;
            Settings.Default.Minimized = false;
        }
        else {
            Settings.Default.Location = RestoreBounds.Location;
            Settings.Default.Size = RestoreBounds.Size;
            Settings.Default.Maximized = false;
            Settings.Default.Minimized = true;
        }


        // Cleared on every close, so the next OnLoad takes the restore branch.
        Settings.Default.FirstLaunch = false;
        Settings.Default.Save();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // When the flag is set, Upgrade pulls in values from an earlier settings store, and the
        // flag is saved again.
        if (Settings.Default.FirstLaunch) {
            Settings.Default.Upgrade();
            Settings.Default.FirstLaunch = true;
            Settings.Default.Save();
        }

        // StartPosition is switched to Manual because otherwise the designer's CenterScreen
        // setting would override the saved Location. In the maximized and minimized branches,
        // Location and Size are applied around the WindowState change so the saved normal bounds
        // are kept for later.
        if (!Settings.Default.FirstLaunch) {
            StartPosition = FormStartPosition.Manual;
            if (Settings.Default.Maximized) {
                Location = Settings.Default.Location;
                WindowState = FormWindowState.Maximized;
                Size = Settings.Default.Size;
            }
            else if (Settings.Default.Minimized) {
                Location = Settings.Default.Location;
                WindowState = FormWindowState.Minimized;
                Size = Settings.Default.Size;
            }
            else {
                Location = Settings.Default.Location;
                Size = Settings.Default.Size;
            }
        }
    }

    private void DockPanel_HandleCreated(object sender, EventArgs e)
    {
        DarkModeSupport.SetDarkModeExplorer(dockPanel.Handle);
    }

    /// <summary>
    /// Must be called before the form loads; the update notification panel receives the same
    /// presenter.
    /// </summary>
    internal void SetPresenter(MainFormPresenter presenter)
    {
        _presenter = presenter;
        appUpdateUserControl.SetPresenter(_presenter);
    }

    private void AppUpdateuc1_Dismissed()
    {
        appUpdateUserControl.Visible = false;
    }

    internal NavigationBar NavigationBar => navigationBar;

    internal DockPanel DockPanel => dockPanel;

    private void MainForm_Load(object sender, EventArgs e)
    {
        Bind();
    }

    /// <summary>
    /// Binds the presenter's view model to the form; SetPresenter must have run before Load.
    /// </summary>
    private void Bind()
    {
        var vm = _presenter.ViewModel;
        // Each call pairs a form property with a view-model property by name. The form-side
        // targets are the setters below, so their logic runs whenever the binding pushes a value.
        this.Bind(nameof(Text), vm, nameof(vm.Title));
        this.Bind(nameof(StatusText), vm, nameof(vm.StatusText));
        this.Bind(nameof(FreshDatabase), vm, nameof(vm.FreshDatabase));
        this.Bind(nameof(LicenseText), vm, nameof(vm.LicenseText));
        this.Bind(nameof(EsiSyncDate), vm, nameof(vm.EsiSyncDate));
        this.Bind(nameof(SyncProfiles), vm, nameof(vm.SyncProfiles));
        this.Bind(nameof(EsiSyncProgressEnabled), vm, nameof(vm.EsiSyncProgressEnabled));
        this.Bind(nameof(UpdateInfo), vm, nameof(vm.UpdateInfo));
        // The ToolStripProgressBar wraps a real ProgressBar control, and that inner control's
        // Value is the one bound.
        updateAllProgressBar.ProgressBar.Bind(nameof(ProgressBar.Value), vm, nameof(vm.EsiSyncProgressValue));
        appUpdateUserControl.Bind(nameof(Visible), vm, nameof(vm.ShowAlertPanel));
    }

    /// <summary>
    /// A fresh database opens the setup wizard; otherwise the Characters workspace opens. Both
    /// clocks are filled right away because the first tick arrives only a full minute after the
    /// timer is enabled.
    /// </summary>
    private void MainForm_Shown(object sender, EventArgs e)
    {
        navigationBar.SelectWorkspace(AppState.Get.FreshDatabase
            ? WorkspaceKey.SetupWizard : WorkspaceKey.Characters);
        _timer.Elapsed += new System.Timers.ElapsedEventHandler(EveTime_Tick);
        _timer.AutoReset = true;
        _timer.Enabled = true;
        statusEveTime.Text = DateTime.UtcNow.ToString("HH:mm");
        statusLocalTime.Text = DateTime.Now.ToString("HH:mm");
    }

    /// <summary>
    /// If Elapsed arrives on a pool thread, Invoke re-runs this method on the UI thread with the
    /// same arguments, and the return stops the pool-thread call from touching controls. Each tick
    /// also re-renders the time since the last sync.
    /// </summary>
    private void EveTime_Tick(object sender, System.Timers.ElapsedEventArgs e)
    {
        if (InvokeRequired) {
            Invoke(new Action<object, System.Timers.ElapsedEventArgs>(EveTime_Tick), [sender, e]);
            return;
        }

        statusEveTime.Text = DateTime.UtcNow.ToString("HH:mm");
        statusLocalTime.Text = DateTime.Now.ToString("HH:mm");
        UpdateEsiSyncDate();
    }

    /// <summary>
    /// The status strip assignments come after SetToolStripStyle, so the fixed dark colours and
    /// System render mode are what remain on it.
    /// </summary>
    private void UpdateStyles(StyleTable styleTable)
    {
        BackColor = styleTable.BackColor;
        styleTable.SetToolStripStyle(menuStrip);
        styleTable.SetToolStripStyle(mainToolStrip);
        styleTable.SetToolStripStyle(rightToolStrip);
        styleTable.SetToolStripStyle(statusStrip);

        dockPanel.Theme = styleTable.DockTheme;
        dockPanel.BackColor = styleTable.PaneBackColor;
        navigationBar.BackColor = styleTable.NaviBarBackColor;

        statusStrip.RenderMode = ToolStripRenderMode.System;
        statusStrip.BackColor = Color.FromArgb(28, 28, 28);
        statusStrip.ForeColor = Color.White;
        DarkModeSupport.SetDarkMode(dockPanel.Handle);
        DarkModeSupport.ThemeAllControls(dockPanel);
    }

    /// <summary>
    /// A null value while the view model reports UpdateInfoError turns the label into a yellow
    /// "unavailable" link and returns without storing anything. Passing the same reference again
    /// does nothing. Otherwise value.Version must parse, or Version.Parse throws. Example:
    /// installed 2.1.253 against 2.1.253 gives a green, non-link "Latest Version"; against 2.2.0 it
    /// gives a yellow "New version available" link.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public PackageUpdateInfo UpdateInfo
    {
        set
        {
            if (value is null && _presenter.ViewModel.UpdateInfoError) {
                statusVersionLabel.LinkColor = Color.Yellow;
                statusVersionLabel.LinkBehavior = LinkBehavior.HoverUnderline;
                statusVersionLabel.IsLink = true;
                statusVersionLabel.Text = "Update info unavailable...";

                _presenter.ViewModel.StatusText = "Unable to retrieve update information. Try again later.";
                return;
            }

            if (_updateInfo == value) return;
            _updateInfo = value;

            // The tooltip always lists the installed and stable versions, and adds a preview line
            // only when preview info exists.
            string s = $"Installed: {InstalledVersion}\nLatest Stable: {_presenter.ViewModel.StableUpdateInfo.Version}";
            if (_presenter.ViewModel.PreviewUpdateInfo is not null) {
                s += $"\nLatest Preview: {_presenter.ViewModel.PreviewUpdateInfo.Version}";
            }
            statusVersionLabel.ToolTipText = s;

            var installedVersion = Version.Parse(InstalledVersion);
            var latestVersion = Version.Parse(_updateInfo.Version);

            if (installedVersion >= latestVersion) {
                statusVersionLabel.ForeColor = Color.LawnGreen;
                statusVersionLabel.IsLink = false;
                statusVersionLabel.Text = "Latest Version";
            }
            else {
                statusVersionLabel.LinkColor = Color.Yellow;
                statusVersionLabel.LinkBehavior = LinkBehavior.HoverUnderline;
                statusVersionLabel.IsLink = true;
                statusVersionLabel.Text = "New version available...";
            }
        }
        get { return _updateInfo; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string StatusText
    {
        set { toolStripStatusLabel.Text = value; }
        get { return toolStripStatusLabel.Text; }
    }

    /// <summary>
    /// True disables the navigation bar, the main toolbar and the status strip. The right-hand
    /// toolbar (links, About, Reset Layout) is not touched, so it stays usable.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FreshDatabase
    {
        set
        {
            _fresh = value;
            if (_fresh) {
                navigationBar.Enabled = false;
                mainToolStrip.Enabled = false;
                statusStrip.Enabled = false;
            }
            else {
                navigationBar.Enabled = true;
                mainToolStrip.Enabled = true;
                statusStrip.Enabled = true;
            }
        }
        get { return _fresh; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string LicenseText { set { statusSubscriptionLabel.Text = value; } get => statusSubscriptionLabel.Text; }

    /// <summary>
    /// The incoming value is ignored; setting it only re-renders the label from the view model's
    /// own EsiSyncDate.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DateTime EsiSyncDate { set => UpdateEsiSyncDate(); get => DateTime.MinValue; }

    /// <summary>
    /// Starts as an empty list, so the first bound list, being a different reference, triggers a
    /// rebuild.
    /// </summary>
    private List<SyncProfileModel> _syncProfiles = [];

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<SyncProfileModel> SyncProfiles
    {
        // Only a new list reference rebuilds the drop-down; changing the same list in place keeps
        // the old menu. Tags hold ProfileId and are unboxed as short in the click handlers, so
        // ProfileId must be a short. With no default profile, the split button's Tag stays
        // (short)0.
        set
        {
            if (value == _syncProfiles) return;
            _syncProfiles = value;
            var list = updateAllButton.DropDownItems;

            list.Clear();
            updateAllButton.Tag = (short)0;

            int count = 0;

            var setDefaultMenu = new ToolStripMenuItem("Set Default Profile...");
            setDefaultMenu.DropDownItemClicked += SetDefaultMenu_DropDownItemClicked;

            // index is the insert point for user profiles at the top, and count is the total built
            // so far, where system profiles and trailing items go. Example: user A, system S, user
            // B: A at 0 with a separator after it, S at 2, B at 1, giving A, B, separator, S.
            // Without user profiles no separator is placed.
            if (_syncProfiles is not null && _syncProfiles.Count > 0) {
                int index = 0;
                foreach (var syncProfile in _syncProfiles) {
                    var menuItem = new ToolStripMenuItem(syncProfile.Name, null, UpdateAllButton_Click) {
                        Tag = syncProfile.ProfileId,
                        // Mono's menus hand the theme's renderer no check image, which it draws, so
                        // there the default goes unmarked.
                        Checked = syncProfile.IsDefault && Environment.OSVersion.Platform != PlatformID.Unix
                    };

                    if (syncProfile.IsDefault) {
                        updateAllButton.Tag = syncProfile.ProfileId;
                    }
                    else {
                        // Only non-default profiles can be picked as the new default. If there are
                        // none, the submenu is never added.
                        var sdi = setDefaultMenu.DropDownItems;
                        sdi.Add(new ToolStripMenuItem(syncProfile.Name) { Tag = syncProfile.ProfileId });
                    }

                    if (syncProfile.SystemProfile) {
                        list.Insert(count++, menuItem);
                        continue;
                    }

                    list.Insert(index++, menuItem);
                    count++;

                    if (index == 1) {
                        list.Insert(index, new ToolStripSeparator());
                        count++;
                    }
                }
            }

            list.Insert(count++, new ToolStripSeparator());

            if (setDefaultMenu.DropDownItems.Count > 0) {
                list.Insert(count++, setDefaultMenu);
            }

            list.Insert(count++, new ToolStripMenuItem("Manage Sync Settings...", null, ManageSyncProfilesButton_Click));
        }
        get => _syncProfiles;
    }

    private async void UpdateAllButton_Click(object sender, EventArgs e)
    {
        // The split-button face (Tag = default profile id or 0) and every profile menu item both
        // route here, and the sender's Tag supplies the profile id. Exceptions outside the filter
        // still escape this handler.
        if (sender is not ToolStripItem menuItem) {
            return;
        }

        // The sync repeats only while the user picks Retry on an EsiException; the licence stop and
        // the other errors the error box knows are shown here too, since on Mono an exception that
        // escapes an async void handler is lost. The finally block re-enables the button after
        // every pass, including the last.
        while (true) {
            try {
                updateAllButton.Enabled = false;
                var syncProfileId = (short)menuItem.Tag;
                await _presenter.EsiSync(syncProfileId);
                break;
            }
            catch (Exception ex) when (ex is EsiSharp.EsiException || EsiErrorUiHelper.CanHandleException(ex)) {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) != DialogResult.Retry) {
                    break;
                }
            }
            finally {
                updateAllButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// The clicked item's Tag is the profile id stored when SyncProfiles built the submenu. The
    /// drop-down is closed only after the presenter call finishes.
    /// </summary>
    private async void SetDefaultMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        await _presenter.SetDefaultProfile((short)e.ClickedItem.Tag);
        updateAllButton.DropDown.Close();
    }

    /// <summary>
    /// EsiSyncDate is subtracted from UtcNow, so it is treated as UTC. The label uses the whole
    /// days, hours or minutes part: 26 h reads "1 day ago", 3 h 10 m reads "3 hours ago", 90 s
    /// reads "1 minute ago". A future date gives a negative span, which falls through to "Just
    /// updated".
    /// </summary>
    private void UpdateEsiSyncDate()
    {
        if (InvokeRequired) {
            Invoke(UpdateEsiSyncDate);
            return;
        }

        var viewModel = _presenter.ViewModel;
        var timeSinceLastSync = DateTime.UtcNow - viewModel.EsiSyncDate;
        string text = null;

        if (viewModel.EsiSyncDate == DateTime.MinValue) { text = "never synced"; }
        else if (timeSinceLastSync.TotalDays >= 2) { text = $"{timeSinceLastSync.Days} days ago"; }
        else if (timeSinceLastSync.TotalDays >= 1) { text = $"{timeSinceLastSync.Days} day ago"; }
        else if (timeSinceLastSync.TotalHours >= 2) { text = $"{timeSinceLastSync.Hours} hours ago"; }
        else if (timeSinceLastSync.TotalHours >= 1) { text = $"{timeSinceLastSync.Hours} hour ago"; }
        else if (timeSinceLastSync.TotalMinutes >= 2) { text = $"{timeSinceLastSync.Minutes} minutes ago"; }
        else if (timeSinceLastSync.TotalMinutes >= 1) { text = $"{timeSinceLastSync.Minutes} minute ago"; }
        else { text = "Just updated"; }

        // The dot colour uses its own thresholds: 4 h red, 2 h orange, 1 h yellow, 30 min green,
        // otherwise fresh. A never-synced MinValue gives a huge span and so shows red.
        Image image = null;
        if (timeSinceLastSync.TotalHours >= 4) { image = syncRed; }
        else if (timeSinceLastSync.TotalHours >= 2) { image = syncOrange; }
        else if (timeSinceLastSync.TotalHours >= 1) { image = syncYellow; }
        else if (timeSinceLastSync.TotalMinutes >= 30) { image = syncGreen; }
        else { image = syncFresh; }

        lastEsiSyncLabel.Text = text;
        lastEsiSyncLabel.Image = image;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool EsiSyncProgressEnabled
    {
        get => updateAllProgressBar.Visible;
        // While progress is shown, the sync button is disabled so the bound flag blocks a second
        // sync from the toolbar.
        set
        {
            updateAllProgressBar.Visible = value;
            updateAllButton.Enabled = !value;
        }
    }

    /// <summary>
    /// The ToolTip is set to owner-draw, so nothing appears unless this handler paints the
    /// background, border and text.
    /// </summary>
    private void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
    {
        e.DrawBackground();
        e.DrawBorder();
        e.DrawText(TextFormatFlags.Default);
    }

    private void StatusVersionLabel_MouseHover(object sender, EventArgs e)
    {
        // Shown on the status strip at x equal to the spring label's width, which is roughly where
        // the version label begins, and 80 pixels above the strip. MouseLeave hides it from the
        // same control.
        toolTip.Show(statusVersionLabel.ToolTipText, statusStrip, toolStripStatusLabel.Size.Width, -80);
    }

    private void StatusVersionLabel_MouseLeave(object sender, EventArgs e)
    {
        toolTip.Hide(statusStrip);
    }

    /// <summary>
    /// If the stored update info is already newer than the installed version, the update panel is
    /// shown without fetching. Otherwise the latest info is fetched, and the status text reports a
    /// failure (null), a newer version, or that this is the latest.
    /// </summary>
    private async void StatusVersionLabel_Click(object sender, EventArgs e)
    {
        _presenter.ViewModel.StatusText = string.Empty;

        if (_updateInfo is not null && Version.TryParse(_updateInfo.Version, out var availableVersion)
            && Version.Parse(InstalledVersion) < availableVersion) {
            appUpdateUserControl.Visible = true;
            return;
        }

        statusVersionLabel.Text = "Looking for updates...";

        var updateInfo = await _presenter.CheckUpdateInfo(false, false).ConfigureAwait(false);
        if (updateInfo is null) {
            _presenter.ViewModel.StatusText = "Unable to retrieve update information. Try again later.";
            return;
        }

        var runningVersion = Version.Parse(InstalledVersion);
        var latestVersion = Version.Parse(updateInfo.Version);

        if (runningVersion < latestVersion) {

            _presenter.ViewModel.StatusText =
                "Click the version information to download the new version --->";
            return;
        }

        _presenter.ViewModel.StatusText = "You are running the latest version.";
    }

    /// <summary>
    /// The URL is chosen by comparing the sender to each button by reference; any other sender
    /// yields null and nothing opens. UseShellExecute hands the URL to the shell so the default
    /// browser opens it.
    /// </summary>
    private void OpenUrlStripLabel_Click(object sender, EventArgs e)
    {
        if (sender is not ToolStripButton stripLabel) {
            return;
        }

        var url = stripLabel == openDiscordServerButton ? "https://chat.example/invite"
            : stripLabel == openYouTubeChannelButton ? "https://video.example/channel"
            : stripLabel == shopMarkeeDragon ? "https://store.markeedragon.com/affiliate.php?id=AFFILIATE_ID"
            : stripLabel == shopEveOnline ? "https://store.eveonline.com/"
            : null;

        if (url is null) { return; }

        Process.Start(new ProcessStartInfo($"{url}") { UseShellExecute = true });
    }

    /// <summary>
    /// The cursor is converted to main toolbar client coordinates, moved 80 pixels down so the tip
    /// sits below the toolbar, and shown on the form. ToolStripItem_MouseLeave hides it from that
    /// same form.
    /// </summary>
    private void ToolStripItem_MouseHover(object sender, EventArgs e)
    {
        if (sender is not ToolStripItem stripItem) return;
        var p1 = Cursor.Position;
        var p2 = mainToolStrip.PointToClient(p1);
        p2.Offset(0, 80);
        toolTip.Show(stripItem.ToolTipText, this, p2);
    }

    private void ToolStripItem_MouseLeave(object sender, EventArgs e)
    {
        toolTip.Hide(this);
    }

    private void ResetLayoutButton_Click(object sender, EventArgs e)
    {
        // Cancel or closing the box returns before the layout is touched; only OK calls
        // ResetLayout.
        if (AppState.Get.App.ShowMessagebox("Reset Worskpace Layouts",
            "This action will reset workspace layouts." + Environment.NewLine +
            "This is handy if some of the windows no longer appear as expected." + Environment.NewLine +
            Environment.NewLine + "GalraTec! will restart as part of the procedure." + Environment.NewLine +
            "Click Ok if you want to proceed.", GalraTecMessageBox.IconType.Question, DialogResult.OK, DialogResult.Cancel) != DialogResult.OK)
            return;

        AppState.Get.WorkspaceMgr.ResetLayout();
    }

    private void AboutButton_Click(object sender, EventArgs e)
    {
        // The using disposes the form once the modal ShowDialog returns, since closing a dialog
        // does not dispose it.
        using var aboutForm = new AboutForm();

        aboutForm.ShowDialog();
    }

    /// <summary>
    /// Also wired to the Login menu item; both open the AccountManager page with no workspace key.
    /// </summary>
    private async void StatusSubscriptionLabel_Click(object sender, EventArgs e)
    {
        await AppState.Get.App.Navigate(WorkspaceKey.None, "AccountManager");
    }

    private void ManageSyncProfilesButton_Click(object sender, EventArgs e)
    {
        AppState.Get.App.Navigate(WorkspaceKey.None, "EsiSync");
    }

    private void UpdateAllButton_DropDownOpening(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Static images shared by all instances, picked by the age thresholds in UpdateEsiSyncDate.
    /// </summary>
    private static Image syncRed = Resources.dotRed;

    private static Image syncOrange = Resources.dotOrange;

    private static Image syncYellow = Resources.dotYellow;

    private static Image syncGreen = Resources.dotGreen2;

    private static Image syncFresh = Resources.dotGreen;

    /// <summary>
    /// Close runs OnClosing, so the window bounds are saved on this path too.
    /// </summary>
    private void QuitAppMenuItem_Click(object sender, EventArgs e)
    {
        Close();
    }
}
