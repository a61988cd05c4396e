/*
 * A WinForms user control for managing industry profiles. The user picks a profile, sees its
 * facilities in a grid where each manufacturing-group column is an icon that toggles on click, and
 * sees the selected facility's effects, fitting and rig bonuses below. SetPresenter binds the
 * control's list properties and detail widgets to the presenter's two view models. From then on
 * the view models push lists into the ProfileFacilities, StructureFitting, StructureEffects and
 * GroupBonuses setters, and each setter reloads its list view. Button, selection and cell handlers
 * forward work to async presenter calls. Fitting and rig bonus cells are edited in place with
 * editors built when an edit starts, and two flags stop a click from opening a second editor while
 * one is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry.Calc;

namespace GalraTec.Core.UI.Workspace.Industry {
  public partial class IndustryProfilesUC : UserControl {
    /// <summary>
    /// Set only by SetPresenter, yet every click, selection and edit handler dereferences it, so
    /// SetPresenter has to run before the user can interact with the control.
    /// </summary>
    private IndustryProfilesPresenter _presenter;
    /// <summary>
    /// Read once, when the type is first used, so the hover color is the one from the style that
    /// was current then and does not follow later style switches.
    /// </summary>
    private static readonly Color HOVER = StyleManager.Get.CurrentStyleTable.SelectedBackColor;
    /// <summary>
    /// True from the moment a fitting module editor is built until the list reports the edit
    /// finishing; ListView_CellClick checks it so a click during an open edit does not start
    /// another.
    /// </summary>
    private bool _fitEditing;
    /// <summary>
    /// Same guard for the rig bonus list: set when its editor is built, cleared when the edit
    /// finishes.
    /// </summary>
    private bool _rigBonusEditing;
    /// <summary>
    /// Backing field for EnableSciEditing.
    /// </summary>
    private bool _enableSciEdit;
    /// <summary>
    /// These lists back the like-named properties and are the same references handed to SetObjects,
    /// so handlers can pass them to RefreshObjects.
    /// </summary>
    private List<FacilityUsageModel>? _profileItems;
    private List<StructureFittingModel>? _strFitting;
    private List<StructureEffectModel>? _strEffects;
    private List<RigBonusModel>? _rigEffectsList;
    /// <summary>
    /// The facility last seen by the selection handler; compared with the grid's selection to skip
    /// repeat events, and passed to DeleteFacility.
    /// </summary>
    private FacilityUsageModel? _selectedFacility;

    public IndustryProfilesUC() {
      InitializeComponent();

      // The layout adds Facility before Sec to Columns; these display indexes show Sec first and
      // the facility name second.
      this.olvSecurityColumn.DisplayIndex = 0;
      this.olvFacilityColumn.DisplayIndex = 1;

      SetStyle(StyleManager.Get.CurrentStyleTable);
      this.facilitiesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

      // The converter receives the Group aspect value, not the row, and turns each
      // ManufacturingGroupsEnum value into a readable label; anything else, null included, yields
      // null.
      this.strBonusesGroupColumn.AspectToStringConverter = rowObject => {
        if (rowObject is not ManufacturingGroupsEnum i) return null;

        return i switch {
          ManufacturingGroupsEnum.EquipmentGroup => "Modules",
          ManufacturingGroupsEnum.AmmoGroup => "Ammo & Charges",
          ManufacturingGroupsEnum.DroneGroup => "Drones",
          ManufacturingGroupsEnum.BasSmallShipsGroup => "Basic Small Ships",
          ManufacturingGroupsEnum.BasMedShipsGroup => "Basic Medium Ships",
          ManufacturingGroupsEnum.BasLargeShipsGroup => "Basic Large Ships",
          ManufacturingGroupsEnum.AdvCompGroup => "Advanced Components",
          ManufacturingGroupsEnum.AdvSmallShipsGroup => "Advanced Small Ships",
          ManufacturingGroupsEnum.AdvMedShipsGroup => "Advanced Medium Ships",
          ManufacturingGroupsEnum.AdvLargeShipsGroup => "Advanced Large Ships",
          ManufacturingGroupsEnum.CapCompGroup => "Capital Components",
          ManufacturingGroupsEnum.CapShipsGroup => "Capital Ships",
          ManufacturingGroupsEnum.AdvCapCompGroup => "Advanced Capital Components",
          ManufacturingGroupsEnum.StructureGroup => "Structures",
          ManufacturingGroupsEnum.BioReactionsGroup => "Biochemical Reactions",
          ManufacturingGroupsEnum.CompositeReactionsGroup => "Composite Reactions",
          ManufacturingGroupsEnum.HybridReactionGroup => "Hybrid Reactions",
          ManufacturingGroupsEnum.InventionGroup => "Invention",
          ManufacturingGroupsEnum.CopyJobGroup => "Copying",
          ManufacturingGroupsEnum.ResearchMeGroup => "Research ME",
          ManufacturingGroupsEnum.ResearchTeGroup => "Research TE",
          _ => null,
        };
      };

      // Each group column shows an image instead of text: the getter returns image index 1 when
      // the facility has that group set and 0 when not, indexing into SmallIcons, which is bound
      // as the grid's image list. Rows that are not FacilityUsageModel get no image.
      this.olvBasSmallShipsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.BasSmallShips ? 1 : 0;
      };

      this.olvBasMedShipsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.BasMedShips ? 1 : 0;
      };

      this.olvBasLargeShipsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.BasLargeShips ? 1 : 0;
      };

      this.olvAdvSmallShipsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.AdvSmallShips ? 1 : 0;
      };

      this.olvAdvMedShipsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.AdvMedShips ? 1 : 0;
      };

      this.olvAdvLargeShipsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.AdvLargeShips ? 1 : 0;
      };

      this.olvEquipmentColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.Equipment ? 1 : 0;
      };

      this.olvAmmoColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.Ammo ? 1 : 0;
      };

      this.olvDronesColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.Drones ? 1 : 0;
      };

      this.olvAdvCapCompColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.AdvCapComp ? 1 : 0;
      };

      this.olvCapShipsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.CapShips ? 1 : 0;
      };

      this.olvAdvCompColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.AdvComp ? 1 : 0;
      };

      this.olvBioReactionsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.BioReactions ? 1 : 0;
      };

      this.olvCapCompColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.CapComp ? 1 : 0;
      };

      this.olvCompositReactionsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.CompReactions ? 1 : 0;
      };

      this.olvHybridReactionsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.HybridReactions ? 1 : 0;
      };

      this.olvInventionsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.Inventions ? 1 : 0;
      };

      this.olvCopyJobsColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.CopyJobs ? 1 : 0;
      };

      this.olvResearchMEColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.ResearchME ? 1 : 0;
      };

      this.olvResearchTEColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.ResearchTE ? 1 : 0;
      };

      this.olvStructuresColumn.ImageGetter = rowObject => {
        if (rowObject is not FacilityUsageModel f) return null;
        return f.Structures ? 1 : 0;
      };

      // Blanks the text of every column except Sec and Facility, so the group columns show only
      // the images above; the fill column is covered too.
      foreach (var column in this.facilitiesListView.AllColumns) {
        if (column != this.olvSecurityColumn && column != this.olvFacilityColumn) {
          column.AspectToStringConverter = _ => null!;
        }
      }

      this.facilitiesListView.CellClick += this.ProfileListView_CellClick;
      this.facilitiesListView.SelectionChanged += this.FacilitiesListView_SelectionChanged;
      this.fittingImportButton.MouseEnter += this.FittingImportButton_MouseEnter;
      this.fittingImportButton.MouseLeave += this.FittingImportButton_MouseLeave;
      this.fittingImportButton.Click += this.FittingImportButton_Click;

      // Both detail lists share ListView_CellClick, which opens editors itself on a single click
      // instead of relying on the lists' own edit triggers.
      this.strFittingListView.CellEditStarting += this.StrFittingListView_CellEditStarting;
      this.strFittingListView.CellEditFinishing += this.StrFittingListView_CellEditFinishing;
      this.strFittingListView.CellEditFinished += this.StrFittingListView_CellEditFinished;
      this.strFittingListView.CellClick += this.ListView_CellClick;

      this.strRigEffectsListView.CellEditStarting += this.StrBonusesListView_CellEditStarting;
      this.strRigEffectsListView.CellEditFinishing += this.StrRigEffectsListView_CellEditFinishing;
      this.strRigEffectsListView.CellEditFinished += this.StrBonusesListView_CellEditFinished;
      this.strRigEffectsListView.CellClick += this.ListView_CellClick;

      // FormatCell is raised only while UseCellFormatEvents is on, so this flag must stay set for
      // the Sec coloring.
      this.facilitiesListView.UseCellFormatEvents = true;
      this.facilitiesListView.FormatCell += this.FacilitiesListView_FormatCell;
    }

    /// <summary>
    /// Only the Sec cell is recolored, using the row's SecurityColor; every other cell keeps the
    /// list style.
    /// </summary>
    private void FacilitiesListView_FormatCell(object sender, FormatCellEventArgs e) {
      if (e.Column == this.olvSecurityColumn) {
        if (e.Model is not FacilityUsageModel r) return;
        e.SubItem.ForeColor = r.SecurityColor;
      }
    }

    private async void ProfileListView_CellClick(object sender, CellClickEventArgs e) {
      // The second click of a double click arrives with ClickCount 2 and is dropped, so a double
      // click toggles a group once, not twice.
      if (e.ClickCount > 1) return;

      // A click on any group column toggles that group for the row; the column's Tag holds its
      // ManufacturingGroupsEnum value, set in the layout code for each group column.
      if (e.Column != this.olvSecurityColumn && e.Column != this.olvFacilityColumn  ) {
        if (e.Model is FacilityUsageModel fac) {
          var g = (ManufacturingGroupsEnum) e.Column.Tag;
          this.facilitiesListView.BeginUpdate();
          // Clears the selection before the toggle, then RefreshObjects redraws every facility row
          // with the updated flags, all inside one BeginUpdate/EndUpdate.
          facilitiesListView.SelectedObject = null;
          await _presenter.ProfileItemCheckChange(fac, g);
          facilitiesListView.RefreshObjects(_profileItems);
          this.facilitiesListView.EndUpdate();
        }
        // Set for every click on a non-Sec, non-Facility column, with or without a row, so the
        // list's own click processing is skipped there.
        e.Handled = true;
      }
    }

    /// <summary>
    /// Stores the presenter, then binds the profile view model and after it the current facility
    /// view model, both taken from the presenter.
    /// </summary>
    internal void SetPresenter(IndustryProfilesPresenter presenter) {
      _presenter = presenter;
      Bind(presenter.ProfilesViewModel);
      BindCurrentFacility(presenter.CurrentFacilityViewModel);
    }

    /// <summary>
    /// Applies the current style table to each control; the profile buttons start disabled in the
    /// layout and are only styled here.
    /// </summary>
    private void SetStyle(StyleTable style) {
      BackColor = style.PaneBackColor;

      style.Label(this.selectProfileLabel);
      style.Combo(this.profileCombo);
      style.Button(this.newProfileButton);
      style.Button(this.renameProfileButton);
      style.Button(this.deleteProfileButton);
      style.Button(this.addFacilityButton);
      style.Button(this.deleteFacilityButton);
      style.Button(this.addAunerProfileButton);

      style.ObjectListViewStyle(this.facilitiesListView, false);
      style.Splitter(this.detailsSplitter);
      style.SubTitle(this.facilityNameLabel);
      style.SmallRegionTitle(this.facilityTypeLabel);
      style.Label(this.facilityOwnerLabel);

      style.Label(this.strTaxLabel);
      style.UpDown(this.strTaxValue);

      style.Label(this.costIndexLabel);

      style.Label(this.sciManuLabel);
      style.UpDown(this.sciManuValue);

      style.Label(this.sciCopyLabel);
      style.UpDown(this.sciCopyValue);

      style.Label(this.sciResMeLabel);
      style.UpDown(this.sciResMeValue);

      style.Label(this.sciResTeLabel);
      style.UpDown(this.sciResTeValue);

      style.Label(this.sciReactLabel);
      style.UpDown(this.sciReactValue);

      style.Label(this.sciInventLabel);
      style.UpDown(this.sciInventValue);

      style.Label(this.fwBonusLabel);
      style.UpDown(this.fwBonusValue);

      style.Section(this.facilityBonusSection);
      style.Section(this.fittingSection);
      style.Section(this.rigBonusSection);

      style.Checkbox(this.onlyRigSlotsCheck, false);

      style.ObjectListViewStyle(this.strFittingListView, false);
      style.ObjectListViewStyle(this.strEffectsListView, false);
      style.ObjectListViewStyle(this.strRigEffectsListView, false);
    }

    private void Bind(IndustryProfilesViewModel vm) {
      // The combo shows each ProfileList item by Name and uses its Key as the value bound to
      // SelectedProfile.
      this.profileCombo.DisplayMember = "Name";
      this.profileCombo.ValueMember = "Key";
      this.profileCombo.Bind("DataSource", vm, "ProfileList", true, null, null, false);
      this.profileCombo.BindCombo("SelectedValue", vm, "SelectedProfile", false, null, null, false);

      this.facilitiesListView.Bind("EmptyListMsg", vm, "EmptyListMessage", false, null, null, false);
      this.facilitiesListView.Bind("SmallImageList", vm, "SmallIcons", false, null, null, false);
      // Binds the view model's list to this control's own ProfileFacilities property, so each new
      // list goes through that setter.
      this.Bind("ProfileFacilities", vm, "ProfileFacilities", true, null, null, false);

      this.strFittingListView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);
      this.strRigEffectsListView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);

      // Adds the pencil image to the shared SmallIcons list under "editor" and puts it on the
      // headers of the four columns that open an editor on click.
      vm.SmallIcons.Images.Add("editor", Core.UI.Properties.Resources.pencil_38_32);
      this.strBonusesMeColumn.HeaderImageKey = "editor";
      this.strBonusesTeColumn.HeaderImageKey = "editor";
      this.strBonusesCostColumn.HeaderImageKey = "editor";

      this.strFittingModuleColumn.HeaderImageKey = "editor";

      // The rig-slot checkbox is bound to OnlyRigSlots; StructureFitting turns off its AutoCheck
      // when no fitting is loaded.
      this.onlyRigSlotsCheck.Bind("Checked", vm, "OnlyRigSlots", false, null, null, true);
    }

    private void BindCurrentFacility(FacilityDetailsViewModel vm) {
      // The three detail lists are bound to this control's own properties, so their setters reload
      // the list views; GroupBonuses receives the RigEffects list.
      this.Bind("StructureEffects", vm, "StructureEffects", true, null, null, false);
      this.Bind("GroupBonuses", vm, "RigEffects", true, null, null, false);
      this.Bind("StructureFitting", vm, "StructureFitting", true, null, null, false);

      this.facilityTypeImage.Bind("Image", vm, "FacilityImage", true, null, null, false);
      this.facilityNameLabel.Bind("Text", vm, "FacilityName", false, null, null, false);
      this.facilityTypeLabel.Bind("Text", vm, "FacilityTypeName", false, null, null, false);
      this.facilityOwnerLabel.Bind("Text", vm, "Owner", false, null, null, false);
      this.strTaxValue.Bind("Value", vm, "ManufacturingTax", false, null, null, false);

      this.sciResMeValue.Bind("Value", vm, "ResearchMeIndex", true, null, null, true);
      this.sciResTeValue.Bind("Value", vm, "ResearchTeIndex", true, null, null, true);
      this.sciReactValue.Bind("Value", vm, "ReactionsIndex", true, null, null, true);
      this.sciInventValue.Bind("Value", vm, "InventionsIndex", true, null, null, true);
      this.sciCopyValue.Bind("Value", vm, "CopyingIndex", true, null, null, true);
      this.sciManuValue.Bind("Value", vm, "ManufacturingIndex", true, null, null, true);

      this.fwBonusValue.Bind("Value", vm, "FactionWarefareBonus", true, null, null, true);
      // Drives the EnableSciEditing setter below, which enables the six index boxes.
      this.Bind("EnableSciEditing", vm, "EnableSciEditing", false, null, null, false);
    }

    /// <summary>
    /// Enables or disables the six system cost index boxes together; they start disabled in the
    /// layout, and the tax and FW bonus boxes are not touched.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool EnableSciEditing {
      get => _enableSciEdit;
      set
      {
        _enableSciEdit = value;
        this.sciCopyValue.Enabled = value;
        this.sciInventValue.Enabled = value;
        this.sciManuValue.Enabled = value;
        this.sciReactValue.Enabled = value;
        this.sciResMeValue.Enabled = value;
        this.sciResTeValue.Enabled = value;
      }
    }

    /// <summary>
    /// Reloads the facility grid whenever the view model sets a new list; null means no profile is
    /// selected.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<FacilityUsageModel>? ProfileFacilities {
      get => _profileItems;
      set
      {
        // Rename, Delete Profile and Add Facility need a profile, so they are enabled exactly when
        // a list is set; Delete Facility is left to the selection handler.
        bool enable = value != null;
        this.renameProfileButton.Enabled = enable;
        this.deleteProfileButton.Enabled = enable;
        this.addFacilityButton.Enabled = enable;

        this.facilitiesListView.BeginUpdate();
        // Deselects and scrolls to the first row while the old rows are still loaded; the Count
        // check keeps EnsureVisible(0) from running on an empty list.
        if (this.facilitiesListView.Items.Count > 0) {
          this.facilitiesListView.SelectedIndex = -1;
          this.facilitiesListView.EnsureVisible(0);
        }

        this.facilitiesListView.ClearObjects();
        _profileItems = value;

        // Filters are reset, the new rows set and sorted by facility name ascending, columns sized
        // to content and the fill column to its header; BeginUpdate/EndUpdate hold redraw until
        // all steps are done.
        this.facilitiesListView.ResetColumnFiltering();
        this.facilitiesListView.SelectedIndex = -1;
        this.facilitiesListView.SetObjects(value);
        this.facilitiesListView.Sort(this.olvFacilityColumn, SortOrder.Ascending);
        this.facilitiesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        this.olvFillColumn.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
        this.facilitiesListView.EndUpdate();
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<StructureFittingModel>? StructureFitting {
      get => _strFitting;
      set
      {
        // Without a fitting, the import button is disabled and the rig-slot checkbox ignores
        // clicks because AutoCheck is off.
        this.fittingImportButton.Enabled = value != null;
        this.onlyRigSlotsCheck.AutoCheck = value != null;

        this.strFittingListView.BeginUpdate();
        // Same reload sequence as ProfileFacilities; fitting rows are then sorted by slot.
        if (this.strFittingListView.Items.Count > 0) {
          this.strFittingListView.SelectedIndex = -1;
          this.strFittingListView.EnsureVisible(0);
        }

        this.strFittingListView.ClearObjects();
        _strFitting = value;

        this.strFittingListView.ResetColumnFiltering();
        this.strFittingListView.SetObjects(value);
        this.strFittingListView.Sort(this.strFittingSlotColumn, SortOrder.Ascending);
        this.strFittingListView.AutoResizeColumns();
        this.strFittingListView.EndUpdate();
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<StructureEffectModel>? StructureEffects {
      get => _strEffects;
      set
      {
        this.strEffectsListView.BeginUpdate();
        // Same reload sequence; effect rows are sorted by effect name.
        if (this.strEffectsListView.Items.Count > 0) {
          this.strEffectsListView.SelectedIndex = -1;
          this.strEffectsListView.EnsureVisible(0);
        }

        this.strEffectsListView.ClearObjects();
        _strEffects = value;

        this.strEffectsListView.ResetColumnFiltering();
        this.strEffectsListView.SetObjects(value);
        this.strEffectsListView.Sort(this.strEffectsNameColumn, SortOrder.Ascending);
        this.strEffectsListView.AutoResizeColumns();
        this.strEffectsListView.EndUpdate();
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<RigBonusModel>? GroupBonuses {
      get => _rigEffectsList;
      set
      {
        this.strRigEffectsListView.BeginUpdate();
        // Same reload sequence; rig bonus rows are sorted on the manufacturing group column.
        if (this.strRigEffectsListView.Items.Count > 0) {
          this.strRigEffectsListView.SelectedIndex = -1;
          this.strRigEffectsListView.EnsureVisible(0);
        }

        this.strRigEffectsListView.ClearObjects();
        _rigEffectsList = value;

        this.strRigEffectsListView.ResetColumnFiltering();
        this.strRigEffectsListView.SetObjects(value);
        this.strRigEffectsListView.Sort(this.strBonusesGroupColumn, SortOrder.Ascending);
        this.strRigEffectsListView.AutoResizeColumns();
        this.strRigEffectsListView.EndUpdate();
      }
    }

    private async void NewProfileButton_Click(object sender, EventArgs e) {
      try {
        // Each button is disabled while its presenter call runs, so a second click cannot start
        // the same operation twice; finally re-enables it even when the call throws.
        this.newProfileButton.Enabled = false;
        await _presenter.NewProfile();
      }
      finally {
        this.newProfileButton.Enabled = true;
      }
    }

    private async void RenameProfileButton_Click(object sender, EventArgs e) {
      try {
        this.renameProfileButton.Enabled = false;
        await _presenter.RenameProfile();
      }
      finally {
        this.renameProfileButton.Enabled = true;
      }
    }

    private async void DeleteProfileButton_Click(object sender, EventArgs e) {
      try {
        this.deleteProfileButton.Enabled = false;
        await _presenter.DeleteProfile();
      }
      finally {
        // Delete Profile stays disabled if no facility list is set after the call, matching the
        // rule in ProfileFacilities.
        if (_profileItems != null) {
          this.deleteProfileButton.Enabled = true;
        }
      }
    }

    private async void AddFacilityButton_Click(object sender, EventArgs e) {
      try {
        this.addFacilityButton.Enabled = false;
        await _presenter.AddFacility();
      }
      finally {
        this.addFacilityButton.Enabled = true;
      }
    }

    private async void DeleteFacilityButton_Click(object sender, EventArgs e) {
      try {
        this.deleteFacilityButton.Enabled = false;
        // Passes the facility last recorded by the selection handler, which can be null.
        await _presenter.DeleteFacility(_selectedFacility);
      }
      finally {
        this.deleteFacilityButton.Enabled = true;
      }
    }

    private async void FittingImportButton_Click(object sender, EventArgs e) {
      // Unlike the profile buttons, the import button is not disabled during this call.
      await _presenter.ImportStructureFitting(this, _presenter.CurrentFacilityViewModel);
    }

    private void FittingImportButton_MouseLeave(object sender, EventArgs e) {
      // Restores the header panel's back color, undoing the hover highlight set on MouseEnter.
      this.fittingImportButton.BackColor = this.fittingHeaderPanel.BackColor;
    }

    private void FittingImportButton_MouseEnter(object sender, EventArgs e) {
      this.fittingImportButton.BackColor = HOVER;
    }
    private void StrFittingListView_CellEditFinishing(object sender, CellEditEventArgs e) {
      // Clears the guard so the next click on a module cell can open an editor again.
      _fitEditing = false;
    }

    private void StrRigEffectsListView_CellEditFinishing(object sender, CellEditEventArgs e) {
      // Clears the rig bonus guard the same way.
      _rigBonusEditing = false;
    }

    /// <summary>
    /// Shared by the fitting and rig bonus lists; opens editors on a single click instead of using
    /// the lists' own edit triggers.
    /// </summary>
    private async void ListView_CellClick(object sender, CellClickEventArgs e) {
      if (e.ClickCount > 1) return;

      // A module cell opens an editor only when no fitting edit is open and the slot is Rig_0 or
      // later in FittingSlot order; earlier slots cannot be edited.
      if (_fitEditing == false && e.Column == this.strFittingModuleColumn) {
        if (e.Model is StructureFittingModel s && s.Slot >= FittingSlot.Rig_0) {
          this.strFittingListView.StartCellEdit(e.Item, e.ColumnIndex);
        }
      }
      else if (_rigBonusEditing == false) {
        if (e.Column == this.strBonusesMeColumn || e.Column == this.strBonusesTeColumn || e.Column == this.strBonusesCostColumn) {
          if (e.Model is RigBonusModel) {
            this.strRigEffectsListView.StartCellEdit(e.Item, e.ColumnIndex);
          }
        }
      }

      // Marked handled for every click, whether or not an editor was opened.
      e.Handled = true;
    }

    private async void StrBonusesListView_CellEditFinished(object sender, CellEditEventArgs e) {
      // A cancelled edit leaves the model as it was.
      if (e.Cancel) {
        return;
      }

      if (e.Column != this.strBonusesMeColumn && e.Column != this.strBonusesTeColumn && e.Column != this.strBonusesCostColumn) {
        return;
      }

      if (e.RowObject is not RigBonusModel model) {
        return;
      }

      // The value comes from the CurrencyUpDown editor built in
      // StrBonusesListView_CellEditStarting. Zero is stored as null, so entering 0 clears the
      // bonus. Entering 0.025 stores 0.025, which the column format shows as 2.5 %.
      decimal? value = (decimal?) e.NewValue;
      if (value == 0) {
        value = null;
      }

      if (e.Column == this.strBonusesMeColumn) {
        model.ME = value;
      }
      else if (e.Column == this.strBonusesTeColumn) {
        model.TE = value;
      }
      else {
        model.CostBonus = value;
      }

      // The presenter processes the change first; only then is the row redrawn, reselected,
      // scrolled into view and the columns resized.
      await _presenter.BonusGroupChanged(this, _presenter.CurrentFacilityViewModel);

      this.strRigEffectsListView.BeginUpdate();
      this.strRigEffectsListView.RefreshObject(model);
      this.strRigEffectsListView.SelectObject(model);
      this.strRigEffectsListView.EnsureModelVisible(model);
      this.strRigEffectsListView.AutoResizeColumns();
      this.strRigEffectsListView.EndUpdate();
    }

    private async void StrFittingListView_CellEditFinished(object sender, CellEditEventArgs e) {
      if (e.Cancel) {
        return;
      }

      if (e.Column != this.strFittingModuleColumn) {
        return;
      }

      if (e.RowObject is not StructureFittingModel model) {
        return;
      }

      // The value is expected as an int: the Key of the item picked in the combo editor, whose
      // ValueMember is Key.
      int value = (int) e.NewValue;

      // After the presenter applies the new module, the edited row is redrawn and every rig bonus
      // row is refreshed too, when a bonus list is loaded.
      await _presenter.SlotChanged(this, _presenter.CurrentFacilityViewModel, model, value);

      this.strFittingListView.BeginUpdate();
      this.strFittingListView.RefreshObject(model);
      if (_rigEffectsList != null) {
        strRigEffectsListView.RefreshObjects(_rigEffectsList);
      }
      strFittingListView.SelectObject(model);
      strFittingListView.EnsureModelVisible(model);
      strFittingListView.AutoResizeColumns();
      strFittingListView.EndUpdate();
    }

    private void StrBonusesListView_CellEditStarting(object sender, CellEditEventArgs e) {
      // Only ME, TE and Cost are editable; edits on any other column are cancelled. Rows that are
      // not RigBonusModel return without a custom editor.
      if (e.Column != this.strBonusesMeColumn && e.Column != this.strBonusesTeColumn && e.Column != this.strBonusesCostColumn) {
        e.Cancel = true;
        return;
      }

      if (e.RowObject is not RigBonusModel) return;

      // Set before the editor exists, so clicks are ignored until CellEditFinishing clears it.
      _rigBonusEditing = true;

      // A null bonus shows as 0 in the editor, matching the rule that 0 is stored back as null.
      decimal? val = (decimal?) e.Value;

      CurrencyUpDown editor = new CurrencyUpDown();
      editor.Value = val.GetValueOrDefault();

      editor.Bounds = e.CellBounds;
      // Centers the editor vertically in the cell and widens it by 10 px on each side. With a 20
      // px cell and a 23 px editor: (20 - 23) / 2 + 1 = -1 + 1 = 0, because integer division
      // truncates, so the top stays at the cell's top.
      editor.Top += (e.CellBounds.Height - editor.Height) / 2 + 1;
      editor.Left -= 10;
      editor.Width += 20;
      // Range 0 to 1 in steps of 0.001; 1 is shown as 100 % by the column format.
      editor.DecimalPlaces = 3;
      editor.Minimum = 0;
      editor.Maximum = 1;
      editor.Increment = 0.001m;
      StyleManager.CurrentStyle.UpDown(editor);
      e.Control = editor;
      e.Cancel = false;
    }

    private void StrFittingListView_CellEditStarting(object sender, CellEditEventArgs e) {

      // Only the Module column gets a custom editor; edits on other columns are cancelled.
      if (e.Column != this.strFittingModuleColumn) {
        e.Cancel = true;
        return;
      }

      if (e.RowObject is not StructureFittingModel s) return;

      // Slots before Rig_0 return without setting a custom control.
      if (s.Slot < FittingSlot.Rig_0) return;

      // Slots from Service_0 to Service_7 pick from the service module list; the other editable
      // slots pick from Rigs.
      bool service = s.Slot >= FittingSlot.Service_0 && s.Slot <= FittingSlot.Service_7;

      _fitEditing = true;
      ComboBox comboBox = new ComboBox();
      comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
      // DropDownList limits the choice to listed items, so NewValue is always one of their Keys or
      // unchanged.
      comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
      comboBox.FormattingEnabled = true;

      // Same centering and widening as the rig bonus editor.
      comboBox.Bounds = e.CellBounds;
      comboBox.Top += (e.CellBounds.Height - comboBox.Height) / 2+1;
      comboBox.Left -= 10;
      comboBox.Width += 20;
      StyleManager.CurrentStyle.Combo(comboBox);

      comboBox.DisplayMember = "Name";
      comboBox.ValueMember = "Key";

      comboBox.DataSource = service ? _presenter.CurrentFacilityViewModel.ServiceModules : _presenter.CurrentFacilityViewModel.Rigs;

      e.Control = comboBox;
      e.Cancel = false;
    }

    private async void FacilitiesListView_SelectionChanged(object sender, EventArgs e) {
      // Returns early when the selection still points at the recorded facility, so repeated events
      // do not call the presenter again.
      if (this.facilitiesListView.SelectedObject == _selectedFacility) return;

      _selectedFacility = this.facilitiesListView.SelectedObject as FacilityUsageModel;
      // Delete Facility follows the selection; the presenter is told of the new facility even when
      // it is null.
      this.deleteFacilityButton.Enabled = _selectedFacility != null;

      await _presenter.FacilitySelected(_selectedFacility);
    }

    private async void AddAunerProfileButton_Click(object sender, EventArgs e) {
      try {
        // Same pattern as the other profile buttons: disabled while the presenter adds or resets
        // the profile, re-enabled in finally.
        this.addAunerProfileButton.Enabled = false;
        await _presenter.AddResetAunerProfile();
      }
      finally {
        this.addAunerProfileButton.Enabled = true;
      }
    }
  }
}
