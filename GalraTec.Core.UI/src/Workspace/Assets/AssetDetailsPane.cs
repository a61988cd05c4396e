/*
 * Shows one asset's owner, name, quantity and location in read-only text boxes, above two ROI
 * lists (buy orders and hub sell prices), in a dockable pane. The public constructor runs the
 * designer setup first. It then applies the current style table, which also hooks a shared row
 * colouring handler, and binds the presenter's view model last. Values for the asset and both
 * lists arrive through the pane's own properties. The asset setter sets the tab title, and each
 * list setter reloads its list view, resizes the columns and sorts by its ROI column, highest
 * first.
 */
namespace GalraTec.Core.UI.Workspace.Assets;

using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

/// <summary>
/// Docked pane showing one asset and two ROI lists, bound to the presenter's view model. It hides
/// on close, so one instance can be shown again.
/// </summary>
public class AssetDetailsPane : DockContent
{
    /// <summary>
    /// Only read once, in the constructor, to get the view model that BindModel binds to.
    /// </summary>
    AssetDetailsPresenter _presenter;
    /// <summary>
    /// Backing fields for the three bound properties below. Each holds the last value assigned,
    /// which may be null.
    /// </summary>
    AssetModel? _model; 
    List<RoiModel>? _buyOrders;
    List<RoiModel>? _hubPrices;

    /// <summary>
    /// Default constructor supporting Designer features
    /// </summary>
    AssetDetailsPane() : base()
    {
        // Creates every control field. The designer uses only this constructor, so at design time
        // no presenter is set, no style is applied and nothing is bound.
        InitializeComponent();
    }


    /// <summary>
    /// Chaining to this() runs InitializeComponent first. SetStyle and BindModel both read the
    /// control fields, which are null until then.
    /// </summary>
    public AssetDetailsPane(AssetDetailsPresenter presenter)
        : this()
    {
        _presenter = presenter;
        // Closing the tab hides the pane instead of disposing it, so the controls and bindings
        // survive reopening.
        HideOnClose = true;
        // This subscribes the FormatRow handlers, so it runs once and before BindModel fills any
        // list. Calling it again would attach each handler twice.
        SetStyle(StyleManager.Get.CurrentStyleTable);
        BindModel(_presenter.AssetDetailsViewModel);
    }

    private void SetStyle(StyleTable style)
    {
        // The pane's own colours come from the style table. The labels, text boxes, section
        // headers and both lists get their look from the calls below.
        BackColor = style.PaneBackColor;
        ForeColor = style.PaneForeColor;

        style.ObjectListViewStyle(hubPricesLV, false);
        style.ObjectListViewStyle(buyOrdersLV, false);
        style.Label(this.ownerLabel);
        style.Field(this.owner);
        style.Label(this.asseNameLabel);
        style.Field(this.assetName);
        style.Label(this.quantityLabel);
        style.Field(this.quantity);
        style.Label(this.locationLabel);
        style.Field(this.location);
        style.Section(this.buyOrderSection);
        style.Section(this.sellSection);

        // One handler serves both lists, so any change to its colour rules shows in both.
        hubPricesLV.FormatRow += ListView_FormatRow;
        buyOrdersLV.FormatRow += ListView_FormatRow;
    }

    /// <summary>
    /// Shared by both lists. Rows that are not RoiModel keep the default colours.
    /// </summary>
    private void ListView_FormatRow(object? sender, FormatRowEventArgs e)
    {
        if (e.Model is RoiModel row)
        {
                // The state test comes first, so a hub row with a state shows grey, not aqua.
                if (row.State != null)
            {
                e.Item!.ForeColor = System.Drawing.Color.Gray;
            }
                else if (row.Hub)
            {
                e.Item!.ForeColor = System.Drawing.Color.Aqua;
            }
        }
    }

