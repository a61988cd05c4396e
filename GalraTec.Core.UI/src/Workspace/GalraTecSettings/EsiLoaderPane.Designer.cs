using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core.Sde;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

public class EsiLoaderPane : DockContent
{
  private EsiLoaderPresenter _presenter;
  
  private IContainer components;
  
  private TableLayoutPanel solSysLayoutPanel;
  private Label solSysSection;
  private Label solSysSyncDateLabel;
  private Button solSysSyncNowButton;
  private TextBox solSysRowCount;
  private Label solSysRowCountLabel;
  private TextBox solSysStatusValue;
  
  private TableLayoutPanel fillerLayoutPanel;
  
  private List<ItemType> _newTypes;
  private TableLayoutPanel tableLayoutPanel1;
  private Label label1;
  private Label label2;
  
  private TableLayoutPanel regionsLayoutPanel;
  private Label regionsSection;
  private Label regionsSyncDateLabel;
  private Button regionsSyncNowButton;
  private TextBox regionsRowCount;
  private Label regionsRowCountLabel;
  private TextBox regionsStatusValue;
  
  private TableLayoutPanel typesLayoutPanel;
  private Label typesSection;
  private Label typesSyncDateLabel;
  private Button typesSyncNowButton;
  private TextBox typesRowCount;
  private Label typesRowCountLabel;
  private TextBox typesStatusValue;
  private BrightIdeasSoftware.FastObjectListView newTypesListView;
  private BrightIdeasSoftware.OLVColumn typesTypeIdColumn;
  private BrightIdeasSoftware.OLVColumn typesNameColumn;
  private BrightIdeasSoftware.OLVColumn typesPublishedColumn;
  private BrightIdeasSoftware.OLVColumn typesDescriptionColumn;
  
  private EsiLoaderPane()
  {
    InitializeComponent();
  }
  internal EsiLoaderPane(EsiLoaderPresenter presenter) : this()
  {
    _presenter = presenter;
    
    SetStyle(StyleManager.Get.CurrentStyleTable);
    BindModel(presenter.ViewModel);
  }

  private void SetStyle(StyleTable style)
  {
    BackColor = style.PaneBackColor;
    
    //solar systems
    style.Section(solSysSection);
    style.Label(solSysSyncDateLabel);
    style.Field(solSysStatusValue);
    style.Button(solSysSyncNowButton);
    style.Label(solSysRowCountLabel);
    style.Field(solSysRowCount);
    style.Button(solSysSyncNowButton);
    
    //regions
    style.Section(regionsSection);
    style.Label(regionsSyncDateLabel);
    style.Field(regionsStatusValue);
    style.Button(regionsSyncNowButton);
    style.Label(regionsRowCountLabel);
    style.Field(regionsRowCount);
    style.Button(regionsSyncNowButton);
    
    //types
    style.Section(typesSection);
    style.Label(typesSyncDateLabel);
    style.Field(typesStatusValue);
    style.Button(typesSyncNowButton);
    style.Label(typesRowCountLabel);
    style.Field(typesRowCount);
    style.Button(typesSyncNowButton);
    style.ObjectListViewStyle(newTypesListView, false);
  }

