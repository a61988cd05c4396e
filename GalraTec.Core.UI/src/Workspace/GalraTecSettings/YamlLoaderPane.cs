/*
 * A docking pane lets the user pick a static data folder, asks the presenter to scan it for the
 * expected files, and allows a bulk import only when the scan reports a complete set. The
 * constructor subscribes to the presenter's completion event, styles every control from the
 * current style table, and binds each file field's Text to the matching view model property.
 * SdePathValidated on the shared view model is the gate read by the constructor, the browse
 * handler and the import handler. Packaged volume export and import are passed straight to the
 * presenter.
 */
using System;
using System.Windows.Forms;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

/// <summary>
/// Static data loader: scans a folder for the expected static data files, imports them all, and
/// exports or imports the packaged volumes.
/// </summary>
public partial class YamlLoaderPane : DockContent
{
    /// <summary>
    /// All scanning, importing and volume work lives in the presenter; the pane only forwards
    /// clicks and reflects view model state.
    /// </summary>
    private readonly YamlLoaderPresenter _presenter;

    private YamlLoaderPane()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Chaining to this() runs InitializeComponent first, which SetStyle and BindModel need because
    /// they touch the controls it creates. The initial Enabled state copies the model's flag, so a
    /// path validated earlier allows loading at once.
    /// </summary>
    internal YamlLoaderPane(YamlLoaderPresenter presenter) : this()
    {
        _presenter = presenter;
        _presenter.StaticDataImportCompleted += Presenter_StaticDataImportCompleted;

        SetStyle(StyleManager.Get.CurrentStyleTable);
        BindModel(_presenter.YamlViewModel);
        loadAllButton.Enabled = _presenter.YamlViewModel.SdePathValidated;
    }

