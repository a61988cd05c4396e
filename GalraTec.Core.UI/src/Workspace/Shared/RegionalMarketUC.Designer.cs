namespace GalraTec.Core.UI.Workspace.Shared
{
    partial class RegionalMarketUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            regionMarketListView = new BrightIdeasSoftware.FastObjectListView();
            olvRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            olvQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            olvPriceColumn = new BrightIdeasSoftware.OLVColumn();
            olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            olvLocationColumn = new BrightIdeasSoftware.OLVColumn();
            olvExpiresInColumn = new BrightIdeasSoftware.OLVColumn();
            olvIssuedColumn = new BrightIdeasSoftware.OLVColumn();
            olvLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)regionMarketListView).BeginInit();
            SuspendLayout();
            // 
            // regionMarketListView
            // 
            regionMarketListView.AllColumns.Add(olvRemainVolColumn);
            regionMarketListView.AllColumns.Add(olvQuantityColumn);
            regionMarketListView.AllColumns.Add(olvPriceColumn);
            regionMarketListView.AllColumns.Add(olvSecurityColumn);
            regionMarketListView.AllColumns.Add(olvLocationColumn);
            regionMarketListView.AllColumns.Add(olvExpiresInColumn);
            regionMarketListView.AllColumns.Add(olvIssuedColumn);
            regionMarketListView.AllColumns.Add(olvLastUpdatedColumn);
            regionMarketListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            regionMarketListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvPriceColumn, olvQuantityColumn, olvSecurityColumn, olvLocationColumn, olvExpiresInColumn, olvLastUpdatedColumn });
            regionMarketListView.Dock = System.Windows.Forms.DockStyle.Fill;
            regionMarketListView.EmptyListMsg = "select an item to show regional market";
            regionMarketListView.FullRowSelect = true;
            regionMarketListView.Location = new System.Drawing.Point(0, 0);
            regionMarketListView.Margin = new System.Windows.Forms.Padding(0);
            regionMarketListView.Name = "regionBuyMarketListView";
            regionMarketListView.ShowCommandMenuOnRightClick = true;
            regionMarketListView.ShowGroups = false;
            regionMarketListView.ShowItemCountOnGroups = true;
            regionMarketListView.Size = new System.Drawing.Size(544, 121);
            regionMarketListView.Sorting = System.Windows.Forms.SortOrder.Descending;
            regionMarketListView.TabIndex = 2;
            regionMarketListView.UseFilterIndicator = true;
            regionMarketListView.UseFiltering = true;
            regionMarketListView.View = System.Windows.Forms.View.Details;
            regionMarketListView.VirtualMode = true;
            // 
            // olvRemainVolColumn
            // 
            olvRemainVolColumn.AspectName = "VolumeRemain";
            olvRemainVolColumn.AspectToStringFormat = "{0:#,#}";
            olvRemainVolColumn.DisplayIndex = 0;
            olvRemainVolColumn.IsVisible = false;
            olvRemainVolColumn.MinimumWidth = 50;
            olvRemainVolColumn.Text = "Remain";
            olvRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvQuantityColumn
            // 
            olvQuantityColumn.AspectName = "Quantity";
            olvQuantityColumn.MinimumWidth = 50;
            olvQuantityColumn.Text = "Units";
            olvQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvPriceColumn
            // 
            olvPriceColumn.AspectName = "Price";
            olvPriceColumn.AspectToStringFormat = "{0:#,#.##}";
            olvPriceColumn.MinimumWidth = 50;
            olvPriceColumn.Text = "Price";
            olvPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvSecurityColumn
            // 
            olvSecurityColumn.AspectName = "SecurityGroup";
            olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            olvSecurityColumn.MinimumWidth = 45;
            olvSecurityColumn.Text = "Sec";
            olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            olvSecurityColumn.Width = 45;
            // 
            // olvLocationColumn
            // 
            olvLocationColumn.AspectName = "Location";
            olvLocationColumn.FillsFreeSpace = true;
            olvLocationColumn.MinimumWidth = 200;
            olvLocationColumn.Text = "Location";
            olvLocationColumn.Width = 200;
            // 
            // olvExpiresInColumn
            // 
            olvExpiresInColumn.AspectName = "ExpiresIn";
            olvExpiresInColumn.MinimumWidth = 50;
            olvExpiresInColumn.Text = "Expires in";
            olvExpiresInColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvIssuedColumn
            // 
            olvIssuedColumn.AspectName = "Issued";
            olvIssuedColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm:ss}";
            olvIssuedColumn.IsVisible = false;
            olvIssuedColumn.MinimumWidth = 50;
            olvIssuedColumn.Text = "Issued on";
            olvIssuedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvLastUpdatedColumn
            // 
            olvLastUpdatedColumn.AspectName = "LastUpdated";
            olvLastUpdatedColumn.Text = "Updated";
            olvLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RegionalMarketUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(regionMarketListView);
            Name = "RegionalMarketUC";
            Size = new System.Drawing.Size(495, 150);
            ((System.ComponentModel.ISupportInitialize)regionMarketListView).EndInit();
            ResumeLayout(false);
        }

        private BrightIdeasSoftware.FastObjectListView regionMarketListView;
        private BrightIdeasSoftware.OLVColumn olvRemainVolColumn;
        private BrightIdeasSoftware.OLVColumn olvQuantityColumn;
        private BrightIdeasSoftware.OLVColumn olvPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
        private BrightIdeasSoftware.OLVColumn olvLocationColumn;
        private BrightIdeasSoftware.OLVColumn olvExpiresInColumn;
        private BrightIdeasSoftware.OLVColumn olvIssuedColumn;
        private BrightIdeasSoftware.OLVColumn olvLastUpdatedColumn;
    }
}
