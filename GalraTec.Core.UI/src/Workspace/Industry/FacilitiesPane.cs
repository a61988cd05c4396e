/*
 * Shows facilities in a sortable, filterable list inside a dockable pane, with data supplied by a
 * view model that a presenter owns. The constructor builds the controls and forces the native
 * handles to exist, then sets up the icon lookup for the station type column, applies the current
 * style and binds view model properties. Each new facility list passes through SetRoots, and a
 * single changed facility refreshes only its own row. The search box swaps the list's text filter,
 * and the refresh button asks the presenter to update, offering a retry when an ESI error occurs.
 */
using System.ComponentModel;
using System.Reflection;
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using EsiSharp;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry;

public class FacilitiesPane : DockContent
{
    private readonly FacilitiesPresenter _presenter;
    private readonly FacilitiesViewModel _vm;

    /// <summary>
    /// The folder and file name are joined by plain concatenation, so DataFolder must end with a
    /// separator for the icon lookups to find files.
    /// </summary>
    private static readonly string IconTypesPath = AppState.Get.DataFolder + @"Media/Types/";

    /// <summary>
    /// Backing store for FacilityList; SetRoots assigns it together with the list view's objects.
    /// </summary>
    private List<FacilityModel> _ledger;

    #region ctor

    /// <summary>
    /// Designer constructor; the public constructor chains to it.
    /// </summary>
    private FacilitiesPane()
    {
        InitializeComponent();
        // Reading Handle creates the native window, which the dark theme call needs.
        DarkModeSupport.SetDarkModeExplorer(facilitiesListView.Handle);
    }

    /// <summary>
    /// Presenter and view model are stored before the handle creation and binding steps that
    /// follow, because the image getter and BindModel both use them.
    /// </summary>
    internal FacilitiesPane(FacilitiesPresenter presenter) : this()
    {
        _presenter = presenter;
        _vm = presenter.ViewModel;
        // Calls the non-public CreateControl(true) so the control tree is created even while the
        // pane is not visible, before bindings are set up below. Mono's WinForms has no
        // CreateControl(bool); there the handle is made directly.
        var createControl = GetType().GetMethod("CreateControl", BindingFlags.NonPublic | BindingFlags.Instance);
        if (createControl != null) createControl.Invoke(this, new object[] {true}); else CreateHandle();
        facilitiesListView.AllowColumnReorder = true;
        facilitiesListView.TintSortColumn = true;

        // Lookup order: cached index, an image already in the list under the type id key, the
        // model's own image, then the file on disk. The key is TypeId as text, so each type's
        // image is added to the list once.
        olvTypeNameColumn.ImageGetter = new ImageGetterDelegate(rowObject =>
        {
            if (rowObject is not FacilityModel ml) return null;
            if (!ml.HasIcon) return null;
            // An IconIndex of zero or more was cached by an earlier call, so the image list is not
            // searched again.
            if (ml.IconIndex >= 0) return ml.IconIndex;
            var il = facilitiesListView.SmallImageList;
            // Another row with the same TypeId may already have added this image, so it is reused
            // by key rather than added twice.
            var ii = il.Images.IndexOfKey(ml.TypeId.ToString());
            if (ii >= 0)
            {
                ml.IconIndex = ii;
                return ii;
            }
            if (ml.Icon is not null)
            {
                il.Images.Add(ml.TypeId.ToString(), ml.Icon);
                ml.IconIndex = il.Images.IndexOfKey(ml.TypeId.ToString());
                return ml.Icon;
            }
            // For TypeId 587 this is the data folder plus Media\Types\587_64.png.
            var iconPath = IconTypesPath + ml.TypeId + "_64.png";
            if (File.Exists(iconPath))
            {
                il.Images.Add(ml.TypeId.ToString(), Image.FromFile(iconPath));
                ml.IconIndex = il.Images.IndexOfKey(ml.TypeId.ToString());
                return ml.IconIndex;
            }
            // Nothing found: HasIcon is cleared, so later calls return null without probing the
            // disk again.
            _presenter.SignalMissingIcon(ml);
            ml.HasIcon = false;
            // Later calls for this row return null through the HasIcon check.
            return 0;
        });
        SetStyle(StyleManager.Get.CurrentStyleTable);
        BindModel(_vm);

        searchBox.TextChanged += SearchBox_TextChanged;
        searchBox.KeyDown += SearchBox_KeyDown;
        searchBox.AutoSize = true;
        // FormatCell only fires when cell format events are enabled.
        facilitiesListView.UseCellFormatEvents = true;
        facilitiesListView.FormatCell += FacilitiesListView_FormatCell;
    }