    /// <summary>
    /// Label and field are styled in pairs; a new static data file needs a pair here and a binding
    /// in BindModel.
    /// </summary>
    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;
        style.Label(sdeDirectoryLabel);
        style.InputField(sdeDirectoryValue);
        style.Button(browseButton);
        style.Button(loadAllButton);
        style.Button(exportPackVolButton);
        style.Button(importPackVolButton);
        style.SubTitle(statusLabel);
        style.Label(iconFileLabel);
        style.Field(iconFileValue);
        style.Label(categoriesFileLabel);
        style.Field(categoriesFileValue);
        style.Label(groupsFileLabel);
        style.Field(groupsFileValue);
        style.Label(racesFileLabel);
        style.Field(racesFileValue);
        style.Label(bloodlinesFileLabel);
        style.Field(bloodlinesFileValue);
        style.Label(typesFileLabel);
        style.Field(typesFileValue);
        style.Label(traitsFileLabel);
        style.Field(traitsFileValue);
        style.Label(masteriesFileLabel);
        style.Field(masteriesFileValue);
        style.Label(marketGroupsFileLabel);
        style.Field(marketGroupsFileValue);
        style.Label(regionsFileLabel);
        style.Field(regionsFileValue);
        style.Label(constellationsFileLabel);
        style.Field(constellationsFileValue);
        style.Label(systemsFileLabel);
        style.Field(systemsFileValue);
        style.Label(starsFileLabel);
        style.Field(starsFileValue);
        style.Label(planetsFileLabel);
        style.Field(planetsFileValue);
        style.Label(moonsFileLabel);
        style.Field(moonsFileValue);
        style.Label(beltsFileLabel);
        style.Field(beltsFileValue);
        style.Label(npcCorpsFileLabel);
        style.Field(npcCorpsFileValue);
        style.Label(factionsFileLabel);
        style.Field(factionsFileValue);
        style.Label(typeMaterialsFileLabel);
        style.Field(typeMaterialsFileValue);
        style.Label(blueprintsFileLabel);
        style.Field(blueprintsFileValue);
        style.Label(dogmaAttributesFileLabel);
        style.Field(dogmaAttributesFileValue);
        style.Label(dogmaEffectsFileLabel);
        style.Field(dogmaEffectsFileValue);
        style.Label(typeDogmaFileLabel);
        style.Field(typeDogmaFileValue);
        style.Label(metaGroupsFileLabel);
        style.Field(metaGroupsFileValue);
        style.Label(certificatesFileLabel);
        style.Field(certificatesFileValue);
        style.Label(agentsFileLabel);
        style.Field(agentsFileValue);
        style.Label(stationsFileLabel);
        style.Field(stationsFileValue);
        style.Label(stationOpsFileLabel);
        style.Field(stationOpsFileValue);
        style.Label(researchAgentsFileLabel);
        style.Field(researchAgentsFileValue);
    }

    /// <summary>
    /// nameof keeps the view model property names checked at compile time, but the control property
    /// "Text" is a plain string.
    /// </summary>
    private void BindModel(YamlViewModel vm)
    {
        sdeDirectoryValue.Bind("Text", vm, nameof(vm.SdeDirectory));
        iconFileValue.Bind("Text", vm, nameof(vm.IconFile));
        categoriesFileValue.Bind("Text", vm, nameof(vm.CategoriesFile));
        groupsFileValue.Bind("Text", vm, nameof(vm.GroupsFile));
        racesFileValue.Bind("Text", vm, nameof(vm.RacesFile));
        bloodlinesFileValue.Bind("Text", vm, nameof(vm.BloodlinesFile));
        typesFileValue.Bind("Text", vm, nameof(vm.TypesFile));
        traitsFileValue.Bind("Text", vm, nameof(vm.TraitsFile));
        masteriesFileValue.Bind("Text", vm, nameof(vm.MasteriesFile));
        marketGroupsFileValue.Bind("Text", vm, nameof(vm.MarketGroupsFile));
        regionsFileValue.Bind("Text", vm, nameof(vm.RegionsFile));
        constellationsFileValue.Bind("Text", vm, nameof(vm.ConstellationsFile));
        systemsFileValue.Bind("Text", vm, nameof(vm.SystemsFile));
        starsFileValue.Bind("Text", vm, nameof(vm.StarsFile));
        planetsFileValue.Bind("Text", vm, nameof(vm.PlanetsFile));
        moonsFileValue.Bind("Text", vm, nameof(vm.MoonsFile));
        beltsFileValue.Bind("Text", vm, nameof(vm.BeltsFile));
        npcCorpsFileValue.Bind("Text", vm, nameof(vm.NpcCorpsFile));
        factionsFileValue.Bind("Text", vm, nameof(vm.FactionsFile));
        typeMaterialsFileValue.Bind("Text", vm, nameof(vm.TypeMaterialsFile));
        blueprintsFileValue.Bind("Text", vm, nameof(vm.BlueprintsFile));
        dogmaAttributesFileValue.Bind("Text", vm, nameof(vm.DogmaAttributesFile));
        dogmaEffectsFileValue.Bind("Text", vm, nameof(vm.DogmaEffectsFile));
        typeDogmaFileValue.Bind("Text", vm, nameof(vm.TypeDogmaFile));
        metaGroupsFileValue.Bind("Text", vm, nameof(vm.MetaGroupsFile));
        certificatesFileValue.Bind("Text", vm, nameof(vm.CertificatesFile));
        agentsFileValue.Bind("Text", vm, nameof(vm.AgentsFile));
        stationsFileValue.Bind("Text", vm, nameof(vm.StationsFile));
        stationOpsFileValue.Bind("Text", vm, nameof(vm.StationOpsFile));
        researchAgentsFileValue.Bind("Text", vm, nameof(vm.ResearchAgentsFile));
    }

    /// <summary>
    /// WinForms controls may only be touched from the thread that created them, so the update is
    /// queued onto the UI thread. BeginInvoke does not wait, so the presenter's thread is not held
    /// up.
    /// </summary>
    private void Presenter_StaticDataImportCompleted()
    {
        // Raised off the UI thread.
        BeginInvoke(() => statusLabel.Text = "static data import completed");
    }

    private void BrowseButton_Click(object sender, EventArgs e)
    {
        // The dialog is disposed when the handler returns, and it opens at the directory already
        // held in the model.
        using var dialog = new FolderBrowserDialog
        {
            Description = "Select the static data (sde) folder",
            SelectedPath = _presenter.YamlViewModel.SdeDirectory,
        };
        if (dialog.ShowDialog(this) != DialogResult.OK)
            return;

        // Trailing separators are stripped, so "C:\sde\" and "C:\sde" reach the scanner as the
        // same string.
        var path = dialog.SelectedPath.TrimEnd('/', '\\');
        // The scan result is stored on the model before the button is updated, so the import guard
        // and the button read the same value.
        _presenter.YamlViewModel.SdePathValidated = _presenter.ScanSdePath(path);
        loadAllButton.Enabled = _presenter.YamlViewModel.SdePathValidated;
        statusLabel.Text = _presenter.YamlViewModel.SdePathValidated
            ? "all static data files found"
            : "static data files are missing from this folder";
    }

    /// <summary>
    /// async void is required for an event handler. With no catch, a failing import still
    /// re-enables the button through finally, but the exception leaves the handler.
    /// </summary>
    private async void LoadAllButton_Click(object sender, EventArgs e)
    {
        // Import only what a complete scan found.
        if (!_presenter.YamlViewModel.SdePathValidated)
            return;

        try
        {
            // Disabling the button before the await keeps a second click from starting an
            // overlapping import.
            loadAllButton.Enabled = false;
            statusLabel.Text = "importing static data...";
            await _presenter.LoadSdeAll();
        }
        finally
        {
            // The flag is read again rather than set to true, so the button stays off if
            // validation was cleared during the import. The completion text comes from the
            // presenter's event, not from here.
            loadAllButton.Enabled = _presenter.YamlViewModel.SdePathValidated;
        }
    }

    private void ExportPackVolButton_Click(object sender, EventArgs e)
    {
        // Runs synchronously on the UI thread and leaves the status label unchanged.
        _presenter.ExportPackVol();
    }

    private void ImportPackVolButton_Click(object sender, EventArgs e)
    {
        // Like export, runs on the UI thread and reports nothing in the pane.
        _presenter.ImportPackVol();
    }
}
