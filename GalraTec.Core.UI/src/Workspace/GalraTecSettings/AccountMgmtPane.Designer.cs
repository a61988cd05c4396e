namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    partial class AccountMgmtPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountMgmtPane));
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            label2 = new Label();
            checkUpdatesPanel = new TableLayoutPanel();
            accountCreatedLabel = new Label();
            accountCreated = new TextBox();
            lastModifiedLabel = new Label();
            lastModified = new TextBox();
            refreshButton = new Button();
            pendingLabel = new Label();
            expiresLabel = new Label();
            balanceLabel = new Label();
            balanceValue = new TextBox();
            statusLabel = new Label();
            statusValue = new TextBox();
            accountMgmtIcon = new PictureBox();
            tabHost = new GalraTec.Controls.TabControlPlus();
            managePage = new TabPage();
            managePanel = new TableLayoutPanel();
            manageCancelButton = new Button();
            manageSaveButton = new Button();
            activeSubsListView = new BrightIdeasSoftware.FastObjectListView();
            activeSubNameColumn = new BrightIdeasSoftware.OLVColumn();
            activeExpiresColumn = new BrightIdeasSoftware.OLVColumn();
            activeAutoRenewColumn = new BrightIdeasSoftware.OLVColumn();
            activeNextBillingColumn = new BrightIdeasSoftware.OLVColumn();
            activeBillingAmountColumn = new BrightIdeasSoftware.OLVColumn();
            activeFillColumn = new BrightIdeasSoftware.OLVColumn();
            restTimePanel = new Panel();
            reminderDaysValue = new Label();
            reminderDaysBar = new TrackBar();
            reminderDaysLabel = new Label();
            reminderEnableCheck = new CheckBox();
            reminderEnableLabel = new Label();
            activeSubsInfoBox = new TextBox();
            reminderInfoBox = new TextBox();
            reminderSection = new Label();
            activeSubsSection = new Label();
            topupPage = new TabPage();
            topupTableLayoutPanel = new TableLayoutPanel();
            redeemInfoBox = new TextBox();
            openGalraTecCorpButton = new Button();
            topUpInfoBox = new TextBox();
            topUpSection = new Label();
            manSearchStatus = new Label();
            manLookupClaimsButton = new Button();
            manRedeemStatusValue = new TextBox();
            redeemSection = new Label();
            purchasePage = new TabPage();
            purchasePanel = new TableLayoutPanel();
            purchaseListView = new BrightIdeasSoftware.FastObjectListView();
            purchaseSubNameColumn = new BrightIdeasSoftware.OLVColumn();
            purchasePeriodColumn = new BrightIdeasSoftware.OLVColumn();
            purchasePriceColumn = new BrightIdeasSoftware.OLVColumn();
            purchaseAddToCartColumn = new BrightIdeasSoftware.OLVColumn();
            purchaseShoppingCartColumn = new BrightIdeasSoftware.OLVColumn();
            purchaseFillColumn = new BrightIdeasSoftware.OLVColumn();
            discountCodeValue = new TextBox();
            discountCodeLabel = new Label();
            discountCodeValidateButton = new Button();
            discountInfoBox = new TextBox();
            discountSection = new Label();
            purchaseButton = new Button();
            purchaseInfoBox = new TextBox();
            purchaseSection = new Label();
            accountHistoryPage = new TabPage();
            historyListView = new BrightIdeasSoftware.FastObjectListView();
            histDateColumn = new BrightIdeasSoftware.OLVColumn();
            histTransTypeColumn = new BrightIdeasSoftware.OLVColumn();
            histDescriptionColumn = new BrightIdeasSoftware.OLVColumn();
            histAmountColumn = new BrightIdeasSoftware.OLVColumn();
            histBalanceColumn = new BrightIdeasSoftware.OLVColumn();
            charactersPage = new TabPage();
            toonsListView = new BrightIdeasSoftware.FastObjectListView();
            toonsNameColumn = new BrightIdeasSoftware.OLVColumn();
            toonsSyncDateColumn = new BrightIdeasSoftware.OLVColumn();
            toonsCorpSyncDatecolumn = new BrightIdeasSoftware.OLVColumn();
            toonsFillColumn = new BrightIdeasSoftware.OLVColumn();
            programPage = new TabPage();
            programPanel = new TableLayoutPanel();
            programUpdateStatusButton = new Button();
            programStatusLabel = new Label();
            programStatusValue = new TextBox();
            programSection = new Label();
            programCharLabel = new Label();
            programCharCombo = new ComboBox();
            programSubmitButton = new Button();
            programInfoBox = new TextBox();
            programCodeLabel = new Label();
            programCodeValue = new TextBox();
            purchaseDiscountColumn = new BrightIdeasSoftware.OLVColumn();
            toonsSortColumn = new BrightIdeasSoftware.OLVColumn();
            histIdColumn = new BrightIdeasSoftware.OLVColumn();
            selectCharacterContextMenu = new ContextMenuStrip(components);
            toolTip = new ToolTip(components);
            tableLayoutPanel1.SuspendLayout();
            checkUpdatesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)accountMgmtIcon).BeginInit();
            tabHost.SuspendLayout();
            managePage.SuspendLayout();
            managePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)activeSubsListView).BeginInit();
            restTimePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)reminderDaysBar).BeginInit();
            topupPage.SuspendLayout();
            topupTableLayoutPanel.SuspendLayout();
            purchasePage.SuspendLayout();
            purchasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)purchaseListView).BeginInit();
            accountHistoryPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)historyListView).BeginInit();
            charactersPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)toonsListView).BeginInit();
            programPage.SuspendLayout();
            programPanel.SuspendLayout();
            SuspendLayout();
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
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(200, 100);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(label1, 2);
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            label1.Location = new Point(24, 15);
            label1.Margin = new Padding(4, 15, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(111, 85);
            label1.TabIndex = 4;
            label1.Text = "Solar System Table";
            label1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(23, 40);
            label2.Name = "label2";
            label2.Size = new Size(126, 60);
            label2.TabIndex = 8;
            label2.Text = "Last Sync Date";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // checkUpdatesPanel
            // 
            checkUpdatesPanel.AutoSize = true;
            checkUpdatesPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            checkUpdatesPanel.ColumnCount = 8;
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle());
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle());
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle());
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle());
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle());
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            checkUpdatesPanel.Controls.Add(accountCreatedLabel, 5, 0);
            checkUpdatesPanel.Controls.Add(accountCreated, 6, 0);
            checkUpdatesPanel.Controls.Add(lastModifiedLabel, 5, 1);
            checkUpdatesPanel.Controls.Add(lastModified, 6, 1);
            checkUpdatesPanel.Controls.Add(refreshButton, 6, 2);
            checkUpdatesPanel.Controls.Add(pendingLabel, 4, 1);
            checkUpdatesPanel.Controls.Add(expiresLabel, 4, 0);
            checkUpdatesPanel.Controls.Add(balanceLabel, 2, 1);
            checkUpdatesPanel.Controls.Add(balanceValue, 3, 1);
            checkUpdatesPanel.Controls.Add(statusLabel, 2, 0);
            checkUpdatesPanel.Controls.Add(statusValue, 3, 0);
            checkUpdatesPanel.Controls.Add(accountMgmtIcon, 1, 0);
            checkUpdatesPanel.Dock = DockStyle.Top;
            checkUpdatesPanel.Location = new Point(0, 0);
            checkUpdatesPanel.Name = "checkUpdatesPanel";
            checkUpdatesPanel.RowCount = 5;
            checkUpdatesPanel.RowStyles.Add(new RowStyle());
            checkUpdatesPanel.RowStyles.Add(new RowStyle());
            checkUpdatesPanel.RowStyles.Add(new RowStyle());
            checkUpdatesPanel.RowStyles.Add(new RowStyle());
            checkUpdatesPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            checkUpdatesPanel.Size = new Size(843, 83);
            checkUpdatesPanel.TabIndex = 0;
            checkUpdatesPanel.TabStop = true;
            // 
            // accountCreatedLabel
            // 
            accountCreatedLabel.AutoSize = true;
            accountCreatedLabel.Dock = DockStyle.Fill;
            accountCreatedLabel.Location = new Point(606, 0);
            accountCreatedLabel.Margin = new Padding(2, 0, 2, 0);
            accountCreatedLabel.Name = "accountCreatedLabel";
            accountCreatedLabel.Size = new Size(96, 27);
            accountCreatedLabel.TabIndex = 63;
            accountCreatedLabel.Text = "Account Created";
            accountCreatedLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // accountCreated
            // 
            accountCreated.BorderStyle = BorderStyle.FixedSingle;
            accountCreated.Dock = DockStyle.Fill;
            accountCreated.Location = new Point(705, 3);
            accountCreated.Margin = new Padding(1, 3, 1, 1);
            accountCreated.Name = "accountCreated";
            accountCreated.ReadOnly = true;
            accountCreated.Size = new Size(127, 23);
            accountCreated.TabIndex = 64;
            accountCreated.TextAlign = HorizontalAlignment.Center;
            // 
            // lastModifiedLabel
            // 
            lastModifiedLabel.AutoSize = true;
            lastModifiedLabel.CausesValidation = false;
            lastModifiedLabel.Dock = DockStyle.Fill;
            lastModifiedLabel.Location = new Point(606, 27);
            lastModifiedLabel.Margin = new Padding(2, 0, 2, 0);
            lastModifiedLabel.Name = "lastModifiedLabel";
            lastModifiedLabel.Size = new Size(96, 27);
            lastModifiedLabel.TabIndex = 61;
            lastModifiedLabel.Text = "Last Modified";
            lastModifiedLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lastModified
            // 
            lastModified.BorderStyle = BorderStyle.FixedSingle;
            lastModified.Dock = DockStyle.Fill;
            lastModified.Location = new Point(705, 30);
            lastModified.Margin = new Padding(1, 3, 1, 1);
            lastModified.Name = "lastModified";
            lastModified.ReadOnly = true;
            lastModified.Size = new Size(127, 23);
            lastModified.TabIndex = 62;
            lastModified.TextAlign = HorizontalAlignment.Center;
            // 
            // refreshButton
            // 
            refreshButton.AutoSize = true;
            refreshButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            refreshButton.Dock = DockStyle.Fill;
            refreshButton.Location = new Point(705, 55);
            refreshButton.Margin = new Padding(1);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new Size(127, 25);
            refreshButton.TabIndex = 60;
            refreshButton.Text = "Refresh";
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Click += RefreshButton_Click;
            // 
            // pendingLabel
            // 
            pendingLabel.AutoSize = true;
            pendingLabel.Dock = DockStyle.Fill;
            pendingLabel.Location = new Point(308, 27);
            pendingLabel.Margin = new Padding(10, 0, 2, 0);
            pendingLabel.Name = "pendingLabel";
            pendingLabel.Size = new Size(294, 27);
            pendingLabel.TabIndex = 59;
            pendingLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // expiresLabel
            // 
            expiresLabel.AutoSize = true;
            expiresLabel.Dock = DockStyle.Fill;
            expiresLabel.Location = new Point(308, 0);
            expiresLabel.Margin = new Padding(10, 0, 2, 0);
            expiresLabel.Name = "expiresLabel";
            expiresLabel.Size = new Size(294, 27);
            expiresLabel.TabIndex = 58;
            expiresLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // balanceLabel
            // 
            balanceLabel.AutoSize = true;
            balanceLabel.Dock = DockStyle.Fill;
            balanceLabel.Location = new Point(86, 27);
            balanceLabel.Margin = new Padding(2, 0, 2, 0);
            balanceLabel.Name = "balanceLabel";
            balanceLabel.Size = new Size(108, 27);
            balanceLabel.TabIndex = 55;
            balanceLabel.Text = "Account Balance";
            balanceLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // balanceValue
            // 
            balanceValue.BorderStyle = BorderStyle.FixedSingle;
            balanceValue.Dock = DockStyle.Fill;
            balanceValue.Location = new Point(197, 30);
            balanceValue.Margin = new Padding(1, 3, 1, 1);
            balanceValue.Name = "balanceValue";
            balanceValue.ReadOnly = true;
            balanceValue.Size = new Size(100, 23);
            balanceValue.TabIndex = 54;
            balanceValue.TextAlign = HorizontalAlignment.Center;
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            statusLabel.Dock = DockStyle.Fill;
            statusLabel.Location = new Point(86, 0);
            statusLabel.Margin = new Padding(2, 0, 2, 0);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(108, 27);
            statusLabel.TabIndex = 53;
            statusLabel.Text = "Subscription Status";
            statusLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // statusValue
            // 
            statusValue.BorderStyle = BorderStyle.FixedSingle;
            statusValue.Dock = DockStyle.Fill;
            statusValue.Location = new Point(197, 3);
            statusValue.Margin = new Padding(1, 3, 1, 1);
            statusValue.Name = "statusValue";
            statusValue.ReadOnly = true;
            statusValue.Size = new Size(100, 23);
            statusValue.TabIndex = 52;
            statusValue.TextAlign = HorizontalAlignment.Center;
            // 
            // accountMgmtIcon
            // 
            accountMgmtIcon.Image = Properties.Resources.personalstandings;
            accountMgmtIcon.Location = new Point(8, 3);
            accountMgmtIcon.Name = "accountMgmtIcon";
            checkUpdatesPanel.SetRowSpan(accountMgmtIcon, 4);
            accountMgmtIcon.Size = new Size(73, 73);
            accountMgmtIcon.SizeMode = PictureBoxSizeMode.Zoom;
            accountMgmtIcon.TabIndex = 51;
            accountMgmtIcon.TabStop = false;
            // 
            // tabHost
            // 
            tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
            tabHost.BackTabColor = Color.Empty;
            tabHost.BorderColor = Color.Empty;
            tabHost.ClosingButtonColor = Color.WhiteSmoke;
            tabHost.ClosingMessage = null;
            tabHost.Controls.Add(managePage);
            tabHost.Controls.Add(topupPage);
            tabHost.Controls.Add(purchasePage);
            tabHost.Controls.Add(accountHistoryPage);
            tabHost.Controls.Add(charactersPage);
            tabHost.Controls.Add(programPage);
            tabHost.Dock = DockStyle.Fill;
            tabHost.HeaderColor = Color.FromArgb(45, 45, 48);
            tabHost.HorizontalLineColor = Color.FromArgb(0, 122, 204);
            tabHost.HotColor = Color.Empty;
            tabHost.Location = new Point(0, 83);
            tabHost.Margin = new Padding(0);
            tabHost.Name = "tabHost";
            tabHost.SelectedIndex = 0;
            tabHost.SelectedTextColor = Color.FromArgb(255, 255, 255);
            tabHost.ShowClosingButton = false;
            tabHost.ShowClosingMessage = false;
            tabHost.Size = new Size(843, 519);
            tabHost.TabIndex = 12;
            tabHost.TextColor = Color.White;
            // 
            // managePage
            // 
            managePage.Controls.Add(managePanel);
            managePage.Location = new Point(4, 25);
            managePage.Margin = new Padding(0);
            managePage.Name = "managePage";
            managePage.Size = new Size(835, 490);
            managePage.TabIndex = 5;
            managePage.Text = "Manage  ";
            managePage.UseVisualStyleBackColor = true;
            // 
            // managePanel
            // 
            managePanel.AutoScroll = true;
            managePanel.AutoSize = true;
            managePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            managePanel.ColumnCount = 7;
            managePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            managePanel.ColumnStyles.Add(new ColumnStyle());
            managePanel.ColumnStyles.Add(new ColumnStyle());
            managePanel.ColumnStyles.Add(new ColumnStyle());
            managePanel.ColumnStyles.Add(new ColumnStyle());
            managePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            managePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            managePanel.Controls.Add(manageCancelButton, 4, 7);
            managePanel.Controls.Add(manageSaveButton, 3, 7);
            managePanel.Controls.Add(activeSubsListView, 1, 6);
            managePanel.Controls.Add(restTimePanel, 2, 11);
            managePanel.Controls.Add(reminderDaysLabel, 1, 11);
            managePanel.Controls.Add(reminderEnableCheck, 2, 10);
            managePanel.Controls.Add(reminderEnableLabel, 1, 10);
            managePanel.Controls.Add(activeSubsInfoBox, 1, 5);
            managePanel.Controls.Add(reminderInfoBox, 1, 9);
            managePanel.Controls.Add(reminderSection, 1, 8);
            managePanel.Controls.Add(activeSubsSection, 1, 4);
            managePanel.Dock = DockStyle.Fill;
            managePanel.Location = new Point(0, 0);
            managePanel.Name = "managePanel";
            managePanel.RowCount = 16;
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle());
            managePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            managePanel.Size = new Size(835, 490);
            managePanel.TabIndex = 1;
            // 
            // manageCancelButton
            // 
            manageCancelButton.AutoSize = true;
            manageCancelButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            manageCancelButton.Dock = DockStyle.Fill;
            manageCancelButton.Enabled = false;
            manageCancelButton.Location = new Point(493, 247);
            manageCancelButton.Margin = new Padding(1);
            manageCancelButton.Name = "manageCancelButton";
            manageCancelButton.Size = new Size(53, 25);
            manageCancelButton.TabIndex = 118;
            manageCancelButton.Text = "Cancel";
            manageCancelButton.UseVisualStyleBackColor = true;
            manageCancelButton.Click += ManageCancelButton_Click;
            // 
            // manageSaveButton
            // 
            manageSaveButton.AutoSize = true;
            manageSaveButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            manageSaveButton.Dock = DockStyle.Fill;
            manageSaveButton.Enabled = false;
            manageSaveButton.Location = new Point(401, 247);
            manageSaveButton.Margin = new Padding(1);
            manageSaveButton.Name = "manageSaveButton";
            manageSaveButton.Size = new Size(90, 25);
            manageSaveButton.TabIndex = 117;
            manageSaveButton.Text = "Save Changes";
            manageSaveButton.UseVisualStyleBackColor = true;
            manageSaveButton.Click += ManageSaveButton_ClickAsync;
            // 
            // activeSubsListView
            // 
            activeSubsListView.AllColumns.Add(activeSubNameColumn);
            activeSubsListView.AllColumns.Add(activeExpiresColumn);
            activeSubsListView.AllColumns.Add(activeAutoRenewColumn);
            activeSubsListView.AllColumns.Add(activeNextBillingColumn);
            activeSubsListView.AllColumns.Add(activeBillingAmountColumn);
            activeSubsListView.AllColumns.Add(activeFillColumn);
            activeSubsListView.AllowColumnReorder = true;
            activeSubsListView.BorderStyle = BorderStyle.FixedSingle;
            activeSubsListView.Columns.AddRange(new ColumnHeader[] { activeSubNameColumn, activeExpiresColumn, activeAutoRenewColumn, activeNextBillingColumn, activeBillingAmountColumn, activeFillColumn });
            managePanel.SetColumnSpan(activeSubsListView, 5);
            activeSubsListView.Dock = DockStyle.Top;
            activeSubsListView.EmptyListMsg = "no subscriptions found";
            activeSubsListView.FullRowSelect = true;
            activeSubsListView.IncludeColumnHeadersInCopy = true;
            activeSubsListView.Location = new Point(5, 101);
            activeSubsListView.Margin = new Padding(0, 5, 0, 0);
            activeSubsListView.Name = "activeSubsListView";
            activeSubsListView.RowHeight = 40;
            activeSubsListView.ShowCommandMenuOnRightClick = true;
            activeSubsListView.ShowGroups = false;
            activeSubsListView.Size = new Size(825, 145);
            activeSubsListView.Sorting = SortOrder.Ascending;
            activeSubsListView.TabIndex = 39;
            activeSubsListView.TriggerCellOverEventsWhenOverHeader = false;
            activeSubsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            activeSubsListView.UseFilterIndicator = true;
            activeSubsListView.UseFiltering = true;
            activeSubsListView.UseOverlays = false;
            activeSubsListView.View = View.Details;
            activeSubsListView.VirtualMode = true;
            // 
            // activeSubNameColumn
            // 
            activeSubNameColumn.AspectName = "Name";
            activeSubNameColumn.MinimumWidth = 300;
            activeSubNameColumn.Text = "Subscription";
            activeSubNameColumn.Width = 300;
            // 
            // activeExpiresColumn
            // 
            activeExpiresColumn.AspectName = "Expires";
            activeExpiresColumn.MinimumWidth = 150;
            activeExpiresColumn.Text = "Expires";
            activeExpiresColumn.TextAlign = HorizontalAlignment.Center;
            activeExpiresColumn.Width = 150;
            // 
            // activeAutoRenewColumn
            // 
            activeAutoRenewColumn.AspectName = "Check";
            activeAutoRenewColumn.MinimumWidth = 200;
            activeAutoRenewColumn.Text = "Auto-Renew";
            activeAutoRenewColumn.TextAlign = HorizontalAlignment.Center;
            activeAutoRenewColumn.Width = 200;
            // 
            // activeNextBillingColumn
            // 
            activeNextBillingColumn.AspectName = "NextBilling";
            activeNextBillingColumn.MinimumWidth = 150;
            activeNextBillingColumn.Text = "Next Billing";
            activeNextBillingColumn.TextAlign = HorizontalAlignment.Center;
            activeNextBillingColumn.Width = 150;
            // 
            // activeBillingAmountColumn
            // 
            activeBillingAmountColumn.AspectName = "Amount";
            activeBillingAmountColumn.AspectToStringFormat = "{0:#,0}";
            activeBillingAmountColumn.HeaderTextAlign = HorizontalAlignment.Center;
            activeBillingAmountColumn.MinimumWidth = 150;
            activeBillingAmountColumn.Text = "Renew Amount";
            activeBillingAmountColumn.TextAlign = HorizontalAlignment.Right;
            activeBillingAmountColumn.Width = 150;
            // 
            // activeFillColumn
            // 
            activeFillColumn.FillsFreeSpace = true;
            activeFillColumn.Groupable = false;
            activeFillColumn.Hideable = false;
            activeFillColumn.IsEditable = false;
            activeFillColumn.ShowTextInHeader = false;
            activeFillColumn.Sortable = false;
            activeFillColumn.Text = "Fill Column";
            // 
            // restTimePanel
            // 
            restTimePanel.AutoSize = true;
            restTimePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            restTimePanel.Controls.Add(reminderDaysValue);
            restTimePanel.Controls.Add(reminderDaysBar);
            restTimePanel.Dock = DockStyle.Fill;
            restTimePanel.Location = new Point(76, 371);
            restTimePanel.Margin = new Padding(0);
            restTimePanel.Name = "restTimePanel";
            restTimePanel.Size = new Size(324, 45);
            restTimePanel.TabIndex = 116;
            // 
            // reminderDaysValue
            // 
            reminderDaysValue.Dock = DockStyle.Bottom;
            reminderDaysValue.Location = new Point(0, 28);
            reminderDaysValue.Margin = new Padding(0);
            reminderDaysValue.Name = "reminderDaysValue";
            reminderDaysValue.Padding = new Padding(1, 1, 8, 1);
            reminderDaysValue.Size = new Size(324, 17);
            reminderDaysValue.TabIndex = 111;
            reminderDaysValue.Text = "7";
            reminderDaysValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // reminderDaysBar
            // 
            reminderDaysBar.LargeChange = 6;
            reminderDaysBar.Location = new Point(0, 0);
            reminderDaysBar.Margin = new Padding(0);
            reminderDaysBar.Maximum = 30;
            reminderDaysBar.Minimum = 1;
            reminderDaysBar.Name = "reminderDaysBar";
            reminderDaysBar.Size = new Size(324, 45);
            reminderDaysBar.TabIndex = 109;
            reminderDaysBar.Value = 7;
            // 
            // reminderDaysLabel
            // 
            reminderDaysLabel.AutoSize = true;
            reminderDaysLabel.Dock = DockStyle.Fill;
            reminderDaysLabel.Location = new Point(6, 376);
            reminderDaysLabel.Margin = new Padding(1, 5, 1, 1);
            reminderDaysLabel.Name = "reminderDaysLabel";
            reminderDaysLabel.Size = new Size(69, 39);
            reminderDaysLabel.TabIndex = 115;
            reminderDaysLabel.Text = "Days Ahead";
            reminderDaysLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // reminderEnableCheck
            // 
            reminderEnableCheck.AutoSize = true;
            reminderEnableCheck.Checked = true;
            reminderEnableCheck.CheckState = CheckState.Checked;
            reminderEnableCheck.Dock = DockStyle.Fill;
            reminderEnableCheck.Location = new Point(81, 356);
            reminderEnableCheck.Margin = new Padding(5, 3, 1, 1);
            reminderEnableCheck.Name = "reminderEnableCheck";
            reminderEnableCheck.Size = new Size(318, 14);
            reminderEnableCheck.TabIndex = 112;
            reminderEnableCheck.UseVisualStyleBackColor = true;
            // 
            // reminderEnableLabel
            // 
            reminderEnableLabel.AutoSize = true;
            reminderEnableLabel.Dock = DockStyle.Fill;
            reminderEnableLabel.Location = new Point(6, 354);
            reminderEnableLabel.Margin = new Padding(1);
            reminderEnableLabel.Name = "reminderEnableLabel";
            reminderEnableLabel.Size = new Size(69, 16);
            reminderEnableLabel.TabIndex = 113;
            reminderEnableLabel.Text = "Enable";
            reminderEnableLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // activeSubsInfoBox
            // 
            activeSubsInfoBox.BorderStyle = BorderStyle.None;
            managePanel.SetColumnSpan(activeSubsInfoBox, 5);
            activeSubsInfoBox.Dock = DockStyle.Fill;
            activeSubsInfoBox.Location = new Point(6, 31);
            activeSubsInfoBox.Margin = new Padding(1, 3, 1, 1);
            activeSubsInfoBox.Multiline = true;
            activeSubsInfoBox.Name = "activeSubsInfoBox";
            activeSubsInfoBox.ReadOnly = true;
            activeSubsInfoBox.ScrollBars = ScrollBars.Vertical;
            activeSubsInfoBox.Size = new Size(823, 64);
            activeSubsInfoBox.TabIndex = 102;
            activeSubsInfoBox.TabStop = false;
            activeSubsInfoBox.Text = "\r\nThis table shows your Active Subscriptions.\r\nYou can enable/disable automatic renewal for each subscription individually.";
            // 
            // reminderInfoBox
            // 
            reminderInfoBox.BorderStyle = BorderStyle.None;
            managePanel.SetColumnSpan(reminderInfoBox, 5);
            reminderInfoBox.Dock = DockStyle.Fill;
            reminderInfoBox.Location = new Point(6, 304);
            reminderInfoBox.Margin = new Padding(1, 3, 1, 1);
            reminderInfoBox.Multiline = true;
            reminderInfoBox.Name = "reminderInfoBox";
            reminderInfoBox.ReadOnly = true;
            reminderInfoBox.ScrollBars = ScrollBars.Vertical;
            reminderInfoBox.Size = new Size(823, 48);
            reminderInfoBox.TabIndex = 100;
            reminderInfoBox.TabStop = false;
            reminderInfoBox.Text = "\r\nRecieve a Renew Subscription pop-up reminder a number of days before your subscription(s) is about to expire.";
            // 
            // reminderSection
            // 
            reminderSection.AutoSize = true;
            managePanel.SetColumnSpan(reminderSection, 2);
            reminderSection.Dock = DockStyle.Fill;
            reminderSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            reminderSection.Location = new Point(8, 283);
            reminderSection.Margin = new Padding(3, 10, 3, 3);
            reminderSection.Name = "reminderSection";
            reminderSection.Size = new Size(389, 15);
            reminderSection.TabIndex = 14;
            reminderSection.Text = "Renew Subscription Reminder";
            reminderSection.TextAlign = ContentAlignment.BottomLeft;
            // 
            // activeSubsSection
            // 
            activeSubsSection.AutoSize = true;
            managePanel.SetColumnSpan(activeSubsSection, 2);
            activeSubsSection.Dock = DockStyle.Fill;
            activeSubsSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            activeSubsSection.Location = new Point(8, 10);
            activeSubsSection.Margin = new Padding(3, 10, 3, 3);
            activeSubsSection.Name = "activeSubsSection";
            activeSubsSection.Size = new Size(389, 15);
            activeSubsSection.TabIndex = 5;
            activeSubsSection.Text = "Active Subscriptions";
            activeSubsSection.TextAlign = ContentAlignment.BottomLeft;
            // 
            // topupPage
            // 
            topupPage.Controls.Add(topupTableLayoutPanel);
            topupPage.Location = new Point(4, 25);
            topupPage.Margin = new Padding(0);
            topupPage.Name = "topupPage";
            topupPage.Size = new Size(835, 490);
            topupPage.TabIndex = 2;
            topupPage.Text = "Top-Up Account  ";
            // 
            // topupTableLayoutPanel
            // 
            topupTableLayoutPanel.AutoScroll = true;
            topupTableLayoutPanel.AutoSize = true;
            topupTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            topupTableLayoutPanel.ColumnCount = 6;
            topupTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            topupTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topupTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topupTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topupTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            topupTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            topupTableLayoutPanel.Controls.Add(redeemInfoBox, 1, 5);
            topupTableLayoutPanel.Controls.Add(openGalraTecCorpButton, 2, 2);
            topupTableLayoutPanel.Controls.Add(topUpInfoBox, 1, 1);
            topupTableLayoutPanel.Controls.Add(topUpSection, 1, 0);
            topupTableLayoutPanel.Controls.Add(manSearchStatus, 1, 7);
            topupTableLayoutPanel.Controls.Add(manLookupClaimsButton, 2, 6);
            topupTableLayoutPanel.Controls.Add(manRedeemStatusValue, 2, 7);
            topupTableLayoutPanel.Controls.Add(redeemSection, 1, 4);
            topupTableLayoutPanel.Dock = DockStyle.Fill;
            topupTableLayoutPanel.Location = new Point(0, 0);
            topupTableLayoutPanel.Name = "topupTableLayoutPanel";
            topupTableLayoutPanel.RowCount = 17;
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle());
            topupTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            topupTableLayoutPanel.Size = new Size(835, 490);
            topupTableLayoutPanel.TabIndex = 0;
            // 
            // redeemInfoBox
            // 
            redeemInfoBox.BorderStyle = BorderStyle.None;
            topupTableLayoutPanel.SetColumnSpan(redeemInfoBox, 4);
            redeemInfoBox.Dock = DockStyle.Fill;
            redeemInfoBox.Location = new Point(6, 274);
            redeemInfoBox.Margin = new Padding(1, 3, 1, 1);
            redeemInfoBox.Multiline = true;
            redeemInfoBox.Name = "redeemInfoBox";
            redeemInfoBox.ReadOnly = true;
            redeemInfoBox.ScrollBars = ScrollBars.Vertical;
            redeemInfoBox.Size = new Size(823, 98);
            redeemInfoBox.TabIndex = 102;
            redeemInfoBox.TabStop = false;
            redeemInfoBox.Text = "\r\nIf your balance is more than zero, please use the \"Redeem Deposit\" option from the \"Account Management pane within your in-game GalraTec Corporation window.\r\n\r\nIf your balance is less than zero, the deposited ISK will cover and reduce the balance that you own.\r\n\r\nIf your balance is more than zero, you can use the deposit to buy GalraTec tools and services. Click on the Redeem Deposit link within your in-game GalraTec Corp member's window to claim your balance.";
            // 
            // openGalraTecCorpButton
            // 
            openGalraTecCorpButton.AutoSize = true;
            openGalraTecCorpButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            openGalraTecCorpButton.Dock = DockStyle.Fill;
            openGalraTecCorpButton.FlatStyle = FlatStyle.Flat;
            openGalraTecCorpButton.Image = Properties.Resources.gurucorplogo;
            openGalraTecCorpButton.Location = new Point(77, 170);
            openGalraTecCorpButton.Margin = new Padding(1);
            openGalraTecCorpButton.Name = "openGalraTecCorpButton";
            openGalraTecCorpButton.Size = new Size(323, 72);
            openGalraTecCorpButton.TabIndex = 101;
            openGalraTecCorpButton.Text = "Open In-Game GalraTec Corporation window";
            openGalraTecCorpButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            openGalraTecCorpButton.UseVisualStyleBackColor = false;
            openGalraTecCorpButton.Click += openGalraTecCorpButton_Click;
            // 
            // topUpInfoBox
            // 
            topUpInfoBox.BorderStyle = BorderStyle.None;
            topupTableLayoutPanel.SetColumnSpan(topUpInfoBox, 4);
            topUpInfoBox.Dock = DockStyle.Fill;
            topUpInfoBox.Location = new Point(6, 31);
            topUpInfoBox.Margin = new Padding(1, 3, 1, 1);
            topUpInfoBox.Multiline = true;
            topUpInfoBox.Name = "topUpInfoBox";
            topUpInfoBox.ReadOnly = true;
            topUpInfoBox.ScrollBars = ScrollBars.Vertical;
            topUpInfoBox.Size = new Size(823, 137);
            topUpInfoBox.TabIndex = 100;
            topUpInfoBox.TabStop = false;
            topUpInfoBox.Text = "\r\nTop up your GalraTec corporation account with in-game ISK using the in-game GalraTec Corporation window.\r\n\r\nClick the \"Open In-Game GalraTec Corporation window\" selector below. The Select Character menu will appear prompting you to select a character.\r\n\r\nThis must be your primary character with the skills table plugin installed and the corporation main connection established.";
            // 
            // topUpSection
            // 
            topUpSection.AutoSize = true;
            topupTableLayoutPanel.SetColumnSpan(topUpSection, 2);
            topUpSection.Dock = DockStyle.Fill;
            topUpSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            topUpSection.Location = new Point(8, 10);
            topUpSection.Margin = new Padding(3, 10, 3, 3);
            topUpSection.Name = "topUpSection";
            topUpSection.Size = new Size(390, 15);
            topUpSection.TabIndex = 14;
            topUpSection.Text = "1. Top up your account";
            topUpSection.TextAlign = ContentAlignment.BottomLeft;
            // 
            // manSearchStatus
            // 
            manSearchStatus.AutoSize = true;
            manSearchStatus.Dock = DockStyle.Fill;
            manSearchStatus.Location = new Point(7, 402);
            manSearchStatus.Margin = new Padding(2, 0, 2, 0);
            manSearchStatus.Name = "manSearchStatus";
            manSearchStatus.Size = new Size(67, 27);
            manSearchStatus.TabIndex = 11;
            manSearchStatus.Text = "Scan Status";
            manSearchStatus.TextAlign = ContentAlignment.MiddleRight;
            manSearchStatus.Visible = false;
            // 
            // manLookupClaimsButton
            // 
            manLookupClaimsButton.AutoSize = true;
            manLookupClaimsButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            manLookupClaimsButton.Dock = DockStyle.Fill;
            manLookupClaimsButton.FlatStyle = FlatStyle.Flat;
            manLookupClaimsButton.Location = new Point(77, 374);
            manLookupClaimsButton.Margin = new Padding(1);
            manLookupClaimsButton.Name = "manLookupClaimsButton";
            manLookupClaimsButton.Size = new Size(323, 27);
            manLookupClaimsButton.TabIndex = 13;
            manLookupClaimsButton.Text = "Scan for deposit claims...";
            manLookupClaimsButton.UseVisualStyleBackColor = false;
            manLookupClaimsButton.Visible = false;
            manLookupClaimsButton.Click += manLookupClaimsButton_Click;
            // 
            // manRedeemStatusValue
            // 
            manRedeemStatusValue.BorderStyle = BorderStyle.FixedSingle;
            manRedeemStatusValue.Dock = DockStyle.Fill;
            manRedeemStatusValue.Location = new Point(77, 405);
            manRedeemStatusValue.Margin = new Padding(1, 3, 1, 1);
            manRedeemStatusValue.Name = "manRedeemStatusValue";
            manRedeemStatusValue.ReadOnly = true;
            manRedeemStatusValue.Size = new Size(323, 23);
            manRedeemStatusValue.TabIndex = 12;
            manRedeemStatusValue.Visible = false;
            // 
            // redeemSection
            // 
            redeemSection.AutoSize = true;
            topupTableLayoutPanel.SetColumnSpan(redeemSection, 2);
            redeemSection.Dock = DockStyle.Fill;
            redeemSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            redeemSection.Location = new Point(8, 253);
            redeemSection.Margin = new Padding(3, 10, 3, 3);
            redeemSection.Name = "redeemSection";
            redeemSection.Size = new Size(390, 15);
            redeemSection.TabIndex = 5;
            redeemSection.Text = "2. Redeem Your Deposit";
            redeemSection.TextAlign = ContentAlignment.BottomLeft;
            // 
            // purchasePage
            // 
            purchasePage.Controls.Add(purchasePanel);
            purchasePage.Location = new Point(4, 25);
            purchasePage.Margin = new Padding(0);
            purchasePage.Name = "purchasePage";
            purchasePage.Size = new Size(835, 490);
            purchasePage.TabIndex = 4;
            purchasePage.Text = "Purchase Subscriptions  ";
            purchasePage.UseVisualStyleBackColor = true;
            // 
            // purchasePanel
            // 
            purchasePanel.AutoScroll = true;
            purchasePanel.AutoSize = true;
            purchasePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            purchasePanel.ColumnCount = 6;
            purchasePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            purchasePanel.ColumnStyles.Add(new ColumnStyle());
            purchasePanel.ColumnStyles.Add(new ColumnStyle());
            purchasePanel.ColumnStyles.Add(new ColumnStyle());
            purchasePanel.ColumnStyles.Add(new ColumnStyle());
            purchasePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            purchasePanel.Controls.Add(purchaseListView, 1, 8);
            purchasePanel.Controls.Add(discountCodeValue, 2, 2);
            purchasePanel.Controls.Add(discountCodeLabel, 1, 2);
            purchasePanel.Controls.Add(discountCodeValidateButton, 3, 2);
            purchasePanel.Controls.Add(discountInfoBox, 1, 1);
            purchasePanel.Controls.Add(discountSection, 1, 0);
            purchasePanel.Controls.Add(purchaseButton, 2, 9);
            purchasePanel.Controls.Add(purchaseInfoBox, 1, 7);
            purchasePanel.Controls.Add(purchaseSection, 1, 6);
            purchasePanel.Dock = DockStyle.Fill;
            purchasePanel.Location = new Point(0, 0);
            purchasePanel.Name = "purchasePanel";
            purchasePanel.RowCount = 19;
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle());
            purchasePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            purchasePanel.Size = new Size(835, 490);
            purchasePanel.TabIndex = 1;
            // 
            // purchaseListView
            // 
            purchaseListView.AllColumns.Add(purchaseSubNameColumn);
            purchaseListView.AllColumns.Add(purchasePeriodColumn);
            purchaseListView.AllColumns.Add(purchasePriceColumn);
            purchaseListView.AllColumns.Add(purchaseAddToCartColumn);
            purchaseListView.AllColumns.Add(purchaseShoppingCartColumn);
            purchaseListView.AllColumns.Add(purchaseFillColumn);
            purchaseListView.AllowColumnReorder = true;
            purchaseListView.BorderStyle = BorderStyle.FixedSingle;
            purchaseListView.Columns.AddRange(new ColumnHeader[] { purchaseSubNameColumn, purchasePeriodColumn, purchasePriceColumn, purchaseAddToCartColumn, purchaseShoppingCartColumn, purchaseFillColumn });
            purchasePanel.SetColumnSpan(purchaseListView, 4);
            purchaseListView.Dock = DockStyle.Top;
            purchaseListView.EmptyListMsg = "loading...";
            purchaseListView.FullRowSelect = true;
            purchaseListView.IncludeColumnHeadersInCopy = true;
            purchaseListView.Location = new Point(5, 303);
            purchaseListView.Margin = new Padding(0, 5, 0, 0);
            purchaseListView.Name = "purchaseListView";
            purchaseListView.RowHeight = 40;
            purchaseListView.ShowCommandMenuOnRightClick = true;
            purchaseListView.ShowGroups = false;
            purchaseListView.Size = new Size(945, 179);
            purchaseListView.Sorting = SortOrder.Ascending;
            purchaseListView.TabIndex = 112;
            purchaseListView.TriggerCellOverEventsWhenOverHeader = false;
            purchaseListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            purchaseListView.UseFilterIndicator = true;
            purchaseListView.UseFiltering = true;
            purchaseListView.UseOverlays = false;
            purchaseListView.View = View.Details;
            purchaseListView.VirtualMode = true;
            // 
            // purchaseSubNameColumn
            // 
            purchaseSubNameColumn.AspectName = "Name";
            purchaseSubNameColumn.MinimumWidth = 250;
            purchaseSubNameColumn.Sortable = false;
            purchaseSubNameColumn.Text = "Subscription";
            purchaseSubNameColumn.Width = 250;
            // 
            // purchasePeriodColumn
            // 
            purchasePeriodColumn.AspectName = "Period";
            purchasePeriodColumn.MinimumWidth = 100;
            purchasePeriodColumn.Sortable = false;
            purchasePeriodColumn.Text = "Period";
            purchasePeriodColumn.TextAlign = HorizontalAlignment.Center;
            purchasePeriodColumn.Width = 100;
            // 
            // purchasePriceColumn
            // 
            purchasePriceColumn.AspectName = "Price";
            purchasePriceColumn.AspectToStringFormat = "{0:#,0}";
            purchasePriceColumn.HeaderTextAlign = HorizontalAlignment.Center;
            purchasePriceColumn.MinimumWidth = 150;
            purchasePriceColumn.Sortable = false;
            purchasePriceColumn.Text = "Amount";
            purchasePriceColumn.TextAlign = HorizontalAlignment.Right;
            purchasePriceColumn.Width = 150;
            // 
            // purchaseAddToCartColumn
            // 
            purchaseAddToCartColumn.AspectName = "Check";
            purchaseAddToCartColumn.MinimumWidth = 200;
            purchaseAddToCartColumn.Sortable = false;
            purchaseAddToCartColumn.Text = "Add To Cart";
            purchaseAddToCartColumn.TextAlign = HorizontalAlignment.Center;
            purchaseAddToCartColumn.Width = 200;
            // 
            // purchaseShoppingCartColumn
            // 
            purchaseShoppingCartColumn.AspectName = "Amount";
            purchaseShoppingCartColumn.AspectToStringFormat = "{0:#,0}";
            purchaseShoppingCartColumn.HeaderTextAlign = HorizontalAlignment.Center;
            purchaseShoppingCartColumn.MinimumWidth = 150;
            purchaseShoppingCartColumn.Sortable = false;
            purchaseShoppingCartColumn.Text = "Shopping Cart";
            purchaseShoppingCartColumn.TextAlign = HorizontalAlignment.Right;
            purchaseShoppingCartColumn.Width = 150;
            // 
            // purchaseFillColumn
            // 
            purchaseFillColumn.FillsFreeSpace = true;
            purchaseFillColumn.Groupable = false;
            purchaseFillColumn.Hideable = false;
            purchaseFillColumn.IsEditable = false;
            purchaseFillColumn.ShowTextInHeader = false;
            purchaseFillColumn.Sortable = false;
            purchaseFillColumn.Text = "Fill Column";
            // 
            // discountCodeValue
            // 
            discountCodeValue.BorderStyle = BorderStyle.FixedSingle;
            discountCodeValue.CharacterCasing = CharacterCasing.Upper;
            discountCodeValue.Dock = DockStyle.Fill;
            discountCodeValue.Location = new Point(123, 115);
            discountCodeValue.Margin = new Padding(1, 3, 1, 1);
            discountCodeValue.Name = "discountCodeValue";
            discountCodeValue.Size = new Size(323, 23);
            discountCodeValue.TabIndex = 107;
            discountCodeValue.Visible = false;
            // 
            // discountCodeLabel
            // 
            discountCodeLabel.AutoSize = true;
            discountCodeLabel.Dock = DockStyle.Fill;
            discountCodeLabel.Location = new Point(35, 112);
            discountCodeLabel.Margin = new Padding(30, 0, 2, 0);
            discountCodeLabel.Name = "discountCodeLabel";
            discountCodeLabel.Size = new Size(85, 29);
            discountCodeLabel.TabIndex = 106;
            discountCodeLabel.Text = "Discount Code";
            discountCodeLabel.TextAlign = ContentAlignment.MiddleRight;
            discountCodeLabel.Visible = false;
            // 
            // discountCodeValidateButton
            // 
            discountCodeValidateButton.AutoSize = true;
            discountCodeValidateButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            discountCodeValidateButton.Dock = DockStyle.Fill;
            discountCodeValidateButton.FlatStyle = FlatStyle.Flat;
            discountCodeValidateButton.Location = new Point(448, 113);
            discountCodeValidateButton.Margin = new Padding(1);
            discountCodeValidateButton.MinimumSize = new Size(150, 0);
            discountCodeValidateButton.Name = "discountCodeValidateButton";
            discountCodeValidateButton.Size = new Size(150, 27);
            discountCodeValidateButton.TabIndex = 108;
            discountCodeValidateButton.Text = "Validate";
            discountCodeValidateButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            discountCodeValidateButton.UseVisualStyleBackColor = false;
            discountCodeValidateButton.Visible = false;
            discountCodeValidateButton.Click += DiscountCodeButton_Click;
            // 
            // discountInfoBox
            // 
            discountInfoBox.BorderStyle = BorderStyle.None;
            purchasePanel.SetColumnSpan(discountInfoBox, 4);
            discountInfoBox.Dock = DockStyle.Fill;
            discountInfoBox.Location = new Point(6, 31);
            discountInfoBox.Margin = new Padding(1, 3, 1, 1);
            discountInfoBox.Multiline = true;
            discountInfoBox.Name = "discountInfoBox";
            discountInfoBox.ReadOnly = true;
            discountInfoBox.ScrollBars = ScrollBars.Vertical;
            discountInfoBox.Size = new Size(943, 80);
            discountInfoBox.TabIndex = 109;
            discountInfoBox.TabStop = false;
            discountInfoBox.Text = "To apply your code on your first purchase, you must validate it first. Please review your code before you make a purchase.";
            discountInfoBox.Visible = false;
            // 
            // discountSection
            // 
            discountSection.AutoSize = true;
            purchasePanel.SetColumnSpan(discountSection, 2);
            discountSection.Dock = DockStyle.Fill;
            discountSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            discountSection.Location = new Point(8, 10);
            discountSection.Margin = new Padding(3, 10, 3, 3);
            discountSection.Name = "discountSection";
            discountSection.Size = new Size(436, 15);
            discountSection.TabIndex = 111;
            discountSection.Text = "First Time Discount";
            discountSection.TextAlign = ContentAlignment.BottomLeft;
            discountSection.Visible = false;
            // 
            // purchaseButton
            // 
            purchaseButton.AutoSize = true;
            purchaseButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            purchasePanel.SetColumnSpan(purchaseButton, 2);
            purchaseButton.Dock = DockStyle.Fill;
            purchaseButton.Enabled = false;
            purchaseButton.FlatStyle = FlatStyle.Flat;
            purchaseButton.Image = Properties.Resources.marketdeliveries;
            purchaseButton.Location = new Point(123, 487);
            purchaseButton.Margin = new Padding(1, 5, 1, 1);
            purchaseButton.MinimumSize = new Size(475, 0);
            purchaseButton.Name = "purchaseButton";
            purchaseButton.Size = new Size(475, 72);
            purchaseButton.TabIndex = 105;
            purchaseButton.Text = "Purchase Subscription";
            purchaseButton.TextAlign = ContentAlignment.MiddleRight;
            purchaseButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            purchaseButton.UseVisualStyleBackColor = false;
            purchaseButton.Click += PurachaseButton_Click;
            // 
            // purchaseInfoBox
            // 
            purchaseInfoBox.BorderStyle = BorderStyle.None;
            purchasePanel.SetColumnSpan(purchaseInfoBox, 4);
            purchaseInfoBox.Dock = DockStyle.Fill;
            purchaseInfoBox.Location = new Point(6, 172);
            purchaseInfoBox.Margin = new Padding(1, 3, 1, 1);
            purchaseInfoBox.Multiline = true;
            purchaseInfoBox.Name = "purchaseInfoBox";
            purchaseInfoBox.ReadOnly = true;
            purchaseInfoBox.ScrollBars = ScrollBars.Vertical;
            purchaseInfoBox.Size = new Size(943, 125);
            purchaseInfoBox.TabIndex = 100;
            purchaseInfoBox.TabStop = false;
            purchaseInfoBox.Text = "1.) Select the subscription(s) you are interested in from the below table.\r\n2.) Click on the \"Add To Cart\" cell beside each subscription you selected.\r\n3.) Click the \"Purchase Subscription(s)\" button to purchase the shopping cart.\r\n\r\nDiscount codes only apply to Characters and Corporation subscriptions during the first purchase. The codes for individual subscriptions, training, and skills do not apply for any discounts.\r\n\r\nAfter a successful purchase, an in-game GalraTec corporation window will open to allow you to redeem your deposit.";
            // 
            // purchaseSection
            // 
            purchaseSection.AutoSize = true;
            purchasePanel.SetColumnSpan(purchaseSection, 2);
            purchaseSection.Dock = DockStyle.Fill;
            purchaseSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            purchaseSection.Location = new Point(8, 151);
            purchaseSection.Margin = new Padding(3, 10, 3, 3);
            purchaseSection.Name = "purchaseSection";
            purchaseSection.Size = new Size(436, 15);
            purchaseSection.TabIndex = 14;
            purchaseSection.Text = "Purchase Subscriptions";
            purchaseSection.TextAlign = ContentAlignment.BottomLeft;
            // 
            // accountHistoryPage
            // 
            accountHistoryPage.Controls.Add(historyListView);
            accountHistoryPage.Location = new Point(4, 25);
            accountHistoryPage.Margin = new Padding(0);
            accountHistoryPage.Name = "accountHistoryPage";
            accountHistoryPage.Size = new Size(835, 490);
            accountHistoryPage.TabIndex = 1;
            accountHistoryPage.Text = "Transaction History  ";
            // 
            // historyListView
            // 
            historyListView.AllColumns.Add(histDateColumn);
            historyListView.AllColumns.Add(histTransTypeColumn);
            historyListView.AllColumns.Add(histDescriptionColumn);
            historyListView.AllColumns.Add(histAmountColumn);
            historyListView.AllColumns.Add(histBalanceColumn);
            historyListView.AllowColumnReorder = true;
            historyListView.BorderStyle = BorderStyle.None;
            historyListView.Columns.AddRange(new ColumnHeader[] { histDateColumn, histTransTypeColumn, histAmountColumn, histBalanceColumn, histDescriptionColumn });
            historyListView.Dock = DockStyle.Fill;
            historyListView.EmptyListMsg = "no items found";
            historyListView.FullRowSelect = true;
            historyListView.IncludeColumnHeadersInCopy = true;
            historyListView.Location = new Point(0, 0);
            historyListView.Margin = new Padding(2);
            historyListView.Name = "historyListView";
            historyListView.ShowCommandMenuOnRightClick = true;
            historyListView.ShowGroups = false;
            historyListView.Size = new Size(835, 490);
            historyListView.Sorting = SortOrder.Ascending;
            historyListView.TabIndex = 38;
            historyListView.TriggerCellOverEventsWhenOverHeader = false;
            historyListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            historyListView.UseFilterIndicator = true;
            historyListView.UseFiltering = true;
            historyListView.UseOverlays = false;
            historyListView.View = View.Details;
            historyListView.VirtualMode = true;
            // 
            // histDateColumn
            // 
            histDateColumn.AspectName = "Date";
            histDateColumn.Text = "Date";
            // 
            // histTransTypeColumn
            // 
            histTransTypeColumn.AspectName = "TransactionType";
            histTransTypeColumn.Text = "Type";
            // 
            // histDescriptionColumn
            // 
            histDescriptionColumn.AspectName = "Description";
            histDescriptionColumn.FillsFreeSpace = true;
            histDescriptionColumn.Text = "Description";
            // 
            // histAmountColumn
            // 
            histAmountColumn.AspectName = "Amount";
            histAmountColumn.AspectToStringFormat = "{0:#,0}";
            histAmountColumn.Text = "Amount";
            histAmountColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // histBalanceColumn
            // 
            histBalanceColumn.AspectName = "Balance";
            histBalanceColumn.AspectToStringFormat = "{0:#,0}";
            histBalanceColumn.Text = "Balance";
            histBalanceColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // charactersPage
            // 
            charactersPage.Controls.Add(toonsListView);
            charactersPage.Location = new Point(4, 25);
            charactersPage.Margin = new Padding(0);
            charactersPage.Name = "charactersPage";
            charactersPage.Size = new Size(835, 490);
            charactersPage.TabIndex = 0;
            charactersPage.Text = "Characters  ";
            // 
            // toonsListView
            // 
            toonsListView.AllColumns.Add(toonsNameColumn);
            toonsListView.AllColumns.Add(toonsSyncDateColumn);
            toonsListView.AllColumns.Add(toonsCorpSyncDatecolumn);
            toonsListView.AllColumns.Add(toonsFillColumn);
            toonsListView.AllowColumnReorder = true;
            toonsListView.BorderStyle = BorderStyle.None;
            toonsListView.Columns.AddRange(new ColumnHeader[] { toonsNameColumn, toonsSyncDateColumn, toonsCorpSyncDatecolumn, toonsFillColumn });
            toonsListView.Dock = DockStyle.Fill;
            toonsListView.EmptyListMsg = "no characters found";
            toonsListView.FullRowSelect = true;
            toonsListView.IncludeColumnHeadersInCopy = true;
            toonsListView.Location = new Point(0, 0);
            toonsListView.Margin = new Padding(2);
            toonsListView.Name = "toonsListView";
            toonsListView.ShowCommandMenuOnRightClick = true;
            toonsListView.ShowGroups = false;
            toonsListView.Size = new Size(835, 490);
            toonsListView.Sorting = SortOrder.Ascending;
            toonsListView.TabIndex = 7;
            toonsListView.TriggerCellOverEventsWhenOverHeader = false;
            toonsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            toonsListView.UseFilterIndicator = true;
            toonsListView.UseFiltering = true;
            toonsListView.UseOverlays = false;
            toonsListView.View = View.Details;
            toonsListView.VirtualMode = true;
            // 
            // toonsNameColumn
            // 
            toonsNameColumn.AspectName = "Name";
            toonsNameColumn.Groupable = false;
            toonsNameColumn.Hideable = false;
            toonsNameColumn.ImageAspectName = "Portrait";
            toonsNameColumn.MinimumWidth = 400;
            toonsNameColumn.Sortable = false;
            toonsNameColumn.Text = "Name";
            toonsNameColumn.Width = 400;
            // 
            // toonsSyncDateColumn
            // 
            toonsSyncDateColumn.AspectName = "CharacterUpdated";
            toonsSyncDateColumn.MinimumWidth = 200;
            toonsSyncDateColumn.Text = "Last Updated";
            toonsSyncDateColumn.TextAlign = HorizontalAlignment.Center;
            toonsSyncDateColumn.Width = 200;
            // 
            // toonsCorpSyncDatecolumn
            // 
            toonsCorpSyncDatecolumn.AspectName = "CorpUpdated";
            toonsCorpSyncDatecolumn.MinimumWidth = 200;
            toonsCorpSyncDatecolumn.Text = "Corporation Updated";
            toonsCorpSyncDatecolumn.TextAlign = HorizontalAlignment.Center;
            toonsCorpSyncDatecolumn.Width = 200;
            // 
            // toonsFillColumn
            // 
            toonsFillColumn.FillsFreeSpace = true;
            toonsFillColumn.Groupable = false;
            toonsFillColumn.Hideable = false;
            toonsFillColumn.IsEditable = false;
            toonsFillColumn.ShowTextInHeader = false;
            toonsFillColumn.Sortable = false;
            toonsFillColumn.Text = "Fill Column";
            // 
            // programPage
            // 
            programPage.Controls.Add(programPanel);
            programPage.Location = new Point(4, 25);
            programPage.Name = "programPage";
            programPage.Padding = new Padding(3);
            programPage.Size = new Size(835, 490);
            programPage.TabIndex = 3;
            programPage.Text = "Incentive Program  ";
            programPage.UseVisualStyleBackColor = true;
            // 
            // programPanel
            // 
            programPanel.AutoScroll = true;
            programPanel.AutoSize = true;
            programPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            programPanel.ColumnCount = 6;
            programPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            programPanel.ColumnStyles.Add(new ColumnStyle());
            programPanel.ColumnStyles.Add(new ColumnStyle());
            programPanel.ColumnStyles.Add(new ColumnStyle());
            programPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            programPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            programPanel.Controls.Add(programUpdateStatusButton, 3, 7);
            programPanel.Controls.Add(programStatusLabel, 1, 7);
            programPanel.Controls.Add(programStatusValue, 2, 7);
            programPanel.Controls.Add(programSection, 1, 6);
            programPanel.Controls.Add(programCharLabel, 1, 9);
            programPanel.Controls.Add(programCharCombo, 2, 9);
            programPanel.Controls.Add(programSubmitButton, 2, 10);
            programPanel.Controls.Add(programInfoBox, 1, 1);
            programPanel.Controls.Add(programCodeLabel, 1, 8);
            programPanel.Controls.Add(programCodeValue, 2, 8);
            programPanel.Dock = DockStyle.Fill;
            programPanel.Location = new Point(3, 3);
            programPanel.Name = "programPanel";
            programPanel.RowCount = 17;
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle());
            programPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            programPanel.Size = new Size(829, 484);
            programPanel.TabIndex = 1;
            // 
            // programUpdateStatusButton
            // 
            programUpdateStatusButton.AutoSize = true;
            programUpdateStatusButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            programUpdateStatusButton.Dock = DockStyle.Fill;
            programUpdateStatusButton.FlatStyle = FlatStyle.Flat;
            programUpdateStatusButton.Location = new Point(530, 272);
            programUpdateStatusButton.Margin = new Padding(1);
            programUpdateStatusButton.Name = "programUpdateStatusButton";
            programUpdateStatusButton.Size = new Size(92, 27);
            programUpdateStatusButton.TabIndex = 116;
            programUpdateStatusButton.Text = "Update Status";
            programUpdateStatusButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            programUpdateStatusButton.UseVisualStyleBackColor = false;
            programUpdateStatusButton.Click += ProgramUpdateStatusButton_Click;
            // 
            // programStatusLabel
            // 
            programStatusLabel.AutoSize = true;
            programStatusLabel.Dock = DockStyle.Fill;
            programStatusLabel.Location = new Point(7, 271);
            programStatusLabel.Margin = new Padding(2, 0, 2, 0);
            programStatusLabel.Name = "programStatusLabel";
            programStatusLabel.Size = new Size(116, 29);
            programStatusLabel.TabIndex = 114;
            programStatusLabel.Text = "Status";
            programStatusLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // programStatusValue
            // 
            programStatusValue.BorderStyle = BorderStyle.FixedSingle;
            programStatusValue.Dock = DockStyle.Fill;
            programStatusValue.Location = new Point(126, 274);
            programStatusValue.Margin = new Padding(1, 3, 1, 1);
            programStatusValue.Name = "programStatusValue";
            programStatusValue.ReadOnly = true;
            programStatusValue.Size = new Size(402, 23);
            programStatusValue.TabIndex = 115;
            toolTip.SetToolTip(programStatusValue, "\r\n");
            // 
            // programSection
            // 
            programSection.AutoSize = true;
            programPanel.SetColumnSpan(programSection, 2);
            programSection.Dock = DockStyle.Fill;
            programSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            programSection.Location = new Point(8, 253);
            programSection.Margin = new Padding(3, 10, 3, 3);
            programSection.Name = "programSection";
            programSection.Size = new Size(518, 15);
            programSection.TabIndex = 113;
            programSection.Text = "Incentive Program Application";
            programSection.TextAlign = ContentAlignment.BottomLeft;
            // 
            // programCharLabel
            // 
            programCharLabel.AutoSize = true;
            programCharLabel.Dock = DockStyle.Fill;
            programCharLabel.Location = new Point(6, 329);
            programCharLabel.Margin = new Padding(1, 2, 1, 1);
            programCharLabel.Name = "programCharLabel";
            programCharLabel.Size = new Size(118, 22);
            programCharLabel.TabIndex = 112;
            programCharLabel.Text = "Associated Character";
            programCharLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // programCharCombo
            // 
            programCharCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            programCharCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            programCharCombo.Dock = DockStyle.Fill;
            programCharCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            programCharCombo.DropDownWidth = 120;
            programCharCombo.Enabled = false;
            programCharCombo.FlatStyle = FlatStyle.Flat;
            programCharCombo.FormattingEnabled = true;
            programCharCombo.Items.AddRange(new object[] { "Sample Pilot" });
            programCharCombo.Location = new Point(126, 328);
            programCharCombo.Margin = new Padding(1);
            programCharCombo.Name = "programCharCombo";
            programCharCombo.Size = new Size(402, 23);
            programCharCombo.TabIndex = 111;
            // 
            // programSubmitButton
            // 
            programSubmitButton.AutoSize = true;
            programSubmitButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            programSubmitButton.Dock = DockStyle.Fill;
            programSubmitButton.Enabled = false;
            programSubmitButton.FlatStyle = FlatStyle.Flat;
            programSubmitButton.Location = new Point(126, 353);
            programSubmitButton.Margin = new Padding(1);
            programSubmitButton.Name = "programSubmitButton";
            programSubmitButton.Size = new Size(402, 27);
            programSubmitButton.TabIndex = 105;
            programSubmitButton.Text = "Submit Your Incentive Program Application";
            programSubmitButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            programSubmitButton.UseVisualStyleBackColor = false;
            programSubmitButton.Click += ProgramSubmitButton_Click;
            // 
            // programInfoBox
            // 
            programInfoBox.BorderStyle = BorderStyle.None;
            programPanel.SetColumnSpan(programInfoBox, 4);
            programInfoBox.Dock = DockStyle.Fill;
            programInfoBox.Location = new Point(6, 3);
            programInfoBox.Margin = new Padding(1, 3, 1, 1);
            programInfoBox.Multiline = true;
            programInfoBox.Name = "programInfoBox";
            programInfoBox.ReadOnly = true;
            programInfoBox.ScrollBars = ScrollBars.Vertical;
            programInfoBox.Size = new Size(817, 239);
            programInfoBox.TabIndex = 100;
            programInfoBox.TabStop = false;
            programInfoBox.Text = "By promoting our EVE Online tools and services, you will receive a 14-day complimentary subscription to GalraTec by submitting an incentive program application for every referral via our lead generator forms in our blog articles that you included our GalraTec tools and services.\r\n\r\nTo share the complimentary subscription, you may include your incentive code on the lead generator forms. If our tools and services are purchased, you will receive an additional 7-day complimentary subscription for every report submitted including lead generators of the referred customer.\r\n\r\nThe Incentive Program applications are processed and validated once a week.";
            // 
            // programCodeLabel
            // 
            programCodeLabel.AutoSize = true;
            programCodeLabel.Dock = DockStyle.Fill;
            programCodeLabel.Location = new Point(7, 300);
            programCodeLabel.Margin = new Padding(2, 0, 2, 0);
            programCodeLabel.Name = "programCodeLabel";
            programCodeLabel.Size = new Size(116, 27);
            programCodeLabel.TabIndex = 11;
            programCodeLabel.Text = "Your Discount Code";
            programCodeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // programCodeValue
            // 
            programCodeValue.BorderStyle = BorderStyle.FixedSingle;
            programCodeValue.CharacterCasing = CharacterCasing.Upper;
            programCodeValue.Dock = DockStyle.Fill;
            programCodeValue.Location = new Point(126, 303);
            programCodeValue.Margin = new Padding(1, 3, 1, 1);
            programCodeValue.Name = "programCodeValue";
            programCodeValue.PlaceholderText = "create your own discount code (6-20 characters)";
            programCodeValue.Size = new Size(402, 23);
            programCodeValue.TabIndex = 12;
            toolTip.SetToolTip(programCodeValue, "Minimum 6 and maximum 20 valid characters.\r\nValid characters are letters, number or '-'.\r\n");
            // 
            // purchaseDiscountColumn
            // 
            purchaseDiscountColumn.AspectName = "Discount";
            purchaseDiscountColumn.AspectToStringFormat = "{0:# %;;' '}";
            purchaseDiscountColumn.HeaderTextAlign = HorizontalAlignment.Center;
            purchaseDiscountColumn.IsVisible = false;
            purchaseDiscountColumn.MinimumWidth = 100;
            purchaseDiscountColumn.Sortable = false;
            purchaseDiscountColumn.Text = "Discount";
            purchaseDiscountColumn.TextAlign = HorizontalAlignment.Center;
            purchaseDiscountColumn.Width = 100;
            // 
            // toonsSortColumn
            // 
            toonsSortColumn.AspectName = "DisplayOrder";
            toonsSortColumn.IsVisible = false;
            toonsSortColumn.Text = "Sort Order";
            // 
            // histIdColumn
            // 
            histIdColumn.AspectName = "Id";
            histIdColumn.Text = "Id";
            // 
            // selectCharacterContextMenu
            // 
            selectCharacterContextMenu.Name = "selectCharacterContextMenu";
            selectCharacterContextMenu.Size = new Size(61, 4);
            // 
            // toolTip
            // 
            toolTip.AutoPopDelay = 30000;
            toolTip.BackColor = Color.Black;
            toolTip.ForeColor = Color.LightYellow;
            toolTip.InitialDelay = 500;
            toolTip.OwnerDraw = true;
            toolTip.ReshowDelay = 100;
            toolTip.ShowAlways = true;
            toolTip.Draw += toolTip_Draw;
            // 
            // AccountMgmtPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(843, 602);
            Controls.Add(tabHost);
            Controls.Add(checkUpdatesPanel);
            DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            Margin = new Padding(2);
            Name = "AccountMgmtPane";
            Text = "Account Management";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            checkUpdatesPanel.ResumeLayout(false);
            checkUpdatesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)accountMgmtIcon).EndInit();
            tabHost.ResumeLayout(false);
            managePage.ResumeLayout(false);
            managePage.PerformLayout();
            managePanel.ResumeLayout(false);
            managePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)activeSubsListView).EndInit();
            restTimePanel.ResumeLayout(false);
            restTimePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)reminderDaysBar).EndInit();
            topupPage.ResumeLayout(false);
            topupPage.PerformLayout();
            topupTableLayoutPanel.ResumeLayout(false);
            topupTableLayoutPanel.PerformLayout();
            purchasePage.ResumeLayout(false);
            purchasePage.PerformLayout();
            purchasePanel.ResumeLayout(false);
            purchasePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)purchaseListView).EndInit();
            accountHistoryPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)historyListView).EndInit();
            charactersPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)toonsListView).EndInit();
            programPage.ResumeLayout(false);
            programPage.PerformLayout();
            programPanel.ResumeLayout(false);
            programPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private TableLayoutPanel checkUpdatesPanel;
        private Label statusLabel;
        private TextBox statusValue;
        private PictureBox accountMgmtIcon;
        private Label balanceLabel;
        private TextBox balanceValue;
        private GalraTec.Controls.TabControlPlus tabHost;
        private TabPage charactersPage;
        private BrightIdeasSoftware.FastObjectListView toonsListView;
        private BrightIdeasSoftware.OLVColumn toonsSortColumn;
        private BrightIdeasSoftware.OLVColumn toonsNameColumn;
        private BrightIdeasSoftware.OLVColumn toonsSyncDateColumn;
        private BrightIdeasSoftware.OLVColumn toonsCorpSyncDatecolumn;
        private BrightIdeasSoftware.OLVColumn toonsFillColumn;
        private TabPage accountHistoryPage;
        private BrightIdeasSoftware.FastObjectListView historyListView;
        private BrightIdeasSoftware.OLVColumn histIdColumn;
        private BrightIdeasSoftware.OLVColumn histDateColumn;
        private BrightIdeasSoftware.OLVColumn histTransTypeColumn;
        private BrightIdeasSoftware.OLVColumn histDescriptionColumn;
        private BrightIdeasSoftware.OLVColumn histAmountColumn;
        private BrightIdeasSoftware.OLVColumn histBalanceColumn;
        private TabPage topupPage;
        private Label expiresLabel;
        private Label pendingLabel;
        private TableLayoutPanel topupTableLayoutPanel;
        private Label redeemSection;
        private Label manSearchStatus;
        private Button manLookupClaimsButton;
        private TextBox manRedeemStatusValue;
        private Label topUpSection;
        private TextBox topUpInfoBox;
        private Button openGalraTecCorpButton;
        private TextBox redeemInfoBox;
        private TextBox purchaseInfoBox;
        private Button purchaseButton;
        private ContextMenuStrip selectCharacterContextMenu;
        private Label discountCodeLabel;
        private TextBox discountCodeValue;
        private TextBox discountInfoBox;
        private Button discountCodeValidateButton;
        private TabPage programPage;
        private TableLayoutPanel programPanel;
        private Button programSubmitButton;
        private TextBox activeSubsInfoBox;
        private TextBox programInfoBox;
        private Label programCodeLabel;
        private TextBox programCodeValue;
        private Label programCharLabel;
        private ComboBox programCharCombo;
        private ToolTip toolTip;
        private Label discountSection;
        private Label programStatusLabel;
        private TextBox programStatusValue;
        private Label programSection;
        private Button programUpdateStatusButton;
        private TabPage purchasePage;
        private TabPage managePage;
        private TableLayoutPanel managePanel;
        private TextBox reminderInfoBox;
        private Label reminderSection;
        private Label activeSubsSection;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel purchasePanel;
        private Label label9;
        private Button button6;
        private TextBox textBox7;
        private Button button7;
        private Label label10;
        private TextBox textBox8;
        private Button button8;
        private TextBox textBox9;
        private Label label11;
        private TextBox textBox10;
        private Button button9;
        private TextBox textBox11;
        private Label purchaseSection;
        private Label label13;
        private Button button10;
        private TextBox textBox12;
        private Label label14;
        private Label reminderDaysLabel;
        private CheckBox reminderEnableCheck;
        private Label reminderEnableLabel;
        private Panel restTimePanel;
        private Label reminderDaysValue;
        private TrackBar reminderDaysBar;
        private BrightIdeasSoftware.FastObjectListView activeSubsListView;
        private BrightIdeasSoftware.OLVColumn activeSubNameColumn;
        private BrightIdeasSoftware.OLVColumn activeExpiresColumn;
        private BrightIdeasSoftware.OLVColumn activeAutoRenewColumn;
        private BrightIdeasSoftware.OLVColumn activeNextBillingColumn;
        private BrightIdeasSoftware.OLVColumn activeBillingAmountColumn;
        private BrightIdeasSoftware.OLVColumn activeFillColumn;
        private BrightIdeasSoftware.FastObjectListView purchaseListView;
        private BrightIdeasSoftware.OLVColumn purchaseSubNameColumn;
        private BrightIdeasSoftware.OLVColumn purchasePeriodColumn;
        private BrightIdeasSoftware.OLVColumn purchasePriceColumn;
        private BrightIdeasSoftware.OLVColumn purchaseDiscountColumn;
        private BrightIdeasSoftware.OLVColumn purchaseAddToCartColumn;
        private BrightIdeasSoftware.OLVColumn purchaseShoppingCartColumn;
        private BrightIdeasSoftware.OLVColumn purchaseFillColumn;
        private Button refreshButton;
        private Button manageCancelButton;
        private Button manageSaveButton;
        private Label accountCreatedLabel;
        private TextBox accountCreated;
        private Label lastModifiedLabel;
        private TextBox lastModified;
    }
}
