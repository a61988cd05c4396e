/*
 * Shows a docked setup-wizard pane with sections for static data import, character update,
 * database backup, integrity check, station trades, regional stats, compaction and a character
 * token scope list, and passes button and hyperlink actions to a presenter. The constructor builds
 * the controls, applies the current style table, ties control properties to view-model properties
 * by name and then hooks the list view's events. The character list arrives through
 * CharacterScopeList, whose setter reloads the list view. Both async action handlers keep calling
 * the presenter while it throws EsiException and the user picks Retry.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using EsiSharp;
using BrightIdeasSoftware;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

/// <summary>
/// Can only be built with a presenter; the parameterless constructor is private and is reached only
/// through the chained call.
/// </summary>
public class SetupWizardPane : DockContent
{
    /// <summary>
    /// Set once in the internal constructor; the setup, exit and scope-update actions all go
    /// through it.
    /// </summary>
    SetupWizardPresenter _presenter;

    /// <summary>
    /// Backing field for CharacterScopeList; the setter compares it by reference to skip reloading.
    /// </summary>
    List<CharacterPublicScopeItem> _ucScopeList;
    private List<AccountingGroupMemberTreeNode> _groupMembers;

    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)] static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr w, IntPtr l);

    /// <summary>
    /// CreateControl only builds the handle of a visible control. The exit button is made visible
    /// for that call and then put back to its earlier visibility, so its handle exists even while
    /// hidden.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);

        bool exitButtonVisible = exitWizardButton.Visible;
        exitWizardButton.Visible = true;
        exitWizardButton.CreateControl();
        exitWizardButton.Visible = exitButtonVisible;
    }

    /// <summary>
    /// Reading Handle creates the window handle, so the dark-mode calls need InitializeComponent to
    /// have run first.
    /// </summary>
    private SetupWizardPane()
    {
        InitializeComponent();
        DarkModeSupport.SetDarkModeExplorer(Handle);
        DarkModeSupport.SetDarkModeExplorer(welcomeMessage.Handle);
    }

    /// <summary>
    /// The order matters: the chained constructor creates the controls, and only then can style,
    /// bindings and event hooks reach them.
    /// </summary>
    internal SetupWizardPane(SetupWizardPresenter presenter)
        : this()
    {
        _presenter = presenter;

        sdePathValue.AutoSize = true;

        SetStyle(StyleManager.Get.CurrentStyleTable);

        BindModel(presenter.ViewModel);

        // ObjectListView raises FormatCell only when UseCellFormatEvents is true.
        this.accMigCharacterListView.UseCellFormatEvents = true;
        this.accMigCharacterListView.FormatCell += new EventHandler<FormatCellEventArgs>(this.AccMigCharacterListView_FormatCell);

        // The event comes from the UpdateClaim column, which InitializeComponent marks as a
        // hyperlink column.
        this.accMigCharacterListView.HyperlinkClicked += new EventHandler<HyperlinkClickedEventArgs>(this.AccMigCharacterListView_HyperlinkClicked);
    }

    /// <summary>
    /// Re-requests the token for the clicked character row and retries on ESI errors for as long as
    /// the user asks.
    /// </summary>
    private async void AccMigCharacterListView_HyperlinkClicked(object? sender, BrightIdeasSoftware.HyperlinkClickedEventArgs e)
    {
        // Marking the event handled stops the list view's own default hyperlink handling.
        e.Handled = true;
        object userToken = e.Model;

        // A click on a row whose model is not a CharacterPublicScopeItem does nothing.
        if (!(userToken is CharacterPublicScopeItem item))
        {
            return;
        }

        // There is no retry limit. The loop ends on success or when the message box returns
        // anything other than Retry, and exceptions other than EsiException leave the handler.
        while(true)
        {
            try
            {
                await _presenter.UpdateCharacterToken(item);
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) != DialogResult.Retry)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Colours the public-claim cell by text prefix. For example, "Yes" gets the positive colour,
    /// "updated ..." gets yellow, and anything else, such as "No", gets the negative colour. The
    /// checks are case-sensitive StartsWith matches.
    /// </summary>
    private void AccMigCharacterListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        // Cells in every other column keep their default colours.
        if (e.Column != accMigPublicClaimColumn)
            return;

        string value = e.CellValue as string;

        if (value.StartsWith("Yes"))
        {
            e.SubItem.ForeColor = StyleManager.CurrentStyle.PositiveNumber;
        }
        else if (value.StartsWith("updated"))
        {
            e.SubItem.ForeColor = Color.Yellow;
        }
        else
        {
            e.SubItem.ForeColor = StyleManager.CurrentStyle.NegativeeNumber;
        }
    }

    /// <summary>
    /// Gives each control a role from the style table: title, section, label, field, button,
    /// progress bar or list view.
    /// </summary>
    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;


        style.Title(welcomeSection);
        style.Field(welcomeMessage);
        style.Button(setupButton);
        style.Button(exitWizardButton);

        style.Section(sdeSection);
        style.Label(sdePathLabel);
        style.Field(sdePathValue);
        style.Label(sdeVersionLabel);
        style.Field(sdeVersionValue);
        style.Label(sdeStatusLabel);
        style.Field(sdeStatusValue);
        style.Label(sdeDownloadLabel);
        style.Label(sdeUnzipLabel);
        style.Label(sdeImportLabel);

        style.Section(toonUpdateSection);
        style.Label(toonUpdateProgressLabel);


        style.Section(backupSection);
        style.Label(backupStatusLabel);
        style.Field(backupStatusValue);
        style.Label(backupProgressLabel);
        style.Progress(backupProgressBar);

        style.Section(integritySection);
        style.Label(integrityStatusLabel);
        style.Field(integrityStatusValue);
        style.Label(integrityProgressLabel);
        style.Progress(integrityProgressBar);


        style.Section(marketTradesSection);
        style.Label(marketTradesFileLabel);
        style.Field(marketTradesFileValue);
        style.Label(marketTradesVersionLabel);
        style.Field(marketTradesVersionValue);
        style.Label(marketTradesStatusLabel);
        style.Field(marketTradesStatusValue);
        style.Label(marketTradesDownloadLabel);
        style.Progress(marketTradesDownloadProgress);
        style.Label(marketTradesImportLabel);
        style.Progress(marketTradesImportProgress);

        style.Section(regionStatsSection);
        style.Label(regionStatsStatusLabel);
        style.Field(regionStatsStatusValue);
        style.Label(regionStatsProgressLabel);
        style.Progress(regionStatsProgress);

        style.Section(compactSection);
        style.Label(compactStatusLabel);
        style.Field(compactStatusValue);
        style.Label(compactProgressLabel);
        style.Progress(compactProgressBar);


        style.ObjectListViewStyle(accMigCharacterListView, false);
        style.Section(accMigSection);
    }

    /// <summary>
    /// Pairs are given as property-name strings, so the compiler does not catch a renamed
    /// view-model property, and the binding then no longer matches.
    /// </summary>
    private void BindModel(SetupWizardViewModel vm)
    {
        welcomeSection.Bind("Text", vm, "Title");
        setupButton.Bind("Text", vm, "ButtonText");
        setupButton.Bind("Enabled", vm, "SetupButtonEnabled");
        welcomeMessage.Bind("Text", vm, "MessageText");
        exitWizardButton.Bind("Enabled", vm, "ExitButtonEnabled");
        // Enabled and Visible follow the same flag, so the exit button is hidden whenever it is
        // disabled.
        exitWizardButton.Bind("Visible", vm, "ExitButtonEnabled");

        //sde
        sdeLoaderLayoutPanel.Bind("Visible", vm, "SdeVisible", true);
        sdePathValue.Bind("Text", vm, "SdePath");
        sdeVersionValue.Bind("Text", vm, "SdeVersion");
        sdeStatusValue.Bind("Text", vm, "SdeStatus");
        sdeDownloadProgress.Bind("Value", vm, "SdeDownloadProgress");
        sdeUnzipProgress.Bind("Value", vm, "SdeUnzipProgress");
        loadAllProgress.Bind("Style", vm, "SdeImportProgressStyle");
        loadAllProgress.Bind("Value", vm, "SdeImportProgress");

        //toon
        toonUpdateLayoutPanel.Bind("Visible", vm, "ToonUpdateVisible", true);
        // Maximum is bound before Value because a ProgressBar rejects a Value above its current
        // Maximum, which defaults to 100.
        toonUpdateProgress.Bind("Maximum", vm, "ToonUpdateMaximum");
        toonUpdateProgress.Bind("Value", vm, "ToonUpdateProgress");

        //station trades
        marketTradesPanel.Bind("Visible", vm, "StationTradesVisible", true);
        marketTradesFileValue.Bind("Text", vm, "StationTradesFile");
        marketTradesVersionValue.Bind("Text", vm, "StationTradesFileVersion");
        marketTradesStatusValue.Bind("Text", vm, "StationTradesStatus");
        marketTradesDownloadProgress.Bind("Value", vm, "StationTradesDownloadProgress");
        marketTradesImportProgress.Bind("Value", vm, "StationTradesImportProgress");
        marketTradesImportProgress.Bind("Style", vm, "StationTradesImportProgressStyle");

        //regional stats
        regionStatsPanel.Bind("Visible", vm, "RegionStatsVisible", true);
        regionStatsStatusValue.Bind("Text", vm, "RegionStatsStatus");
        regionStatsProgress.Bind("Value", vm, "RegionStatsProgress");
        regionStatsProgress.Bind("Style", vm, "RegionStatsProgressStyle");

        //integrity
        integrityPanel.Bind("Visible", vm, "IntegrityVisible", true);
        integrityStatusValue.Bind("Text", vm, "IntegrityStatus");
        integrityProgressBar.Bind("Value", vm, "IntegrityProgress");
        integrityProgressBar.Bind("Style", vm, "IntegrityProgressStyle");

        //Backup
        backupPanel.Bind("Visible", vm, "BackupVisible", true);
        backupStatusValue.Bind("Text", vm, "BackupStatus");
        backupProgressBar.Bind("Value", vm, "BackupProgress");
        backupProgressBar.Bind("Style", vm, "BackupProgressStyle");

        //Compact
        compactPanel.Bind("Visible", vm, "CompactVisible", true);
        compactStatusValue.Bind("Text", vm, "CompactStatus");
        compactProgressBar.Bind("Value", vm, "CompactProgress");
        compactProgressBar.Bind("Style", vm, "CompactProgressStyle");

        //Character Scope Check
        accMigCharacterListView.Bind("EmptyListMsg", vm, "UserCharactersMsg", true);
        accMigPanel.Bind("Visible", vm, "UserCharacterListVisible", true);
        // Binds the pane's own CharacterScopeList property, so a new UserCharacters list reaches
        // the list view through that setter.
        this.Bind("CharacterScopeList", vm, "UserCharacters", true);
    }

    /// <summary>
    /// Hidden from designer serialization so the designer never writes the list into
    /// InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<CharacterPublicScopeItem> CharacterScopeList
    {
        get
        {
            return _ucScopeList;
        }

        set
        {
            // Assigning the same list instance again does nothing, so changes made inside that
            // list are not shown until a different instance is assigned.
            if (value == _ucScopeList)
                return;

            _ucScopeList = value;

            accMigCharacterListView.BeginUpdate();

            // Clears the selection and scrolls back to the first row only when rows exist.
            if (accMigCharacterListView.Items.Count > 0)
            {
                accMigCharacterListView.SelectedIndex = -1;
                accMigCharacterListView.EnsureVisible(0);
            }

            // Rebuilds the view between BeginUpdate and EndUpdate: clear, drop column filters,
            // load the new objects, sort by Order ascending, then resize the columns to fit.
            accMigCharacterListView.ClearObjects();
            accMigCharacterListView.ResetColumnFiltering();
            accMigCharacterListView.SetObjects(value);
            accMigCharacterListView.Sort(accMigOrderColumn, SortOrder.Ascending);
            accMigCharacterListView.AutoResizeColumns();
            accMigCharacterListView.EndUpdate();
        }
    }

    /// <summary>
    /// Disables the setup button while the presenter's setup jobs run, and retries on ESI errors
    /// while the user chooses Retry.
    /// </summary>
    private async void SdeDownloadNowButtonClick(object sender, EventArgs e)
    {
        try
        {
            while (true)
            {
                try
                {
                    // Disabled again on each attempt, because the button keeps its disabled state
                    // through the retry prompt.
                    this.setupButton.Enabled = false;
                    await _presenter.StartSetupJobs();
                    break;
                }
                catch (EsiException ex)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, ex) != DialogResult.Retry)
                    {
                        break;
                    }
                }
            }
        }
        finally
        {
            // Runs after success, after the user declines a retry, and after any other exception,
            // so the button is always enabled again when the handler ends.
            this.setupButton.Enabled = true;
        }
    }

    /// <summary>
    /// Awaits the presenter's exit call without the retry handling used by the other handlers.
    /// </summary>
    private async void ExitWizardButton_Click(object? sender, EventArgs e)
    {
        await _presenter.ExitWizardPusehed();
    }

    /// <summary>
    /// Disposes the designer component container when it exists and disposing is true, then lets
    /// the base class release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Panels docked to Top stack in reverse order of Controls.Add, so welcomeLayoutPanel, added
    /// last, sits at the top. The filler panel, added first with Fill, takes the remaining space.
    /// marketTradesDownloadProgress and regionStatsProgress get Maximum 10000, and the other bars
    /// keep 100, so bound progress values must fit those ranges.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SetupWizardPane));
        sdeLoaderLayoutPanel = new TableLayoutPanel();
        sdeImportLabel = new Label();
        sdeUnzipLabel = new Label();
        sdeDownloadLabel = new Label();
        loadAllProgress = new ProgressBar();
        sdeUnzipProgress = new ProgressBar();
        sdeDownloadProgress = new ProgressBar();
        sdeStatusLabel = new Label();
        sdeStatusValue = new TextBox();
        sdeVersionValue = new TextBox();
        sdeVersionLabel = new Label();
        sdePathValue = new TextBox();
        sdePathLabel = new Label();
        sdeSection = new Label();
        fillerLayoutPanel = new TableLayoutPanel();
        welcomeLayoutPanel = new TableLayoutPanel();
        exitWizardButton = new Button();
        setupButton = new Button();
        welcomeSection = new Label();
        welcomeMessage = new TextBox();
        toonUpdateLayoutPanel = new TableLayoutPanel();
        toonUpdateProgressLabel = new Label();
        toonUpdateProgress = new ProgressBar();
        toonUpdateSection = new Label();
        marketTradesDownloadLabel = new Label();
        marketTradesStatusValue = new TextBox();
        marketTradesStatusLabel = new Label();
        marketTradesSection = new Label();
        marketTradesFileLabel = new Label();
        marketTradesVersionValue = new TextBox();
        marketTradesVersionLabel = new Label();
        marketTradesFileValue = new TextBox();
        marketTradesPanel = new TableLayoutPanel();
        marketTradesImportLabel = new Label();
        marketTradesImportProgress = new ProgressBar();
        marketTradesDownloadProgress = new ProgressBar();
        regionStatsProgressLabel = new Label();
        regionStatsStatusValue = new TextBox();
        regionStatsStatusLabel = new Label();
        regionStatsSection = new Label();
        regionStatsPanel = new TableLayoutPanel();
        regionStatsProgress = new ProgressBar();
        backupPanel = new TableLayoutPanel();
        backupProgressLabel = new Label();
        backupProgressBar = new ProgressBar();
        backupStatusValue = new TextBox();
        backupStatusLabel = new Label();
        backupSection = new Label();
        compactPanel = new TableLayoutPanel();
        compactProgressLabel = new Label();
        compactProgressBar = new ProgressBar();
        compactStatusValue = new TextBox();
        compactStatusLabel = new Label();
        compactSection = new Label();
        integrityPanel = new TableLayoutPanel();
        integrityProgressLabel = new Label();
        integrityProgressBar = new ProgressBar();
        integrityStatusValue = new TextBox();
        integrityStatusLabel = new Label();
        integritySection = new Label();
        accMigPanel = new TableLayoutPanel();
        accMigSection = new Label();
        accMigCharacterListView = new FastObjectListView();
        accMigOrderColumn = new OLVColumn();
        accMigNameColumn = new OLVColumn();
        accMigPublicClaimColumn = new OLVColumn();
        accMigUpdateClaimColumn = new OLVColumn();
        accMigFillColumn = new OLVColumn();
        sdeLoaderLayoutPanel.SuspendLayout();
        welcomeLayoutPanel.SuspendLayout();
        toonUpdateLayoutPanel.SuspendLayout();
        marketTradesPanel.SuspendLayout();
        regionStatsPanel.SuspendLayout();
        backupPanel.SuspendLayout();
        compactPanel.SuspendLayout();
        integrityPanel.SuspendLayout();
        accMigPanel.SuspendLayout();
        ((ISupportInitialize)accMigCharacterListView).BeginInit();
        SuspendLayout();

        sdeLoaderLayoutPanel.AutoSize = true;
        sdeLoaderLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        sdeLoaderLayoutPanel.ColumnCount = 6;
        sdeLoaderLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        sdeLoaderLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        sdeLoaderLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        sdeLoaderLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        sdeLoaderLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        sdeLoaderLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        sdeLoaderLayoutPanel.Controls.Add(sdeImportLabel, 1, 6);
        sdeLoaderLayoutPanel.Controls.Add(sdeUnzipLabel, 1, 5);
        sdeLoaderLayoutPanel.Controls.Add(sdeDownloadLabel, 1, 4);
        sdeLoaderLayoutPanel.Controls.Add(loadAllProgress, 2, 6);
        sdeLoaderLayoutPanel.Controls.Add(sdeUnzipProgress, 2, 5);
        sdeLoaderLayoutPanel.Controls.Add(sdeDownloadProgress, 2, 4);
        sdeLoaderLayoutPanel.Controls.Add(sdeStatusLabel, 1, 3);
        sdeLoaderLayoutPanel.Controls.Add(sdeStatusValue, 2, 3);
        sdeLoaderLayoutPanel.Controls.Add(sdeVersionValue, 2, 2);
        sdeLoaderLayoutPanel.Controls.Add(sdeVersionLabel, 1, 2);
        sdeLoaderLayoutPanel.Controls.Add(sdePathValue, 2, 1);
        sdeLoaderLayoutPanel.Controls.Add(sdePathLabel, 1, 1);
        sdeLoaderLayoutPanel.Controls.Add(sdeSection, 1, 0);
        sdeLoaderLayoutPanel.Dock = DockStyle.Top;
        sdeLoaderLayoutPanel.Location = new Point(0, 294);
        sdeLoaderLayoutPanel.Margin = new Padding(2);
        sdeLoaderLayoutPanel.Name = "sdeLoaderLayoutPanel";
        sdeLoaderLayoutPanel.RowCount = 8;
        sdeLoaderLayoutPanel.RowStyles.Add(new RowStyle());
        sdeLoaderLayoutPanel.RowStyles.Add(new RowStyle());
        sdeLoaderLayoutPanel.RowStyles.Add(new RowStyle());
        sdeLoaderLayoutPanel.RowStyles.Add(new RowStyle());
        sdeLoaderLayoutPanel.RowStyles.Add(new RowStyle());
        sdeLoaderLayoutPanel.RowStyles.Add(new RowStyle());
        sdeLoaderLayoutPanel.RowStyles.Add(new RowStyle());
        sdeLoaderLayoutPanel.RowStyles.Add(new RowStyle());
        sdeLoaderLayoutPanel.Size = new Size(718, 187);
        sdeLoaderLayoutPanel.TabIndex = 17;

        sdeImportLabel.AutoSize = true;
        sdeImportLabel.Dock = DockStyle.Fill;
        sdeImportLabel.Location = new Point(7, 166);
        sdeImportLabel.Margin = new Padding(2, 6, 2, 6);
        sdeImportLabel.Name = "sdeImportLabel";
        sdeImportLabel.Size = new Size(61, 15);
        sdeImportLabel.TabIndex = 72;
        sdeImportLabel.Text = "Import";
        sdeImportLabel.TextAlign = ContentAlignment.MiddleRight;

        sdeUnzipLabel.AutoSize = true;
        sdeUnzipLabel.Dock = DockStyle.Fill;
        sdeUnzipLabel.Location = new Point(7, 139);
        sdeUnzipLabel.Margin = new Padding(2, 6, 2, 6);
        sdeUnzipLabel.Name = "sdeUnzipLabel";
        sdeUnzipLabel.Size = new Size(61, 15);
        sdeUnzipLabel.TabIndex = 71;
        sdeUnzipLabel.Text = "Unzip";
        sdeUnzipLabel.TextAlign = ContentAlignment.MiddleRight;

        sdeDownloadLabel.AutoSize = true;
        sdeDownloadLabel.Dock = DockStyle.Fill;
        sdeDownloadLabel.Location = new Point(7, 112);
        sdeDownloadLabel.Margin = new Padding(2, 6, 2, 6);
        sdeDownloadLabel.Name = "sdeDownloadLabel";
        sdeDownloadLabel.Size = new Size(61, 15);
        sdeDownloadLabel.TabIndex = 70;
        sdeDownloadLabel.Text = "Download";
        sdeDownloadLabel.TextAlign = ContentAlignment.MiddleRight;

        loadAllProgress.Dock = DockStyle.Fill;
        loadAllProgress.ForeColor = SystemColors.ControlText;
        loadAllProgress.Location = new Point(78, 172);
        loadAllProgress.Margin = new Padding(8, 12, 8, 12);
        loadAllProgress.MarqueeAnimationSpeed = 10;
        loadAllProgress.Name = "loadAllProgress";
        loadAllProgress.Size = new Size(476, 3);
        loadAllProgress.Step = 1;
        loadAllProgress.Style = ProgressBarStyle.Continuous;
        loadAllProgress.TabIndex = 69;

        sdeUnzipProgress.Dock = DockStyle.Fill;
        sdeUnzipProgress.Location = new Point(78, 145);
        sdeUnzipProgress.Margin = new Padding(8, 12, 8, 12);
        sdeUnzipProgress.MarqueeAnimationSpeed = 10;
        sdeUnzipProgress.Name = "sdeUnzipProgress";
        sdeUnzipProgress.Size = new Size(476, 3);
        sdeUnzipProgress.Step = 1;
        sdeUnzipProgress.Style = ProgressBarStyle.Continuous;
        sdeUnzipProgress.TabIndex = 68;

        sdeDownloadProgress.BackColor = Color.DimGray;
        sdeDownloadProgress.Dock = DockStyle.Fill;
        sdeDownloadProgress.Location = new Point(78, 118);
        sdeDownloadProgress.Margin = new Padding(8, 12, 8, 12);
        sdeDownloadProgress.MarqueeAnimationSpeed = 10;
        sdeDownloadProgress.Name = "sdeDownloadProgress";
        sdeDownloadProgress.Size = new Size(476, 3);
        sdeDownloadProgress.Step = 1;
        sdeDownloadProgress.Style = ProgressBarStyle.Continuous;
        sdeDownloadProgress.TabIndex = 67;

        sdeStatusLabel.AutoSize = true;
        sdeStatusLabel.Dock = DockStyle.Fill;
        sdeStatusLabel.Location = new Point(7, 79);
        sdeStatusLabel.Margin = new Padding(2, 0, 2, 0);
        sdeStatusLabel.Name = "sdeStatusLabel";
        sdeStatusLabel.Size = new Size(61, 27);
        sdeStatusLabel.TabIndex = 10;
        sdeStatusLabel.Text = "Status";
        sdeStatusLabel.TextAlign = ContentAlignment.MiddleRight;

        sdeStatusValue.BorderStyle = BorderStyle.FixedSingle;
        sdeStatusValue.Dock = DockStyle.Fill;
        sdeStatusValue.Location = new Point(71, 82);
        sdeStatusValue.Margin = new Padding(1, 3, 1, 1);
        sdeStatusValue.Name = "sdeStatusValue";
        sdeStatusValue.ReadOnly = true;
        sdeStatusValue.Size = new Size(490, 23);
        sdeStatusValue.TabIndex = 11;

        sdeVersionValue.BorderStyle = BorderStyle.FixedSingle;
        sdeVersionValue.Dock = DockStyle.Fill;
        sdeVersionValue.Location = new Point(71, 55);
        sdeVersionValue.Margin = new Padding(1, 3, 1, 1);
        sdeVersionValue.Name = "sdeVersionValue";
        sdeVersionValue.ReadOnly = true;
        sdeVersionValue.Size = new Size(490, 23);
        sdeVersionValue.TabIndex = 1;

        sdeVersionLabel.AutoSize = true;
        sdeVersionLabel.Dock = DockStyle.Fill;
        sdeVersionLabel.Location = new Point(7, 52);
        sdeVersionLabel.Margin = new Padding(2, 0, 2, 0);
        sdeVersionLabel.Name = "sdeVersionLabel";
        sdeVersionLabel.Size = new Size(61, 27);
        sdeVersionLabel.TabIndex = 0;
        sdeVersionLabel.Text = "Version";
        sdeVersionLabel.TextAlign = ContentAlignment.MiddleRight;

        sdePathValue.Dock = DockStyle.Fill;
        sdePathValue.Location = new Point(71, 28);
        sdePathValue.Margin = new Padding(1, 3, 1, 1);
        sdePathValue.Name = "sdePathValue";
        sdePathValue.ReadOnly = true;
        sdePathValue.Size = new Size(490, 23);
        sdePathValue.TabIndex = 9;

        sdePathLabel.AutoSize = true;
        sdePathLabel.Dock = DockStyle.Fill;
        sdePathLabel.Location = new Point(7, 25);
        sdePathLabel.Margin = new Padding(2, 0, 2, 0);
        sdePathLabel.Name = "sdePathLabel";
        sdePathLabel.Size = new Size(61, 27);
        sdePathLabel.TabIndex = 8;
        sdePathLabel.Text = "Url";
        sdePathLabel.TextAlign = ContentAlignment.MiddleRight;

        sdeSection.AutoSize = true;
        sdeLoaderLayoutPanel.SetColumnSpan(sdeSection, 2);
        sdeSection.Dock = DockStyle.Fill;
        sdeSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        sdeSection.Location = new Point(8, 10);
        sdeSection.Margin = new Padding(3, 10, 3, 0);
        sdeSection.Name = "sdeSection";
        sdeSection.Size = new Size(551, 15);
        sdeSection.TabIndex = 4;
        sdeSection.Text = "Static Data Import";
        sdeSection.TextAlign = ContentAlignment.BottomLeft;

        fillerLayoutPanel.AutoSize = true;
        fillerLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fillerLayoutPanel.ColumnCount = 1;
        fillerLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        fillerLayoutPanel.Dock = DockStyle.Fill;
        fillerLayoutPanel.Location = new Point(0, 1232);
        fillerLayoutPanel.Margin = new Padding(2);
        fillerLayoutPanel.Name = "fillerLayoutPanel";
        fillerLayoutPanel.RowCount = 1;
        fillerLayoutPanel.RowStyles.Add(new RowStyle());
        fillerLayoutPanel.Size = new Size(718, 0);
        fillerLayoutPanel.TabIndex = 27;

        welcomeLayoutPanel.AutoSize = true;
        welcomeLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        welcomeLayoutPanel.ColumnCount = 6;
        welcomeLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
        welcomeLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        welcomeLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        welcomeLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        welcomeLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        welcomeLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        welcomeLayoutPanel.Controls.Add(exitWizardButton, 3, 2);
        welcomeLayoutPanel.Controls.Add(setupButton, 1, 2);
        welcomeLayoutPanel.Controls.Add(welcomeSection, 1, 0);
        welcomeLayoutPanel.Controls.Add(welcomeMessage, 1, 1);
        welcomeLayoutPanel.Dock = DockStyle.Top;
        welcomeLayoutPanel.Location = new Point(0, 0);
        welcomeLayoutPanel.Margin = new Padding(2);
        welcomeLayoutPanel.Name = "welcomeLayoutPanel";
        welcomeLayoutPanel.RowCount = 4;
        welcomeLayoutPanel.RowStyles.Add(new RowStyle());
        welcomeLayoutPanel.RowStyles.Add(new RowStyle());
        welcomeLayoutPanel.RowStyles.Add(new RowStyle());
        welcomeLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        welcomeLayoutPanel.Size = new Size(718, 242);
        welcomeLayoutPanel.TabIndex = 19;

        exitWizardButton.AutoSize = true;
        exitWizardButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        exitWizardButton.Dock = DockStyle.Fill;
        exitWizardButton.Enabled = false;
        exitWizardButton.FlatStyle = FlatStyle.Flat;
        exitWizardButton.Location = new Point(563, 194);
        exitWizardButton.Margin = new Padding(1);
        exitWizardButton.Name = "exitWizardButton";
        exitWizardButton.Size = new Size(88, 27);
        exitWizardButton.TabIndex = 10;
        exitWizardButton.Text = "Abort Wizard";
        exitWizardButton.UseVisualStyleBackColor = false;
        exitWizardButton.Click += new EventHandler(ExitWizardButton_Click);

        setupButton.AutoSize = true;
        setupButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        welcomeLayoutPanel.SetColumnSpan(setupButton, 2);
        setupButton.Dock = DockStyle.Fill;
        setupButton.FlatStyle = FlatStyle.Flat;
        setupButton.Location = new Point(26, 194);
        setupButton.Margin = new Padding(1);
        setupButton.Name = "setupButton";
        setupButton.Size = new Size(535, 27);
        setupButton.TabIndex = 9;
        setupButton.Text = "Setup Now";
        setupButton.UseVisualStyleBackColor = false;
        setupButton.Click += new EventHandler(SdeDownloadNowButtonClick);

        welcomeSection.AutoSize = true;
        welcomeLayoutPanel.SetColumnSpan(welcomeSection, 2);
        welcomeSection.Dock = DockStyle.Fill;
        welcomeSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        welcomeSection.Location = new Point(28, 10);
        welcomeSection.Margin = new Padding(3, 10, 3, 0);
        welcomeSection.Name = "welcomeSection";
        welcomeSection.Size = new Size(531, 15);
        welcomeSection.TabIndex = 4;
        welcomeSection.Text = "Welcome to GalraTec!";
        welcomeSection.TextAlign = ContentAlignment.BottomLeft;

        welcomeMessage.BorderStyle = BorderStyle.None;
        welcomeLayoutPanel.SetColumnSpan(welcomeMessage, 2);
        welcomeMessage.Dock = DockStyle.Fill;
        welcomeMessage.Font = new Font("Segoe UI", 11F);
        welcomeMessage.Location = new Point(26, 28);
        welcomeMessage.Margin = new Padding(1, 3, 1, 1);
        welcomeMessage.Multiline = true;
        welcomeMessage.Name = "welcomeMessage";
        welcomeMessage.ReadOnly = true;
        welcomeMessage.ScrollBars = ScrollBars.Vertical;
        welcomeMessage.Size = new Size(535, 164);
        welcomeMessage.TabIndex = 1;
        welcomeMessage.Text = resources.GetString("welcomeMessage.Text");

        toonUpdateLayoutPanel.AutoSize = true;
        toonUpdateLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        toonUpdateLayoutPanel.ColumnCount = 6;
        toonUpdateLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        toonUpdateLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        toonUpdateLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        toonUpdateLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        toonUpdateLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        toonUpdateLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        toonUpdateLayoutPanel.Controls.Add(toonUpdateProgressLabel, 1, 1);
        toonUpdateLayoutPanel.Controls.Add(toonUpdateProgress, 2, 1);
        toonUpdateLayoutPanel.Controls.Add(toonUpdateSection, 1, 0);
        toonUpdateLayoutPanel.Dock = DockStyle.Top;
        toonUpdateLayoutPanel.Location = new Point(0, 242);
        toonUpdateLayoutPanel.Margin = new Padding(2);
        toonUpdateLayoutPanel.Name = "toonUpdateLayoutPanel";
        toonUpdateLayoutPanel.RowCount = 8;
        toonUpdateLayoutPanel.RowStyles.Add(new RowStyle());
        toonUpdateLayoutPanel.RowStyles.Add(new RowStyle());
        toonUpdateLayoutPanel.RowStyles.Add(new RowStyle());
        toonUpdateLayoutPanel.RowStyles.Add(new RowStyle());
        toonUpdateLayoutPanel.RowStyles.Add(new RowStyle());
        toonUpdateLayoutPanel.RowStyles.Add(new RowStyle());
        toonUpdateLayoutPanel.RowStyles.Add(new RowStyle());
        toonUpdateLayoutPanel.RowStyles.Add(new RowStyle());
        toonUpdateLayoutPanel.Size = new Size(718, 52);
        toonUpdateLayoutPanel.TabIndex = 75;

        toonUpdateProgressLabel.AutoSize = true;
        toonUpdateProgressLabel.Dock = DockStyle.Fill;
        toonUpdateProgressLabel.Location = new Point(7, 31);
        toonUpdateProgressLabel.Margin = new Padding(2, 6, 2, 6);
        toonUpdateProgressLabel.Name = "toonUpdateProgressLabel";
        toonUpdateProgressLabel.Size = new Size(52, 15);
        toonUpdateProgressLabel.TabIndex = 72;
        toonUpdateProgressLabel.Text = "Progress";
        toonUpdateProgressLabel.TextAlign = ContentAlignment.MiddleRight;

        toonUpdateProgress.Dock = DockStyle.Fill;
        toonUpdateProgress.Location = new Point(69, 37);
        toonUpdateProgress.Margin = new Padding(8, 12, 8, 12);
        toonUpdateProgress.MarqueeAnimationSpeed = 10;
        toonUpdateProgress.Name = "toonUpdateProgress";
        toonUpdateProgress.Size = new Size(485, 3);
        toonUpdateProgress.Step = 1;
        toonUpdateProgress.Style = ProgressBarStyle.Continuous;
        toonUpdateProgress.TabIndex = 71;

        toonUpdateSection.AutoSize = true;
        toonUpdateLayoutPanel.SetColumnSpan(toonUpdateSection, 2);
        toonUpdateSection.Dock = DockStyle.Fill;
        toonUpdateSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        toonUpdateSection.Location = new Point(8, 10);
        toonUpdateSection.Margin = new Padding(3, 10, 3, 0);
        toonUpdateSection.Name = "toonUpdateSection";
        toonUpdateSection.Size = new Size(551, 15);
        toonUpdateSection.TabIndex = 4;
        toonUpdateSection.Text = "Update Character Data";
        toonUpdateSection.TextAlign = ContentAlignment.BottomLeft;

        marketTradesDownloadLabel.AutoSize = true;
        marketTradesDownloadLabel.Dock = DockStyle.Fill;
        marketTradesDownloadLabel.Location = new Point(7, 112);
        marketTradesDownloadLabel.Margin = new Padding(2, 6, 2, 6);
        marketTradesDownloadLabel.Name = "marketTradesDownloadLabel";
        marketTradesDownloadLabel.Size = new Size(61, 15);
        marketTradesDownloadLabel.TabIndex = 72;
        marketTradesDownloadLabel.Text = "Download";
        marketTradesDownloadLabel.TextAlign = ContentAlignment.MiddleRight;

        marketTradesStatusValue.BorderStyle = BorderStyle.FixedSingle;
        marketTradesStatusValue.Dock = DockStyle.Fill;
        marketTradesStatusValue.Location = new Point(71, 82);
        marketTradesStatusValue.Margin = new Padding(1, 3, 1, 1);
        marketTradesStatusValue.Name = "marketTradesStatusValue";
        marketTradesStatusValue.ReadOnly = true;
        marketTradesStatusValue.Size = new Size(490, 23);
        marketTradesStatusValue.TabIndex = 11;

        marketTradesStatusLabel.AutoSize = true;
        marketTradesStatusLabel.Dock = DockStyle.Fill;
        marketTradesStatusLabel.Location = new Point(7, 79);
        marketTradesStatusLabel.Margin = new Padding(2, 0, 2, 0);
        marketTradesStatusLabel.Name = "marketTradesStatusLabel";
        marketTradesStatusLabel.Size = new Size(61, 27);
        marketTradesStatusLabel.TabIndex = 10;
        marketTradesStatusLabel.Text = "Status";
        marketTradesStatusLabel.TextAlign = ContentAlignment.MiddleRight;

        marketTradesSection.AutoSize = true;
        marketTradesPanel.SetColumnSpan(marketTradesSection, 2);
        marketTradesSection.Dock = DockStyle.Fill;
        marketTradesSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        marketTradesSection.Location = new Point(8, 10);
        marketTradesSection.Margin = new Padding(3, 10, 3, 0);
        marketTradesSection.Name = "marketTradesSection";
        marketTradesSection.Size = new Size(551, 15);
        marketTradesSection.TabIndex = 4;
        marketTradesSection.Text = "Station Trade Statistics Import";
        marketTradesSection.TextAlign = ContentAlignment.BottomLeft;

        marketTradesFileLabel.AutoSize = true;
        marketTradesFileLabel.Dock = DockStyle.Fill;
        marketTradesFileLabel.Location = new Point(7, 25);
        marketTradesFileLabel.Margin = new Padding(2, 0, 2, 0);
        marketTradesFileLabel.Name = "marketTradesFileLabel";
        marketTradesFileLabel.Size = new Size(61, 27);
        marketTradesFileLabel.TabIndex = 8;
        marketTradesFileLabel.Text = "File";
        marketTradesFileLabel.TextAlign = ContentAlignment.MiddleRight;

        marketTradesVersionValue.BorderStyle = BorderStyle.FixedSingle;
        marketTradesVersionValue.Dock = DockStyle.Fill;
        marketTradesVersionValue.Location = new Point(71, 55);
        marketTradesVersionValue.Margin = new Padding(1, 3, 1, 1);
        marketTradesVersionValue.Name = "marketTradesVersionValue";
        marketTradesVersionValue.ReadOnly = true;
        marketTradesVersionValue.Size = new Size(490, 23);
        marketTradesVersionValue.TabIndex = 1;

        marketTradesVersionLabel.AutoSize = true;
        marketTradesVersionLabel.Dock = DockStyle.Fill;
        marketTradesVersionLabel.Location = new Point(7, 52);
        marketTradesVersionLabel.Margin = new Padding(2, 0, 2, 0);
        marketTradesVersionLabel.Name = "marketTradesVersionLabel";
        marketTradesVersionLabel.Size = new Size(61, 27);
        marketTradesVersionLabel.TabIndex = 0;
        marketTradesVersionLabel.Text = "Date";
        marketTradesVersionLabel.TextAlign = ContentAlignment.MiddleRight;

        marketTradesFileValue.Dock = DockStyle.Fill;
        marketTradesFileValue.Location = new Point(71, 28);
        marketTradesFileValue.Margin = new Padding(1, 3, 1, 1);
        marketTradesFileValue.Name = "marketTradesFileValue";
        marketTradesFileValue.ReadOnly = true;
        marketTradesFileValue.Size = new Size(490, 23);
        marketTradesFileValue.TabIndex = 9;

        marketTradesPanel.AutoSize = true;
        marketTradesPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        marketTradesPanel.ColumnCount = 6;
        marketTradesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        marketTradesPanel.ColumnStyles.Add(new ColumnStyle());
        marketTradesPanel.ColumnStyles.Add(new ColumnStyle());
        marketTradesPanel.ColumnStyles.Add(new ColumnStyle());
        marketTradesPanel.ColumnStyles.Add(new ColumnStyle());
        marketTradesPanel.ColumnStyles.Add(new ColumnStyle());
        marketTradesPanel.Controls.Add(marketTradesImportLabel, 1, 5);
        marketTradesPanel.Controls.Add(marketTradesImportProgress, 2, 5);
        marketTradesPanel.Controls.Add(marketTradesDownloadLabel, 1, 4);
        marketTradesPanel.Controls.Add(marketTradesDownloadProgress, 2, 4);
        marketTradesPanel.Controls.Add(marketTradesStatusValue, 2, 3);
        marketTradesPanel.Controls.Add(marketTradesStatusLabel, 1, 3);
        marketTradesPanel.Controls.Add(marketTradesSection, 1, 0);
        marketTradesPanel.Controls.Add(marketTradesFileLabel, 1, 1);
        marketTradesPanel.Controls.Add(marketTradesVersionValue, 2, 2);
        marketTradesPanel.Controls.Add(marketTradesVersionLabel, 1, 2);
        marketTradesPanel.Controls.Add(marketTradesFileValue, 2, 1);
        marketTradesPanel.Dock = DockStyle.Top;
        marketTradesPanel.Location = new Point(0, 639);
        marketTradesPanel.Margin = new Padding(2);
        marketTradesPanel.Name = "marketTradesPanel";
        marketTradesPanel.RowCount = 8;
        marketTradesPanel.RowStyles.Add(new RowStyle());
        marketTradesPanel.RowStyles.Add(new RowStyle());
        marketTradesPanel.RowStyles.Add(new RowStyle());
        marketTradesPanel.RowStyles.Add(new RowStyle());
        marketTradesPanel.RowStyles.Add(new RowStyle());
        marketTradesPanel.RowStyles.Add(new RowStyle());
        marketTradesPanel.RowStyles.Add(new RowStyle());
        marketTradesPanel.RowStyles.Add(new RowStyle());
        marketTradesPanel.Size = new Size(718, 160);
        marketTradesPanel.TabIndex = 76;

        marketTradesImportLabel.AutoSize = true;
        marketTradesImportLabel.Dock = DockStyle.Fill;
        marketTradesImportLabel.Location = new Point(7, 139);
        marketTradesImportLabel.Margin = new Padding(2, 6, 2, 6);
        marketTradesImportLabel.Name = "marketTradesImportLabel";
        marketTradesImportLabel.Size = new Size(61, 15);
        marketTradesImportLabel.TabIndex = 74;
        marketTradesImportLabel.Text = "Import";
        marketTradesImportLabel.TextAlign = ContentAlignment.MiddleRight;

        marketTradesImportProgress.Dock = DockStyle.Fill;
        marketTradesImportProgress.Location = new Point(78, 145);
        marketTradesImportProgress.Margin = new Padding(8, 12, 8, 12);
        marketTradesImportProgress.MarqueeAnimationSpeed = 10;
        marketTradesImportProgress.Name = "marketTradesImportProgress";
        marketTradesImportProgress.Size = new Size(476, 3);
        marketTradesImportProgress.Step = 1;
        marketTradesImportProgress.Style = ProgressBarStyle.Continuous;
        marketTradesImportProgress.TabIndex = 73;

        marketTradesDownloadProgress.Dock = DockStyle.Fill;
        marketTradesDownloadProgress.Location = new Point(78, 118);
        marketTradesDownloadProgress.Margin = new Padding(8, 12, 8, 12);
        marketTradesDownloadProgress.MarqueeAnimationSpeed = 10;
        marketTradesDownloadProgress.Maximum = 10000;
        marketTradesDownloadProgress.Name = "marketTradesDownloadProgress";
        marketTradesDownloadProgress.Size = new Size(476, 3);
        marketTradesDownloadProgress.Step = 1;
        marketTradesDownloadProgress.Style = ProgressBarStyle.Continuous;
        marketTradesDownloadProgress.TabIndex = 71;

        regionStatsProgressLabel.AutoSize = true;
        regionStatsProgressLabel.Dock = DockStyle.Fill;
        regionStatsProgressLabel.Location = new Point(7, 58);
        regionStatsProgressLabel.Margin = new Padding(2, 6, 2, 6);
        regionStatsProgressLabel.Name = "regionStatsProgressLabel";
        regionStatsProgressLabel.Size = new Size(61, 15);
        regionStatsProgressLabel.TabIndex = 72;
        regionStatsProgressLabel.Text = "   Progress";
        regionStatsProgressLabel.TextAlign = ContentAlignment.MiddleRight;

        regionStatsStatusValue.BorderStyle = BorderStyle.FixedSingle;
        regionStatsStatusValue.Dock = DockStyle.Fill;
        regionStatsStatusValue.Location = new Point(71, 28);
        regionStatsStatusValue.Margin = new Padding(1, 3, 1, 1);
        regionStatsStatusValue.Name = "regionStatsStatusValue";
        regionStatsStatusValue.ReadOnly = true;
        regionStatsStatusValue.Size = new Size(490, 23);
        regionStatsStatusValue.TabIndex = 11;

        regionStatsStatusLabel.AutoSize = true;
        regionStatsStatusLabel.Dock = DockStyle.Fill;
        regionStatsStatusLabel.Location = new Point(7, 25);
        regionStatsStatusLabel.Margin = new Padding(2, 0, 2, 0);
        regionStatsStatusLabel.Name = "regionStatsStatusLabel";
        regionStatsStatusLabel.Size = new Size(61, 27);
        regionStatsStatusLabel.TabIndex = 10;
        regionStatsStatusLabel.Text = "Status";
        regionStatsStatusLabel.TextAlign = ContentAlignment.MiddleRight;

        regionStatsSection.AutoSize = true;
        regionStatsPanel.SetColumnSpan(regionStatsSection, 2);
        regionStatsSection.Dock = DockStyle.Fill;
        regionStatsSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        regionStatsSection.Location = new Point(8, 10);
        regionStatsSection.Margin = new Padding(3, 10, 3, 0);
        regionStatsSection.Name = "regionStatsSection";
        regionStatsSection.Size = new Size(551, 15);
        regionStatsSection.TabIndex = 4;
        regionStatsSection.Text = "Regional Market Statistics Data Migration";
        regionStatsSection.TextAlign = ContentAlignment.BottomLeft;

        regionStatsPanel.AutoSize = true;
        regionStatsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        regionStatsPanel.ColumnCount = 6;
        regionStatsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        regionStatsPanel.ColumnStyles.Add(new ColumnStyle());
        regionStatsPanel.ColumnStyles.Add(new ColumnStyle());
        regionStatsPanel.ColumnStyles.Add(new ColumnStyle());
        regionStatsPanel.ColumnStyles.Add(new ColumnStyle());
        regionStatsPanel.ColumnStyles.Add(new ColumnStyle());
        regionStatsPanel.Controls.Add(regionStatsProgressLabel, 1, 4);
        regionStatsPanel.Controls.Add(regionStatsProgress, 2, 4);
        regionStatsPanel.Controls.Add(regionStatsStatusValue, 2, 3);
        regionStatsPanel.Controls.Add(regionStatsStatusLabel, 1, 3);
        regionStatsPanel.Controls.Add(regionStatsSection, 1, 0);
        regionStatsPanel.Dock = DockStyle.Top;
        regionStatsPanel.Location = new Point(0, 799);
        regionStatsPanel.Margin = new Padding(2);
        regionStatsPanel.Name = "regionStatsPanel";
        regionStatsPanel.RowCount = 8;
        regionStatsPanel.RowStyles.Add(new RowStyle());
        regionStatsPanel.RowStyles.Add(new RowStyle());
        regionStatsPanel.RowStyles.Add(new RowStyle());
        regionStatsPanel.RowStyles.Add(new RowStyle());
        regionStatsPanel.RowStyles.Add(new RowStyle());
        regionStatsPanel.RowStyles.Add(new RowStyle());
        regionStatsPanel.RowStyles.Add(new RowStyle());
        regionStatsPanel.RowStyles.Add(new RowStyle());
        regionStatsPanel.Size = new Size(718, 79);
        regionStatsPanel.TabIndex = 19;

        regionStatsProgress.Dock = DockStyle.Fill;
        regionStatsProgress.Location = new Point(78, 64);
        regionStatsProgress.Margin = new Padding(8, 12, 8, 12);
        regionStatsProgress.MarqueeAnimationSpeed = 10;
        regionStatsProgress.Maximum = 10000;
        regionStatsProgress.Name = "regionStatsProgress";
        regionStatsProgress.Size = new Size(476, 3);
        regionStatsProgress.Step = 1;
        regionStatsProgress.Style = ProgressBarStyle.Continuous;
        regionStatsProgress.TabIndex = 71;

        backupPanel.AutoSize = true;
        backupPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        backupPanel.ColumnCount = 6;
        backupPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        backupPanel.ColumnStyles.Add(new ColumnStyle());
        backupPanel.ColumnStyles.Add(new ColumnStyle());
        backupPanel.ColumnStyles.Add(new ColumnStyle());
        backupPanel.ColumnStyles.Add(new ColumnStyle());
        backupPanel.ColumnStyles.Add(new ColumnStyle());
        backupPanel.Controls.Add(backupProgressLabel, 1, 4);
        backupPanel.Controls.Add(backupProgressBar, 2, 4);
        backupPanel.Controls.Add(backupStatusValue, 2, 3);
        backupPanel.Controls.Add(backupStatusLabel, 1, 3);
        backupPanel.Controls.Add(backupSection, 1, 0);
        backupPanel.Dock = DockStyle.Top;
        backupPanel.Location = new Point(0, 560);
        backupPanel.Margin = new Padding(2);
        backupPanel.Name = "backupPanel";
        backupPanel.RowCount = 8;
        backupPanel.RowStyles.Add(new RowStyle());
        backupPanel.RowStyles.Add(new RowStyle());
        backupPanel.RowStyles.Add(new RowStyle());
        backupPanel.RowStyles.Add(new RowStyle());
        backupPanel.RowStyles.Add(new RowStyle());
        backupPanel.RowStyles.Add(new RowStyle());
        backupPanel.RowStyles.Add(new RowStyle());
        backupPanel.RowStyles.Add(new RowStyle());
        backupPanel.Size = new Size(718, 79);
        backupPanel.TabIndex = 73;

        backupProgressLabel.AutoSize = true;
        backupProgressLabel.Dock = DockStyle.Fill;
        backupProgressLabel.Location = new Point(7, 58);
        backupProgressLabel.Margin = new Padding(2, 6, 2, 6);
        backupProgressLabel.Name = "backupProgressLabel";
        backupProgressLabel.Size = new Size(61, 15);
        backupProgressLabel.TabIndex = 72;
        backupProgressLabel.Text = "   Progress";
        backupProgressLabel.TextAlign = ContentAlignment.MiddleRight;

        backupProgressBar.Dock = DockStyle.Fill;
        backupProgressBar.Location = new Point(78, 64);
        backupProgressBar.Margin = new Padding(8, 12, 8, 12);
        backupProgressBar.MarqueeAnimationSpeed = 10;
        backupProgressBar.Name = "backupProgressBar";
        backupProgressBar.Size = new Size(476, 3);
        backupProgressBar.Step = 1;
        backupProgressBar.Style = ProgressBarStyle.Continuous;
        backupProgressBar.TabIndex = 71;

        backupStatusValue.BorderStyle = BorderStyle.FixedSingle;
        backupStatusValue.Dock = DockStyle.Fill;
        backupStatusValue.Location = new Point(71, 28);
        backupStatusValue.Margin = new Padding(1, 3, 1, 1);
        backupStatusValue.Name = "backupStatusValue";
        backupStatusValue.ReadOnly = true;
        backupStatusValue.Size = new Size(490, 23);
        backupStatusValue.TabIndex = 11;

        backupStatusLabel.AutoSize = true;
        backupStatusLabel.Dock = DockStyle.Fill;
        backupStatusLabel.Location = new Point(7, 25);
        backupStatusLabel.Margin = new Padding(2, 0, 2, 0);
        backupStatusLabel.Name = "backupStatusLabel";
        backupStatusLabel.Size = new Size(61, 27);
        backupStatusLabel.TabIndex = 10;
        backupStatusLabel.Text = "Status";
        backupStatusLabel.TextAlign = ContentAlignment.MiddleRight;

        backupSection.AutoSize = true;
        backupPanel.SetColumnSpan(backupSection, 2);
        backupSection.Dock = DockStyle.Fill;
        backupSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        backupSection.Location = new Point(8, 10);
        backupSection.Margin = new Padding(3, 10, 3, 0);
        backupSection.Name = "backupSection";
        backupSection.Size = new Size(551, 15);
        backupSection.TabIndex = 4;
        backupSection.Text = "Backup Database";
        backupSection.TextAlign = ContentAlignment.BottomLeft;

        compactPanel.AutoSize = true;
        compactPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        compactPanel.ColumnCount = 6;
        compactPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        compactPanel.ColumnStyles.Add(new ColumnStyle());
        compactPanel.ColumnStyles.Add(new ColumnStyle());
        compactPanel.ColumnStyles.Add(new ColumnStyle());
        compactPanel.ColumnStyles.Add(new ColumnStyle());
        compactPanel.ColumnStyles.Add(new ColumnStyle());
        compactPanel.Controls.Add(compactProgressLabel, 1, 4);
        compactPanel.Controls.Add(compactProgressBar, 2, 4);
        compactPanel.Controls.Add(compactStatusValue, 2, 3);
        compactPanel.Controls.Add(compactStatusLabel, 1, 3);
        compactPanel.Controls.Add(compactSection, 1, 0);
        compactPanel.Dock = DockStyle.Top;
        compactPanel.Location = new Point(0, 878);
        compactPanel.Margin = new Padding(2);
        compactPanel.Name = "compactPanel";
        compactPanel.RowCount = 8;
        compactPanel.RowStyles.Add(new RowStyle());
        compactPanel.RowStyles.Add(new RowStyle());
        compactPanel.RowStyles.Add(new RowStyle());
        compactPanel.RowStyles.Add(new RowStyle());
        compactPanel.RowStyles.Add(new RowStyle());
        compactPanel.RowStyles.Add(new RowStyle());
        compactPanel.RowStyles.Add(new RowStyle());
        compactPanel.RowStyles.Add(new RowStyle());
        compactPanel.Size = new Size(718, 79);
        compactPanel.TabIndex = 74;

        compactProgressLabel.AutoSize = true;
        compactProgressLabel.Dock = DockStyle.Fill;
        compactProgressLabel.Location = new Point(7, 58);
        compactProgressLabel.Margin = new Padding(2, 6, 2, 6);
        compactProgressLabel.Name = "compactProgressLabel";
        compactProgressLabel.Size = new Size(61, 15);
        compactProgressLabel.TabIndex = 72;
        compactProgressLabel.Text = "   Progress";
        compactProgressLabel.TextAlign = ContentAlignment.MiddleRight;

        compactProgressBar.Dock = DockStyle.Fill;
        compactProgressBar.Location = new Point(78, 64);
        compactProgressBar.Margin = new Padding(8, 12, 8, 12);
        compactProgressBar.MarqueeAnimationSpeed = 10;
        compactProgressBar.Name = "compactProgressBar";
        compactProgressBar.Size = new Size(476, 3);
        compactProgressBar.Step = 1;
        compactProgressBar.Style = ProgressBarStyle.Continuous;
        compactProgressBar.TabIndex = 71;

        compactStatusValue.BorderStyle = BorderStyle.FixedSingle;
        compactStatusValue.Dock = DockStyle.Fill;
        compactStatusValue.Location = new Point(71, 28);
        compactStatusValue.Margin = new Padding(1, 3, 1, 1);
        compactStatusValue.Name = "compactStatusValue";
        compactStatusValue.ReadOnly = true;
        compactStatusValue.Size = new Size(490, 23);
        compactStatusValue.TabIndex = 11;

        compactStatusLabel.AutoSize = true;
        compactStatusLabel.Dock = DockStyle.Fill;
        compactStatusLabel.Location = new Point(7, 25);
        compactStatusLabel.Margin = new Padding(2, 0, 2, 0);
        compactStatusLabel.Name = "compactStatusLabel";
        compactStatusLabel.Size = new Size(61, 27);
        compactStatusLabel.TabIndex = 10;
        compactStatusLabel.Text = "Status";
        compactStatusLabel.TextAlign = ContentAlignment.MiddleRight;

        compactSection.AutoSize = true;
        compactPanel.SetColumnSpan(compactSection, 2);
        compactSection.Dock = DockStyle.Fill;
        compactSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        compactSection.Location = new Point(8, 10);
        compactSection.Margin = new Padding(3, 10, 3, 0);
        compactSection.Name = "compactSection";
        compactSection.Size = new Size(551, 15);
        compactSection.TabIndex = 4;
        compactSection.Text = "Compact Database";
        compactSection.TextAlign = ContentAlignment.BottomLeft;

        integrityPanel.AutoSize = true;
        integrityPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        integrityPanel.ColumnCount = 6;
        integrityPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        integrityPanel.ColumnStyles.Add(new ColumnStyle());
        integrityPanel.ColumnStyles.Add(new ColumnStyle());
        integrityPanel.ColumnStyles.Add(new ColumnStyle());
        integrityPanel.ColumnStyles.Add(new ColumnStyle());
        integrityPanel.ColumnStyles.Add(new ColumnStyle());
        integrityPanel.Controls.Add(integrityProgressLabel, 1, 4);
        integrityPanel.Controls.Add(integrityProgressBar, 2, 4);
        integrityPanel.Controls.Add(integrityStatusValue, 2, 3);
        integrityPanel.Controls.Add(integrityStatusLabel, 1, 3);
        integrityPanel.Controls.Add(integritySection, 1, 0);
        integrityPanel.Dock = DockStyle.Top;
        integrityPanel.Location = new Point(0, 481);
        integrityPanel.Margin = new Padding(2);
        integrityPanel.Name = "integrityPanel";
        integrityPanel.RowCount = 8;
        integrityPanel.RowStyles.Add(new RowStyle());
        integrityPanel.RowStyles.Add(new RowStyle());
        integrityPanel.RowStyles.Add(new RowStyle());
        integrityPanel.RowStyles.Add(new RowStyle());
        integrityPanel.RowStyles.Add(new RowStyle());
        integrityPanel.RowStyles.Add(new RowStyle());
        integrityPanel.RowStyles.Add(new RowStyle());
        integrityPanel.RowStyles.Add(new RowStyle());
        integrityPanel.Size = new Size(718, 79);
        integrityPanel.TabIndex = 74;

        integrityProgressLabel.AutoSize = true;
        integrityProgressLabel.Dock = DockStyle.Fill;
        integrityProgressLabel.Location = new Point(7, 58);
        integrityProgressLabel.Margin = new Padding(2, 6, 2, 6);
        integrityProgressLabel.Name = "integrityProgressLabel";
        integrityProgressLabel.Size = new Size(61, 15);
        integrityProgressLabel.TabIndex = 72;
        integrityProgressLabel.Text = "   Progress";
        integrityProgressLabel.TextAlign = ContentAlignment.MiddleRight;

        integrityProgressBar.Dock = DockStyle.Fill;
        integrityProgressBar.Location = new Point(78, 64);
        integrityProgressBar.Margin = new Padding(8, 12, 8, 12);
        integrityProgressBar.MarqueeAnimationSpeed = 10;
        integrityProgressBar.Name = "integrityProgressBar";
        integrityProgressBar.Size = new Size(476, 3);
        integrityProgressBar.Step = 1;
        integrityProgressBar.Style = ProgressBarStyle.Continuous;
        integrityProgressBar.TabIndex = 71;

        integrityStatusValue.BorderStyle = BorderStyle.FixedSingle;
        integrityStatusValue.Dock = DockStyle.Fill;
        integrityStatusValue.Location = new Point(71, 28);
        integrityStatusValue.Margin = new Padding(1, 3, 1, 1);
        integrityStatusValue.Name = "integrityStatusValue";
        integrityStatusValue.ReadOnly = true;
        integrityStatusValue.Size = new Size(490, 23);
        integrityStatusValue.TabIndex = 11;

        integrityStatusLabel.AutoSize = true;
        integrityStatusLabel.Dock = DockStyle.Fill;
        integrityStatusLabel.Location = new Point(7, 25);
        integrityStatusLabel.Margin = new Padding(2, 0, 2, 0);
        integrityStatusLabel.Name = "integrityStatusLabel";
        integrityStatusLabel.Size = new Size(61, 27);
        integrityStatusLabel.TabIndex = 10;
        integrityStatusLabel.Text = "Status";
        integrityStatusLabel.TextAlign = ContentAlignment.MiddleRight;

        integritySection.AutoSize = true;
        integrityPanel.SetColumnSpan(integritySection, 2);
        integritySection.Dock = DockStyle.Fill;
        integritySection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        integritySection.Location = new Point(8, 10);
        integritySection.Margin = new Padding(3, 10, 3, 0);
        integritySection.Name = "integritySection";
        integritySection.Size = new Size(551, 15);
        integritySection.TabIndex = 4;
        integritySection.Text = "Database Integrity Check";
        integritySection.TextAlign = ContentAlignment.BottomLeft;

        accMigPanel.AutoSize = true;
        accMigPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        accMigPanel.ColumnCount = 6;
        accMigPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        accMigPanel.ColumnStyles.Add(new ColumnStyle());
        accMigPanel.ColumnStyles.Add(new ColumnStyle());
        accMigPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        accMigPanel.ColumnStyles.Add(new ColumnStyle());
        accMigPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        accMigPanel.Controls.Add(accMigSection, 1, 0);
        accMigPanel.Controls.Add(accMigCharacterListView, 1, 3);
        accMigPanel.Dock = DockStyle.Top;
        accMigPanel.Location = new Point(0, 957);
        accMigPanel.Margin = new Padding(2);
        accMigPanel.Name = "accMigPanel";
        accMigPanel.RowCount = 8;
        accMigPanel.RowStyles.Add(new RowStyle());
        accMigPanel.RowStyles.Add(new RowStyle());
        accMigPanel.RowStyles.Add(new RowStyle());
        accMigPanel.RowStyles.Add(new RowStyle());
        accMigPanel.RowStyles.Add(new RowStyle());
        accMigPanel.RowStyles.Add(new RowStyle());
        accMigPanel.RowStyles.Add(new RowStyle());
        accMigPanel.RowStyles.Add(new RowStyle());
        accMigPanel.Size = new Size(718, 275);
        accMigPanel.TabIndex = 77;

        accMigSection.AutoSize = true;
        accMigPanel.SetColumnSpan(accMigSection, 2);
        accMigSection.Dock = DockStyle.Fill;
        accMigSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        accMigSection.Location = new Point(23, 10);
        accMigSection.Margin = new Padding(3, 10, 3, 0);
        accMigSection.Name = "accMigSection";
        accMigSection.Size = new Size(191, 15);
        accMigSection.TabIndex = 4;
        accMigSection.Text = "Character Esi-Token Scope Check";
        accMigSection.TextAlign = ContentAlignment.BottomLeft;

        accMigCharacterListView.AllColumns.Add(accMigOrderColumn);
        accMigCharacterListView.AllColumns.Add(accMigNameColumn);
        accMigCharacterListView.AllColumns.Add(accMigPublicClaimColumn);
        accMigCharacterListView.AllColumns.Add(accMigUpdateClaimColumn);
        accMigCharacterListView.AllColumns.Add(accMigFillColumn);
        accMigCharacterListView.BorderStyle = BorderStyle.FixedSingle;
        accMigCharacterListView.Columns.AddRange(new ColumnHeader[] { accMigOrderColumn, accMigNameColumn, accMigPublicClaimColumn, accMigUpdateClaimColumn, accMigFillColumn });
        accMigPanel.SetColumnSpan(accMigCharacterListView, 3);
        accMigCharacterListView.Dock = DockStyle.Fill;
        accMigCharacterListView.FullRowSelect = true;
        accMigCharacterListView.Location = new Point(20, 25);
        accMigCharacterListView.Margin = new Padding(0);
        accMigCharacterListView.MultiSelect = false;
        accMigCharacterListView.Name = "accMigCharacterListView";
        accMigCharacterListView.SelectColumnsOnRightClick = false;
        accMigCharacterListView.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
        accMigCharacterListView.ShowGroups = false;
        accMigCharacterListView.Size = new Size(693, 250);
        accMigCharacterListView.TabIndex = 73;
        accMigCharacterListView.UseHotItem = true;
        accMigCharacterListView.UseHyperlinks = true;
        accMigCharacterListView.View = View.Details;
        accMigCharacterListView.VirtualMode = true;

        accMigOrderColumn.AspectName = "Order";
        accMigOrderColumn.MinimumWidth = 80;
        accMigOrderColumn.Text = "Order";
        accMigOrderColumn.TextAlign = HorizontalAlignment.Center;
        accMigOrderColumn.Width = 80;

        accMigNameColumn.AspectName = "Name";
        accMigNameColumn.MinimumWidth = 200;
        accMigNameColumn.Text = "Character";
        accMigNameColumn.Width = 200;

        accMigPublicClaimColumn.AspectName = "PublicOnly";
        accMigPublicClaimColumn.MinimumWidth = 240;
        accMigPublicClaimColumn.Text = "Has PublicData-only Scope?";
        accMigPublicClaimColumn.TextAlign = HorizontalAlignment.Center;
        accMigPublicClaimColumn.Width = 240;

        accMigUpdateClaimColumn.AspectName = "UpdateClaim";
        accMigUpdateClaimColumn.Hyperlink = true;
        accMigUpdateClaimColumn.MinimumWidth = 140;
        accMigUpdateClaimColumn.Text = "Update Scope";
        accMigUpdateClaimColumn.Width = 140;

        accMigFillColumn.FillsFreeSpace = true;
        accMigFillColumn.Groupable = false;
        accMigFillColumn.Hideable = false;
        accMigFillColumn.Searchable = false;
        accMigFillColumn.ShowTextInHeader = false;
        accMigFillColumn.Sortable = false;
        accMigFillColumn.Text = "Fill column";
        accMigFillColumn.UseFiltering = false;

        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoScroll = true;
        ClientSize = new Size(735, 728);
        CloseButton = false;
        CloseButtonVisible = false;
        Controls.Add(fillerLayoutPanel);
        Controls.Add(accMigPanel);
        Controls.Add(compactPanel);
        Controls.Add(regionStatsPanel);
        Controls.Add(marketTradesPanel);
        Controls.Add(backupPanel);
        Controls.Add(integrityPanel);
        Controls.Add(sdeLoaderLayoutPanel);
        Controls.Add(toonUpdateLayoutPanel);
        Controls.Add(welcomeLayoutPanel);
        DockAreas = DockAreas.Document;
        Margin = new Padding(2);
        Name = "SetupWizardPane";
        Text = "Initial Setup";
        sdeLoaderLayoutPanel.ResumeLayout(false);
        sdeLoaderLayoutPanel.PerformLayout();
        welcomeLayoutPanel.ResumeLayout(false);
        welcomeLayoutPanel.PerformLayout();
        toonUpdateLayoutPanel.ResumeLayout(false);
        toonUpdateLayoutPanel.PerformLayout();
        marketTradesPanel.ResumeLayout(false);
        marketTradesPanel.PerformLayout();
        regionStatsPanel.ResumeLayout(false);
        regionStatsPanel.PerformLayout();
        backupPanel.ResumeLayout(false);
        backupPanel.PerformLayout();
        compactPanel.ResumeLayout(false);
        compactPanel.PerformLayout();
        integrityPanel.ResumeLayout(false);
        integrityPanel.PerformLayout();
        accMigPanel.ResumeLayout(false);
        accMigPanel.PerformLayout();
        ((ISupportInitialize)accMigCharacterListView).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Stays null unless something assigns a container, and Dispose checks for null.
    /// </summary>
    private IContainer components = null;
    private TableLayoutPanel sdeLoaderLayoutPanel;
    private Label sdeSection;
    private Label sdePathLabel;
    private TextBox sdeVersionValue;
    private Label sdeVersionLabel;
    private TextBox sdePathValue;
    private TableLayoutPanel fillerLayoutPanel;
    private TableLayoutPanel welcomeLayoutPanel;
    private Label welcomeSection;
    private TextBox welcomeMessage;
    private TextBox sdeStatusValue;
    private Label sdeStatusLabel;
    private ProgressBar sdeDownloadProgress;
    private ProgressBar sdeUnzipProgress;
    private Label sdeImportLabel;
    private Label sdeUnzipLabel;
    private Label sdeDownloadLabel;
    private ProgressBar loadAllProgress;
    private Button setupButton;
    private TableLayoutPanel toonUpdateLayoutPanel;
    private Label toonUpdateProgressLabel;
    private ProgressBar toonUpdateProgress;
    private Label toonUpdateSection;
    private Label marketTradesDownloadLabel;
    private TextBox marketTradesStatusValue;
    private Label marketTradesStatusLabel;
    private Label marketTradesSection;
    private TableLayoutPanel marketTradesPanel;
    private ProgressBar marketTradesDownloadProgress;
    private Label marketTradesFileLabel;
    private TextBox marketTradesVersionValue;
    private Label marketTradesVersionLabel;
    private TextBox marketTradesFileValue;
    private Label regionStatsProgressLabel;
    private TextBox regionStatsStatusValue;
    private Label regionStatsStatusLabel;
    private Label regionStatsSection;
    private TableLayoutPanel regionStatsPanel;
    private ProgressBar regionStatsProgress;
    private Label marketTradesImportLabel;
    private ProgressBar marketTradesImportProgress;
    private TableLayoutPanel backupPanel;
    private Label backupProgressLabel;
    private ProgressBar backupProgressBar;
    private TextBox backupStatusValue;
    private Label backupStatusLabel;
    private Label backupSection;
    private TableLayoutPanel compactPanel;
    private Label compactProgressLabel;
    private ProgressBar compactProgressBar;
    private TextBox compactStatusValue;
    private Label compactStatusLabel;
    private Label compactSection;
    private TableLayoutPanel integrityPanel;
    private Label integrityProgressLabel;
    private ProgressBar integrityProgressBar;
    private TextBox integrityStatusValue;
    private Label integrityStatusLabel;
    private Label integritySection;
    private TableLayoutPanel accMigPanel;
    private Label accMigSection;
    private FastObjectListView accMigCharacterListView;
    /// <summary>
    /// Fixed sort column used each time CharacterScopeList reloads the view.
    /// </summary>
    private OLVColumn accMigOrderColumn;
    private OLVColumn accMigNameColumn;
    /// <summary>
    /// Compared by reference in the FormatCell handler to select the cells that get coloured.
    /// </summary>
    private OLVColumn accMigPublicClaimColumn;
    private OLVColumn accMigUpdateClaimColumn;
    private OLVColumn accMigFillColumn;
    /// <summary>
    /// Starts disabled in InitializeComponent, and its Enabled and Visible are then driven by the
    /// view model.
    /// </summary>
    private Button exitWizardButton;
}