  private void BindModel(EsiLoaderViewModel vm)
  {
    typesStatusValue.Bind(nameof(TextBox.Text), vm, nameof(EsiLoaderViewModel.TypesLastUpdated));
    typesRowCount.Bind(nameof(TextBox.Text), vm, nameof(EsiLoaderViewModel.ItemTypeCount), true, "#.#");
    this.Bind(nameof(NewTypes), vm, nameof(EsiLoaderViewModel.NewTypes), true);
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public List<ItemType> NewTypes
  {
    get => _newTypes;
    set
    {
      newTypesListView.SuspendLayout();
      
      _newTypes = value;
      newTypesListView.Visible = value != null;
      
      newTypesListView.ResetColumnFiltering();
      newTypesListView.SelectedIndex = -1;
      newTypesListView.SetObjects(_newTypes);
      newTypesListView.Sort(typesTypeIdColumn, SortOrder.Ascending);
      newTypesListView.AutoResizeColumns();
      newTypesListView.RowHeight = 32;
      
      newTypesListView.ResumeLayout();
    }
  }

  private async void SolSysSyncNowButtonClicked(object sender, EventArgs e)
  {
    Button regionsSyncNowButton = sender as Button;
    regionsSyncNowButton.Enabled = false;
    await _presenter.Esi_SyncNow_SolarSystems();
    regionsSyncNowButton.Enabled = true;
  }
  
  private async void regionsSyncNowButton_Click(object sender, EventArgs e)
  {
    Button t = sender as Button;
    t.Enabled = false;
    await SdeLoader.InitRegions();
    t.Enabled = true;
  }

  private async void typesSyncNowButton_Click(object sender, EventArgs e)
  {
    while (true)
    {
      try
      {
        typesSyncNowButton.Enabled = false;
        await _presenter.SyncTypes();
        break;
      }
      catch (EsiException exception)
      {
        if (EsiErrorUiHelper.RetryMessageBox(this, exception) == DialogResult.Retry)
        {
          continue;
        }
        break;
      }
      finally
      {
        typesSyncNowButton.Enabled = true;
      }
    }
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  [SuppressMessage("Style", "IDE0025")]
  [SuppressMessage("Style", "IDE1006:Naming Styles")]
  private void InitializeComponent()
  {
        solSysLayoutPanel = new TableLayoutPanel();
        solSysSection = new Label();
        solSysSyncDateLabel = new Label();
        solSysSyncNowButton = new Button();
        solSysRowCount = new TextBox();
        solSysRowCountLabel = new Label();
        solSysStatusValue = new TextBox();
        fillerLayoutPanel = new TableLayoutPanel();
        tableLayoutPanel1 = new TableLayoutPanel();
        label1 = new Label();
        label2 = new Label();
        regionsLayoutPanel = new TableLayoutPanel();
        regionsSection = new Label();
        regionsSyncDateLabel = new Label();
        regionsSyncNowButton = new Button();
        regionsRowCount = new TextBox();
        regionsRowCountLabel = new Label();
        regionsStatusValue = new TextBox();
        typesLayoutPanel = new TableLayoutPanel();
        newTypesListView = new BrightIdeasSoftware.FastObjectListView();
        typesTypeIdColumn = new BrightIdeasSoftware.OLVColumn();
        typesNameColumn = new BrightIdeasSoftware.OLVColumn();
        typesPublishedColumn = new BrightIdeasSoftware.OLVColumn();
        typesDescriptionColumn = new BrightIdeasSoftware.OLVColumn();
        typesSection = new Label();
        typesSyncDateLabel = new Label();
        typesSyncNowButton = new Button();
        typesRowCount = new TextBox();
        typesRowCountLabel = new Label();
        typesStatusValue = new TextBox();
        solSysLayoutPanel.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        regionsLayoutPanel.SuspendLayout();
        typesLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)newTypesListView).BeginInit();
        SuspendLayout();
        // 
        // solSysLayoutPanel
        // 
        solSysLayoutPanel.AutoSize = true;
        solSysLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        solSysLayoutPanel.ColumnCount = 6;
        solSysLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
        solSysLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        solSysLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        solSysLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        solSysLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        solSysLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        solSysLayoutPanel.Controls.Add(solSysSection, 1, 0);
        solSysLayoutPanel.Controls.Add(solSysSyncDateLabel, 1, 1);
        solSysLayoutPanel.Controls.Add(solSysSyncNowButton, 3, 2);
        solSysLayoutPanel.Controls.Add(solSysRowCount, 2, 2);
        solSysLayoutPanel.Controls.Add(solSysRowCountLabel, 1, 2);
        solSysLayoutPanel.Controls.Add(solSysStatusValue, 2, 1);
        solSysLayoutPanel.Dock = DockStyle.Top;
        solSysLayoutPanel.Location = new System.Drawing.Point(0, 0);
        solSysLayoutPanel.Margin = new Padding(2);
        solSysLayoutPanel.Name = "solSysLayoutPanel";
        solSysLayoutPanel.RowCount = 8;
        solSysLayoutPanel.RowStyles.Add(new RowStyle());
        solSysLayoutPanel.RowStyles.Add(new RowStyle());
        solSysLayoutPanel.RowStyles.Add(new RowStyle());
        solSysLayoutPanel.RowStyles.Add(new RowStyle());
        solSysLayoutPanel.RowStyles.Add(new RowStyle());
        solSysLayoutPanel.RowStyles.Add(new RowStyle());
        solSysLayoutPanel.RowStyles.Add(new RowStyle());
        solSysLayoutPanel.RowStyles.Add(new RowStyle());
        solSysLayoutPanel.Size = new System.Drawing.Size(735, 81);
        solSysLayoutPanel.TabIndex = 17;
        // 
        // solSysSection
        // 
        solSysSection.AutoSize = true;
        solSysLayoutPanel.SetColumnSpan(solSysSection, 2);
        solSysSection.Dock = DockStyle.Fill;
        solSysSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        solSysSection.Location = new System.Drawing.Point(16, 10);
        solSysSection.Margin = new Padding(3, 10, 3, 0);
        solSysSection.Name = "solSysSection";
        solSysSection.Size = new System.Drawing.Size(406, 15);
        solSysSection.TabIndex = 4;
        solSysSection.Text = "Solar System Table";
        solSysSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // solSysSyncDateLabel
        // 
        solSysSyncDateLabel.AutoSize = true;
        solSysSyncDateLabel.Dock = DockStyle.Fill;
        solSysSyncDateLabel.Location = new System.Drawing.Point(15, 25);
        solSysSyncDateLabel.Margin = new Padding(2, 0, 2, 0);
        solSysSyncDateLabel.Name = "solSysSyncDateLabel";
        solSysSyncDateLabel.Size = new System.Drawing.Size(83, 27);
        solSysSyncDateLabel.TabIndex = 8;
        solSysSyncDateLabel.Text = "Last Sync Date";
        solSysSyncDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // solSysSyncNowButton
        // 
        solSysSyncNowButton.AutoSize = true;
        solSysSyncNowButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        solSysSyncNowButton.Dock = DockStyle.Fill;
        solSysSyncNowButton.FlatStyle = FlatStyle.Flat;
        solSysSyncNowButton.Location = new System.Drawing.Point(426, 53);
        solSysSyncNowButton.Margin = new Padding(1);
        solSysSyncNowButton.Name = "solSysSyncNowButton";
        solSysSyncNowButton.Size = new System.Drawing.Size(72, 27);
        solSysSyncNowButton.TabIndex = 2;
        solSysSyncNowButton.Text = "Sync Now";
        solSysSyncNowButton.UseVisualStyleBackColor = false;
        solSysSyncNowButton.Click += SolSysSyncNowButtonClicked;
        // 
        // solSysRowCount
        // 
        solSysRowCount.BorderStyle = BorderStyle.FixedSingle;
        solSysRowCount.Dock = DockStyle.Fill;
        solSysRowCount.Location = new System.Drawing.Point(101, 55);
        solSysRowCount.Margin = new Padding(1, 3, 1, 1);
        solSysRowCount.Name = "solSysRowCount";
        solSysRowCount.ReadOnly = true;
        solSysRowCount.Size = new System.Drawing.Size(323, 23);
        solSysRowCount.TabIndex = 1;
        // 
        // solSysRowCountLabel
        // 
        solSysRowCountLabel.AutoSize = true;
        solSysRowCountLabel.Dock = DockStyle.Fill;
        solSysRowCountLabel.Location = new System.Drawing.Point(15, 52);
        solSysRowCountLabel.Margin = new Padding(2, 0, 2, 0);
        solSysRowCountLabel.Name = "solSysRowCountLabel";
        solSysRowCountLabel.Size = new System.Drawing.Size(83, 29);
        solSysRowCountLabel.TabIndex = 0;
        solSysRowCountLabel.Text = "Row Count";
        solSysRowCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // solSysStatusValue
        // 
        solSysStatusValue.Dock = DockStyle.Fill;
        solSysStatusValue.Location = new System.Drawing.Point(101, 28);
        solSysStatusValue.Margin = new Padding(1, 3, 1, 1);
        solSysStatusValue.Name = "solSysStatusValue";
        solSysStatusValue.ReadOnly = true;
        solSysStatusValue.Size = new System.Drawing.Size(323, 23);
        solSysStatusValue.TabIndex = 9;
        // 
        // fillerLayoutPanel
        // 
        fillerLayoutPanel.AutoSize = true;
        fillerLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fillerLayoutPanel.ColumnCount = 1;
        fillerLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        fillerLayoutPanel.Dock = DockStyle.Fill;
        fillerLayoutPanel.Location = new System.Drawing.Point(0, 397);
        fillerLayoutPanel.Margin = new Padding(2);
        fillerLayoutPanel.Name = "fillerLayoutPanel";
        fillerLayoutPanel.RowCount = 1;
        fillerLayoutPanel.RowStyles.Add(new RowStyle());
        fillerLayoutPanel.Size = new System.Drawing.Size(735, 0);
        fillerLayoutPanel.TabIndex = 27;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 6;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.Controls.Add(label1, 1, 0);
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // label1
        // 
        label1.AutoSize = true;
        tableLayoutPanel1.SetColumnSpan(label1, 2);
        label1.Dock = DockStyle.Fill;
        label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        label1.Location = new System.Drawing.Point(24, 15);
        label1.Margin = new Padding(4, 15, 4, 0);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(111, 85);
        label1.TabIndex = 4;
        label1.Text = "Solar System Table";
        label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Dock = DockStyle.Fill;
        label2.Location = new System.Drawing.Point(23, 40);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(126, 60);
        label2.TabIndex = 8;
        label2.Text = "Last Sync Date";
        label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // regionsLayoutPanel
        // 
        regionsLayoutPanel.AutoSize = true;
        regionsLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        regionsLayoutPanel.ColumnCount = 6;
        regionsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
        regionsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        regionsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        regionsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        regionsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        regionsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        regionsLayoutPanel.Controls.Add(regionsSection, 1, 0);
        regionsLayoutPanel.Controls.Add(regionsSyncDateLabel, 1, 1);
        regionsLayoutPanel.Controls.Add(regionsSyncNowButton, 3, 2);
        regionsLayoutPanel.Controls.Add(regionsRowCount, 2, 2);
        regionsLayoutPanel.Controls.Add(regionsRowCountLabel, 1, 2);
        regionsLayoutPanel.Controls.Add(regionsStatusValue, 2, 1);
        regionsLayoutPanel.Dock = DockStyle.Top;
        regionsLayoutPanel.Location = new System.Drawing.Point(0, 81);
        regionsLayoutPanel.Margin = new Padding(2);
        regionsLayoutPanel.Name = "regionsLayoutPanel";
        regionsLayoutPanel.RowCount = 8;
        regionsLayoutPanel.RowStyles.Add(new RowStyle());
        regionsLayoutPanel.RowStyles.Add(new RowStyle());
        regionsLayoutPanel.RowStyles.Add(new RowStyle());
        regionsLayoutPanel.RowStyles.Add(new RowStyle());
        regionsLayoutPanel.RowStyles.Add(new RowStyle());
        regionsLayoutPanel.RowStyles.Add(new RowStyle());
        regionsLayoutPanel.RowStyles.Add(new RowStyle());
        regionsLayoutPanel.RowStyles.Add(new RowStyle());
        regionsLayoutPanel.Size = new System.Drawing.Size(735, 81);
        regionsLayoutPanel.TabIndex = 18;
        // 
        // regionsSection
        // 
        regionsSection.AutoSize = true;
        regionsLayoutPanel.SetColumnSpan(regionsSection, 2);
        regionsSection.Dock = DockStyle.Fill;
        regionsSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        regionsSection.Location = new System.Drawing.Point(16, 10);
        regionsSection.Margin = new Padding(3, 10, 3, 0);
        regionsSection.Name = "regionsSection";
        regionsSection.Size = new System.Drawing.Size(406, 15);
        regionsSection.TabIndex = 4;
        regionsSection.Text = "Regions Table";
        regionsSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // regionsSyncDateLabel
        // 
        regionsSyncDateLabel.AutoSize = true;
        regionsSyncDateLabel.Dock = DockStyle.Fill;
        regionsSyncDateLabel.Location = new System.Drawing.Point(15, 25);
        regionsSyncDateLabel.Margin = new Padding(2, 0, 2, 0);
        regionsSyncDateLabel.Name = "regionsSyncDateLabel";
        regionsSyncDateLabel.Size = new System.Drawing.Size(83, 27);
        regionsSyncDateLabel.TabIndex = 8;
        regionsSyncDateLabel.Text = "Last Sync Date";
        regionsSyncDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // regionsSyncNowButton
        // 
        regionsSyncNowButton.AutoSize = true;
        regionsSyncNowButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        regionsSyncNowButton.Dock = DockStyle.Fill;
        regionsSyncNowButton.FlatStyle = FlatStyle.Flat;
        regionsSyncNowButton.Location = new System.Drawing.Point(426, 53);
        regionsSyncNowButton.Margin = new Padding(1);
        regionsSyncNowButton.Name = "regionsSyncNowButton";
        regionsSyncNowButton.Size = new System.Drawing.Size(72, 27);
        regionsSyncNowButton.TabIndex = 2;
        regionsSyncNowButton.Text = "Sync Now";
        regionsSyncNowButton.UseVisualStyleBackColor = false;
        regionsSyncNowButton.Click += regionsSyncNowButton_Click;
        // 
        // regionsRowCount
        // 
        regionsRowCount.BorderStyle = BorderStyle.FixedSingle;
        regionsRowCount.Dock = DockStyle.Fill;
        regionsRowCount.Location = new System.Drawing.Point(101, 55);
        regionsRowCount.Margin = new Padding(1, 3, 1, 1);
        regionsRowCount.Name = "regionsRowCount";
        regionsRowCount.ReadOnly = true;
        regionsRowCount.Size = new System.Drawing.Size(323, 23);
        regionsRowCount.TabIndex = 1;
        // 
        // regionsRowCountLabel
        // 
        regionsRowCountLabel.AutoSize = true;
        regionsRowCountLabel.Dock = DockStyle.Fill;
        regionsRowCountLabel.Location = new System.Drawing.Point(15, 52);
        regionsRowCountLabel.Margin = new Padding(2, 0, 2, 0);
        regionsRowCountLabel.Name = "regionsRowCountLabel";
        regionsRowCountLabel.Size = new System.Drawing.Size(83, 29);
        regionsRowCountLabel.TabIndex = 0;
        regionsRowCountLabel.Text = "Row Count";
        regionsRowCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // regionsStatusValue
        // 
        regionsStatusValue.Dock = DockStyle.Fill;
        regionsStatusValue.Location = new System.Drawing.Point(101, 28);
        regionsStatusValue.Margin = new Padding(1, 3, 1, 1);
        regionsStatusValue.Name = "regionsStatusValue";
        regionsStatusValue.ReadOnly = true;
        regionsStatusValue.Size = new System.Drawing.Size(323, 23);
        regionsStatusValue.TabIndex = 9;
        // 
        // typesLayoutPanel
        // 
        typesLayoutPanel.AutoSize = true;
        typesLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        typesLayoutPanel.ColumnCount = 6;
        typesLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
        typesLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        typesLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        typesLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        typesLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        typesLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        typesLayoutPanel.Controls.Add(newTypesListView, 1, 3);
        typesLayoutPanel.Controls.Add(typesSection, 1, 0);
        typesLayoutPanel.Controls.Add(typesSyncDateLabel, 1, 1);
        typesLayoutPanel.Controls.Add(typesSyncNowButton, 3, 2);
        typesLayoutPanel.Controls.Add(typesRowCount, 2, 2);
        typesLayoutPanel.Controls.Add(typesRowCountLabel, 1, 2);
        typesLayoutPanel.Controls.Add(typesStatusValue, 2, 1);
        typesLayoutPanel.Dock = DockStyle.Top;
        typesLayoutPanel.Location = new System.Drawing.Point(0, 162);
        typesLayoutPanel.Margin = new Padding(2);
        typesLayoutPanel.Name = "typesLayoutPanel";
        typesLayoutPanel.RowCount = 8;
        typesLayoutPanel.RowStyles.Add(new RowStyle());
        typesLayoutPanel.RowStyles.Add(new RowStyle());
        typesLayoutPanel.RowStyles.Add(new RowStyle());
        typesLayoutPanel.RowStyles.Add(new RowStyle());
        typesLayoutPanel.RowStyles.Add(new RowStyle());
        typesLayoutPanel.RowStyles.Add(new RowStyle());
        typesLayoutPanel.RowStyles.Add(new RowStyle());
        typesLayoutPanel.RowStyles.Add(new RowStyle());
        typesLayoutPanel.Size = new System.Drawing.Size(735, 235);
        typesLayoutPanel.TabIndex = 19;
        // 
        // newTypesListView
        // 
        newTypesListView.AllColumns.Add(typesTypeIdColumn);
        newTypesListView.AllColumns.Add(typesNameColumn);
        newTypesListView.AllColumns.Add(typesPublishedColumn);
        newTypesListView.AllColumns.Add(typesDescriptionColumn);
        newTypesListView.AllowColumnReorder = true;
        newTypesListView.BorderStyle = BorderStyle.None;
        newTypesListView.Columns.AddRange(new ColumnHeader[] { typesTypeIdColumn, typesNameColumn, typesPublishedColumn, typesDescriptionColumn });
        typesLayoutPanel.SetColumnSpan(newTypesListView, 4);
        newTypesListView.Dock = DockStyle.Fill;
        newTypesListView.EmptyListMsg = "new item types";
        newTypesListView.FullRowSelect = true;
        newTypesListView.IncludeColumnHeadersInCopy = true;
        newTypesListView.Location = new System.Drawing.Point(15, 83);
        newTypesListView.Margin = new Padding(2);
        newTypesListView.Name = "newTypesListView";
        newTypesListView.ShowCommandMenuOnRightClick = true;
        newTypesListView.ShowGroups = false;
        newTypesListView.Size = new System.Drawing.Size(482, 150);
        newTypesListView.Sorting = SortOrder.Ascending;
        newTypesListView.TabIndex = 10;
        newTypesListView.TriggerCellOverEventsWhenOverHeader = false;
        newTypesListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        newTypesListView.UseFilterIndicator = true;
        newTypesListView.UseFiltering = true;
        newTypesListView.UseOverlays = false;
        newTypesListView.View = View.Details;
        newTypesListView.VirtualMode = true;
        // 
        // typesTypeIdColumn
        // 
        typesTypeIdColumn.AspectName = "TypeId";
        typesTypeIdColumn.Text = "TypeId";
        // 
        // typesNameColumn
        // 
        typesNameColumn.AspectName = "Name";
        typesNameColumn.Text = "Name";
        // 
        // typesPublishedColumn
        // 
        typesPublishedColumn.AspectName = "Published";
        typesPublishedColumn.Text = "Published";
        // 
        // typesDescriptionColumn
        // 
        typesDescriptionColumn.AspectName = "Description";
        typesDescriptionColumn.FillsFreeSpace = true;
        typesDescriptionColumn.MinimumWidth = 50;
        typesDescriptionColumn.Text = "Description";
        // 
        // typesSection
        // 
        typesSection.AutoSize = true;
        typesLayoutPanel.SetColumnSpan(typesSection, 2);
        typesSection.Dock = DockStyle.Fill;
        typesSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        typesSection.Location = new System.Drawing.Point(16, 10);
        typesSection.Margin = new Padding(3, 10, 3, 0);
        typesSection.Name = "typesSection";
        typesSection.Size = new System.Drawing.Size(406, 15);
        typesSection.TabIndex = 4;
        typesSection.Text = "Item Types Table";
        typesSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // typesSyncDateLabel
        // 
        typesSyncDateLabel.AutoSize = true;
        typesSyncDateLabel.Dock = DockStyle.Fill;
        typesSyncDateLabel.Location = new System.Drawing.Point(15, 25);
        typesSyncDateLabel.Margin = new Padding(2, 0, 2, 0);
        typesSyncDateLabel.Name = "typesSyncDateLabel";
        typesSyncDateLabel.Size = new System.Drawing.Size(83, 27);
        typesSyncDateLabel.TabIndex = 8;
        typesSyncDateLabel.Text = "Last Sync Date";
        typesSyncDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // typesSyncNowButton
        // 
        typesSyncNowButton.AutoSize = true;
        typesSyncNowButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        typesSyncNowButton.Dock = DockStyle.Fill;
        typesSyncNowButton.FlatStyle = FlatStyle.Flat;
        typesSyncNowButton.Location = new System.Drawing.Point(426, 53);
        typesSyncNowButton.Margin = new Padding(1);
        typesSyncNowButton.Name = "typesSyncNowButton";
        typesSyncNowButton.Size = new System.Drawing.Size(72, 27);
        typesSyncNowButton.TabIndex = 2;
        typesSyncNowButton.Text = "Sync Now";
        typesSyncNowButton.UseVisualStyleBackColor = false;
        typesSyncNowButton.Click += typesSyncNowButton_Click;
        // 
        // typesRowCount
        // 
        typesRowCount.BorderStyle = BorderStyle.FixedSingle;
        typesRowCount.Dock = DockStyle.Fill;
        typesRowCount.Location = new System.Drawing.Point(101, 55);
        typesRowCount.Margin = new Padding(1, 3, 1, 1);
        typesRowCount.Name = "typesRowCount";
        typesRowCount.ReadOnly = true;
        typesRowCount.Size = new System.Drawing.Size(323, 23);
        typesRowCount.TabIndex = 1;
        // 
        // typesRowCountLabel
        // 
        typesRowCountLabel.AutoSize = true;
        typesRowCountLabel.Dock = DockStyle.Fill;
        typesRowCountLabel.Location = new System.Drawing.Point(15, 52);
        typesRowCountLabel.Margin = new Padding(2, 0, 2, 0);
        typesRowCountLabel.Name = "typesRowCountLabel";
        typesRowCountLabel.Size = new System.Drawing.Size(83, 29);
        typesRowCountLabel.TabIndex = 0;
        typesRowCountLabel.Text = "Row Count";
        typesRowCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // typesStatusValue
        // 
        typesStatusValue.Dock = DockStyle.Fill;
        typesStatusValue.Location = new System.Drawing.Point(101, 28);
        typesStatusValue.Margin = new Padding(1, 3, 1, 1);
        typesStatusValue.Name = "typesStatusValue";
        typesStatusValue.ReadOnly = true;
        typesStatusValue.Size = new System.Drawing.Size(323, 23);
        typesStatusValue.TabIndex = 9;
        // 
        // EsiLoaderPane
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new System.Drawing.Size(735, 386);
        Controls.Add(fillerLayoutPanel);
        Controls.Add(typesLayoutPanel);
        Controls.Add(regionsLayoutPanel);
        Controls.Add(solSysLayoutPanel);
        DockAreas = DockAreas.Document;
        Margin = new Padding(2);
        Name = "EsiLoaderPane";
        Text = "Esi Loader";
        solSysLayoutPanel.ResumeLayout(false);
        solSysLayoutPanel.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        regionsLayoutPanel.ResumeLayout(false);
        regionsLayoutPanel.PerformLayout();
        typesLayoutPanel.ResumeLayout(false);
        typesLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)newTypesListView).EndInit();
        ResumeLayout(false);
        PerformLayout();
  }
}
