using BrightIdeasSoftware;
using GalraTec.Controls;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    partial class MarketSettingsPane
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel checkUpdatesPanel;
        private System.Windows.Forms.Label baseSalesTaxLabel;
        private System.Windows.Forms.TextBox baseSalesTaxValue;
        private System.Windows.Forms.PictureBox paneIcon;
        private System.Windows.Forms.Label baseBrokerFeeLabel;
        private System.Windows.Forms.TextBox baseBrokerFeeValue;
        private System.Windows.Forms.Label baseRelistDiscLabel;
        private System.Windows.Forms.TextBox baseRelistDiscValue;
        private System.Windows.Forms.Label ccpSurchargeLabel;
        private System.Windows.Forms.TextBox ccpSurchargeValue;
        private TabControlPlus tabHost;
        private System.Windows.Forms.TabPage taxesPage;
        private System.Windows.Forms.TableLayoutPanel upwellPanel;
        private System.Windows.Forms.NumericUpDown upwellBrokerFeeValue;
        private System.Windows.Forms.Label upwellBrokerFeeLabel;
        private System.Windows.Forms.ComboBox upwellBasedOnCombo;
        private System.Windows.Forms.Label upwellBasedOnLabel;
        private System.Windows.Forms.Label upwellSection;
        private System.Windows.Forms.TableLayoutPanel fixedTaxLevelPanel;
        private System.Windows.Forms.NumericUpDown relistDiscountValue;
        private System.Windows.Forms.Label relistDiscountLabel;
        private System.Windows.Forms.NumericUpDown npcBrokerFeeValue;
        private System.Windows.Forms.Label npcBrokerFeeLabel;
        private System.Windows.Forms.NumericUpDown salesTaxValue;
        private System.Windows.Forms.Label salesTaxLabel;
        private System.Windows.Forms.Label fixedTaxSection;
        private System.Windows.Forms.TableLayoutPanel taxScopeLayoutPanel;
        private System.Windows.Forms.TextBox taxConfigInfoBox;
        private System.Windows.Forms.ComboBox basedOnCombo;
        private System.Windows.Forms.Label basedOnLabel;
        private System.Windows.Forms.Label taxSection;
        private System.Windows.Forms.TabPage marketOptionsPage;
        private System.Windows.Forms.TableLayoutPanel priceOptionsHeaderPanel;
        private BrightIdeasSoftware.FastObjectListView marketOptionsListView;
        private BrightIdeasSoftware.OLVColumn marketNameColumn;
        private BrightIdeasSoftware.OLVColumn marketDisplayNameColumn;
        private BrightIdeasSoftware.OLVColumn marketOrderTypeColumn;
        private BrightIdeasSoftware.OLVColumn marketOwnerColumn;
        private BrightIdeasSoftware.OLVColumn marketSystemColumn;
        private BrightIdeasSoftware.OLVColumn marketRegionColumn;
        private BrightIdeasSoftware.OLVColumn marketShowInBuyColumn;
        private BrightIdeasSoftware.OLVColumn marketShowInSellColumn;
        private BrightIdeasSoftware.OLVColumn marketFillColumn;
        private BrightIdeasSoftware.OLVColumn marketSortColumn;
        private System.Windows.Forms.Button deleteMarketButton;
        private System.Windows.Forms.Button addMarketButton;
        private System.Windows.Forms.TabPage playerMarketsPage;
        private BrightIdeasSoftware.FastObjectListView privateMarketsListView;
        private BrightIdeasSoftware.OLVColumn privateNameColumn;
        private BrightIdeasSoftware.OLVColumn privateOwnerColumn;
        private BrightIdeasSoftware.OLVColumn privateSystemColumn;
        private BrightIdeasSoftware.OLVColumn privateRegionColumn;
        private BrightIdeasSoftware.OLVColumn privateCharacterColumn;
        private BrightIdeasSoftware.OLVColumn privateLastUpdatedColumn;
        private BrightIdeasSoftware.OLVColumn privateFillColumn;
        private System.Windows.Forms.TableLayoutPanel privateMarketsHeaderPanel;
        private System.Windows.Forms.Button deletePrivateMarketButton;
        private System.Windows.Forms.Button addPrivateMarketButton;
        private System.Windows.Forms.TabPage npcMarketsPage;
        private BrightIdeasSoftware.FastObjectListView npcMarketsListView;
        private BrightIdeasSoftware.OLVColumn npcNameColumn;
        private BrightIdeasSoftware.OLVColumn npcOwnerColumn;
        private BrightIdeasSoftware.OLVColumn npcSystemColumn;
        private BrightIdeasSoftware.OLVColumn npcRegionColumn;
        private BrightIdeasSoftware.OLVColumn npcLastUpdatedColumn;
        private BrightIdeasSoftware.OLVColumn npcFillColumn;
        private System.Windows.Forms.TableLayoutPanel npcMarketsHeaderPanel;
        private System.Windows.Forms.Button deleteNpcMarketButton;
        private System.Windows.Forms.Button addNpcMarketButton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketSettingsPane));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkUpdatesPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ccpSurchargeLabel = new System.Windows.Forms.Label();
            this.ccpSurchargeValue = new System.Windows.Forms.TextBox();
            this.baseRelistDiscLabel = new System.Windows.Forms.Label();
            this.baseRelistDiscValue = new System.Windows.Forms.TextBox();
            this.baseBrokerFeeLabel = new System.Windows.Forms.Label();
            this.baseBrokerFeeValue = new System.Windows.Forms.TextBox();
            this.baseSalesTaxLabel = new System.Windows.Forms.Label();
            this.baseSalesTaxValue = new System.Windows.Forms.TextBox();
            this.paneIcon = new System.Windows.Forms.PictureBox();
            this.tabHost = new GalraTec.Controls.TabControlPlus();
            this.taxesPage = new System.Windows.Forms.TabPage();
            this.upwellPanel = new System.Windows.Forms.TableLayoutPanel();
            this.upwellBrokerFeeValue = new System.Windows.Forms.NumericUpDown();
            this.upwellBrokerFeeLabel = new System.Windows.Forms.Label();
            this.upwellBasedOnCombo = new System.Windows.Forms.ComboBox();
            this.upwellBasedOnLabel = new System.Windows.Forms.Label();
            this.upwellSection = new System.Windows.Forms.Label();
            this.fixedTaxLevelPanel = new System.Windows.Forms.TableLayoutPanel();
            this.relistDiscountValue = new System.Windows.Forms.NumericUpDown();
            this.relistDiscountLabel = new System.Windows.Forms.Label();
            this.npcBrokerFeeValue = new System.Windows.Forms.NumericUpDown();
            this.npcBrokerFeeLabel = new System.Windows.Forms.Label();
            this.salesTaxValue = new System.Windows.Forms.NumericUpDown();
            this.salesTaxLabel = new System.Windows.Forms.Label();
            this.fixedTaxSection = new System.Windows.Forms.Label();
            this.taxScopeLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.taxConfigInfoBox = new System.Windows.Forms.TextBox();
            this.basedOnCombo = new System.Windows.Forms.ComboBox();
            this.basedOnLabel = new System.Windows.Forms.Label();
            this.taxSection = new System.Windows.Forms.Label();
            this.marketOptionsPage = new System.Windows.Forms.TabPage();
            this.marketOptionsListView = new BrightIdeasSoftware.FastObjectListView();
            this.marketNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.marketOrderTypeColumn = new BrightIdeasSoftware.OLVColumn();
            this.marketDisplayNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.marketShowInBuyColumn = new BrightIdeasSoftware.OLVColumn();
            this.marketShowInSellColumn = new BrightIdeasSoftware.OLVColumn();
            this.marketSystemColumn = new BrightIdeasSoftware.OLVColumn();
            this.marketRegionColumn = new BrightIdeasSoftware.OLVColumn();
            this.marketFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.priceOptionsHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deleteMarketButton = new System.Windows.Forms.Button();
            this.addMarketButton = new System.Windows.Forms.Button();
            this.npcMarketsPage = new System.Windows.Forms.TabPage();
            this.npcMarketsListView = new BrightIdeasSoftware.FastObjectListView();
            this.npcNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.npcOwnerColumn = new BrightIdeasSoftware.OLVColumn();
            this.npcSystemColumn = new BrightIdeasSoftware.OLVColumn();
            this.npcRegionColumn = new BrightIdeasSoftware.OLVColumn();
            this.npcLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            this.npcFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.npcMarketsHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deleteNpcMarketButton = new System.Windows.Forms.Button();
            this.addNpcMarketButton = new System.Windows.Forms.Button();
            this.playerMarketsPage = new System.Windows.Forms.TabPage();
            this.privateMarketsListView = new BrightIdeasSoftware.FastObjectListView();
            this.privateNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.privateOwnerColumn = new BrightIdeasSoftware.OLVColumn();
            this.privateSystemColumn = new BrightIdeasSoftware.OLVColumn();
            this.privateRegionColumn = new BrightIdeasSoftware.OLVColumn();
            this.privateCharacterColumn = new BrightIdeasSoftware.OLVColumn();
            this.privateLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            this.privateFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.privateMarketsHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deletePrivateMarketButton = new System.Windows.Forms.Button();
            this.addPrivateMarketButton = new System.Windows.Forms.Button();
            this.marketOwnerColumn = new BrightIdeasSoftware.OLVColumn();
            this.marketSortColumn = new BrightIdeasSoftware.OLVColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.checkUpdatesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneIcon)).BeginInit();
            this.tabHost.SuspendLayout();
            this.taxesPage.SuspendLayout();
            this.upwellPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upwellBrokerFeeValue)).BeginInit();
            this.fixedTaxLevelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.relistDiscountValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.npcBrokerFeeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesTaxValue)).BeginInit();
            this.taxScopeLayoutPanel.SuspendLayout();
            this.marketOptionsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marketOptionsListView)).BeginInit();
            this.priceOptionsHeaderPanel.SuspendLayout();
            this.npcMarketsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npcMarketsListView)).BeginInit();
            this.npcMarketsHeaderPanel.SuspendLayout();
            this.playerMarketsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.privateMarketsListView)).BeginInit();
            this.privateMarketsHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(24, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 15, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 85);
            this.label1.TabIndex = 4;
            this.label1.Text = "Solar System Table";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(23, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 60);
            this.label2.TabIndex = 8;
            this.label2.Text = "Last Sync Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkUpdatesPanel
            // 
            this.checkUpdatesPanel.AutoSize = true;
            this.checkUpdatesPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkUpdatesPanel.ColumnCount = 9;
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.checkUpdatesPanel.Controls.Add(this.ccpSurchargeLabel, 4, 1);
            this.checkUpdatesPanel.Controls.Add(this.ccpSurchargeValue, 5, 1);
            this.checkUpdatesPanel.Controls.Add(this.baseRelistDiscLabel, 4, 0);
            this.checkUpdatesPanel.Controls.Add(this.baseRelistDiscValue, 5, 0);
            this.checkUpdatesPanel.Controls.Add(this.baseBrokerFeeLabel, 2, 1);
            this.checkUpdatesPanel.Controls.Add(this.baseBrokerFeeValue, 3, 1);
            this.checkUpdatesPanel.Controls.Add(this.baseSalesTaxLabel, 2, 0);
            this.checkUpdatesPanel.Controls.Add(this.baseSalesTaxValue, 3, 0);
            this.checkUpdatesPanel.Controls.Add(this.paneIcon, 1, 0);
            this.checkUpdatesPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkUpdatesPanel.Location = new System.Drawing.Point(0, 0);
            this.checkUpdatesPanel.Name = "checkUpdatesPanel";
            this.checkUpdatesPanel.RowCount = 5;
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.checkUpdatesPanel.Size = new System.Drawing.Size(963, 81);
            this.checkUpdatesPanel.TabIndex = 0;
            this.checkUpdatesPanel.TabStop = true;
            // 
            // ccpSurchargeLabel
            // 
            this.ccpSurchargeLabel.AutoSize = true;
            this.ccpSurchargeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccpSurchargeLabel.Location = new System.Drawing.Point(308, 27);
            this.ccpSurchargeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ccpSurchargeLabel.Name = "ccpSurchargeLabel";
            this.ccpSurchargeLabel.Size = new System.Drawing.Size(112, 27);
            this.ccpSurchargeLabel.TabIndex = 63;
            this.ccpSurchargeLabel.Text = "CCP Surcharge Rate";
            this.ccpSurchargeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ccpSurchargeValue
            // 
            this.ccpSurchargeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ccpSurchargeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccpSurchargeValue.Location = new System.Drawing.Point(423, 30);
            this.ccpSurchargeValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.ccpSurchargeValue.Name = "ccpSurchargeValue";
            this.ccpSurchargeValue.ReadOnly = true;
            this.ccpSurchargeValue.Size = new System.Drawing.Size(100, 23);
            this.ccpSurchargeValue.TabIndex = 62;
            this.ccpSurchargeValue.Text = "0.5 %";
            this.ccpSurchargeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // baseRelistDiscLabel
            // 
            this.baseRelistDiscLabel.AutoSize = true;
            this.baseRelistDiscLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseRelistDiscLabel.Location = new System.Drawing.Point(308, 0);
            this.baseRelistDiscLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.baseRelistDiscLabel.Name = "baseRelistDiscLabel";
            this.baseRelistDiscLabel.Size = new System.Drawing.Size(112, 27);
            this.baseRelistDiscLabel.TabIndex = 61;
            this.baseRelistDiscLabel.Text = "Base Relist Discount";
            this.baseRelistDiscLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseRelistDiscValue
            // 
            this.baseRelistDiscValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.baseRelistDiscValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseRelistDiscValue.Location = new System.Drawing.Point(423, 3);
            this.baseRelistDiscValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.baseRelistDiscValue.Name = "baseRelistDiscValue";
            this.baseRelistDiscValue.ReadOnly = true;
            this.baseRelistDiscValue.Size = new System.Drawing.Size(100, 23);
            this.baseRelistDiscValue.TabIndex = 60;
            this.baseRelistDiscValue.Text = "50 %";
            this.baseRelistDiscValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // baseBrokerFeeLabel
            // 
            this.baseBrokerFeeLabel.AutoSize = true;
            this.baseBrokerFeeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseBrokerFeeLabel.Location = new System.Drawing.Point(86, 27);
            this.baseBrokerFeeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.baseBrokerFeeLabel.Name = "baseBrokerFeeLabel";
            this.baseBrokerFeeLabel.Size = new System.Drawing.Size(116, 27);
            this.baseBrokerFeeLabel.TabIndex = 55;
            this.baseBrokerFeeLabel.Text = "Base NPC Broker Fee";
            this.baseBrokerFeeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseBrokerFeeValue
            // 
            this.baseBrokerFeeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.baseBrokerFeeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseBrokerFeeValue.Location = new System.Drawing.Point(205, 30);
            this.baseBrokerFeeValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.baseBrokerFeeValue.Name = "baseBrokerFeeValue";
            this.baseBrokerFeeValue.ReadOnly = true;
            this.baseBrokerFeeValue.Size = new System.Drawing.Size(100, 23);
            this.baseBrokerFeeValue.TabIndex = 54;
            this.baseBrokerFeeValue.Text = "3.0 %";
            this.baseBrokerFeeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // baseSalesTaxLabel
            // 
            this.baseSalesTaxLabel.AutoSize = true;
            this.baseSalesTaxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseSalesTaxLabel.Location = new System.Drawing.Point(86, 0);
            this.baseSalesTaxLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.baseSalesTaxLabel.Name = "baseSalesTaxLabel";
            this.baseSalesTaxLabel.Size = new System.Drawing.Size(116, 27);
            this.baseSalesTaxLabel.TabIndex = 53;
            this.baseSalesTaxLabel.Text = "Base Sales Tax";
            this.baseSalesTaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // baseSalesTaxValue
            // 
            this.baseSalesTaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.baseSalesTaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseSalesTaxValue.Location = new System.Drawing.Point(205, 3);
            this.baseSalesTaxValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.baseSalesTaxValue.Name = "baseSalesTaxValue";
            this.baseSalesTaxValue.ReadOnly = true;
            this.baseSalesTaxValue.Size = new System.Drawing.Size(100, 23);
            this.baseSalesTaxValue.TabIndex = 52;
            this.baseSalesTaxValue.Text = "7.5%";
            this.baseSalesTaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // paneIcon
            // 
            this.paneIcon.Image = global::GalraTec.Core.UI.Properties.Resources.marketdeliveries;
            this.paneIcon.Location = new System.Drawing.Point(8, 3);
            this.paneIcon.Name = "paneIcon";
            this.checkUpdatesPanel.SetRowSpan(this.paneIcon, 4);
            this.paneIcon.Size = new System.Drawing.Size(73, 73);
            this.paneIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.paneIcon.TabIndex = 51;
            this.paneIcon.TabStop = false;
            // 
            // tabHost
            // 
            this.tabHost.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.tabHost.BackTabColor = System.Drawing.Color.Empty;
            this.tabHost.BorderColor = System.Drawing.Color.Empty;
            this.tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
            this.tabHost.ClosingMessage = null;
            this.tabHost.Controls.Add(this.taxesPage);
            this.tabHost.Controls.Add(this.marketOptionsPage);
            this.tabHost.Controls.Add(this.npcMarketsPage);
            this.tabHost.Controls.Add(this.playerMarketsPage);
            this.tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabHost.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.tabHost.HotColor = System.Drawing.Color.Empty;
            this.tabHost.Location = new System.Drawing.Point(0, 81);
            this.tabHost.Margin = new System.Windows.Forms.Padding(0);
            this.tabHost.Name = "tabHost";
            this.tabHost.Padding = new System.Drawing.Point(0, 0);
            this.tabHost.SelectedIndex = 0;
            this.tabHost.SelectedTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabHost.ShowClosingButton = false;
            this.tabHost.ShowClosingMessage = false;
            this.tabHost.Size = new System.Drawing.Size(963, 581);
            this.tabHost.TabIndex = 108;
            this.tabHost.TextColor = System.Drawing.Color.White;
            // 
            // taxesPage
            // 
            this.taxesPage.AutoScroll = true;
            this.taxesPage.Controls.Add(this.upwellPanel);
            this.taxesPage.Controls.Add(this.fixedTaxLevelPanel);
            this.taxesPage.Controls.Add(this.taxScopeLayoutPanel);
            this.taxesPage.Location = new System.Drawing.Point(4, 25);
            this.taxesPage.Margin = new System.Windows.Forms.Padding(0);
            this.taxesPage.Name = "taxesPage";
            this.taxesPage.Size = new System.Drawing.Size(955, 552);
            this.taxesPage.TabIndex = 2;
            this.taxesPage.Text = "Taxes & Fees";
            // 
            // upwellPanel
            // 
            this.upwellPanel.AutoSize = true;
            this.upwellPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.upwellPanel.ColumnCount = 6;
            this.upwellPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.upwellPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.upwellPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.upwellPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.upwellPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.upwellPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.upwellPanel.Controls.Add(this.upwellBrokerFeeValue, 2, 2);
            this.upwellPanel.Controls.Add(this.upwellBrokerFeeLabel, 1, 2);
            this.upwellPanel.Controls.Add(this.upwellBasedOnCombo, 2, 1);
            this.upwellPanel.Controls.Add(this.upwellBasedOnLabel, 1, 1);
            this.upwellPanel.Controls.Add(this.upwellSection, 1, 0);
            this.upwellPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.upwellPanel.Location = new System.Drawing.Point(0, 327);
            this.upwellPanel.Name = "upwellPanel";
            this.upwellPanel.RowCount = 4;
            this.upwellPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.upwellPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.upwellPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.upwellPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.upwellPanel.Size = new System.Drawing.Size(955, 94);
            this.upwellPanel.TabIndex = 110;
            // 
            // upwellBrokerFeeValue
            // 
            this.upwellBrokerFeeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.upwellBrokerFeeValue.DecimalPlaces = 1;
            this.upwellBrokerFeeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upwellBrokerFeeValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.upwellBrokerFeeValue.Location = new System.Drawing.Point(117, 68);
            this.upwellBrokerFeeValue.Margin = new System.Windows.Forms.Padding(1);
            this.upwellBrokerFeeValue.Name = "upwellBrokerFeeValue";
            this.upwellBrokerFeeValue.Size = new System.Drawing.Size(90, 23);
            this.upwellBrokerFeeValue.TabIndex = 107;
            this.upwellBrokerFeeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upwellBrokerFeeValue.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // upwellBrokerFeeLabel
            // 
            this.upwellBrokerFeeLabel.AutoSize = true;
            this.upwellBrokerFeeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upwellBrokerFeeLabel.Location = new System.Drawing.Point(5, 67);
            this.upwellBrokerFeeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.upwellBrokerFeeLabel.Name = "upwellBrokerFeeLabel";
            this.upwellBrokerFeeLabel.Size = new System.Drawing.Size(111, 25);
            this.upwellBrokerFeeLabel.TabIndex = 106;
            this.upwellBrokerFeeLabel.Text = "Broker Fee (%)";
            this.upwellBrokerFeeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // upwellBasedOnCombo
            // 
            this.upwellBasedOnCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.upwellBasedOnCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.upwellPanel.SetColumnSpan(this.upwellBasedOnCombo, 2);
            this.upwellBasedOnCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upwellBasedOnCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.upwellBasedOnCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.upwellBasedOnCombo.FormattingEnabled = true;
            this.upwellBasedOnCombo.Location = new System.Drawing.Point(116, 41);
            this.upwellBasedOnCombo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.upwellBasedOnCombo.Name = "upwellBasedOnCombo";
            this.upwellBasedOnCombo.Size = new System.Drawing.Size(250, 23);
            this.upwellBasedOnCombo.TabIndex = 105;
            // 
            // upwellBasedOnLabel
            // 
            this.upwellBasedOnLabel.AutoSize = true;
            this.upwellBasedOnLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upwellBasedOnLabel.Location = new System.Drawing.Point(7, 38);
            this.upwellBasedOnLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.upwellBasedOnLabel.Name = "upwellBasedOnLabel";
            this.upwellBasedOnLabel.Size = new System.Drawing.Size(107, 29);
            this.upwellBasedOnLabel.TabIndex = 104;
            this.upwellBasedOnLabel.Text = "Tax Level Based On";
            this.upwellBasedOnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // upwellSection
            // 
            this.upwellSection.AutoSize = true;
            this.upwellPanel.SetColumnSpan(this.upwellSection, 2);
            this.upwellSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upwellSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.upwellSection.Location = new System.Drawing.Point(8, 20);
            this.upwellSection.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.upwellSection.Name = "upwellSection";
            this.upwellSection.Size = new System.Drawing.Size(157, 15);
            this.upwellSection.TabIndex = 103;
            this.upwellSection.Text = "Player Owned Markets";
            this.upwellSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // fixedTaxLevelPanel
            // 
            this.fixedTaxLevelPanel.AutoSize = true;
            this.fixedTaxLevelPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fixedTaxLevelPanel.ColumnCount = 6;
            this.fixedTaxLevelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.fixedTaxLevelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fixedTaxLevelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fixedTaxLevelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fixedTaxLevelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fixedTaxLevelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.fixedTaxLevelPanel.Controls.Add(this.relistDiscountValue, 2, 3);
            this.fixedTaxLevelPanel.Controls.Add(this.relistDiscountLabel, 1, 3);
            this.fixedTaxLevelPanel.Controls.Add(this.npcBrokerFeeValue, 2, 2);
            this.fixedTaxLevelPanel.Controls.Add(this.npcBrokerFeeLabel, 1, 2);
            this.fixedTaxLevelPanel.Controls.Add(this.salesTaxValue, 2, 1);
            this.fixedTaxLevelPanel.Controls.Add(this.salesTaxLabel, 1, 1);
            this.fixedTaxLevelPanel.Controls.Add(this.fixedTaxSection, 1, 0);
            this.fixedTaxLevelPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.fixedTaxLevelPanel.Location = new System.Drawing.Point(0, 194);
            this.fixedTaxLevelPanel.Name = "fixedTaxLevelPanel";
            this.fixedTaxLevelPanel.RowCount = 15;
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fixedTaxLevelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.fixedTaxLevelPanel.Size = new System.Drawing.Size(955, 133);
            this.fixedTaxLevelPanel.TabIndex = 109;
            // 
            // relistDiscountValue
            // 
            this.relistDiscountValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.relistDiscountValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relistDiscountValue.Enabled = false;
            this.relistDiscountValue.Location = new System.Drawing.Point(116, 89);
            this.relistDiscountValue.Margin = new System.Windows.Forms.Padding(1);
            this.relistDiscountValue.Name = "relistDiscountValue";
            this.relistDiscountValue.Size = new System.Drawing.Size(90, 23);
            this.relistDiscountValue.TabIndex = 109;
            this.relistDiscountValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.relistDiscountValue.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // relistDiscountLabel
            // 
            this.relistDiscountLabel.AutoSize = true;
            this.relistDiscountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relistDiscountLabel.Location = new System.Drawing.Point(5, 88);
            this.relistDiscountLabel.Margin = new System.Windows.Forms.Padding(0);
            this.relistDiscountLabel.Name = "relistDiscountLabel";
            this.relistDiscountLabel.Size = new System.Drawing.Size(110, 25);
            this.relistDiscountLabel.TabIndex = 108;
            this.relistDiscountLabel.Text = "Relist Discount (%)";
            this.relistDiscountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // npcBrokerFeeValue
            // 
            this.npcBrokerFeeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.npcBrokerFeeValue.DecimalPlaces = 1;
            this.npcBrokerFeeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.npcBrokerFeeValue.Enabled = false;
            this.npcBrokerFeeValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.npcBrokerFeeValue.Location = new System.Drawing.Point(116, 64);
            this.npcBrokerFeeValue.Margin = new System.Windows.Forms.Padding(1);
            this.npcBrokerFeeValue.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.npcBrokerFeeValue.Name = "npcBrokerFeeValue";
            this.npcBrokerFeeValue.Size = new System.Drawing.Size(90, 23);
            this.npcBrokerFeeValue.TabIndex = 107;
            this.npcBrokerFeeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.npcBrokerFeeValue.Value = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            // 
            // npcBrokerFeeLabel
            // 
            this.npcBrokerFeeLabel.AutoSize = true;
            this.npcBrokerFeeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.npcBrokerFeeLabel.Location = new System.Drawing.Point(5, 63);
            this.npcBrokerFeeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.npcBrokerFeeLabel.Name = "npcBrokerFeeLabel";
            this.npcBrokerFeeLabel.Size = new System.Drawing.Size(110, 25);
            this.npcBrokerFeeLabel.TabIndex = 106;
            this.npcBrokerFeeLabel.Text = "NPC Broker Fee (%)";
            this.npcBrokerFeeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // salesTaxValue
            // 
            this.salesTaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.salesTaxValue.DecimalPlaces = 3;
            this.salesTaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salesTaxValue.Enabled = false;
            this.salesTaxValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.salesTaxValue.Location = new System.Drawing.Point(116, 39);
            this.salesTaxValue.Margin = new System.Windows.Forms.Padding(1);
            this.salesTaxValue.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.salesTaxValue.Name = "salesTaxValue";
            this.salesTaxValue.Size = new System.Drawing.Size(90, 23);
            this.salesTaxValue.TabIndex = 105;
            this.salesTaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.salesTaxValue.Value = new decimal(new int[] {
            2025,
            0,
            0,
            196608});
            // 
            // salesTaxLabel
            // 
            this.salesTaxLabel.AutoSize = true;
            this.salesTaxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salesTaxLabel.Location = new System.Drawing.Point(5, 38);
            this.salesTaxLabel.Margin = new System.Windows.Forms.Padding(0);
            this.salesTaxLabel.Name = "salesTaxLabel";
            this.salesTaxLabel.Size = new System.Drawing.Size(110, 25);
            this.salesTaxLabel.TabIndex = 104;
            this.salesTaxLabel.Text = "Sales Tax (%)";
            this.salesTaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fixedTaxSection
            // 
            this.fixedTaxSection.AutoSize = true;
            this.fixedTaxLevelPanel.SetColumnSpan(this.fixedTaxSection, 2);
            this.fixedTaxSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fixedTaxSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.fixedTaxSection.Location = new System.Drawing.Point(8, 20);
            this.fixedTaxSection.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.fixedTaxSection.Name = "fixedTaxSection";
            this.fixedTaxSection.Size = new System.Drawing.Size(162, 15);
            this.fixedTaxSection.TabIndex = 103;
            this.fixedTaxSection.Text = "Fixed Tax Levels";
            this.fixedTaxSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // taxScopeLayoutPanel
            // 
            this.taxScopeLayoutPanel.AutoSize = true;
            this.taxScopeLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.taxScopeLayoutPanel.ColumnCount = 6;
            this.taxScopeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.taxScopeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.taxScopeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.taxScopeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.taxScopeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.taxScopeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.taxScopeLayoutPanel.Controls.Add(this.taxConfigInfoBox, 1, 0);
            this.taxScopeLayoutPanel.Controls.Add(this.basedOnCombo, 2, 2);
            this.taxScopeLayoutPanel.Controls.Add(this.basedOnLabel, 1, 2);
            this.taxScopeLayoutPanel.Controls.Add(this.taxSection, 1, 1);
            this.taxScopeLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.taxScopeLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.taxScopeLayoutPanel.Name = "taxScopeLayoutPanel";
            this.taxScopeLayoutPanel.RowCount = 4;
            this.taxScopeLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.taxScopeLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.taxScopeLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.taxScopeLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.taxScopeLayoutPanel.Size = new System.Drawing.Size(955, 194);
            this.taxScopeLayoutPanel.TabIndex = 108;
            // 
            // taxConfigInfoBox
            // 
            this.taxConfigInfoBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.taxScopeLayoutPanel.SetColumnSpan(this.taxConfigInfoBox, 3);
            this.taxConfigInfoBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taxConfigInfoBox.Location = new System.Drawing.Point(6, 10);
            this.taxConfigInfoBox.Margin = new System.Windows.Forms.Padding(1, 10, 1, 1);
            this.taxConfigInfoBox.Multiline = true;
            this.taxConfigInfoBox.Name = "taxConfigInfoBox";
            this.taxConfigInfoBox.ReadOnly = true;
            this.taxConfigInfoBox.Size = new System.Drawing.Size(560, 114);
            this.taxConfigInfoBox.TabIndex = 106;
            this.taxConfigInfoBox.TabStop = false;
            this.taxConfigInfoBox.Text = resources.GetString("taxConfigInfoBox.Text");
            this.taxConfigInfoBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // basedOnCombo
            // 
            this.basedOnCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.basedOnCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.basedOnCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basedOnCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.basedOnCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.basedOnCombo.FormattingEnabled = true;
            this.basedOnCombo.Location = new System.Drawing.Point(116, 166);
            this.basedOnCombo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.basedOnCombo.Name = "basedOnCombo";
            this.basedOnCombo.Size = new System.Drawing.Size(250, 23);
            this.basedOnCombo.TabIndex = 105;
            // 
            // basedOnLabel
            // 
            this.basedOnLabel.AutoSize = true;
            this.basedOnLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basedOnLabel.Location = new System.Drawing.Point(7, 163);
            this.basedOnLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.basedOnLabel.Name = "basedOnLabel";
            this.basedOnLabel.Size = new System.Drawing.Size(107, 29);
            this.basedOnLabel.TabIndex = 104;
            this.basedOnLabel.Text = "Tax Level Based On";
            this.basedOnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // taxSection
            // 
            this.taxSection.AutoSize = true;
            this.taxScopeLayoutPanel.SetColumnSpan(this.taxSection, 2);
            this.taxSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taxSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.taxSection.Location = new System.Drawing.Point(8, 145);
            this.taxSection.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.taxSection.Name = "taxSection";
            this.taxSection.Size = new System.Drawing.Size(355, 15);
            this.taxSection.TabIndex = 103;
            this.taxSection.Text = "Tax Configuration";
            this.taxSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // marketOptionsPage
            // 
            this.marketOptionsPage.Controls.Add(this.marketOptionsListView);
            this.marketOptionsPage.Controls.Add(this.priceOptionsHeaderPanel);
            this.marketOptionsPage.Location = new System.Drawing.Point(4, 25);
            this.marketOptionsPage.Margin = new System.Windows.Forms.Padding(0);
            this.marketOptionsPage.Name = "marketOptionsPage";
            this.marketOptionsPage.Size = new System.Drawing.Size(955, 552);
            this.marketOptionsPage.TabIndex = 1;
            this.marketOptionsPage.Text = "Market Drop-Down  ";
            // 
            // marketOptionsListView
            // 
            this.marketOptionsListView.AllColumns.Add(this.marketNameColumn);
            this.marketOptionsListView.AllColumns.Add(this.marketOrderTypeColumn);
            this.marketOptionsListView.AllColumns.Add(this.marketDisplayNameColumn);
            this.marketOptionsListView.AllColumns.Add(this.marketShowInBuyColumn);
            this.marketOptionsListView.AllColumns.Add(this.marketShowInSellColumn);
            this.marketOptionsListView.AllColumns.Add(this.marketSystemColumn);
            this.marketOptionsListView.AllColumns.Add(this.marketRegionColumn);
            this.marketOptionsListView.AllColumns.Add(this.marketFillColumn);
            this.marketOptionsListView.AllowColumnReorder = true;
            this.marketOptionsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.marketOptionsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.marketNameColumn,
            this.marketOrderTypeColumn,
            this.marketDisplayNameColumn,
            this.marketShowInBuyColumn,
            this.marketShowInSellColumn,
            this.marketSystemColumn,
            this.marketRegionColumn,
            this.marketFillColumn});
            this.marketOptionsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketOptionsListView.EmptyListMsg = "no price options found";
            this.marketOptionsListView.FullRowSelect = true;
            this.marketOptionsListView.HeaderWordWrap = true;
            this.marketOptionsListView.IncludeColumnHeadersInCopy = true;
            this.marketOptionsListView.Location = new System.Drawing.Point(0, 34);
            this.marketOptionsListView.Margin = new System.Windows.Forms.Padding(2);
            this.marketOptionsListView.Name = "marketOptionsListView";
            this.marketOptionsListView.ShowCommandMenuOnRightClick = true;
            this.marketOptionsListView.ShowGroups = false;
            this.marketOptionsListView.Size = new System.Drawing.Size(955, 518);
            this.marketOptionsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.marketOptionsListView.TabIndex = 38;
            this.marketOptionsListView.TriggerCellOverEventsWhenOverHeader = false;
            this.marketOptionsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.marketOptionsListView.UseFilterIndicator = true;
            this.marketOptionsListView.UseFiltering = true;
            this.marketOptionsListView.UseOverlays = false;
            this.marketOptionsListView.View = System.Windows.Forms.View.Details;
            this.marketOptionsListView.VirtualMode = true;
            // 
            // marketNameColumn
            // 
            this.marketNameColumn.AspectName = "FullName";
            this.marketNameColumn.MinimumWidth = 250;
            this.marketNameColumn.Text = "Market Name";
            this.marketNameColumn.Width = 250;
            // 
            // marketOrderTypeColumn
            // 
            this.marketOrderTypeColumn.AspectName = "BuySell";
            this.marketOrderTypeColumn.MinimumWidth = 100;
            this.marketOrderTypeColumn.Text = "Buy/Sell ?";
            this.marketOrderTypeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.marketOrderTypeColumn.Width = 100;
            // 
            // marketDisplayNameColumn
            // 
            this.marketDisplayNameColumn.AspectName = "DisplayName";
            this.marketDisplayNameColumn.MinimumWidth = 200;
            this.marketDisplayNameColumn.Text = "Display Name";
            this.marketDisplayNameColumn.Width = 200;
            // 
            // marketShowInBuyColumn
            // 
            this.marketShowInBuyColumn.AspectName = "ShowInBuy";
            this.marketShowInBuyColumn.Text = "Show In\nBuy Options";
            this.marketShowInBuyColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.marketShowInBuyColumn.Width = 120;
            // 
            // marketShowInSellColumn
            // 
            this.marketShowInSellColumn.AspectName = "ShowInSell";
            this.marketShowInSellColumn.Text = "Show In\nSell Options";
            this.marketShowInSellColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.marketShowInSellColumn.Width = 120;
            // 
            // marketSystemColumn
            // 
            this.marketSystemColumn.AspectName = "System";
            this.marketSystemColumn.Text = "System";
            // 
            // marketRegionColumn
            // 
            this.marketRegionColumn.AspectName = "Region";
            this.marketRegionColumn.Text = "Region";
            // 
            // marketFillColumn
            // 
            this.marketFillColumn.FillsFreeSpace = true;
            this.marketFillColumn.Groupable = false;
            this.marketFillColumn.Hideable = false;
            this.marketFillColumn.IsEditable = false;
            this.marketFillColumn.ShowTextInHeader = false;
            this.marketFillColumn.Sortable = false;
            this.marketFillColumn.Text = "Fill Column";
            this.marketFillColumn.UseFiltering = false;
            // 
            // priceOptionsHeaderPanel
            // 
            this.priceOptionsHeaderPanel.AutoSize = true;
            this.priceOptionsHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.priceOptionsHeaderPanel.ColumnCount = 12;
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.priceOptionsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.priceOptionsHeaderPanel.Controls.Add(this.deleteMarketButton, 7, 1);
            this.priceOptionsHeaderPanel.Controls.Add(this.addMarketButton, 6, 1);
            this.priceOptionsHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.priceOptionsHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.priceOptionsHeaderPanel.Name = "priceOptionsHeaderPanel";
            this.priceOptionsHeaderPanel.RowCount = 3;
            this.priceOptionsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.priceOptionsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.priceOptionsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.priceOptionsHeaderPanel.Size = new System.Drawing.Size(955, 34);
            this.priceOptionsHeaderPanel.TabIndex = 39;
            this.priceOptionsHeaderPanel.Visible = false;
            // 
            // deleteMarketButton
            // 
            this.deleteMarketButton.AutoSize = true;
            this.deleteMarketButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteMarketButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteMarketButton.Enabled = false;
            this.deleteMarketButton.Location = new System.Drawing.Point(136, 6);
            this.deleteMarketButton.Margin = new System.Windows.Forms.Padding(1);
            this.deleteMarketButton.Name = "deleteMarketButton";
            this.deleteMarketButton.Size = new System.Drawing.Size(130, 25);
            this.deleteMarketButton.TabIndex = 71;
            this.deleteMarketButton.Text = "Delete Market Option";
            this.deleteMarketButton.UseVisualStyleBackColor = true;
            // 
            // addMarketButton
            // 
            this.addMarketButton.AutoSize = true;
            this.addMarketButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addMarketButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addMarketButton.Location = new System.Drawing.Point(6, 6);
            this.addMarketButton.Margin = new System.Windows.Forms.Padding(1);
            this.addMarketButton.Name = "addMarketButton";
            this.addMarketButton.Size = new System.Drawing.Size(128, 25);
            this.addMarketButton.TabIndex = 68;
            this.addMarketButton.Text = "Add Market Option...";
            this.addMarketButton.UseVisualStyleBackColor = true;
            // 
            // npcMarketsPage
            // 
            this.npcMarketsPage.Controls.Add(this.npcMarketsListView);
            this.npcMarketsPage.Controls.Add(this.npcMarketsHeaderPanel);
            this.npcMarketsPage.Location = new System.Drawing.Point(4, 25);
            this.npcMarketsPage.Name = "npcMarketsPage";
            this.npcMarketsPage.Padding = new System.Windows.Forms.Padding(3);
            this.npcMarketsPage.Size = new System.Drawing.Size(955, 552);
            this.npcMarketsPage.TabIndex = 4;
            this.npcMarketsPage.Text = "NPC Markets";
            this.npcMarketsPage.UseVisualStyleBackColor = true;
            // 
            // npcMarketsListView
            // 
            this.npcMarketsListView.AllColumns.Add(this.npcNameColumn);
            this.npcMarketsListView.AllColumns.Add(this.npcOwnerColumn);
            this.npcMarketsListView.AllColumns.Add(this.npcSystemColumn);
            this.npcMarketsListView.AllColumns.Add(this.npcRegionColumn);
            this.npcMarketsListView.AllColumns.Add(this.npcLastUpdatedColumn);
            this.npcMarketsListView.AllColumns.Add(this.npcFillColumn);
            this.npcMarketsListView.AllowColumnReorder = true;
            this.npcMarketsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.npcMarketsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.npcNameColumn,
            this.npcOwnerColumn,
            this.npcSystemColumn,
            this.npcRegionColumn,
            this.npcLastUpdatedColumn,
            this.npcFillColumn});
            this.npcMarketsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.npcMarketsListView.EmptyListMsg = "no npc markets registered";
            this.npcMarketsListView.FullRowSelect = true;
            this.npcMarketsListView.IncludeColumnHeadersInCopy = true;
            this.npcMarketsListView.Location = new System.Drawing.Point(3, 37);
            this.npcMarketsListView.Margin = new System.Windows.Forms.Padding(2);
            this.npcMarketsListView.Name = "npcMarketsListView";
            this.npcMarketsListView.ShowCommandMenuOnRightClick = true;
            this.npcMarketsListView.ShowGroups = false;
            this.npcMarketsListView.Size = new System.Drawing.Size(949, 512);
            this.npcMarketsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.npcMarketsListView.TabIndex = 41;
            this.npcMarketsListView.TriggerCellOverEventsWhenOverHeader = false;
            this.npcMarketsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.npcMarketsListView.UseFilterIndicator = true;
            this.npcMarketsListView.UseFiltering = true;
            this.npcMarketsListView.UseOverlays = false;
            this.npcMarketsListView.View = System.Windows.Forms.View.Details;
            this.npcMarketsListView.VirtualMode = true;
            // 
            // npcNameColumn
            // 
            this.npcNameColumn.AspectName = "Name";
            this.npcNameColumn.MinimumWidth = 200;
            this.npcNameColumn.Text = "NPC Station";
            this.npcNameColumn.Width = 200;
            // 
            // npcOwnerColumn
            // 
            this.npcOwnerColumn.AspectName = "Owner";
            this.npcOwnerColumn.MinimumWidth = 200;
            this.npcOwnerColumn.Text = "Owner";
            this.npcOwnerColumn.Width = 200;
            // 
            // npcSystemColumn
            // 
            this.npcSystemColumn.AspectName = "System";
            this.npcSystemColumn.MinimumWidth = 200;
            this.npcSystemColumn.Text = "System";
            this.npcSystemColumn.Width = 200;
            // 
            // npcRegionColumn
            // 
            this.npcRegionColumn.AspectName = "Region";
            this.npcRegionColumn.MinimumWidth = 200;
            this.npcRegionColumn.Text = "Region";
            this.npcRegionColumn.Width = 200;
            // 
            // npcLastUpdatedColumn
            // 
            this.npcLastUpdatedColumn.AspectName = "LastUpdated";
            this.npcLastUpdatedColumn.MinimumWidth = 200;
            this.npcLastUpdatedColumn.Text = "Esi Last Updated";
            this.npcLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.npcLastUpdatedColumn.Width = 200;
            // 
            // npcFillColumn
            // 
            this.npcFillColumn.FillsFreeSpace = true;
            this.npcFillColumn.Groupable = false;
            this.npcFillColumn.Hideable = false;
            this.npcFillColumn.IsEditable = false;
            this.npcFillColumn.ShowTextInHeader = false;
            this.npcFillColumn.Sortable = false;
            this.npcFillColumn.Text = "Fill Column";
            this.npcFillColumn.UseFiltering = false;
            // 
            // npcMarketsHeaderPanel
            // 
            this.npcMarketsHeaderPanel.AutoSize = true;
            this.npcMarketsHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.npcMarketsHeaderPanel.ColumnCount = 12;
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.npcMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.npcMarketsHeaderPanel.Controls.Add(this.deleteNpcMarketButton, 7, 1);
            this.npcMarketsHeaderPanel.Controls.Add(this.addNpcMarketButton, 6, 1);
            this.npcMarketsHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.npcMarketsHeaderPanel.Location = new System.Drawing.Point(3, 3);
            this.npcMarketsHeaderPanel.Name = "npcMarketsHeaderPanel";
            this.npcMarketsHeaderPanel.RowCount = 3;
            this.npcMarketsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.npcMarketsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.npcMarketsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.npcMarketsHeaderPanel.Size = new System.Drawing.Size(949, 34);
            this.npcMarketsHeaderPanel.TabIndex = 42;
            // 
            // deleteNpcMarketButton
            // 
            this.deleteNpcMarketButton.AutoSize = true;
            this.deleteNpcMarketButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteNpcMarketButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteNpcMarketButton.Enabled = false;
            this.deleteNpcMarketButton.Location = new System.Drawing.Point(123, 6);
            this.deleteNpcMarketButton.Margin = new System.Windows.Forms.Padding(1);
            this.deleteNpcMarketButton.Name = "deleteNpcMarketButton";
            this.deleteNpcMarketButton.Size = new System.Drawing.Size(117, 25);
            this.deleteNpcMarketButton.TabIndex = 71;
            this.deleteNpcMarketButton.Text = "Delete NPC Market";
            this.deleteNpcMarketButton.UseVisualStyleBackColor = true;
            this.deleteNpcMarketButton.Click += new System.EventHandler(this.DeleteNpcMarketButton_Click);
            // 
            // addNpcMarketButton
            // 
            this.addNpcMarketButton.AutoSize = true;
            this.addNpcMarketButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addNpcMarketButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addNpcMarketButton.Location = new System.Drawing.Point(6, 6);
            this.addNpcMarketButton.Margin = new System.Windows.Forms.Padding(1);
            this.addNpcMarketButton.Name = "addNpcMarketButton";
            this.addNpcMarketButton.Size = new System.Drawing.Size(115, 25);
            this.addNpcMarketButton.TabIndex = 68;
            this.addNpcMarketButton.Text = "Add NPC Market...";
            this.addNpcMarketButton.UseVisualStyleBackColor = true;
            this.addNpcMarketButton.Click += new System.EventHandler(this.AddNpcMarketButton_Click);
            // 
            // playerMarketsPage
            // 
            this.playerMarketsPage.Controls.Add(this.privateMarketsListView);
            this.playerMarketsPage.Controls.Add(this.privateMarketsHeaderPanel);
            this.playerMarketsPage.Location = new System.Drawing.Point(4, 25);
            this.playerMarketsPage.Name = "playerMarketsPage";
            this.playerMarketsPage.Padding = new System.Windows.Forms.Padding(3);
            this.playerMarketsPage.Size = new System.Drawing.Size(955, 552);
            this.playerMarketsPage.TabIndex = 3;
            this.playerMarketsPage.Text = "Player-Owned Markets";
            this.playerMarketsPage.UseVisualStyleBackColor = true;
            // 
            // privateMarketsListView
            // 
            this.privateMarketsListView.AllColumns.Add(this.privateNameColumn);
            this.privateMarketsListView.AllColumns.Add(this.privateOwnerColumn);
            this.privateMarketsListView.AllColumns.Add(this.privateSystemColumn);
            this.privateMarketsListView.AllColumns.Add(this.privateRegionColumn);
            this.privateMarketsListView.AllColumns.Add(this.privateCharacterColumn);
            this.privateMarketsListView.AllColumns.Add(this.privateLastUpdatedColumn);
            this.privateMarketsListView.AllColumns.Add(this.privateFillColumn);
            this.privateMarketsListView.AllowColumnReorder = true;
            this.privateMarketsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.privateMarketsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.privateNameColumn,
            this.privateOwnerColumn,
            this.privateSystemColumn,
            this.privateRegionColumn,
            this.privateCharacterColumn,
            this.privateLastUpdatedColumn,
            this.privateFillColumn});
            this.privateMarketsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.privateMarketsListView.EmptyListMsg = "no player-owned markets registered";
            this.privateMarketsListView.FullRowSelect = true;
            this.privateMarketsListView.IncludeColumnHeadersInCopy = true;
            this.privateMarketsListView.Location = new System.Drawing.Point(3, 37);
            this.privateMarketsListView.Margin = new System.Windows.Forms.Padding(2);
            this.privateMarketsListView.Name = "privateMarketsListView";
            this.privateMarketsListView.ShowCommandMenuOnRightClick = true;
            this.privateMarketsListView.ShowGroups = false;
            this.privateMarketsListView.Size = new System.Drawing.Size(949, 512);
            this.privateMarketsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.privateMarketsListView.TabIndex = 40;
            this.privateMarketsListView.TriggerCellOverEventsWhenOverHeader = false;
            this.privateMarketsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.privateMarketsListView.UseFilterIndicator = true;
            this.privateMarketsListView.UseFiltering = true;
            this.privateMarketsListView.UseOverlays = false;
            this.privateMarketsListView.View = System.Windows.Forms.View.Details;
            this.privateMarketsListView.VirtualMode = true;
            // 
            // privateNameColumn
            // 
            this.privateNameColumn.AspectName = "Name";
            this.privateNameColumn.MinimumWidth = 200;
            this.privateNameColumn.Text = "Market Structure";
            this.privateNameColumn.Width = 200;
            // 
            // privateOwnerColumn
            // 
            this.privateOwnerColumn.AspectName = "Owner";
            this.privateOwnerColumn.MinimumWidth = 200;
            this.privateOwnerColumn.Text = "Owner";
            this.privateOwnerColumn.Width = 200;
            // 
            // privateSystemColumn
            // 
            this.privateSystemColumn.AspectName = "System";
            this.privateSystemColumn.MinimumWidth = 200;
            this.privateSystemColumn.Text = "System";
            this.privateSystemColumn.Width = 200;
            // 
            // privateRegionColumn
            // 
            this.privateRegionColumn.AspectName = "Region";
            this.privateRegionColumn.MinimumWidth = 200;
            this.privateRegionColumn.Text = "Region";
            this.privateRegionColumn.Width = 200;
            // 
            // privateCharacterColumn
            // 
            this.privateCharacterColumn.AspectName = "AuthCharacter";
            this.privateCharacterColumn.MinimumWidth = 200;
            this.privateCharacterColumn.Text = "Character With Access";
            this.privateCharacterColumn.Width = 200;
            // 
            // privateLastUpdatedColumn
            // 
            this.privateLastUpdatedColumn.AspectName = "LastUpdated";
            this.privateLastUpdatedColumn.MinimumWidth = 200;
            this.privateLastUpdatedColumn.Text = "Esi Last Updated";
            this.privateLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.privateLastUpdatedColumn.Width = 200;
            // 
            // privateFillColumn
            // 
            this.privateFillColumn.FillsFreeSpace = true;
            this.privateFillColumn.Groupable = false;
            this.privateFillColumn.Hideable = false;
            this.privateFillColumn.IsEditable = false;
            this.privateFillColumn.ShowTextInHeader = false;
            this.privateFillColumn.Sortable = false;
            this.privateFillColumn.Text = "Fill Column";
            this.privateFillColumn.UseFiltering = false;
            // 
            // privateMarketsHeaderPanel
            // 
            this.privateMarketsHeaderPanel.AutoSize = true;
            this.privateMarketsHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.privateMarketsHeaderPanel.ColumnCount = 12;
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.privateMarketsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.privateMarketsHeaderPanel.Controls.Add(this.deletePrivateMarketButton, 7, 1);
            this.privateMarketsHeaderPanel.Controls.Add(this.addPrivateMarketButton, 6, 1);
            this.privateMarketsHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.privateMarketsHeaderPanel.Location = new System.Drawing.Point(3, 3);
            this.privateMarketsHeaderPanel.Name = "privateMarketsHeaderPanel";
            this.privateMarketsHeaderPanel.RowCount = 3;
            this.privateMarketsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.privateMarketsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.privateMarketsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.privateMarketsHeaderPanel.Size = new System.Drawing.Size(949, 34);
            this.privateMarketsHeaderPanel.TabIndex = 41;
            // 
            // deletePrivateMarketButton
            // 
            this.deletePrivateMarketButton.AutoSize = true;
            this.deletePrivateMarketButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deletePrivateMarketButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deletePrivateMarketButton.Enabled = false;
            this.deletePrivateMarketButton.Location = new System.Drawing.Point(174, 6);
            this.deletePrivateMarketButton.Margin = new System.Windows.Forms.Padding(1);
            this.deletePrivateMarketButton.Name = "deletePrivateMarketButton";
            this.deletePrivateMarketButton.Size = new System.Drawing.Size(168, 25);
            this.deletePrivateMarketButton.TabIndex = 71;
            this.deletePrivateMarketButton.Text = "Delete Player-Owned Market";
            this.deletePrivateMarketButton.UseVisualStyleBackColor = true;
            this.deletePrivateMarketButton.Click += new System.EventHandler(this.DeletePrivateMarketButton_Click);
            // 
            // addPrivateMarketButton
            // 
            this.addPrivateMarketButton.AutoSize = true;
            this.addPrivateMarketButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addPrivateMarketButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addPrivateMarketButton.Location = new System.Drawing.Point(6, 6);
            this.addPrivateMarketButton.Margin = new System.Windows.Forms.Padding(1);
            this.addPrivateMarketButton.Name = "addPrivateMarketButton";
            this.addPrivateMarketButton.Size = new System.Drawing.Size(166, 25);
            this.addPrivateMarketButton.TabIndex = 68;
            this.addPrivateMarketButton.Text = "Add Player-Owned Market...";
            this.addPrivateMarketButton.UseVisualStyleBackColor = true;
            this.addPrivateMarketButton.Click += new System.EventHandler(this.AddPrivateMarketButton_Click);
            // 
            // marketOwnerColumn
            // 
            this.marketOwnerColumn.AspectName = "Owner";
            this.marketOwnerColumn.MinimumWidth = 200;
            this.marketOwnerColumn.Text = "Owner";
            this.marketOwnerColumn.Width = 200;
            // 
            // marketSortColumn
            // 
            this.marketSortColumn.AspectName = "SortOrder";
            // 
            // MarketSettingsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(963, 662);
            this.Controls.Add(this.tabHost);
            this.Controls.Add(this.checkUpdatesPanel);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(WeifenLuo.WinFormsUI.Docking.DockAreas.Document));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MarketSettingsPane";
            this.Text = "Market Settings";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.checkUpdatesPanel.ResumeLayout(false);
            this.checkUpdatesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneIcon)).EndInit();
            this.tabHost.ResumeLayout(false);
            this.taxesPage.ResumeLayout(false);
            this.taxesPage.PerformLayout();
            this.upwellPanel.ResumeLayout(false);
            this.upwellPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upwellBrokerFeeValue)).EndInit();
            this.fixedTaxLevelPanel.ResumeLayout(false);
            this.fixedTaxLevelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.relistDiscountValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.npcBrokerFeeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesTaxValue)).EndInit();
            this.taxScopeLayoutPanel.ResumeLayout(false);
            this.taxScopeLayoutPanel.PerformLayout();
            this.marketOptionsPage.ResumeLayout(false);
            this.marketOptionsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marketOptionsListView)).EndInit();
            this.priceOptionsHeaderPanel.ResumeLayout(false);
            this.priceOptionsHeaderPanel.PerformLayout();
            this.npcMarketsPage.ResumeLayout(false);
            this.npcMarketsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.npcMarketsListView)).EndInit();
            this.npcMarketsHeaderPanel.ResumeLayout(false);
            this.npcMarketsHeaderPanel.PerformLayout();
            this.playerMarketsPage.ResumeLayout(false);
            this.playerMarketsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.privateMarketsListView)).EndInit();
            this.privateMarketsHeaderPanel.ResumeLayout(false);
            this.privateMarketsHeaderPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