    private void BindModel(AssetDetailsViewModel vm)
    {
        // The pane's own properties are binding targets here, so a value for AssetModel, HubPrices
        // or BuyOrders goes through the setters below.
        this.Bind(nameof(this.AssetModel), vm, nameof(vm.AssetModel), true);
        owner.Bind(nameof(owner.Text), vm, nameof(vm.OwnerName), false);
        assetName.Bind(nameof(assetName.Text), vm, nameof(vm.AssetName), false);
        // "#,#" groups thousands, so 1234567 shows as "1,234,567". A value of 0 shows as an empty
        // box.
        quantity.Bind(nameof(quantity.Text), vm, nameof(vm.Quantity), true, "#,#");
        location.Bind(nameof(location.Text), vm, nameof(vm.Location), true, "#,#");

        this.Bind(nameof(this.HubPrices), vm, nameof(vm.HubSellPrices), true, "#,#");
        this.Bind(nameof(this.BuyOrders), vm, nameof(vm.BuyOrders), true, "#,#");
    }

    #region Properties

    /// <summary>
    /// Hidden keeps the designer from writing the runtime value of this property, and of the two
    /// list properties, into InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public AssetModel? AssetModel
    {
        get { return _model; }
        set
        {
            _model = value;
            // A null model leaves the previous tab text in place.
            if (_model is not null) TabText = _model.TypeName;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<RoiModel>? BuyOrders
    {
        get { return _buyOrders; }
        set
        {
            // Stored before SetObjects, so the getter returns the same list the view was loaded
            // from.
            _buyOrders = value;
            // Reload, resize, sort and row height are all done while layout is suspended, and
            // ResumeLayout follows them.
            buyOrdersLV.SuspendLayout();
            buyOrdersLV.SetObjects(_buyOrders);
            // Column widths are recomputed on each assignment, so they fit the rows just loaded.
            buyOrdersLV.AutoResizeColumns();
            // SetObjects replaces the rows, so the descending sort is applied again after each
            // assignment.
            buyOrdersLV.Sort(buyRoiColumn, SortOrder.Descending);
            // Row height is set again on every assignment, after the rows are loaded.
            buyOrdersLV.RowHeight = 28;
            buyOrdersLV.ResumeLayout();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<RoiModel>? HubPrices
    {
        get { return _hubPrices; }
        set
        {
            _hubPrices = value;
            hubPricesLV.SuspendLayout();
            hubPricesLV.SetObjects(_hubPrices);
            hubPricesLV.AutoResizeColumns();
            // Sorted by ROI descending, so the best return is on top.
            hubPricesLV.Sort(hubRoiColumn, SortOrder.Descending);
            hubPricesLV.RowHeight = 28;
            hubPricesLV.ResumeLayout();
        }
    }

    #endregion

    
    #region Designer

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // Runs whether or not disposing is true, so the base DockContent always gets its own
        // cleanup.
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            locationLabel = new System.Windows.Forms.Label();
            location = new System.Windows.Forms.TextBox();
            quantityLabel = new System.Windows.Forms.Label();
            quantity = new System.Windows.Forms.TextBox();
            asseNameLabel = new System.Windows.Forms.Label();
            assetName = new System.Windows.Forms.TextBox();
            ownerLabel = new System.Windows.Forms.Label();
            owner = new System.Windows.Forms.TextBox();
            hubPricesLV = new BrightIdeasSoftware.FastObjectListView();
            hubRegionColumn = new BrightIdeasSoftware.OLVColumn();
            hubLocationColumn = new BrightIdeasSoftware.OLVColumn();
            hubOwnerColumn = new BrightIdeasSoftware.OLVColumn();
            hubPriceColumn = new BrightIdeasSoftware.OLVColumn();
            hubProfitColumn = new BrightIdeasSoftware.OLVColumn();
            hubRoiColumn = new BrightIdeasSoftware.OLVColumn();
            hubFillColumn = new BrightIdeasSoftware.OLVColumn();
            buyOrdersLV = new BrightIdeasSoftware.FastObjectListView();
            buyRegionColumn = new BrightIdeasSoftware.OLVColumn();
            buyLocationColumn = new BrightIdeasSoftware.OLVColumn();
            buyOwnerColumn = new BrightIdeasSoftware.OLVColumn();
            buyPriceColumn = new BrightIdeasSoftware.OLVColumn();
            buyProfitColumn = new BrightIdeasSoftware.OLVColumn();
            buyRoiColumn = new BrightIdeasSoftware.OLVColumn();
            buyExpiresInColumn = new BrightIdeasSoftware.OLVColumn();
            buyStateColumn = new BrightIdeasSoftware.OLVColumn();
            buyFillColumn = new BrightIdeasSoftware.OLVColumn();
            splitter1 = new System.Windows.Forms.Splitter();
            sellSection = new System.Windows.Forms.Label();
            buyOrderSection = new System.Windows.Forms.Label();
            topLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)hubPricesLV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buyOrdersLV).BeginInit();
            SuspendLayout();
            // 
            // topLayoutPanel
            // 
            topLayoutPanel.AutoSize = true;
            topLayoutPanel.ColumnCount = 9;
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            topLayoutPanel.Controls.Add(locationLabel, 1, 3);
            topLayoutPanel.Controls.Add(location, 2, 3);
            topLayoutPanel.Controls.Add(quantityLabel, 1, 2);
            topLayoutPanel.Controls.Add(quantity, 2, 2);
            topLayoutPanel.Controls.Add(asseNameLabel, 1, 1);
            topLayoutPanel.Controls.Add(assetName, 2, 1);
            topLayoutPanel.Controls.Add(ownerLabel, 1, 0);
            topLayoutPanel.Controls.Add(owner, 2, 0);
            topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            topLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            topLayoutPanel.Name = "topLayoutPanel";
            topLayoutPanel.RowCount = 7;
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.Size = new System.Drawing.Size(933, 108);
            topLayoutPanel.TabIndex = 0;
            // 
            // locationLabel
            // 
            locationLabel.AutoSize = true;
            locationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            locationLabel.Location = new System.Drawing.Point(15, 81);
            locationLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            locationLabel.Name = "locationLabel";
            locationLabel.Size = new System.Drawing.Size(53, 27);
            locationLabel.TabIndex = 28;
            locationLabel.Text = "Location";
            locationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // location
            // 
            location.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            location.Dock = System.Windows.Forms.DockStyle.Fill;
            location.Location = new System.Drawing.Point(71, 84);
            location.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            location.Name = "location";
            location.ReadOnly = true;
            location.Size = new System.Drawing.Size(401, 23);
            location.TabIndex = 29;
            // 
            // quantityLabel
            // 
            quantityLabel.AutoSize = true;
            quantityLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            quantityLabel.Location = new System.Drawing.Point(15, 54);
            quantityLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            quantityLabel.Name = "quantityLabel";
            quantityLabel.Size = new System.Drawing.Size(53, 27);
            quantityLabel.TabIndex = 26;
            quantityLabel.Text = "Quantity";
            quantityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // quantity
            // 
            quantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            quantity.Dock = System.Windows.Forms.DockStyle.Fill;
            quantity.Location = new System.Drawing.Point(71, 57);
            quantity.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            quantity.Name = "quantity";
            quantity.ReadOnly = true;
            quantity.Size = new System.Drawing.Size(401, 23);
            quantity.TabIndex = 27;
            // 
            // asseNameLabel
            // 
            asseNameLabel.AutoSize = true;
            asseNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            asseNameLabel.Location = new System.Drawing.Point(15, 27);
            asseNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            asseNameLabel.Name = "asseNameLabel";
            asseNameLabel.Size = new System.Drawing.Size(53, 27);
            asseNameLabel.TabIndex = 24;
            asseNameLabel.Text = "Asset";
            asseNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // assetName
            // 
            assetName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            assetName.Dock = System.Windows.Forms.DockStyle.Fill;
            assetName.Location = new System.Drawing.Point(71, 30);
            assetName.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            assetName.Name = "assetName";
            assetName.ReadOnly = true;
            assetName.Size = new System.Drawing.Size(401, 23);
            assetName.TabIndex = 25;
            // 
            // ownerLabel
            // 
            ownerLabel.AutoSize = true;
            ownerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            ownerLabel.Location = new System.Drawing.Point(15, 0);
            ownerLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            ownerLabel.Name = "ownerLabel";
            ownerLabel.Size = new System.Drawing.Size(53, 27);
            ownerLabel.TabIndex = 22;
            ownerLabel.Text = "Owner";
            ownerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // owner
            // 
            owner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            owner.Dock = System.Windows.Forms.DockStyle.Fill;
            owner.Location = new System.Drawing.Point(71, 3);
            owner.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            owner.Name = "owner";
            owner.ReadOnly = true;
            owner.Size = new System.Drawing.Size(401, 23);
            owner.TabIndex = 23;
            // 
            // hubPricesLV
            // 
            hubPricesLV.AllColumns.Add(hubRegionColumn);
            hubPricesLV.AllColumns.Add(hubLocationColumn);
            hubPricesLV.AllColumns.Add(hubOwnerColumn);
            hubPricesLV.AllColumns.Add(hubPriceColumn);
            hubPricesLV.AllColumns.Add(hubProfitColumn);
            hubPricesLV.AllColumns.Add(hubRoiColumn);
            hubPricesLV.AutoArrange = false;
            hubPricesLV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            hubPricesLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { hubRegionColumn, hubLocationColumn, hubOwnerColumn, hubPriceColumn, hubProfitColumn, hubRoiColumn, hubFillColumn });
            hubPricesLV.Dock = System.Windows.Forms.DockStyle.Fill;
            hubPricesLV.EmptyListMsg = "(empty)";
            hubPricesLV.FullRowSelect = true;
            hubPricesLV.Location = new System.Drawing.Point(0, 338);
            hubPricesLV.Margin = new System.Windows.Forms.Padding(2);
            hubPricesLV.Name = "hubPricesLV";
            hubPricesLV.ShowCommandMenuOnRightClick = true;
            hubPricesLV.ShowGroups = false;
            hubPricesLV.ShowItemCountOnGroups = true;
            hubPricesLV.Size = new System.Drawing.Size(933, 99);
            hubPricesLV.Sorting = SortOrder.Descending;
            hubPricesLV.TabIndex = 3;
            hubPricesLV.UseFilterIndicator = true;
            hubPricesLV.UseFiltering = true;
            hubPricesLV.View = View.Details;
            hubPricesLV.VirtualMode = true;
            // 
            // hubRegionColumn
            // 
            hubRegionColumn.AspectName = "Region";
            hubRegionColumn.MinimumWidth = 50;
            hubRegionColumn.Text = "Region";
            // 
            // hubLocationColumn
            // 
            hubLocationColumn.AspectName = "Location";
            hubLocationColumn.MinimumWidth = 50;
            hubLocationColumn.Text = "Location";
            // 
            // hubOwnerColumn
            // 
            hubOwnerColumn.AspectName = "Owner";
            hubOwnerColumn.MinimumWidth = 50;
            hubOwnerColumn.Text = "Owner";
            // 
            // hubPriceColumn
            // 
            hubPriceColumn.AspectName = "SellPrice";
            hubPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            hubPriceColumn.MinimumWidth = 50;
            hubPriceColumn.Text = "Price";
            hubPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // hubProfitColumn
            // 
            hubProfitColumn.AspectName = "Profit";
            hubProfitColumn.AspectToStringFormat = "{0:#,0.00}";
            hubProfitColumn.MinimumWidth = 50;
            hubProfitColumn.Text = "Profit";
            hubProfitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // hubRoiColumn
            // 
            hubRoiColumn.AspectName = "Roi";
            hubRoiColumn.AspectToStringFormat = "{0:#,0.00}";
            hubRoiColumn.MinimumWidth = 50;
            hubRoiColumn.Text = "Best Roi";
            hubRoiColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            hubRoiColumn.Width = 50;
            // 
            // hubFillColumn
            // 
            hubFillColumn.FillsFreeSpace = true;
            hubFillColumn.Text = "";
            // 
            // buyOrdersLV
            // 
            buyOrdersLV.AllColumns.Add(buyRegionColumn);
            buyOrdersLV.AllColumns.Add(buyLocationColumn);
            buyOrdersLV.AllColumns.Add(buyOwnerColumn);
            buyOrdersLV.AllColumns.Add(buyPriceColumn);
            buyOrdersLV.AllColumns.Add(buyProfitColumn);
            buyOrdersLV.AllColumns.Add(buyRoiColumn);
            buyOrdersLV.AllColumns.Add(buyExpiresInColumn);
            buyOrdersLV.AllColumns.Add(buyStateColumn);
            buyOrdersLV.AutoArrange = false;
            buyOrdersLV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            buyOrdersLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { buyRegionColumn, buyLocationColumn, buyOwnerColumn, buyPriceColumn, buyProfitColumn, buyRoiColumn, buyExpiresInColumn, buyStateColumn, buyFillColumn });
            buyOrdersLV.Dock = System.Windows.Forms.DockStyle.Top;
            buyOrdersLV.EmptyListMsg = "(empty)";
            buyOrdersLV.FullRowSelect = true;
            buyOrdersLV.Location = new System.Drawing.Point(0, 123);
            buyOrdersLV.Margin = new System.Windows.Forms.Padding(2);
            buyOrdersLV.Name = "buyOrdersLV";
            buyOrdersLV.ShowCommandMenuOnRightClick = true;
            buyOrdersLV.ShowGroups = false;
            buyOrdersLV.ShowItemCountOnGroups = true;
            buyOrdersLV.Size = new System.Drawing.Size(933, 193);
            buyOrdersLV.Sorting = SortOrder.Descending;
            buyOrdersLV.TabIndex = 4;
            buyOrdersLV.UseFilterIndicator = true;
            buyOrdersLV.UseFiltering = true;
            buyOrdersLV.View = View.Details;
            buyOrdersLV.VirtualMode = true;
            // 
            // buyRegionColumn
            // 
            buyRegionColumn.AspectName = "Region";
            buyRegionColumn.MinimumWidth = 50;
            buyRegionColumn.Text = "Region";
            // 
            // buyLocationColumn
            // 
            buyLocationColumn.AspectName = "Location";
            buyLocationColumn.MinimumWidth = 50;
            buyLocationColumn.Text = "Location";
            // 
            // buyOwnerColumn
            // 
            buyOwnerColumn.AspectName = "Owner";
            buyOwnerColumn.MinimumWidth = 50;
            buyOwnerColumn.Text = "Owner";
            // 
            // buyPriceColumn
            // 
            buyPriceColumn.AspectName = "BuyPrice";
            buyPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            buyPriceColumn.MinimumWidth = 50;
            buyPriceColumn.Text = "Buy Price";
            buyPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buyProfitColumn
            // 
            buyProfitColumn.AspectName = "BestHubProfit";
            buyProfitColumn.AspectToStringFormat = "{0:#,0.00}";
            buyProfitColumn.MinimumWidth = 50;
            buyProfitColumn.Text = "Hub Profit";
            buyProfitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buyRoiColumn
            // 
            buyRoiColumn.AspectName = "BestHubRoi";
            buyRoiColumn.AspectToStringFormat = "{0:#,0.00}";
            buyRoiColumn.MinimumWidth = 50;
            buyRoiColumn.Text = "Hub ROI";
            buyRoiColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            buyRoiColumn.Width = 50;
            // 
            // buyExpiresInColumn
            // 
            buyExpiresInColumn.AspectName = "ExpiresIn";
            buyExpiresInColumn.AspectToStringFormat = "{0:d\'d \'h\'h \'m\'m \'s\'s\'}";
            buyExpiresInColumn.MinimumWidth = 50;
            buyExpiresInColumn.Text = "Expires in";
            // 
            // buyStateColumn
            // 
            buyStateColumn.AspectName = "Status";
            buyStateColumn.FillsFreeSpace = true;
            buyStateColumn.Text = "State";
            // 
            // buyFillColumn
            // 
            buyFillColumn.FillsFreeSpace = true;
            buyFillColumn.Text = "";
            // 
            // splitter1
            // 
            splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            splitter1.Location = new System.Drawing.Point(0, 316);
            splitter1.Margin = new System.Windows.Forms.Padding(2);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(933, 7);
            splitter1.TabIndex = 5;
            splitter1.TabStop = false;
            // 
            // sellSection
            // 
            sellSection.AutoSize = true;
            sellSection.Dock = System.Windows.Forms.DockStyle.Top;
            sellSection.Location = new System.Drawing.Point(0, 323);
            sellSection.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            sellSection.Name = "sellSection";
            sellSection.Size = new System.Drawing.Size(290, 15);
            sellSection.TabIndex = 6;
            sellSection.Text = "S E L L   P R I C E S  - ROI from highest Buy Order Price";
            // 
            // buyOrderSection
            // 
            buyOrderSection.AutoSize = true;
            buyOrderSection.Dock = System.Windows.Forms.DockStyle.Top;
            buyOrderSection.Location = new System.Drawing.Point(0, 108);
            buyOrderSection.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            buyOrderSection.Name = "buyOrderSection";
            buyOrderSection.Size = new System.Drawing.Size(255, 15);
            buyOrderSection.TabIndex = 7;
            buyOrderSection.Text = "B U Y  O R D E R S - ROI from highest Hub Price";
            // 
            // AssetDetailsPane
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(933, 437);
            Controls.Add(hubPricesLV);
            Controls.Add(sellSection);
            Controls.Add(splitter1);
            Controls.Add(buyOrdersLV);
            Controls.Add(buyOrderSection);
            Controls.Add(topLayoutPanel);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "AssetDetailsPane";
            TabText = "TabText Asset";
            Text = "Text Asset";
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)hubPricesLV).EndInit();
            ((System.ComponentModel.ISupportInitialize)buyOrdersLV).EndInit();
            ResumeLayout(false);
            PerformLayout();
    }

    #endregion

    private System.ComponentModel.IContainer? components;
    private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
    private System.Windows.Forms.Label ownerLabel;
    private System.Windows.Forms.TextBox owner;
    private System.Windows.Forms.Label asseNameLabel;
    private System.Windows.Forms.TextBox assetName;
    private System.Windows.Forms.Label quantityLabel;
    private System.Windows.Forms.TextBox quantity;
    private System.Windows.Forms.Label locationLabel;
    private System.Windows.Forms.TextBox location;
    private BrightIdeasSoftware.FastObjectListView hubPricesLV;
    private BrightIdeasSoftware.OLVColumn hubRegionColumn;
    private BrightIdeasSoftware.OLVColumn hubLocationColumn;
    private BrightIdeasSoftware.OLVColumn hubOwnerColumn;
    private BrightIdeasSoftware.OLVColumn hubPriceColumn;
    private BrightIdeasSoftware.OLVColumn hubProfitColumn;
    /// <summary>
    /// The HubPrices setter refers to this field as its sort column, so it must stay in
    /// hubPricesLV's columns.
    /// </summary>
    private BrightIdeasSoftware.OLVColumn hubRoiColumn;
    private BrightIdeasSoftware.OLVColumn hubFillColumn;
    private BrightIdeasSoftware.FastObjectListView buyOrdersLV;
    private System.Windows.Forms.Splitter splitter1;
    private BrightIdeasSoftware.OLVColumn buyRegionColumn;
    private BrightIdeasSoftware.OLVColumn buyLocationColumn;
    private BrightIdeasSoftware.OLVColumn buyOwnerColumn;
    private BrightIdeasSoftware.OLVColumn buyPriceColumn;
    private BrightIdeasSoftware.OLVColumn buyProfitColumn;
    /// <summary>
    /// Sort column for the BuyOrders setter. Its aspect, BestHubRoi, puts the buy order with the
    /// highest hub ROI on top.
    /// </summary>
    private BrightIdeasSoftware.OLVColumn buyRoiColumn;
    private BrightIdeasSoftware.OLVColumn buyExpiresInColumn;
    private BrightIdeasSoftware.OLVColumn buyStateColumn;
    private BrightIdeasSoftware.OLVColumn buyFillColumn;
    private System.Windows.Forms.Label sellSection;
    private System.Windows.Forms.Label buyOrderSection;

    #endregion
}
