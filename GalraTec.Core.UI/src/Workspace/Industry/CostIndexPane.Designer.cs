using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace GalraTec.Core.UI.Workspace.Industry;

partial class CostIndexPane
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    private OLVColumn olvManufactureTaxColumn;
    private OLVColumn olvSecurityColumn;
    private OLVColumn olvSystemColumn;
    private Panel topPanel;

    private TableLayoutPanel topLayoutPanel;
    private Label lastModifiedLabel;
    private TextBox lastModified;
    private Button refreshButton;
    private TextBox searchBox;

    private Label expiresLabel;
    private TextBox expires;
    private FastObjectListView costIndexListView;
    private OLVColumn olvResearchMETaxColumn;
    private OLVColumn olvCopyTaxColumn;
    private OLVColumn olvResearchTETaxColumn;
    private OLVColumn olvRegionColumn;
    private OLVColumn olvInventionTaxColumn;
    private OLVColumn olvReactionTaxColumn;
    private OLVColumn olvFWBonusColumn;
    private OLVColumn olvRankColumn;
    private OLVColumn olvFillColumn;


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.topPanel = new System.Windows.Forms.Panel();
        this.topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.expiresLabel = new System.Windows.Forms.Label();
        this.expires = new System.Windows.Forms.TextBox();
        this.searchBox = new System.Windows.Forms.TextBox();
        this.lastModifiedLabel = new System.Windows.Forms.Label();
        this.lastModified = new System.Windows.Forms.TextBox();
        this.refreshButton = new System.Windows.Forms.Button();
        this.costIndexListView = new BrightIdeasSoftware.FastObjectListView();
        this.olvManufactureTaxColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvSystemColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvResearchMETaxColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvCopyTaxColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvResearchTETaxColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvInventionTaxColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvReactionTaxColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvRegionColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvFWBonusColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvRankColumn = new BrightIdeasSoftware.OLVColumn();
        this.olvFillColumn = new BrightIdeasSoftware.OLVColumn();
        this.topPanel.SuspendLayout();
        this.topLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.costIndexListView)).BeginInit();
        this.SuspendLayout();
        // 
        // topPanel
        // 
        this.topPanel.Controls.Add(this.topLayoutPanel);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Margin = new System.Windows.Forms.Padding(2);
        this.topPanel.Name = "topPanel";
        this.topPanel.Size = new System.Drawing.Size(1391, 87);
        this.topPanel.TabIndex = 2;
        // 
        // topLayoutPanel
        // 
        this.topLayoutPanel.AutoSize = true;
        this.topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.topLayoutPanel.ColumnCount = 14;
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        this.topLayoutPanel.Controls.Add(this.expiresLabel, 11, 1);
        this.topLayoutPanel.Controls.Add(this.expires, 12, 1);
        this.topLayoutPanel.Controls.Add(this.searchBox, 5, 2);
        this.topLayoutPanel.Controls.Add(this.lastModifiedLabel, 11, 0);
        this.topLayoutPanel.Controls.Add(this.lastModified, 12, 0);
        this.topLayoutPanel.Controls.Add(this.refreshButton, 12, 2);
        this.topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.topLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.topLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
        this.topLayoutPanel.Name = "topLayoutPanel";
        this.topLayoutPanel.RowCount = 4;
        this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        this.topLayoutPanel.Size = new System.Drawing.Size(1391, 87);
        this.topLayoutPanel.TabIndex = 1;
        // 
        // expiresLabel
        // 
        this.expiresLabel.AutoSize = true;
        this.expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.expiresLabel.Location = new System.Drawing.Point(1171, 26);
        this.expiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.expiresLabel.Name = "expiresLabel";
        this.expiresLabel.Size = new System.Drawing.Size(76, 26);
        this.expiresLabel.TabIndex = 40;
        this.expiresLabel.Text = "Expires";
        this.expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // expires
        // 
        this.expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.expires.Dock = System.Windows.Forms.DockStyle.Fill;
        this.expires.Location = new System.Drawing.Point(1250, 28);
        this.expires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
        this.expires.Name = "expires";
        this.expires.ReadOnly = true;
        this.expires.Size = new System.Drawing.Size(135, 23);
        this.expires.TabIndex = 41;
        this.expires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // searchBox
        // 
        this.searchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.topLayoutPanel.SetColumnSpan(this.searchBox, 3);
        this.searchBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.searchBox.Location = new System.Drawing.Point(12, 54);
        this.searchBox.Margin = new System.Windows.Forms.Padding(7, 2, 1, 1);
        this.searchBox.Name = "searchBox";
        this.searchBox.PlaceholderText = "search cost index";
        this.searchBox.Size = new System.Drawing.Size(401, 23);
        this.searchBox.TabIndex = 36;
        // 
        // lastModifiedLabel
        // 
        this.lastModifiedLabel.AutoSize = true;
        this.lastModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lastModifiedLabel.Location = new System.Drawing.Point(1171, 0);
        this.lastModifiedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lastModifiedLabel.Name = "lastModifiedLabel";
        this.lastModifiedLabel.Size = new System.Drawing.Size(76, 26);
        this.lastModifiedLabel.TabIndex = 33;
        this.lastModifiedLabel.Text = "Last Updated";
        this.lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lastModified
        // 
        this.lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lastModified.Location = new System.Drawing.Point(1250, 2);
        this.lastModified.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
        this.lastModified.Name = "lastModified";
        this.lastModified.ReadOnly = true;
        this.lastModified.Size = new System.Drawing.Size(135, 23);
        this.lastModified.TabIndex = 34;
        this.lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // refreshButton
        // 
        this.refreshButton.AutoSize = true;
        this.refreshButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.refreshButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.refreshButton.Location = new System.Drawing.Point(1250, 53);
        this.refreshButton.Margin = new System.Windows.Forms.Padding(1);
        this.refreshButton.Name = "refreshButton";
        this.refreshButton.Size = new System.Drawing.Size(135, 25);
        this.refreshButton.TabIndex = 0;
        this.refreshButton.Text = "Update Cost Index";
        this.refreshButton.UseVisualStyleBackColor = true;
        this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
        // 
        // costIndexListView
        // 
        this.costIndexListView.AllColumns.Add(this.olvManufactureTaxColumn);
        this.costIndexListView.AllColumns.Add(this.olvSecurityColumn);
        this.costIndexListView.AllColumns.Add(this.olvSystemColumn);
        this.costIndexListView.AllColumns.Add(this.olvResearchMETaxColumn);
        this.costIndexListView.AllColumns.Add(this.olvCopyTaxColumn);
        this.costIndexListView.AllColumns.Add(this.olvResearchTETaxColumn);
        this.costIndexListView.AllColumns.Add(this.olvInventionTaxColumn);
        this.costIndexListView.AllColumns.Add(this.olvReactionTaxColumn);
        this.costIndexListView.AllColumns.Add(this.olvRegionColumn);
        this.costIndexListView.AllColumns.Add(this.olvFWBonusColumn);
        this.costIndexListView.AllColumns.Add(this.olvRankColumn);
        this.costIndexListView.AllColumns.Add(this.olvFillColumn);
        this.costIndexListView.AllowColumnReorder = true;
        this.costIndexListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.costIndexListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvRegionColumn,
            this.olvSecurityColumn,
            this.olvSystemColumn,
            this.olvManufactureTaxColumn,
            this.olvCopyTaxColumn,
            this.olvResearchTETaxColumn,
            this.olvResearchMETaxColumn,
            this.olvInventionTaxColumn,
            this.olvReactionTaxColumn,
            this.olvFWBonusColumn,
            this.olvRankColumn,
            this.olvFillColumn});
        this.costIndexListView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.costIndexListView.EmptyListMsg = "no cost indices ound";
        this.costIndexListView.FullRowSelect = true;
        this.costIndexListView.IncludeColumnHeadersInCopy = true;
        this.costIndexListView.Location = new System.Drawing.Point(0, 87);
        this.costIndexListView.Margin = new System.Windows.Forms.Padding(2);
        this.costIndexListView.Name = "facilitiesListView";
        this.costIndexListView.ShowCommandMenuOnRightClick = true;
        this.costIndexListView.ShowGroups = false;
        this.costIndexListView.Size = new System.Drawing.Size(1391, 626);
        this.costIndexListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
        this.costIndexListView.TabIndex = 3;
        this.costIndexListView.TriggerCellOverEventsWhenOverHeader = false;
        this.costIndexListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        this.costIndexListView.UseFilterIndicator = true;
        this.costIndexListView.UseFiltering = true;
        this.costIndexListView.UseOverlays = false;
        this.costIndexListView.View = System.Windows.Forms.View.Details;
        this.costIndexListView.VirtualMode = true;
        // 
        // olvManufactureTaxColumn
        // 
        this.olvManufactureTaxColumn.AspectName = "TaxManufacturing";
        this.olvManufactureTaxColumn.AspectToStringFormat = "{0:P}";
        this.olvManufactureTaxColumn.MinimumWidth = 140;
        this.olvManufactureTaxColumn.Text = "Manufacture";
        this.olvManufactureTaxColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvSecurityColumn
        // 
        this.olvSecurityColumn.AspectName = "SecurityGroup";
        this.olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
        this.olvSecurityColumn.Hideable = false;
        this.olvSecurityColumn.MinimumWidth = 60;
        this.olvSecurityColumn.Text = "Sec";
        this.olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvSystemColumn
        // 
        this.olvSystemColumn.AspectName = "SystemName";
        this.olvSystemColumn.MinimumWidth = 180;
        this.olvSystemColumn.Text = "System";
        // 
        // olvResearchMETaxColumn
        // 
        this.olvResearchMETaxColumn.AspectName = "TaxResearchME";
        this.olvResearchMETaxColumn.AspectToStringFormat = "{0:P}";
        this.olvResearchMETaxColumn.MinimumWidth = 140;
        this.olvResearchMETaxColumn.Text = "Research ME";
        this.olvResearchMETaxColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvCopyTaxColumn
        // 
        this.olvCopyTaxColumn.AspectName = "TaxCopying";
        this.olvCopyTaxColumn.AspectToStringFormat = "{0:P}";
        this.olvCopyTaxColumn.MinimumWidth = 140;
        this.olvCopyTaxColumn.Text = "Copy";
        this.olvCopyTaxColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvResearchTETaxColumn
        // 
        this.olvResearchTETaxColumn.AspectName = "TaxResearchTE";
        this.olvResearchTETaxColumn.AspectToStringFormat = "{0:P}";
        this.olvResearchTETaxColumn.MinimumWidth = 140;
        this.olvResearchTETaxColumn.Text = "Research TE";
        this.olvResearchTETaxColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvInventionTaxColumn
        // 
        this.olvInventionTaxColumn.AspectName = "TaxInvention";
        this.olvInventionTaxColumn.AspectToStringFormat = "{0:P}";
        this.olvInventionTaxColumn.MinimumWidth = 140;
        this.olvInventionTaxColumn.Text = "Invention";
        this.olvInventionTaxColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvReactionTaxColumn
        // 
        this.olvReactionTaxColumn.AspectName = "TaxReaction";
        this.olvReactionTaxColumn.AspectToStringFormat = "{0:P}";
        this.olvReactionTaxColumn.MinimumWidth = 100;
        this.olvReactionTaxColumn.Text = "Reaction";
        this.olvReactionTaxColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvRegionColumn
        // 
        this.olvRegionColumn.AspectName = "Region";
        this.olvRegionColumn.MinimumWidth = 150;
        this.olvRegionColumn.Text = "Region";
        // 
        // olvFWBonusColumn
        // 
        this.olvFWBonusColumn.AspectName = "FWBonus";
        this.olvFWBonusColumn.AspectToStringFormat = "{0:P0}";
        this.olvFWBonusColumn.MinimumWidth = 120;
        this.olvFWBonusColumn.Text = "FW Bonus";
        this.olvFWBonusColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvRankColumn
        // 
        this.olvRankColumn.AspectToStringFormat = "{0:P}";
        this.olvRankColumn.MinimumWidth = 140;
        this.olvRankColumn.Text = "Avg. Index";
        this.olvRankColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvFillColumn
        // 
        this.olvFillColumn.FillsFreeSpace = true;
        this.olvFillColumn.Groupable = false;
        this.olvFillColumn.Hideable = false;
        this.olvFillColumn.ShowTextInHeader = false;
        this.olvFillColumn.Sortable = false;
        this.olvFillColumn.Text = "(filler column)";
        this.olvFillColumn.UseFiltering = false;
        // 
        // CostIndexPane
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(1391, 713);
        this.Controls.Add(this.costIndexListView);
        this.Controls.Add(this.topPanel);
        this.DoubleBuffered = true;
        this.Margin = new System.Windows.Forms.Padding(2);
        this.Name = "CostIndexPane";
        this.Text = "System Cost Index";
        this.topPanel.ResumeLayout(false);
        this.topPanel.PerformLayout();
        this.topLayoutPanel.ResumeLayout(false);
        this.topLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.costIndexListView)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
