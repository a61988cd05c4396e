using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Controls;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    partial class PersonalWalletPane : global::WeifenLuo.WinFormsUI.Docking.DockContent
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private BrightIdeasSoftware.FastObjectListView transactionsListView;
        private BrightIdeasSoftware.OLVColumn transDateColumn;
        private BrightIdeasSoftware.OLVColumn transTransactionIdColumn;
        private BrightIdeasSoftware.OLVColumn transQuantityColumn;
        private BrightIdeasSoftware.OLVColumn transPriceColumn;
        private BrightIdeasSoftware.OLVColumn transTypeNameColumn;
        private BrightIdeasSoftware.OLVColumn transClientColumn;
        private BrightIdeasSoftware.OLVColumn transIsBuyColumn;
        private BrightIdeasSoftware.OLVColumn transItemVolumeColumn;
        private BrightIdeasSoftware.OLVColumn transTotalColumn;
        private BrightIdeasSoftware.OLVColumn transLocationColumn;
        private BrightIdeasSoftware.OLVColumn transSecurityColumn;
        private System.Windows.Forms.Panel transTopPanel;
        private System.Windows.Forms.TableLayoutPanel transTopLayoutPanel;
        private System.Windows.Forms.TextBox transSearchBox;
        private System.Windows.Forms.Label transExpiresLabel;
        private System.Windows.Forms.TextBox transExpires;
        private TabControlPlus tabHost;
        private System.Windows.Forms.TabPage transPage;
        private System.Windows.Forms.TabPage journalPage;

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
        private System.Windows.Forms.Label walletBalanceLabel;
        private System.Windows.Forms.TextBox walletBalanceValue;
        private System.Windows.Forms.Label walletExpiresLabel;
        private System.Windows.Forms.TextBox walletExpires;
        private System.Windows.Forms.Label walletLastUpdatedLabel;
        private System.Windows.Forms.TextBox walletLastUpdated;
        private System.Windows.Forms.Button walletUpdateButton;
        private System.Windows.Forms.TabPage lpPage;

        private BrightIdeasSoftware.FastObjectListView journalListView;
        private BrightIdeasSoftware.OLVColumn journalIdColumn;
        private BrightIdeasSoftware.OLVColumn journalDateColumn;
        private BrightIdeasSoftware.OLVColumn journalTransactionTypeColumn;
        private BrightIdeasSoftware.OLVColumn journalDescriptionColumn;
        private BrightIdeasSoftware.OLVColumn journalAmountColumn;
        private BrightIdeasSoftware.OLVColumn journalBalanceColumn;
        private BrightIdeasSoftware.OLVColumn journalReasonColumn;
        private BrightIdeasSoftware.OLVColumn journalContextIdColumn;
        private BrightIdeasSoftware.OLVColumn journalContextTypeColumn;
        private BrightIdeasSoftware.OLVColumn journalFirstPartyIdColumn;
        private BrightIdeasSoftware.OLVColumn journalSecondPartyIdColumn;
        private BrightIdeasSoftware.OLVColumn journalTaxColumn;
        private BrightIdeasSoftware.OLVColumn journalTaxReceiverIdColumn;
        private System.Windows.Forms.Panel journalTopPanel;
        private System.Windows.Forms.TableLayoutPanel journalTopLayoutPanel;

        private System.Windows.Forms.Label journalExpiresLabel;
        private System.Windows.Forms.TextBox journalExpires;
        private System.Windows.Forms.TextBox journalSearchBox;
        private System.Windows.Forms.Label journal30dChangeLabel;
        private System.Windows.Forms.TextBox journal30dChangeValue;
        private System.Windows.Forms.Label journal7dChangeLabel;
        private System.Windows.Forms.TextBox journal7dChangeValue;
        private System.Windows.Forms.Label journal24hChangeLabel;
        private System.Windows.Forms.TextBox journal24hChangeValue;

        private System.Windows.Forms.Label sellIncome30dLabel;
        private System.Windows.Forms.TextBox sellIncome30d;
        private System.Windows.Forms.Label sellIncome7dLabel;
        private System.Windows.Forms.TextBox sellIncome7d;
        private System.Windows.Forms.Label sellIncome24hLabel;
        private System.Windows.Forms.TextBox sellIncome24h;

        private System.Windows.Forms.Label buyExpense24hLabel;
        private System.Windows.Forms.TextBox buyExpense24h;
        private System.Windows.Forms.Label buyExpenses30dLabel;
        private System.Windows.Forms.TextBox buyExpense30d;
        private System.Windows.Forms.Label buyExpense7dLabel;
        private System.Windows.Forms.TextBox buyExpense7d;

        private System.Windows.Forms.Label marketSpendingLabel;
        private System.Windows.Forms.Label walletChangeLabel;
        private System.Windows.Forms.Label marketRevenueLabel;

        private System.Windows.Forms.Panel lpTopPanel;
        private System.Windows.Forms.TableLayoutPanel lpTopLayoutPanel;
        private System.Windows.Forms.Label lpExpiresLabel;
        private System.Windows.Forms.TextBox lpExpires;
        private System.Windows.Forms.TextBox lpSearchBox;

        private System.Windows.Forms.Panel lpOffersPanel;
        private BrightIdeasSoftware.FastObjectListView offersListView;
        private BrightIdeasSoftware.OLVColumn offerTypeColumn;
        private BrightIdeasSoftware.OLVColumn offerQuantityColumn;
        private BrightIdeasSoftware.OLVColumn offerLpCostColumn;
        private BrightIdeasSoftware.OLVColumn offerIskCostColumn;
        private BrightIdeasSoftware.OLVColumn offerAkCostColumn;
        private BrightIdeasSoftware.OLVColumn offerJitaBuyProfitColumn;
        private BrightIdeasSoftware.OLVColumn offerJitaSellProfitColumn;
        private BrightIdeasSoftware.OLVColumn offerLpValueSellColumn;
        private BrightIdeasSoftware.OLVColumn offerRequiredColumn;

        private System.Windows.Forms.TableLayoutPanel offersTopPanel;
        private System.Windows.Forms.Label offersCorpLabel;
        private System.Windows.Forms.TextBox offersSearchBox;
        private System.Windows.Forms.Label offersExpiresLabel;
        private System.Windows.Forms.TextBox offersUpdated;
        private System.Windows.Forms.Label offersUpdatedLabel;
        private System.Windows.Forms.TextBox offersExpires;
        private System.Windows.Forms.Button offersUpdateButton;
        private System.Windows.Forms.PictureBox offersCorpImage;

        private System.Windows.Forms.Splitter lpOffersSplitter;
        private BrightIdeasSoftware.FastObjectListView lpListView;
        private BrightIdeasSoftware.OLVColumn lpCorporationColumn;
        private BrightIdeasSoftware.OLVColumn lpFactionColumn;
        private BrightIdeasSoftware.OLVColumn lpLpColumn;
        private BrightIdeasSoftware.OLVColumn lpClosestStationColumn;
        private BrightIdeasSoftware.OLVColumn lpRegionColumn;
        private BrightIdeasSoftware.OLVColumn lpJumpsColumn;
        private System.Windows.Forms.Label lpTotalLabel;
        private System.Windows.Forms.TextBox lpTotalValue;
        private System.Windows.Forms.Label journalRowsLabel;
        private System.Windows.Forms.ComboBox journalRowsCombo;
        private BrightIdeasSoftware.OLVColumn lpFillerColumn;
        private System.Windows.Forms.Label transRowsLabel;
        private System.Windows.Forms.ComboBox transRowsCombo;

        private void InitializeComponent()
        {
            transactionsListView = new BrightIdeasSoftware.FastObjectListView();
            transTransactionIdColumn = new BrightIdeasSoftware.OLVColumn();
            transDateColumn = new BrightIdeasSoftware.OLVColumn();
            transQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            transPriceColumn = new BrightIdeasSoftware.OLVColumn();
            transItemVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            transTotalColumn = new BrightIdeasSoftware.OLVColumn();
            transTypeNameColumn = new BrightIdeasSoftware.OLVColumn();
            transClientColumn = new BrightIdeasSoftware.OLVColumn();
            transSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            transLocationColumn = new BrightIdeasSoftware.OLVColumn();
            transTopPanel = new System.Windows.Forms.Panel();
            transTopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            transRowsLabel = new System.Windows.Forms.Label();
            transRowsCombo = new System.Windows.Forms.ComboBox();
            transExpiresLabel = new System.Windows.Forms.Label();
            transExpires = new System.Windows.Forms.TextBox();
            transSearchBox = new System.Windows.Forms.TextBox();
            tabHost = new TabControlPlus();
            transPage = new System.Windows.Forms.TabPage();
            journalPage = new System.Windows.Forms.TabPage();
            journalListView = new BrightIdeasSoftware.FastObjectListView();
            journalIdColumn = new BrightIdeasSoftware.OLVColumn();
            journalDateColumn = new BrightIdeasSoftware.OLVColumn();
            journalTransactionTypeColumn = new BrightIdeasSoftware.OLVColumn();
            journalDescriptionColumn = new BrightIdeasSoftware.OLVColumn();
            journalAmountColumn = new BrightIdeasSoftware.OLVColumn();
            journalBalanceColumn = new BrightIdeasSoftware.OLVColumn();
            journalReasonColumn = new BrightIdeasSoftware.OLVColumn();
            journalContextIdColumn = new BrightIdeasSoftware.OLVColumn();
            journalContextTypeColumn = new BrightIdeasSoftware.OLVColumn();
            journalFirstPartyIdColumn = new BrightIdeasSoftware.OLVColumn();
            journalSecondPartyIdColumn = new BrightIdeasSoftware.OLVColumn();
            journalTaxColumn = new BrightIdeasSoftware.OLVColumn();
            journalTaxReceiverIdColumn = new BrightIdeasSoftware.OLVColumn();
            journalTopPanel = new System.Windows.Forms.Panel();
            journalTopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            journalRowsLabel = new System.Windows.Forms.Label();
            journalRowsCombo = new System.Windows.Forms.ComboBox();
            journalExpiresLabel = new System.Windows.Forms.Label();
            journalExpires = new System.Windows.Forms.TextBox();
            journalSearchBox = new System.Windows.Forms.TextBox();
            lpPage = new System.Windows.Forms.TabPage();
            lpListView = new BrightIdeasSoftware.FastObjectListView();
            lpCorporationColumn = new BrightIdeasSoftware.OLVColumn();
            lpFactionColumn = new BrightIdeasSoftware.OLVColumn();
            lpLpColumn = new BrightIdeasSoftware.OLVColumn();
            lpFillerColumn = new BrightIdeasSoftware.OLVColumn();
            lpOffersSplitter = new System.Windows.Forms.Splitter();
            lpOffersPanel = new System.Windows.Forms.Panel();
            offersListView = new BrightIdeasSoftware.FastObjectListView();
            offerTypeColumn = new BrightIdeasSoftware.OLVColumn();
            offerQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            offerLpCostColumn = new BrightIdeasSoftware.OLVColumn();
            offerIskCostColumn = new BrightIdeasSoftware.OLVColumn();
            offerRequiredColumn = new BrightIdeasSoftware.OLVColumn();
            offersTopPanel = new System.Windows.Forms.TableLayoutPanel();
            offersCorpLabel = new System.Windows.Forms.Label();
            offersSearchBox = new System.Windows.Forms.TextBox();
            offersExpiresLabel = new System.Windows.Forms.Label();
            offersUpdated = new System.Windows.Forms.TextBox();
            offersUpdatedLabel = new System.Windows.Forms.Label();
            offersExpires = new System.Windows.Forms.TextBox();
            offersUpdateButton = new System.Windows.Forms.Button();
            offersCorpImage = new System.Windows.Forms.PictureBox();
            lpTopPanel = new System.Windows.Forms.Panel();
            lpTopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            lpExpiresLabel = new System.Windows.Forms.Label();
            lpExpires = new System.Windows.Forms.TextBox();
            lpSearchBox = new System.Windows.Forms.TextBox();
            lpClosestStationColumn = new BrightIdeasSoftware.OLVColumn();
            lpRegionColumn = new BrightIdeasSoftware.OLVColumn();
            lpJumpsColumn = new BrightIdeasSoftware.OLVColumn();
            offerJitaBuyProfitColumn = new BrightIdeasSoftware.OLVColumn();
            offerJitaSellProfitColumn = new BrightIdeasSoftware.OLVColumn();
            offerLpValueSellColumn = new BrightIdeasSoftware.OLVColumn();
            offerAkCostColumn = new BrightIdeasSoftware.OLVColumn();
            topPanel = new System.Windows.Forms.Panel();
            topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            lpTotalLabel = new System.Windows.Forms.Label();
            lpTotalValue = new System.Windows.Forms.TextBox();
            marketRevenueLabel = new System.Windows.Forms.Label();
            marketSpendingLabel = new System.Windows.Forms.Label();
            walletChangeLabel = new System.Windows.Forms.Label();
            sellIncome30dLabel = new System.Windows.Forms.Label();
            sellIncome30d = new System.Windows.Forms.TextBox();
            sellIncome7dLabel = new System.Windows.Forms.Label();
            sellIncome7d = new System.Windows.Forms.TextBox();
            sellIncome24hLabel = new System.Windows.Forms.Label();
            sellIncome24h = new System.Windows.Forms.TextBox();
            buyExpense24hLabel = new System.Windows.Forms.Label();
            buyExpense24h = new System.Windows.Forms.TextBox();
            buyExpenses30dLabel = new System.Windows.Forms.Label();
            buyExpense30d = new System.Windows.Forms.TextBox();
            buyExpense7dLabel = new System.Windows.Forms.Label();
            buyExpense7d = new System.Windows.Forms.TextBox();
            journal30dChangeLabel = new System.Windows.Forms.Label();
            journal30dChangeValue = new System.Windows.Forms.TextBox();
            journal7dChangeLabel = new System.Windows.Forms.Label();
            journal7dChangeValue = new System.Windows.Forms.TextBox();
            journal24hChangeLabel = new System.Windows.Forms.Label();
            journal24hChangeValue = new System.Windows.Forms.TextBox();
            walletExpiresLabel = new System.Windows.Forms.Label();
            walletExpires = new System.Windows.Forms.TextBox();
            walletLastUpdatedLabel = new System.Windows.Forms.Label();
            walletLastUpdated = new System.Windows.Forms.TextBox();
            walletUpdateButton = new System.Windows.Forms.Button();
            walletBalanceLabel = new System.Windows.Forms.Label();
            walletBalanceValue = new System.Windows.Forms.TextBox();

            ((System.ComponentModel.ISupportInitialize)transactionsListView).BeginInit();
            transTopPanel.SuspendLayout();
            transTopLayoutPanel.SuspendLayout();
            tabHost.SuspendLayout();
            transPage.SuspendLayout();
            journalPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)journalListView).BeginInit();
            journalTopPanel.SuspendLayout();
            journalTopLayoutPanel.SuspendLayout();
            lpPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lpListView).BeginInit();
            lpOffersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)offersListView).BeginInit();
            offersTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)offersCorpImage).BeginInit();
            lpTopPanel.SuspendLayout();
            lpTopLayoutPanel.SuspendLayout();
            topPanel.SuspendLayout();
            topLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // transactionsListView
            // 
            transactionsListView.AllColumns.Add(transTransactionIdColumn);
            transactionsListView.AllColumns.Add(transDateColumn);
            transactionsListView.AllColumns.Add(transQuantityColumn);
            transactionsListView.AllColumns.Add(transPriceColumn);
            transactionsListView.AllColumns.Add(transItemVolumeColumn);
            transactionsListView.AllColumns.Add(transTotalColumn);
            transactionsListView.AllColumns.Add(transTypeNameColumn);
            transactionsListView.AllColumns.Add(transClientColumn);
            transactionsListView.AllColumns.Add(transSecurityColumn);
            transactionsListView.AllColumns.Add(transLocationColumn);
            transactionsListView.AllowColumnReorder = true;
            transactionsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            transactionsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { transDateColumn, transQuantityColumn, transPriceColumn, transTotalColumn, transTypeNameColumn, transClientColumn, transSecurityColumn, transLocationColumn });
            transactionsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            transactionsListView.EmptyListMsg = "no market transactions found";
            transactionsListView.FullRowSelect = true;
            transactionsListView.IncludeColumnHeadersInCopy = true;
            transactionsListView.Location = new System.Drawing.Point(0, 38);
            transactionsListView.Margin = new System.Windows.Forms.Padding(2);
            transactionsListView.Name = "transactionsListView";
            transactionsListView.ShowCommandMenuOnRightClick = true;
            transactionsListView.ShowGroups = false;
            transactionsListView.Size = new System.Drawing.Size(1383, 550);
            transactionsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            transactionsListView.TabIndex = 0;
            transactionsListView.TriggerCellOverEventsWhenOverHeader = false;
            transactionsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            transactionsListView.UseFilterIndicator = true;
            transactionsListView.UseFiltering = true;
            transactionsListView.UseOverlays = false;
            transactionsListView.View = System.Windows.Forms.View.Details;
            transactionsListView.VirtualMode = true;
            // 
            // transTransactionIdColumn
            // 
            transTransactionIdColumn.AspectName = "TransactionId";
            transTransactionIdColumn.MinimumWidth = 50;
            transTransactionIdColumn.Text = "TransactionId";
            // 
            // transDateColumn
            // 
            transDateColumn.AspectName = "Date";
            transDateColumn.Text = "Date";
            // 
            // transQuantityColumn
            // 
            transQuantityColumn.AspectName = "Quantity";
            transQuantityColumn.MinimumWidth = 50;
            transQuantityColumn.Text = "Quantity";
            transQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // transPriceColumn
            // 
            transPriceColumn.AspectName = "UnitPrice";
            transPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            transPriceColumn.Text = "Unit Price";
            transPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // transTotalColumn
            // 
            transTotalColumn.AspectName = "Total";
            transTotalColumn.AspectToStringFormat = "{0:#,0.00}";
            transTotalColumn.Text = "Total";
            transTotalColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // transTypeNameColumn
            // 
            transTypeNameColumn.AspectName = "TypeName";
            transTypeNameColumn.MinimumWidth = 50;
            transTypeNameColumn.Text = "Type";
            // 
            // transClientColumn
            // 
            transClientColumn.AspectName = "ClientId";
            transClientColumn.MinimumWidth = 50;
            transClientColumn.Text = "Client";
            // 
            // transSecurityColumn
            // 
            transSecurityColumn.AspectName = "SecurityGroup";
            transSecurityColumn.AspectToStringFormat = "{0:0.0}";
            transSecurityColumn.Hideable = false;
            transSecurityColumn.MinimumWidth = 60;
            transSecurityColumn.Text = "Sec";
            transSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // transLocationColumn
            // 
            transLocationColumn.AspectName = "Location";
            transLocationColumn.FillsFreeSpace = true;
            transLocationColumn.MinimumWidth = 150;
            transLocationColumn.Text = "Location";
            transLocationColumn.Width = 150;
            // 
            // transTopPanel
            // 
            transTopPanel.AutoSize = true;
            transTopPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            transTopPanel.Controls.Add(transTopLayoutPanel);
            transTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            transTopPanel.Location = new System.Drawing.Point(0, 0);
            transTopPanel.Margin = new System.Windows.Forms.Padding(0);
            transTopPanel.Name = "transTopPanel";
            transTopPanel.Size = new System.Drawing.Size(1383, 38);
            transTopPanel.TabIndex = 2;
            // 
            // transTopLayoutPanel
            // 
            transTopLayoutPanel.AutoSize = true;
            transTopLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            transTopLayoutPanel.ColumnCount = 14;
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            transTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            transTopLayoutPanel.Controls.Add(transRowsLabel, 9, 1);
            transTopLayoutPanel.Controls.Add(transRowsCombo, 10, 1);
            transTopLayoutPanel.Controls.Add(transExpiresLabel, 11, 1);
            transTopLayoutPanel.Controls.Add(transExpires, 12, 1);
            transTopLayoutPanel.Controls.Add(transSearchBox, 5, 1);
            transTopLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            transTopLayoutPanel.Location = new System.Drawing.Point(0, 0);
            transTopLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            transTopLayoutPanel.Name = "transTopLayoutPanel";
            transTopLayoutPanel.RowCount = 4;
            transTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            transTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            transTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            transTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            transTopLayoutPanel.Size = new System.Drawing.Size(1383, 38);
            transTopLayoutPanel.TabIndex = 1;
            // 
            // transRowsLabel
            // 
            transRowsLabel.AutoSize = true;
            transRowsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            transRowsLabel.Location = new System.Drawing.Point(974, 10);
            transRowsLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            transRowsLabel.Name = "transRowsLabel";
            transRowsLabel.Size = new System.Drawing.Size(65, 26);
            transRowsLabel.TabIndex = 73;
            transRowsLabel.Text = "Limit Rows";
            transRowsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // transRowsCombo
            // 
            transRowsCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            transRowsCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            transRowsCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            transRowsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            transRowsCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            transRowsCombo.FormattingEnabled = true;
            transRowsCombo.Location = new System.Drawing.Point(1041, 12);
            transRowsCombo.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            transRowsCombo.Name = "transRowsCombo";
            transRowsCombo.Size = new System.Drawing.Size(134, 23);
            transRowsCombo.TabIndex = 74;
            transRowsCombo.SelectionChangeCommitted += transRowsCombo_SelectionChangeCommitted;
            // 
            // transExpiresLabel
            // 
            transExpiresLabel.AutoSize = true;
            transExpiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            transExpiresLabel.Location = new System.Drawing.Point(1178, 10);
            transExpiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            transExpiresLabel.Name = "transExpiresLabel";
            transExpiresLabel.Size = new System.Drawing.Size(61, 26);
            transExpiresLabel.TabIndex = 40;
            transExpiresLabel.Text = "Esi Expires";
            transExpiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // transExpires
            // 
            transExpires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            transExpires.Dock = System.Windows.Forms.DockStyle.Fill;
            transExpires.Location = new System.Drawing.Point(1242, 12);
            transExpires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            transExpires.Name = "transExpires";
            transExpires.ReadOnly = true;
            transExpires.Size = new System.Drawing.Size(135, 23);
            transExpires.TabIndex = 41;
            transExpires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // transSearchBox
            // 
            transTopLayoutPanel.SetColumnSpan(transSearchBox, 3);
            transSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            transSearchBox.Location = new System.Drawing.Point(18, 12);
            transSearchBox.Margin = new System.Windows.Forms.Padding(13, 2, 1, 1);
            transSearchBox.Name = "transSearchBox";
            transSearchBox.PlaceholderText = "search market transactions";
            transSearchBox.Size = new System.Drawing.Size(401, 23);
            transSearchBox.TabIndex = 36;
            // 
            // tabHost
            // 
            tabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
            tabHost.BackTabColor = System.Drawing.Color.Empty;
            tabHost.BorderColor = System.Drawing.Color.Empty;
            tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
            tabHost.ClosingMessage = null;
            tabHost.Controls.Add(transPage);
            tabHost.Controls.Add(journalPage);
            tabHost.Controls.Add(lpPage);
            tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
            tabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
            tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(0, 122, 204);
            tabHost.HotColor = System.Drawing.Color.Empty;
            tabHost.Location = new System.Drawing.Point(0, 96);
            tabHost.Margin = new System.Windows.Forms.Padding(0);
            tabHost.Name = "tabHost";
            tabHost.SelectedIndex = 0;
            tabHost.SelectedTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            tabHost.ShowClosingButton = false;
            tabHost.ShowClosingMessage = false;
            tabHost.Size = new System.Drawing.Size(1391, 617);
            tabHost.TabIndex = 3;
            tabHost.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);

            // 
            // transPage
            // 
            transPage.Controls.Add(transactionsListView);
            transPage.Controls.Add(transTopPanel);
            transPage.Location = new System.Drawing.Point(4, 25);
            transPage.Margin = new System.Windows.Forms.Padding(2);
            transPage.Name = "transPage";
            transPage.Size = new System.Drawing.Size(1383, 588);
            transPage.TabIndex = 0;
            transPage.Text = "Market Transactions";
            // 
            // journalPage
            // 
            journalPage.Controls.Add(journalListView);
            journalPage.Controls.Add(journalTopPanel);
            journalPage.Location = new System.Drawing.Point(4, 25);
            journalPage.Margin = new System.Windows.Forms.Padding(0);
            journalPage.Name = "journalPage";
            journalPage.Size = new System.Drawing.Size(1383, 588);
            journalPage.TabIndex = 1;
            journalPage.Text = "Wallet Journal";
            // 
            // journalListView
            // 
            journalListView.AllColumns.Add(journalIdColumn);
            journalListView.AllColumns.Add(journalDateColumn);
            journalListView.AllColumns.Add(journalTransactionTypeColumn);
            journalListView.AllColumns.Add(journalDescriptionColumn);
            journalListView.AllColumns.Add(journalAmountColumn);
            journalListView.AllColumns.Add(journalBalanceColumn);
            journalListView.AllColumns.Add(journalReasonColumn);
            journalListView.AllColumns.Add(journalContextIdColumn);
            journalListView.AllColumns.Add(journalContextTypeColumn);
            journalListView.AllColumns.Add(journalFirstPartyIdColumn);
            journalListView.AllColumns.Add(journalSecondPartyIdColumn);
            journalListView.AllColumns.Add(journalTaxColumn);
            journalListView.AllColumns.Add(journalTaxReceiverIdColumn);
            journalListView.AllowColumnReorder = true;
            journalListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            journalListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { journalIdColumn, journalDateColumn, journalTransactionTypeColumn, journalDescriptionColumn, journalAmountColumn, journalBalanceColumn, journalReasonColumn, journalContextIdColumn, journalContextTypeColumn, journalFirstPartyIdColumn, journalSecondPartyIdColumn, journalTaxColumn, journalTaxReceiverIdColumn });
            journalListView.Dock = System.Windows.Forms.DockStyle.Fill;
            journalListView.EmptyListMsg = "no journal entries found";
            journalListView.FullRowSelect = true;
            journalListView.IncludeColumnHeadersInCopy = true;
            journalListView.Location = new System.Drawing.Point(0, 38);
            journalListView.Margin = new System.Windows.Forms.Padding(2);
            journalListView.Name = "journalListView";
            journalListView.ShowCommandMenuOnRightClick = true;
            journalListView.ShowGroups = false;
            journalListView.Size = new System.Drawing.Size(1383, 550);
            journalListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            journalListView.TabIndex = 0;
            journalListView.TriggerCellOverEventsWhenOverHeader = false;
            journalListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            journalListView.UseFilterIndicator = true;
            journalListView.UseFiltering = true;
            journalListView.UseOverlays = false;
            journalListView.View = System.Windows.Forms.View.Details;
            journalListView.VirtualMode = true;
            // 
            // journalIdColumn
            // 
            journalIdColumn.AspectName = "JournalId";
            journalIdColumn.MinimumWidth = 50;
            journalIdColumn.Text = "JournalId";
            // 
            // journalDateColumn
            // 
            journalDateColumn.AspectName = "Date";
            journalDateColumn.Text = "Date";
            // 
            // journalTransactionTypeColumn
            // 
            journalTransactionTypeColumn.AspectName = "TransactionType";
            journalTransactionTypeColumn.MinimumWidth = 50;
            journalTransactionTypeColumn.Text = "TransactionType";
            // 
            // journalDescriptionColumn
            // 
            journalDescriptionColumn.AspectName = "Description";
            journalDescriptionColumn.MinimumWidth = 50;
            journalDescriptionColumn.Text = "Description";
            // 
            // journalAmountColumn
            // 
            journalAmountColumn.AspectName = "Amount";
            journalAmountColumn.AspectToStringFormat = "{0:#,0.00}";
            journalAmountColumn.Text = "Amount";
            journalAmountColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // journalBalanceColumn
            // 
            journalBalanceColumn.AspectName = "Balance";
            journalBalanceColumn.AspectToStringFormat = "{0:#,0.00}";
            journalBalanceColumn.Text = "Balance";
            journalBalanceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // journalReasonColumn
            // 
            journalReasonColumn.AspectName = "Reason";
            journalReasonColumn.Text = "Reason";
            journalReasonColumn.Width = 150;
            // 
            // journalContextIdColumn
            // 
            journalContextIdColumn.AspectName = "ContextId";
            journalContextIdColumn.Text = "ContextId";
            // 
            // journalContextTypeColumn
            // 
            journalContextTypeColumn.AspectName = "ContextType";
            journalContextTypeColumn.Text = "ContextType";
            // 
            // journalFirstPartyIdColumn
            // 
            journalFirstPartyIdColumn.AspectName = "FirstPartyId";
            journalFirstPartyIdColumn.Text = "FirstPartyId";
            // 
            // journalSecondPartyIdColumn
            // 
            journalSecondPartyIdColumn.AspectName = "SecondPartyId";
            journalSecondPartyIdColumn.Text = "SecondPartyId";
            // 
            // journalTaxColumn
            // 
            journalTaxColumn.AspectName = "Tax";
            journalTaxColumn.AspectToStringFormat = "{0:#,0.00}";
            journalTaxColumn.Text = "Tax";
            journalTaxColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // journalTaxReceiverIdColumn
            // 
            journalTaxReceiverIdColumn.AspectName = "TaxReceiverId";
            journalTaxReceiverIdColumn.FillsFreeSpace = true;
            journalTaxReceiverIdColumn.MinimumWidth = 140;
            journalTaxReceiverIdColumn.Text = "Tax ReceiverId";
            journalTaxReceiverIdColumn.Width = 140;
            // 
            // journalTopPanel
            // 
            journalTopPanel.AutoSize = true;
            journalTopPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            journalTopPanel.Controls.Add(journalTopLayoutPanel);
            journalTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            journalTopPanel.Location = new System.Drawing.Point(0, 0);
            journalTopPanel.Margin = new System.Windows.Forms.Padding(2);
            journalTopPanel.Name = "journalTopPanel";
            journalTopPanel.Size = new System.Drawing.Size(1383, 38);
            journalTopPanel.TabIndex = 4;
            // 
            // journalTopLayoutPanel
            // 
            journalTopLayoutPanel.AutoSize = true;
            journalTopLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            journalTopLayoutPanel.ColumnCount = 14;
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            journalTopLayoutPanel.Controls.Add(journalRowsLabel, 9, 1);
            journalTopLayoutPanel.Controls.Add(journalRowsCombo, 10, 1);
            journalTopLayoutPanel.Controls.Add(journalExpiresLabel, 11, 1);
            journalTopLayoutPanel.Controls.Add(journalExpires, 12, 1);
            journalTopLayoutPanel.Controls.Add(journalSearchBox, 1, 1);
            journalTopLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            journalTopLayoutPanel.Location = new System.Drawing.Point(0, 0);
            journalTopLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            journalTopLayoutPanel.Name = "journalTopLayoutPanel";
            journalTopLayoutPanel.RowCount = 4;
            journalTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            journalTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            journalTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            journalTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            journalTopLayoutPanel.Size = new System.Drawing.Size(1383, 38);
            journalTopLayoutPanel.TabIndex = 1;
            // 
            // journalRowsLabel
            // 
            journalRowsLabel.AutoSize = true;
            journalRowsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            journalRowsLabel.Location = new System.Drawing.Point(976, 10);
            journalRowsLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            journalRowsLabel.Name = "journalRowsLabel";
            journalRowsLabel.Size = new System.Drawing.Size(65, 26);
            journalRowsLabel.TabIndex = 77;
            journalRowsLabel.Text = "Limit Rows";
            journalRowsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // journalRowsCombo
            // 
            journalRowsCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            journalRowsCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            journalRowsCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            journalRowsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            journalRowsCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            journalRowsCombo.FormattingEnabled = true;
            journalRowsCombo.Location = new System.Drawing.Point(1043, 12);
            journalRowsCombo.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            journalRowsCombo.Name = "journalRowsCombo";
            journalRowsCombo.Size = new System.Drawing.Size(134, 23);
            journalRowsCombo.TabIndex = 78;
            journalRowsCombo.SelectionChangeCommitted += journalRowsCombo_SelectionChangeCommitted;
            // 
            // journalExpiresLabel
            // 
            journalExpiresLabel.AutoSize = true;
            journalExpiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            journalExpiresLabel.Location = new System.Drawing.Point(1179, 10);
            journalExpiresLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            journalExpiresLabel.Name = "journalExpiresLabel";
            journalExpiresLabel.Size = new System.Drawing.Size(61, 26);
            journalExpiresLabel.TabIndex = 40;
            journalExpiresLabel.Text = "Esi Expires";
            journalExpiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // journalExpires
            // 
            journalExpires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            journalExpires.Dock = System.Windows.Forms.DockStyle.Fill;
            journalExpires.Location = new System.Drawing.Point(1242, 12);
            journalExpires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            journalExpires.Name = "journalExpires";
            journalExpires.ReadOnly = true;
            journalExpires.Size = new System.Drawing.Size(135, 23);
            journalExpires.TabIndex = 41;
            journalExpires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // journalSearchBox
            // 
            journalTopLayoutPanel.SetColumnSpan(journalSearchBox, 3);
            journalSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            journalSearchBox.Location = new System.Drawing.Point(12, 12);
            journalSearchBox.Margin = new System.Windows.Forms.Padding(7, 2, 1, 1);
            journalSearchBox.Name = "journalSearchBox";
            journalSearchBox.PlaceholderText = "search journal";
            journalSearchBox.Size = new System.Drawing.Size(401, 23);
            journalSearchBox.TabIndex = 36;
            // 
            // lpPage
            // 
            lpPage.Controls.Add(lpListView);
            lpPage.Controls.Add(lpOffersSplitter);
            lpPage.Controls.Add(lpOffersPanel);
            lpPage.Controls.Add(lpTopPanel);
            lpPage.Location = new System.Drawing.Point(4, 25);
            lpPage.Margin = new System.Windows.Forms.Padding(0);
            lpPage.Name = "lpPage";
            lpPage.Size = new System.Drawing.Size(1383, 588);
            lpPage.TabIndex = 2;
            lpPage.Text = "Loyalty Points";
            lpPage.UseVisualStyleBackColor = true;
            // 
            // lpListView
            // 
            lpListView.AllColumns.Add(lpCorporationColumn);
            lpListView.AllColumns.Add(lpFactionColumn);
            lpListView.AllColumns.Add(lpLpColumn);
            lpListView.AllColumns.Add(lpFillerColumn);
            lpListView.AllowColumnReorder = true;
            lpListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lpListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { lpCorporationColumn, lpFactionColumn, lpLpColumn, lpFillerColumn });
            lpListView.Dock = System.Windows.Forms.DockStyle.Fill;
            lpListView.EmptyListMsg = "no loyalty points found";
            lpListView.FullRowSelect = true;
            lpListView.IncludeColumnHeadersInCopy = true;
            lpListView.Location = new System.Drawing.Point(0, 38);
            lpListView.Margin = new System.Windows.Forms.Padding(2);
            lpListView.Name = "lpListView";
            lpListView.ShowCommandMenuOnRightClick = true;
            lpListView.ShowGroups = false;
            lpListView.Size = new System.Drawing.Size(1383, 246);
            lpListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            lpListView.TabIndex = 7;
            lpListView.TriggerCellOverEventsWhenOverHeader = false;
            lpListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            lpListView.UseFilterIndicator = true;
            lpListView.UseFiltering = true;
            lpListView.UseOverlays = false;
            lpListView.View = System.Windows.Forms.View.Details;
            lpListView.VirtualMode = true;
            lpListView.SelectionChanged += lpListView_SelectionChanged;
            // 
            // lpCorporationColumn
            // 
            lpCorporationColumn.AspectName = "Corporation";
            lpCorporationColumn.MinimumWidth = 300;
            lpCorporationColumn.Text = "Corporation";
            lpCorporationColumn.Width = 300;
            // 
            // lpFactionColumn
            // 
            lpFactionColumn.AspectName = "Faction";
            lpFactionColumn.MinimumWidth = 200;
            lpFactionColumn.Text = "Faction";
            lpFactionColumn.Width = 200;
            // 
            // lpLpColumn
            // 
            lpLpColumn.AspectName = "Points";
            lpLpColumn.AspectToStringFormat = "{0:#,0}";
            lpLpColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            lpLpColumn.MinimumWidth = 150;
            lpLpColumn.Text = "Loyalty Points";
            lpLpColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            lpLpColumn.Width = 150;
            // 
            // lpFillerColumn
            // 
            lpFillerColumn.FillsFreeSpace = true;
            lpFillerColumn.Groupable = false;
            lpFillerColumn.Hideable = false;
            lpFillerColumn.IsEditable = false;
            lpFillerColumn.Searchable = false;
            lpFillerColumn.ShowTextInHeader = false;
            lpFillerColumn.Sortable = false;
            lpFillerColumn.Text = "Filler Column";
            lpFillerColumn.UseFiltering = false;
            // 
            // lpOffersSplitter
            // 
            lpOffersSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            lpOffersSplitter.Location = new System.Drawing.Point(0, 284);
            lpOffersSplitter.Margin = new System.Windows.Forms.Padding(2);
            lpOffersSplitter.Name = "lpOffersSplitter";
            lpOffersSplitter.Size = new System.Drawing.Size(1383, 4);
            lpOffersSplitter.TabIndex = 11;
            lpOffersSplitter.TabStop = false;
            // 
            // lpOffersPanel
            // 
            lpOffersPanel.Controls.Add(offersListView);
            lpOffersPanel.Controls.Add(offersTopPanel);
            lpOffersPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            lpOffersPanel.Location = new System.Drawing.Point(0, 288);
            lpOffersPanel.Margin = new System.Windows.Forms.Padding(2);
            lpOffersPanel.Name = "lpOffersPanel";
            lpOffersPanel.Size = new System.Drawing.Size(1383, 300);
            lpOffersPanel.TabIndex = 10;
            // 
            // offersListView
            // 
            offersListView.AllColumns.Add(offerTypeColumn);
            offersListView.AllColumns.Add(offerQuantityColumn);
            offersListView.AllColumns.Add(offerLpCostColumn);
            offersListView.AllColumns.Add(offerIskCostColumn);
            offersListView.AllColumns.Add(offerRequiredColumn);
            offersListView.AllowColumnReorder = true;
            offersListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            offersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { offerTypeColumn, offerQuantityColumn, offerLpCostColumn, offerIskCostColumn, offerRequiredColumn });
            offersListView.Dock = System.Windows.Forms.DockStyle.Fill;
            offersListView.EmptyListMsg = "no loyalty offers found";
            offersListView.FullRowSelect = true;
            offersListView.IncludeColumnHeadersInCopy = true;
            offersListView.Location = new System.Drawing.Point(0, 81);
            offersListView.Margin = new System.Windows.Forms.Padding(0);
            offersListView.Name = "offersListView";
            offersListView.ShowCommandMenuOnRightClick = true;
            offersListView.ShowGroups = false;
            offersListView.Size = new System.Drawing.Size(1383, 219);
            offersListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            offersListView.TabIndex = 8;
            offersListView.TriggerCellOverEventsWhenOverHeader = false;
            offersListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            offersListView.UseFilterIndicator = true;
            offersListView.UseFiltering = true;
            offersListView.UseOverlays = false;
            offersListView.View = System.Windows.Forms.View.Details;
            offersListView.VirtualMode = true;
            // 
            // offerTypeColumn
            // 
            offerTypeColumn.AspectName = "Name";
            offerTypeColumn.MinimumWidth = 200;
            offerTypeColumn.Text = "Offered Item";
            offerTypeColumn.Width = 200;
            // 
            // offerQuantityColumn
            // 
            offerQuantityColumn.AspectName = "Quantity";
            offerQuantityColumn.AspectToStringFormat = "{0:#,0}";
            offerQuantityColumn.MinimumWidth = 100;
            offerQuantityColumn.Text = "Quantity";
            offerQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            offerQuantityColumn.Width = 100;
            // 
            // offerLpCostColumn
            // 
            offerLpCostColumn.AspectName = "LpCost";
            offerLpCostColumn.AspectToStringFormat = "{0:#,0}";
            offerLpCostColumn.MinimumWidth = 100;
            offerLpCostColumn.Text = "LP Units";
            offerLpCostColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            offerLpCostColumn.Width = 100;
            // 
            // offerIskCostColumn
            // 
            offerIskCostColumn.AspectName = "IskCost";
            offerIskCostColumn.AspectToStringFormat = "{0:#,0}";
            offerIskCostColumn.MinimumWidth = 150;
            offerIskCostColumn.Text = "ISK Cost";
            offerIskCostColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            offerIskCostColumn.Width = 150;
            // 
            // offerRequiredColumn
            // 
            offerRequiredColumn.AspectName = "Required";
            offerRequiredColumn.FillsFreeSpace = true;
            offerRequiredColumn.Text = "Required Items";
            // 
            // offersTopPanel
            // 
            offersTopPanel.AutoSize = true;
            offersTopPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            offersTopPanel.ColumnCount = 12;
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            offersTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            offersTopPanel.Controls.Add(offersCorpLabel, 1, 0);
            offersTopPanel.Controls.Add(offersSearchBox, 1, 2);
            offersTopPanel.Controls.Add(offersExpiresLabel, 9, 1);
            offersTopPanel.Controls.Add(offersUpdated, 10, 0);
            offersTopPanel.Controls.Add(offersUpdatedLabel, 9, 0);
            offersTopPanel.Controls.Add(offersExpires, 10, 1);
            offersTopPanel.Controls.Add(offersUpdateButton, 10, 2);
            offersTopPanel.Controls.Add(offersCorpImage, 0, 0);
            offersTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            offersTopPanel.Location = new System.Drawing.Point(0, 0);
            offersTopPanel.Margin = new System.Windows.Forms.Padding(0);
            offersTopPanel.Name = "offersTopPanel";
            offersTopPanel.RowCount = 4;
            offersTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            offersTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            offersTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            offersTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            offersTopPanel.Size = new System.Drawing.Size(1383, 81);
            offersTopPanel.TabIndex = 3;
            // 
            // offersCorpLabel
            // 
            offersCorpLabel.AutoSize = true;
            offersCorpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            offersCorpLabel.Location = new System.Drawing.Point(78, 1);
            offersCorpLabel.Margin = new System.Windows.Forms.Padding(1);
            offersCorpLabel.Name = "offersCorpLabel";
            offersCorpLabel.Size = new System.Drawing.Size(115, 24);
            offersCorpLabel.TabIndex = 48;
            offersCorpLabel.Text = "(loyalty corporation)";
            offersCorpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // offersSearchBox
            // 
            offersTopPanel.SetColumnSpan(offersSearchBox, 2);
            offersSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            offersSearchBox.Location = new System.Drawing.Point(84, 54);
            offersSearchBox.Margin = new System.Windows.Forms.Padding(7, 2, 1, 1);
            offersSearchBox.Name = "offersSearchBox";
            offersSearchBox.PlaceholderText = "search loyalty offers";
            offersSearchBox.Size = new System.Drawing.Size(401, 23);
            offersSearchBox.TabIndex = 47;
            // 
            // offersExpiresLabel
            // 
            offersExpiresLabel.AutoSize = true;
            offersExpiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            offersExpiresLabel.Location = new System.Drawing.Point(1164, 27);
            offersExpiresLabel.Margin = new System.Windows.Forms.Padding(1);
            offersExpiresLabel.Name = "offersExpiresLabel";
            offersExpiresLabel.Size = new System.Drawing.Size(76, 24);
            offersExpiresLabel.TabIndex = 45;
            offersExpiresLabel.Text = "Esi Expires";
            offersExpiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // offersUpdated
            // 
            offersUpdated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            offersUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
            offersUpdated.Location = new System.Drawing.Point(1242, 2);
            offersUpdated.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            offersUpdated.Name = "offersUpdated";
            offersUpdated.ReadOnly = true;
            offersUpdated.Size = new System.Drawing.Size(135, 23);
            offersUpdated.TabIndex = 46;
            offersUpdated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // offersUpdatedLabel
            // 
            offersUpdatedLabel.AutoSize = true;
            offersUpdatedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            offersUpdatedLabel.Location = new System.Drawing.Point(1164, 1);
            offersUpdatedLabel.Margin = new System.Windows.Forms.Padding(1);
            offersUpdatedLabel.Name = "offersUpdatedLabel";
            offersUpdatedLabel.Size = new System.Drawing.Size(76, 24);
            offersUpdatedLabel.TabIndex = 43;
            offersUpdatedLabel.Text = "Last Updated";
            offersUpdatedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // offersExpires
            // 
            offersExpires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            offersExpires.Dock = System.Windows.Forms.DockStyle.Fill;
            offersExpires.Location = new System.Drawing.Point(1242, 28);
            offersExpires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            offersExpires.Name = "offersExpires";
            offersExpires.ReadOnly = true;
            offersExpires.Size = new System.Drawing.Size(135, 23);
            offersExpires.TabIndex = 44;
            offersExpires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // offersUpdateButton
            // 
            offersUpdateButton.AutoSize = true;
            offersUpdateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            offersUpdateButton.Dock = System.Windows.Forms.DockStyle.Fill;
            offersUpdateButton.Location = new System.Drawing.Point(1242, 53);
            offersUpdateButton.Margin = new System.Windows.Forms.Padding(1);
            offersUpdateButton.MaximumSize = new System.Drawing.Size(145, 30);
            offersUpdateButton.Name = "offersUpdateButton";
            offersUpdateButton.Size = new System.Drawing.Size(135, 25);
            offersUpdateButton.TabIndex = 42;
            offersUpdateButton.Text = "Update Loyalty Offers";
            offersUpdateButton.UseVisualStyleBackColor = true;
            offersUpdateButton.Click += OffersUpdateButton_Click;
            // 
            // offersCorpImage
            // 
            offersCorpImage.Location = new System.Drawing.Point(2, 2);
            offersCorpImage.Margin = new System.Windows.Forms.Padding(2);
            offersCorpImage.Name = "offersCorpImage";
            offersTopPanel.SetRowSpan(offersCorpImage, 3);
            offersCorpImage.Size = new System.Drawing.Size(73, 73);
            offersCorpImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            offersCorpImage.TabIndex = 49;
            offersCorpImage.TabStop = false;
            // 
            // lpTopPanel
            // 
            lpTopPanel.AutoSize = true;
            lpTopPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            lpTopPanel.Controls.Add(lpTopLayoutPanel);
            lpTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            lpTopPanel.Location = new System.Drawing.Point(0, 0);
            lpTopPanel.Margin = new System.Windows.Forms.Padding(2);
            lpTopPanel.Name = "lpTopPanel";
            lpTopPanel.Size = new System.Drawing.Size(1383, 38);
            lpTopPanel.TabIndex = 9;
            // 
            // lpTopLayoutPanel
            // 
            lpTopLayoutPanel.AutoSize = true;
            lpTopLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            lpTopLayoutPanel.ColumnCount = 14;
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            lpTopLayoutPanel.Controls.Add(lpExpiresLabel, 11, 1);
            lpTopLayoutPanel.Controls.Add(lpExpires, 12, 1);
            lpTopLayoutPanel.Controls.Add(lpSearchBox, 5, 1);
            lpTopLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            lpTopLayoutPanel.Location = new System.Drawing.Point(0, 0);
            lpTopLayoutPanel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            lpTopLayoutPanel.Name = "lpTopLayoutPanel";
            lpTopLayoutPanel.RowCount = 3;
            lpTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            lpTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            lpTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            lpTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            lpTopLayoutPanel.Size = new System.Drawing.Size(1383, 38);
            lpTopLayoutPanel.TabIndex = 1;
            // 
            // lpExpiresLabel
            // 
            lpExpiresLabel.AutoSize = true;
            lpExpiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            lpExpiresLabel.Location = new System.Drawing.Point(1179, 11);
            lpExpiresLabel.Margin = new System.Windows.Forms.Padding(1);
            lpExpiresLabel.Name = "lpExpiresLabel";
            lpExpiresLabel.Size = new System.Drawing.Size(61, 24);
            lpExpiresLabel.TabIndex = 40;
            lpExpiresLabel.Text = "Esi Expires";
            lpExpiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lpExpires
            // 
            lpExpires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lpExpires.Dock = System.Windows.Forms.DockStyle.Fill;
            lpExpires.Location = new System.Drawing.Point(1242, 12);
            lpExpires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            lpExpires.Name = "lpExpires";
            lpExpires.ReadOnly = true;
            lpExpires.Size = new System.Drawing.Size(135, 23);
            lpExpires.TabIndex = 41;
            lpExpires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lpSearchBox
            // 
            lpTopLayoutPanel.SetColumnSpan(lpSearchBox, 3);
            lpSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            lpSearchBox.Location = new System.Drawing.Point(15, 11);
            lpSearchBox.Margin = new System.Windows.Forms.Padding(10, 1, 1, 1);
            lpSearchBox.Name = "lpSearchBox";
            lpSearchBox.PlaceholderText = "search loyalty points";
            lpSearchBox.Size = new System.Drawing.Size(401, 23);
            lpSearchBox.TabIndex = 36;
            // 
            // lpClosestStationColumn
            // 
            lpClosestStationColumn.AspectName = "ClosestStation";
            lpClosestStationColumn.IsVisible = false;
            lpClosestStationColumn.Text = "Closest Station";
            // 
            // lpRegionColumn
            // 
            lpRegionColumn.AspectName = "Region";
            lpRegionColumn.IsVisible = false;
            lpRegionColumn.Text = "Region";
            // 
            // lpJumpsColumn
            // 
            lpJumpsColumn.AspectName = "Jumps";
            lpJumpsColumn.IsVisible = false;
            lpJumpsColumn.Text = "Jumps";
            // 
            // offerJitaBuyProfitColumn
            // 
            offerJitaBuyProfitColumn.AspectName = "JitaBuyProfit";
            offerJitaBuyProfitColumn.AspectToStringFormat = "{0:#,#}";
            offerJitaBuyProfitColumn.Text = "Jita Buy Profit";
            offerJitaBuyProfitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // offerJitaSellProfitColumn
            // 
            offerJitaSellProfitColumn.AspectName = "JitaSellProfit";
            offerJitaSellProfitColumn.AspectToStringFormat = "{0:#,#}";
            offerJitaSellProfitColumn.Text = "Jita Sell Profit";
            offerJitaSellProfitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // offerLpValueSellColumn
            // 
            offerLpValueSellColumn.AspectName = "LpValueSell";
            offerLpValueSellColumn.AspectToStringFormat = "{0:#,#}";
            offerLpValueSellColumn.Text = "Isk/LP";
            offerLpValueSellColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // offerAkCostColumn
            // 
            offerAkCostColumn.AspectName = "AkCost";
            offerAkCostColumn.AspectToStringFormat = "{0:#,#}";
            offerAkCostColumn.Text = "AK Cost";
            offerAkCostColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // topPanel
            // 
            topPanel.AutoSize = true;
            topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            topPanel.Controls.Add(topLayoutPanel);
            topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            topPanel.Location = new System.Drawing.Point(0, 0);
            topPanel.MinimumSize = new System.Drawing.Size(0, 80);
            topPanel.Name = "topPanel";
            topPanel.Size = new System.Drawing.Size(1391, 96);
            topPanel.TabIndex = 51;
            // 
            // topLayoutPanel
            // 
            topLayoutPanel.AutoSize = true;
            topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            topLayoutPanel.ColumnCount = 14;
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            topLayoutPanel.Controls.Add(lpTotalLabel, 1, 3);
            topLayoutPanel.Controls.Add(lpTotalValue, 2, 3);
            topLayoutPanel.Controls.Add(marketRevenueLabel, 7, 0);
            topLayoutPanel.Controls.Add(marketSpendingLabel, 5, 0);
            topLayoutPanel.Controls.Add(walletChangeLabel, 3, 0);
            topLayoutPanel.Controls.Add(sellIncome30dLabel, 7, 3);
            topLayoutPanel.Controls.Add(sellIncome30d, 8, 3);
            topLayoutPanel.Controls.Add(sellIncome7dLabel, 7, 2);
            topLayoutPanel.Controls.Add(sellIncome7d, 8, 2);
            topLayoutPanel.Controls.Add(sellIncome24hLabel, 7, 1);
            topLayoutPanel.Controls.Add(sellIncome24h, 8, 1);
            topLayoutPanel.Controls.Add(buyExpense24hLabel, 5, 1);
            topLayoutPanel.Controls.Add(buyExpense24h, 6, 1);
            topLayoutPanel.Controls.Add(buyExpenses30dLabel, 5, 3);
            topLayoutPanel.Controls.Add(buyExpense30d, 6, 3);
            topLayoutPanel.Controls.Add(buyExpense7dLabel, 5, 2);
            topLayoutPanel.Controls.Add(buyExpense7d, 6, 2);
            topLayoutPanel.Controls.Add(journal30dChangeLabel, 3, 3);
            topLayoutPanel.Controls.Add(journal30dChangeValue, 4, 3);
            topLayoutPanel.Controls.Add(journal7dChangeLabel, 3, 2);
            topLayoutPanel.Controls.Add(journal7dChangeValue, 4, 2);
            topLayoutPanel.Controls.Add(journal24hChangeLabel, 3, 1);
            topLayoutPanel.Controls.Add(journal24hChangeValue, 4, 1);
            topLayoutPanel.Controls.Add(walletExpiresLabel, 11, 2);
            topLayoutPanel.Controls.Add(walletExpires, 12, 2);
            topLayoutPanel.Controls.Add(walletLastUpdatedLabel, 11, 1);
            topLayoutPanel.Controls.Add(walletLastUpdated, 12, 1);
            topLayoutPanel.Controls.Add(walletUpdateButton, 12, 3);
            topLayoutPanel.Controls.Add(walletBalanceLabel, 1, 1);
            topLayoutPanel.Controls.Add(walletBalanceValue, 2, 1);
            topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            topLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            topLayoutPanel.Name = "topLayoutPanel";
            topLayoutPanel.RowCount = 5;
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            topLayoutPanel.Size = new System.Drawing.Size(1391, 96);
            topLayoutPanel.TabIndex = 49;
            // 
            // lpTotalLabel
            // 
            lpTotalLabel.AutoSize = true;
            lpTotalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            lpTotalLabel.Location = new System.Drawing.Point(7, 67);
            lpTotalLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lpTotalLabel.Name = "lpTotalLabel";
            lpTotalLabel.Size = new System.Drawing.Size(84, 27);
            lpTotalLabel.TabIndex = 69;
            lpTotalLabel.Text = "Loyalty Points";
            lpTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lpTotalValue
            // 
            lpTotalValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lpTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            lpTotalValue.Location = new System.Drawing.Point(94, 69);
            lpTotalValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            lpTotalValue.Name = "lpTotalValue";
            lpTotalValue.ReadOnly = true;
            lpTotalValue.Size = new System.Drawing.Size(134, 23);
            lpTotalValue.TabIndex = 70;
            lpTotalValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // marketRevenueLabel
            // 
            marketRevenueLabel.AutoSize = true;
            topLayoutPanel.SetColumnSpan(marketRevenueLabel, 2);
            marketRevenueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            marketRevenueLabel.Location = new System.Drawing.Point(613, 0);
            marketRevenueLabel.Margin = new System.Windows.Forms.Padding(0);
            marketRevenueLabel.Name = "marketRevenueLabel";
            marketRevenueLabel.Size = new System.Drawing.Size(192, 15);
            marketRevenueLabel.TabIndex = 68;
            marketRevenueLabel.Text = "Market Revenue";
            marketRevenueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // marketSpendingLabel
            // 
            marketSpendingLabel.AutoSize = true;
            topLayoutPanel.SetColumnSpan(marketSpendingLabel, 2);
            marketSpendingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            marketSpendingLabel.Location = new System.Drawing.Point(421, 0);
            marketSpendingLabel.Margin = new System.Windows.Forms.Padding(0);
            marketSpendingLabel.Name = "marketSpendingLabel";
            marketSpendingLabel.Size = new System.Drawing.Size(192, 15);
            marketSpendingLabel.TabIndex = 67;
            marketSpendingLabel.Text = "Market Spending";
            marketSpendingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // walletChangeLabel
            // 
            walletChangeLabel.AutoSize = true;
            topLayoutPanel.SetColumnSpan(walletChangeLabel, 2);
            walletChangeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            walletChangeLabel.Location = new System.Drawing.Point(229, 0);
            walletChangeLabel.Margin = new System.Windows.Forms.Padding(0);
            walletChangeLabel.Name = "walletChangeLabel";
            walletChangeLabel.Size = new System.Drawing.Size(192, 15);
            walletChangeLabel.TabIndex = 66;
            walletChangeLabel.Text = "Net Wallet Movements";
            walletChangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sellIncome30dLabel
            // 
            sellIncome30dLabel.AutoSize = true;
            sellIncome30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            sellIncome30dLabel.Location = new System.Drawing.Point(615, 67);
            sellIncome30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            sellIncome30dLabel.Name = "sellIncome30dLabel";
            sellIncome30dLabel.Size = new System.Drawing.Size(52, 27);
            sellIncome30dLabel.TabIndex = 64;
            sellIncome30dLabel.Text = "30 days";
            sellIncome30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellIncome30d
            // 
            sellIncome30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            sellIncome30d.Dock = System.Windows.Forms.DockStyle.Fill;
            sellIncome30d.Location = new System.Drawing.Point(670, 69);
            sellIncome30d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            sellIncome30d.Name = "sellIncome30d";
            sellIncome30d.ReadOnly = true;
            sellIncome30d.Size = new System.Drawing.Size(134, 23);
            sellIncome30d.TabIndex = 65;
            sellIncome30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellIncome7dLabel
            // 
            sellIncome7dLabel.AutoSize = true;
            sellIncome7dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            sellIncome7dLabel.Location = new System.Drawing.Point(615, 41);
            sellIncome7dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            sellIncome7dLabel.Name = "sellIncome7dLabel";
            sellIncome7dLabel.Size = new System.Drawing.Size(52, 26);
            sellIncome7dLabel.TabIndex = 62;
            sellIncome7dLabel.Text = "7 days";
            sellIncome7dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellIncome7d
            // 
            sellIncome7d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            sellIncome7d.Dock = System.Windows.Forms.DockStyle.Fill;
            sellIncome7d.Location = new System.Drawing.Point(670, 43);
            sellIncome7d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            sellIncome7d.Name = "sellIncome7d";
            sellIncome7d.ReadOnly = true;
            sellIncome7d.Size = new System.Drawing.Size(134, 23);
            sellIncome7d.TabIndex = 63;
            sellIncome7d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellIncome24hLabel
            // 
            sellIncome24hLabel.AutoSize = true;
            sellIncome24hLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            sellIncome24hLabel.Location = new System.Drawing.Point(615, 15);
            sellIncome24hLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            sellIncome24hLabel.Name = "sellIncome24hLabel";
            sellIncome24hLabel.Size = new System.Drawing.Size(52, 26);
            sellIncome24hLabel.TabIndex = 60;
            sellIncome24hLabel.Text = "24 hours";
            sellIncome24hLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellIncome24h
            // 
            sellIncome24h.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            sellIncome24h.Dock = System.Windows.Forms.DockStyle.Fill;
            sellIncome24h.Location = new System.Drawing.Point(670, 17);
            sellIncome24h.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            sellIncome24h.Name = "sellIncome24h";
            sellIncome24h.ReadOnly = true;
            sellIncome24h.Size = new System.Drawing.Size(134, 23);
            sellIncome24h.TabIndex = 61;
            sellIncome24h.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buyExpense24hLabel
            // 
            buyExpense24hLabel.AutoSize = true;
            buyExpense24hLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            buyExpense24hLabel.Location = new System.Drawing.Point(423, 15);
            buyExpense24hLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            buyExpense24hLabel.Name = "buyExpense24hLabel";
            buyExpense24hLabel.Size = new System.Drawing.Size(52, 26);
            buyExpense24hLabel.TabIndex = 58;
            buyExpense24hLabel.Text = "24 hours";
            buyExpense24hLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buyExpense24h
            // 
            buyExpense24h.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            buyExpense24h.Dock = System.Windows.Forms.DockStyle.Fill;
            buyExpense24h.Location = new System.Drawing.Point(478, 17);
            buyExpense24h.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            buyExpense24h.Name = "buyExpense24h";
            buyExpense24h.ReadOnly = true;
            buyExpense24h.Size = new System.Drawing.Size(134, 23);
            buyExpense24h.TabIndex = 59;
            buyExpense24h.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buyExpenses30dLabel
            // 
            buyExpenses30dLabel.AutoSize = true;
            buyExpenses30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            buyExpenses30dLabel.Location = new System.Drawing.Point(423, 67);
            buyExpenses30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            buyExpenses30dLabel.Name = "buyExpenses30dLabel";
            buyExpenses30dLabel.Size = new System.Drawing.Size(52, 27);
            buyExpenses30dLabel.TabIndex = 56;
            buyExpenses30dLabel.Text = "30 days";
            buyExpenses30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buyExpense30d
            // 
            buyExpense30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            buyExpense30d.Dock = System.Windows.Forms.DockStyle.Fill;
            buyExpense30d.Location = new System.Drawing.Point(478, 69);
            buyExpense30d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            buyExpense30d.Name = "buyExpense30d";
            buyExpense30d.ReadOnly = true;
            buyExpense30d.Size = new System.Drawing.Size(134, 23);
            buyExpense30d.TabIndex = 57;
            buyExpense30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buyExpense7dLabel
            // 
            buyExpense7dLabel.AutoSize = true;
            buyExpense7dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            buyExpense7dLabel.Location = new System.Drawing.Point(423, 41);
            buyExpense7dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            buyExpense7dLabel.Name = "buyExpense7dLabel";
            buyExpense7dLabel.Size = new System.Drawing.Size(52, 26);
            buyExpense7dLabel.TabIndex = 54;
            buyExpense7dLabel.Text = "7 days";
            buyExpense7dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buyExpense7d
            // 
            buyExpense7d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            buyExpense7d.Dock = System.Windows.Forms.DockStyle.Fill;
            buyExpense7d.Location = new System.Drawing.Point(478, 43);
            buyExpense7d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            buyExpense7d.Name = "buyExpense7d";
            buyExpense7d.ReadOnly = true;
            buyExpense7d.Size = new System.Drawing.Size(134, 23);
            buyExpense7d.TabIndex = 55;
            buyExpense7d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // journal30dChangeLabel
            // 
            journal30dChangeLabel.AutoSize = true;
            journal30dChangeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            journal30dChangeLabel.Location = new System.Drawing.Point(231, 67);
            journal30dChangeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            journal30dChangeLabel.Name = "journal30dChangeLabel";
            journal30dChangeLabel.Size = new System.Drawing.Size(52, 27);
            journal30dChangeLabel.TabIndex = 52;
            journal30dChangeLabel.Text = "30 days";
            journal30dChangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // journal30dChangeValue
            // 
            journal30dChangeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            journal30dChangeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            journal30dChangeValue.Location = new System.Drawing.Point(286, 69);
            journal30dChangeValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            journal30dChangeValue.Name = "journal30dChangeValue";
            journal30dChangeValue.ReadOnly = true;
            journal30dChangeValue.Size = new System.Drawing.Size(134, 23);
            journal30dChangeValue.TabIndex = 53;
            journal30dChangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            journal30dChangeValue.TextChanged += journal30dChangeValue_TextChanged;
            // 
            // journal7dChangeLabel
            // 
            journal7dChangeLabel.AutoSize = true;
            journal7dChangeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            journal7dChangeLabel.Location = new System.Drawing.Point(231, 41);
            journal7dChangeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            journal7dChangeLabel.Name = "journal7dChangeLabel";
            journal7dChangeLabel.Size = new System.Drawing.Size(52, 26);
            journal7dChangeLabel.TabIndex = 50;
            journal7dChangeLabel.Text = "7 days";
            journal7dChangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // journal7dChangeValue
            // 
            journal7dChangeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            journal7dChangeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            journal7dChangeValue.Location = new System.Drawing.Point(286, 43);
            journal7dChangeValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            journal7dChangeValue.Name = "journal7dChangeValue";
            journal7dChangeValue.ReadOnly = true;
            journal7dChangeValue.Size = new System.Drawing.Size(134, 23);
            journal7dChangeValue.TabIndex = 51;
            journal7dChangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            journal7dChangeValue.TextChanged += journal7dChangeValue_TextChanged;
            // 
            // journal24hChangeLabel
            // 
            journal24hChangeLabel.AutoSize = true;
            journal24hChangeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            journal24hChangeLabel.Location = new System.Drawing.Point(231, 15);
            journal24hChangeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            journal24hChangeLabel.Name = "journal24hChangeLabel";
            journal24hChangeLabel.Size = new System.Drawing.Size(52, 26);
            journal24hChangeLabel.TabIndex = 48;
            journal24hChangeLabel.Text = "24 hours";
            journal24hChangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // journal24hChangeValue
            // 
            journal24hChangeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            journal24hChangeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            journal24hChangeValue.Location = new System.Drawing.Point(286, 17);
            journal24hChangeValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            journal24hChangeValue.Name = "journal24hChangeValue";
            journal24hChangeValue.ReadOnly = true;
            journal24hChangeValue.Size = new System.Drawing.Size(134, 23);
            journal24hChangeValue.TabIndex = 49;
            journal24hChangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            journal24hChangeValue.TextChanged += journal24hChangeValue_TextChanged;
            // 
            // walletExpiresLabel
            // 
            walletExpiresLabel.AutoSize = true;
            walletExpiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            walletExpiresLabel.Location = new System.Drawing.Point(1171, 41);
            walletExpiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            walletExpiresLabel.Name = "walletExpiresLabel";
            walletExpiresLabel.Size = new System.Drawing.Size(76, 26);
            walletExpiresLabel.TabIndex = 45;
            walletExpiresLabel.Text = "Esi Expires";
            walletExpiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // walletExpires
            // 
            walletExpires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            walletExpires.Dock = System.Windows.Forms.DockStyle.Fill;
            walletExpires.Location = new System.Drawing.Point(1250, 43);
            walletExpires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            walletExpires.Name = "walletExpires";
            walletExpires.ReadOnly = true;
            walletExpires.Size = new System.Drawing.Size(135, 23);
            walletExpires.TabIndex = 46;
            walletExpires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // walletLastUpdatedLabel
            // 
            walletLastUpdatedLabel.AutoSize = true;
            walletLastUpdatedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            walletLastUpdatedLabel.Location = new System.Drawing.Point(1171, 15);
            walletLastUpdatedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            walletLastUpdatedLabel.Name = "walletLastUpdatedLabel";
            walletLastUpdatedLabel.Size = new System.Drawing.Size(76, 26);
            walletLastUpdatedLabel.TabIndex = 43;
            walletLastUpdatedLabel.Text = "Last Updated";
            walletLastUpdatedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // walletLastUpdated
            // 
            walletLastUpdated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            walletLastUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
            walletLastUpdated.Location = new System.Drawing.Point(1250, 17);
            walletLastUpdated.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            walletLastUpdated.Name = "walletLastUpdated";
            walletLastUpdated.ReadOnly = true;
            walletLastUpdated.Size = new System.Drawing.Size(135, 23);
            walletLastUpdated.TabIndex = 44;
            walletLastUpdated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // walletUpdateButton
            // 
            walletUpdateButton.AutoSize = true;
            walletUpdateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            walletUpdateButton.Dock = System.Windows.Forms.DockStyle.Fill;
            walletUpdateButton.Location = new System.Drawing.Point(1250, 68);
            walletUpdateButton.Margin = new System.Windows.Forms.Padding(1);
            walletUpdateButton.MaximumSize = new System.Drawing.Size(140, 30);
            walletUpdateButton.Name = "walletUpdateButton";
            walletUpdateButton.Size = new System.Drawing.Size(135, 25);
            walletUpdateButton.TabIndex = 42;
            walletUpdateButton.Text = "Update Wallet";
            walletUpdateButton.UseVisualStyleBackColor = true;
            walletUpdateButton.Click += WalletUpdateButton_Click;
            // 
            // walletBalanceLabel
            // 
            walletBalanceLabel.AutoSize = true;
            walletBalanceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            walletBalanceLabel.Location = new System.Drawing.Point(7, 15);
            walletBalanceLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            walletBalanceLabel.Name = "walletBalanceLabel";
            walletBalanceLabel.Size = new System.Drawing.Size(84, 26);
            walletBalanceLabel.TabIndex = 20;
            walletBalanceLabel.Text = "Wallet Balance";
            walletBalanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // walletBalanceValue
            // 
            walletBalanceValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            walletBalanceValue.Dock = System.Windows.Forms.DockStyle.Fill;
            walletBalanceValue.Location = new System.Drawing.Point(94, 17);
            walletBalanceValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            walletBalanceValue.Name = "walletBalanceValue";
            walletBalanceValue.ReadOnly = true;
            walletBalanceValue.Size = new System.Drawing.Size(134, 23);
            walletBalanceValue.TabIndex = 21;
            walletBalanceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // PersonalWalletPane
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(1391, 713);
            CloseButton = false;
            CloseButtonVisible = false;
            Controls.Add(tabHost);
            Controls.Add(topPanel);
            DoubleBuffered = true;
            Margin = new System.Windows.Forms.Padding(2);
            Name = "PersonalWalletPane";
            Text = "Personal Wallet";
            ((System.ComponentModel.ISupportInitialize)transactionsListView).EndInit();
            transTopPanel.ResumeLayout(false);
            transTopPanel.PerformLayout();
            transTopLayoutPanel.ResumeLayout(false);
            transTopLayoutPanel.PerformLayout();
            tabHost.ResumeLayout(false);
            transPage.ResumeLayout(false);
            transPage.PerformLayout();
            journalPage.ResumeLayout(false);
            journalPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)journalListView).EndInit();
            journalTopPanel.ResumeLayout(false);
            journalTopPanel.PerformLayout();
            journalTopLayoutPanel.ResumeLayout(false);
            journalTopLayoutPanel.PerformLayout();
            lpPage.ResumeLayout(false);
            lpPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)lpListView).EndInit();
            lpOffersPanel.ResumeLayout(false);
            lpOffersPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)offersListView).EndInit();
            offersTopPanel.ResumeLayout(false);
            offersTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)offersCorpImage).EndInit();
            lpTopPanel.ResumeLayout(false);
            lpTopPanel.PerformLayout();
            lpTopLayoutPanel.ResumeLayout(false);
            lpTopLayoutPanel.PerformLayout();
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