    /// <summary>
    /// Only the security column is recoloured, using the row's SecurityColor; other columns keep
    /// the default colour.
    /// </summary>
    private void FacilitiesListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Model is not FacilityModel m) return;

        if (e.Column == olvSecurityColumn)
        {
            e.SubItem.ForeColor = m.SecurityColor;
            return;
        }
    }

    private void SearchBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            // Clearing the text raises TextChanged, which drops the filter. The key is then kept
            // from reaching the text box.
            searchBox.Text = null;
            e.SuppressKeyPress = true;
            e.Handled = true;
        }
    }

    private void SearchBox_TextChanged(object sender, EventArgs e)
    {
        // Rebuilt on every change; matches the text anywhere in any column.
        facilitiesListView.ModelFilter = TextMatchFilter.Contains(facilitiesListView, searchBox.Text);
    }

    #endregion

    #region style

    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;
        style.ObjectListViewStyle(facilitiesListView, false);

        style.Button(refreshButton);
        style.InputField(searchBox);

        style.Label(lastModifiedLabel);
        style.Field(lastModified);

        style.Label(expiresLabel);
        style.Field(expires);
    }

    private void BindModel(FacilitiesViewModel vm)
    {
        this.Bind(nameof(EmptyListMessage), vm, nameof(vm.EmptyListMessage));
        facilitiesListView.Bind(nameof(facilitiesListView.SmallImageList), vm, nameof(vm.SmallIcons));
        // Goes through the FacilityList property, so every new list passes through SetRoots.
        this.Bind(nameof(FacilityList), vm, nameof(vm.FacilityList));
        // A single changed facility redraws only its row, so the user's sort and filters stay in
        // place.
        vm.FacilityUpdated += Vm_FacilityUpdated;

        lastModified.Bind("Text", vm, nameof(vm.EsiLastUpdated), false);
        expires.Bind("Text", vm, nameof(vm.EsiExpires), false);
    }

    private void Vm_FacilityUpdated(FacilityModel model)
    {
        facilitiesListView.RefreshObject(model);
    }

    #endregion

    #region proxy

    /// <summary>
    /// Hidden so the designer does not write this proxy into generated code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string EmptyListMessage
    {
        get => facilitiesListView.EmptyListMsg;
        set => facilitiesListView.EmptyListMsg = value;
    }

    #endregion

    #region properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<FacilityModel> FacilityList
    {
        get => _ledger;
        // Replaces the whole content of the view; see SetRoots.
        set => SetRoots(value);
    }

    /// <summary>
    /// Column filters are reset before the new objects go in. The list is then sorted by facility
    /// name, ascending, and columns are sized to the new content. Any sort the user chose is
    /// replaced on each load.
    /// </summary>
    private void SetRoots(List<FacilityModel> models)
    {
        // Suspended so that the reset, load, sort and resize steps cause one layout pass instead
        // of several.
        facilitiesListView.SuspendLayout();
        _ledger = models;
        facilitiesListView.ResetColumnFiltering();
        facilitiesListView.SetObjects(models);
        facilitiesListView.Sort(olvFacilityColumn, SortOrder.Ascending);
        facilitiesListView.AutoResizeColumns();
        facilitiesListView.ResumeLayout();
    }

    #endregion

    #region event handlers

    /// <summary>
    /// Casts to MiningRecordModel rather than FacilityModel; rows of any other type keep their
    /// colour.
    /// </summary>
    private void locationsTreeListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Column == olvSecurityColumn)
        {
            if (e.Model is not MiningRecordModel m) return;
            e.SubItem.ForeColor = m.SecurityColor;
        }
    }

    /// <summary>
    /// Cell format events are turned on only for rows whose item text is not null.
    /// </summary>
    private void locationsTreeListView_FormatRow(object sender, FormatRowEventArgs e)
    {
        e.UseCellFormatEvents = e.Item.Text != null;
    }

    private async void RefreshButton_Click(object sender, EventArgs e)
    {
        // Repeats the update while the user picks Retry after an ESI error. The button stays
        // disabled during the call and the dialog; finally re-enables it after each attempt. Other
        // exceptions are not caught here.
        while (true)
        {
            try
            {
                refreshButton.Enabled = false;
                await _presenter.UpdateFacilities();
                // Success leaves the loop; finally still runs and re-enables the button.
                break;
            }
            catch (EsiException ex)
            {
                // The dialog is modal, so the loop waits here, with the button still disabled,
                // until the user picks.
                var dialogResult = EsiErrorUiHelper.RetryMessageBox(this, ex);
                if (dialogResult == DialogResult.Retry)
                    continue;
                break;
            }
            finally
            {
                refreshButton.Enabled = true;
            }
        }
    }
    #endregion // event handlers

    #region Windows Form Designer generated code

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is never assigned in InitializeComponent, so it stays null and only the base
        // dispose runs.
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Columns.AddRange sets the order shown (Facility, Owner, Tax, Sec, System, Region, Station
    /// Type, then an empty filler that takes the free width), which differs from the AllColumns
    /// order. Tax is formatted with {0:P}, so a value of 0.05 shows as about 5.00%, and security is
    /// shown with one decimal.
    /// </summary>
    private void InitializeComponent()
    {
        topPanel = new Panel();
        topLayoutPanel = new TableLayoutPanel();
        expiresLabel = new Label();
        expires = new TextBox();
        searchBox = new TextBox();
        lastModifiedLabel = new Label();
        lastModified = new TextBox();
        refreshButton = new Button();
        facilitiesListView = new FastObjectListView();
        olvFacilityColumn = new OLVColumn();
        olvSecurityColumn = new OLVColumn();
        olvSystemColumn = new OLVColumn();
        olvTypeNameColumn = new OLVColumn();
        olvOwnerColumn = new OLVColumn();
        olvTaxColumn = new OLVColumn();
        olvRegionColumn = new OLVColumn();
        olvFillColumn = new OLVColumn();
        topPanel.SuspendLayout();
        topLayoutPanel.SuspendLayout();
        ((ISupportInitialize)facilitiesListView).BeginInit();
        SuspendLayout();
        // 
        // topPanel
        // 
        topPanel.Controls.Add(topLayoutPanel);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Margin = new Padding(2);
        topPanel.Name = "topPanel";
        topPanel.Size = new Size(1391, 87);
        topPanel.TabIndex = 2;
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.AutoSize = true;
        topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        topLayoutPanel.ColumnCount = 14;
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        topLayoutPanel.Controls.Add(expiresLabel, 11, 1);
        topLayoutPanel.Controls.Add(expires, 12, 1);
        topLayoutPanel.Controls.Add(searchBox, 5, 2);
        topLayoutPanel.Controls.Add(lastModifiedLabel, 11, 0);
        topLayoutPanel.Controls.Add(lastModified, 12, 0);
        topLayoutPanel.Controls.Add(refreshButton, 12, 2);
        topLayoutPanel.Dock = DockStyle.Fill;
        topLayoutPanel.Location = new Point(0, 0);
        topLayoutPanel.Margin = new Padding(2);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 4;
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        topLayoutPanel.Size = new Size(1391, 87);
        topLayoutPanel.TabIndex = 1;
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize = true;
        expiresLabel.Dock = DockStyle.Fill;
        expiresLabel.Location = new Point(1171, 26);
        expiresLabel.Margin = new Padding(2, 0, 2, 0);
        expiresLabel.Name = "expiresLabel";
        expiresLabel.Size = new Size(76, 26);
        expiresLabel.TabIndex = 40;
        expiresLabel.Text = "Expires";
        expiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // expires
        // 
        expires.BorderStyle = BorderStyle.FixedSingle;
        expires.Dock = DockStyle.Fill;
        expires.Location = new Point(1250, 28);
        expires.Margin = new Padding(1, 2, 1, 1);
        expires.Name = "expires";
        expires.ReadOnly = true;
        expires.Size = new Size(135, 23);
        expires.TabIndex = 41;
        expires.TextAlign = HorizontalAlignment.Center;
        // 
        // searchBox
        // 
        searchBox.BorderStyle = BorderStyle.FixedSingle;
        topLayoutPanel.SetColumnSpan(searchBox, 3);
        searchBox.Dock = DockStyle.Fill;
        searchBox.Location = new Point(12, 54);
        searchBox.Margin = new Padding(7, 2, 1, 1);
        searchBox.Name = "searchBox";
        searchBox.PlaceholderText = "search facilities";
        searchBox.Size = new Size(401, 23);
        searchBox.TabIndex = 36;
        // 
        // lastModifiedLabel
        // 
        lastModifiedLabel.AutoSize = true;
        lastModifiedLabel.Dock = DockStyle.Fill;
        lastModifiedLabel.Location = new Point(1171, 0);
        lastModifiedLabel.Margin = new Padding(2, 0, 2, 0);
        lastModifiedLabel.Name = "lastModifiedLabel";
        lastModifiedLabel.Size = new Size(76, 26);
        lastModifiedLabel.TabIndex = 33;
        lastModifiedLabel.Text = "Last Updated";
        lastModifiedLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lastModified
        // 
        lastModified.BorderStyle = BorderStyle.FixedSingle;
        lastModified.Dock = DockStyle.Fill;
        lastModified.Location = new Point(1250, 2);
        lastModified.Margin = new Padding(1, 2, 1, 1);
        lastModified.Name = "lastModified";
        lastModified.ReadOnly = true;
        lastModified.Size = new Size(135, 23);
        lastModified.TabIndex = 34;
        lastModified.TextAlign = HorizontalAlignment.Center;
        // 
        // refreshButton
        // 
        refreshButton.AutoSize = true;
        refreshButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        refreshButton.Dock = DockStyle.Fill;
        refreshButton.Location = new Point(1250, 53);
        refreshButton.Margin = new Padding(1);
        refreshButton.Name = "refreshButton";
        refreshButton.Size = new Size(135, 25);
        refreshButton.TabIndex = 0;
        refreshButton.Text = "Update Facilities";
        refreshButton.UseVisualStyleBackColor = true;
        refreshButton.Click += RefreshButton_Click;
        // 
        // facilitiesListView
        // 
        facilitiesListView.AllColumns.Add(olvFacilityColumn);
        facilitiesListView.AllColumns.Add(olvSecurityColumn);
        facilitiesListView.AllColumns.Add(olvSystemColumn);
        facilitiesListView.AllColumns.Add(olvTypeNameColumn);
        facilitiesListView.AllColumns.Add(olvOwnerColumn);
        facilitiesListView.AllColumns.Add(olvTaxColumn);
        facilitiesListView.AllColumns.Add(olvRegionColumn);
        facilitiesListView.AllowColumnReorder = true;
        facilitiesListView.BorderStyle = BorderStyle.None;
        facilitiesListView.Columns.AddRange(new ColumnHeader[] { olvFacilityColumn, olvOwnerColumn, olvTaxColumn, olvSecurityColumn, olvSystemColumn, olvRegionColumn, olvTypeNameColumn, olvFillColumn });
        facilitiesListView.Dock = DockStyle.Fill;
        facilitiesListView.EmptyListMsg = "no facilities found";
        facilitiesListView.FullRowSelect = true;
        facilitiesListView.IncludeColumnHeadersInCopy = true;
        facilitiesListView.Location = new Point(0, 87);
        facilitiesListView.Margin = new Padding(2);
        facilitiesListView.Name = "facilitiesListView";
        facilitiesListView.ShowCommandMenuOnRightClick = true;
        facilitiesListView.ShowGroups = false;
        facilitiesListView.Size = new Size(1391, 626);
        facilitiesListView.Sorting = SortOrder.Ascending;
        facilitiesListView.TabIndex = 3;
        facilitiesListView.TriggerCellOverEventsWhenOverHeader = false;
        facilitiesListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        facilitiesListView.UseFilterIndicator = true;
        facilitiesListView.UseFiltering = true;
        facilitiesListView.UseOverlays = false;
        facilitiesListView.View = View.Details;
        facilitiesListView.VirtualMode = true;
        // 
        // olvFacilityColumn
        // 
        olvFacilityColumn.AspectName = "FacilityName";
        olvFacilityColumn.Text = "Facility";
        // 
        // olvSecurityColumn
        // 
        olvSecurityColumn.AspectName = "SecurityGroup";
        olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
        olvSecurityColumn.Hideable = false;
        olvSecurityColumn.MinimumWidth = 60;
        olvSecurityColumn.Text = "Sec";
        olvSecurityColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvSystemColumn
        // 
        olvSystemColumn.AspectName = "SystemName";
        olvSystemColumn.Text = "System";
        // 
        // olvTypeNameColumn
        // 
        olvTypeNameColumn.AspectName = "TypeName";
        olvTypeNameColumn.Text = "Station Type";
        // 
        // olvOwnerColumn
        // 
        olvOwnerColumn.AspectName = "Owner";
        olvOwnerColumn.Text = "Owner";
        // 
        // olvTaxColumn
        // 
        olvTaxColumn.AspectName = "Tax";
        olvTaxColumn.AspectToStringFormat = "{0:P}";
        olvTaxColumn.Text = "Tax";
        olvTaxColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvRegionColumn
        // 
        olvRegionColumn.AspectName = "Region";
        olvRegionColumn.Text = "Region";
        // 
        // olvFillColumn
        // 
        olvFillColumn.FillsFreeSpace = true;
        olvFillColumn.Groupable = false;
        olvFillColumn.Hideable = false;
        olvFillColumn.ShowTextInHeader = false;
        olvFillColumn.Sortable = false;
        olvFillColumn.Text = "";
        olvFillColumn.UseFiltering = false;
        // 
        // FacilitiesPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(1391, 713);
        Controls.Add(facilitiesListView);
        Controls.Add(topPanel);
        DoubleBuffered = true;
        Margin = new Padding(2);
        Name = "FacilitiesPane";
        Text = "NPC Facilities";
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        ((ISupportInitialize)facilitiesListView).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Designer container for components; Dispose checks it for null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Panel topPanel;
    private TableLayoutPanel topLayoutPanel;
    private Label lastModifiedLabel;
    private TextBox lastModified;
    private Button refreshButton;
    private TextBox searchBox;
    private Label expiresLabel;
    private TextBox expires;
    /// <summary>
    /// A FastObjectListView in virtual mode; rows come from the objects given to SetObjects, and
    /// RefreshObject redraws a single one.
    /// </summary>
    private FastObjectListView facilitiesListView;
    private OLVColumn olvFacilityColumn;
    private OLVColumn olvSecurityColumn;
    private OLVColumn olvSystemColumn;
    /// <summary>
    /// Its ImageGetter is set in the constructor and draws each station type's icon from the bound
    /// SmallImageList.
    /// </summary>
    private OLVColumn olvTypeNameColumn;
    private OLVColumn olvOwnerColumn;
    private OLVColumn olvTaxColumn;
    private OLVColumn olvRegionColumn;
    private OLVColumn olvFillColumn;

    #endregion
}
