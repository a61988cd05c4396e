using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;

namespace GalraTec.Core.UI.Workspace.Shared
{
    /// <summary>
    /// This control has tabbed panes for buy and sell orders. It displays the buy and/or sell orders
    /// that where set to it by assigning the SellOrders and BuyOrders properties that correspond to
    /// their display panes.
    /// It also allows for additional extra tab pages whose content is not created until the page is
    /// first selected. The ExtraTabContentNeeded event provides a handler method that must return a control
    /// that is then parented to the extra tab page.
    /// </summary>
    public partial class TradeOptionsPanel : UserControl
    {
        public TradeOptionsPanel()
        {
            InitializeComponent();
            // Page setup and the visibility of the option strip hang off this event. Load
            // re-selects page 0, so the handler also runs for the first page shown.
            tabHost.Selected += TabHost_PageSelected;
            SetStyle(StyleManager.Get.CurrentStyleTable);
            // Once DataSource is set, the entries of S_StatisticsRangeOptions supply the choices,
            // shown by Name and valued by Key, instead of the designer's string items.
            historyRangeCombo.DisplayMember = "Name";
            historyRangeCombo.ValueMember = "Key";
            historyRangeCombo.DataSource = S_StatisticsRangeOptions;
            // Key 0 is the "none" entry, which matches the starting _selectedValue of 0.
            // SelectionChangeCommitted is hooked afterwards and only reports user choices, so this
            // neither raises HistoryRangeChanged nor writes a binding back.
            historyRangeCombo.SelectedValue = 0;
            historyRangeCombo.SelectionChangeCommitted += historyRangeCombo_SelectionChangeCommitted;
        }

        /// <summary>
        /// Add an extra tab pane to the panel's tab bar. Its content is requested through
        /// the ExtraTabContentNeeded event when the pane is first selected.
        /// </summary>
        /// <param name="tabName">the tab button label</param>
        public void AddExtraTabPage(string tabName)
        {
            TabPage tabPage = new TabPage(tabName) { Padding = Padding.Empty, Margin = Padding.Empty };
            tabHost.TabPages.Add(tabPage);
        }
        /// <summary>
        /// Handler for events requesting to init extra tab content.
        /// </summary>
        public event Func<string, Control> ExtraTabContentNeeded;
        /// <summary>
        /// Handler to event Raised for StyleManager to pass an inititalized tab content to the StationsWindow.
        /// </summary>
        public event Action<Control> StyleExtraTabContent;

        /// <summary>
        /// Placement of buy or sell tab. If true, the buy orders tab is displayed
        /// first. Default is false which puts sell orders first.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool BuyOrdersFirst
        {
            get
            {
                return _buyFirst;
            }
            set
            {
                if (_buyFirst == value) return;
                _buyFirst = value;
                if (_buyFirst)
                {
                    // Only indices 0 and 1 are swapped, so extra pages added later keep their
                    // places. The buy and sell pages must stay in the first two slots, because
                    // TabHost_PageSelected shows the option strip only for those indices.
                    tabHost.TabPages.Remove(buyPage);
                    tabHost.TabPages.Insert(0, buyPage);
                }
                else
                {
                    tabHost.TabPages.Remove(sellPage);
                    tabHost.TabPages.Insert(0, sellPage);
                }
            }
        }
        /// <summary>
        /// Market statistics display range in days
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public MarketStatisticsRange HistoryRange
        {
            // SelectedValue holds the selected Key (0, 30, 90, 180 or 360), unboxed straight to
            // MarketStatisticsRange.
            get { return (MarketStatisticsRange)historyRangeCombo.SelectedValue; }
            set
            {
                if (value == (MarketStatisticsRange)historyRangeCombo.SelectedValue) return;
                historyRangeCombo.SelectedValue = (int)value;
                // Recording the value here makes the committed-selection handler treat the same
                // choice as no change. Setting SelectedValue from code does not raise
                // SelectionChangeCommitted, so this setter never raises HistoryRangeChanged.
                _selectedValue = (int)value;
                // Zero means "none", so any positive range shows the statistics columns: 30 shows
                // them and 0 hides them.
                sellOrdersList.ShowStatisticsColumns(value > 0);
                buyOrdersList.ShowStatisticsColumns(value > 0);
            }
        }

        /// <summary>
        /// Access to the this control's option for schools level display
        /// </summary>
        public CheckBox ShowSchools
        {
            get { return schoolsCheckBox; }
        }
        /// <summary>
        /// Access to the this control's option for starter level display
        /// </summary>
        public CheckBox ShowStarter
        {
            get { return starterCheckBox; }
        }
        /// <summary>
        /// Name of the buy orders tab platge
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string BuyOrderPageName
        {
            get { return buyPage.Text; }
            set { buyPage.Text = value; }
        }
        /// <summary>
        /// Name of the sell orders tab page
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string SellOrderPageName
        {
            get { return sellPage.Text; }
            set { sellPage.Text = value; }
        }
        /// <summary>
        /// If true the buy order list is sorted by price if false by volume
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool SortBuyOrdersByPrice
        {
            get { return buyOrdersList.SortByPrice; }
            set { buyOrdersList.SortByPrice = value; }
        }
        /// <summary>
        /// If true the sell order list is sorted by price if false by volume
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool SortSellOrdersByPrice
        {
            get { return sellOrdersList.SortByPrice; }
            set { sellOrdersList.SortByPrice = value; }
        }
        /// <summary>
        /// The sell orders shown in the sell orders tab page.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketOrdersModel> SellOrders
        {
            get { return sellOrdersList.MarketOrders; }
            set { sellOrdersList.MarketOrders = value; }
        }
        /// <summary>
        /// the buy orders shown in the buy orders tab page.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketOrdersModel> BuyOrders
        {
            get { return buyOrdersList.MarketOrders; }
            set { buyOrdersList.MarketOrders = value; }
        }
        /// <summary>
        /// Refresh trade options list controls
        /// </summary>
        public void RefreshTradeOptions()
        {
            sellOrdersList.RefreshList();
            buyOrdersList.RefreshList();
        }
        /// <summary>
        /// Message diplayed when the both BuyOrders and SellOrders are empty
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string EmptyListMessage
        {
            // Only the sell list is read, since the setter always writes the same text to both
            // lists.
            get { return sellOrdersList.EmptyListMessage; }
            set
            {
                sellOrdersList.EmptyListMessage = value;
                buyOrdersList.EmptyListMessage = value;
            }
        }
        /// <summary>
        /// StyleManager apply style to this control
        /// </summary>
        /// <param name="style">owner's style table reference</param>
        void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            style.TabHost(tabHost);
            style.Checkbox(starterCheckBox, false);
            style.Checkbox(schoolsCheckBox, false);
            style.Label(historyRangeLabel);
            // Transparent so the pane background shows behind the label and the 2-pixel strip
            // above the tabs.
            historyRangeLabel.BackColor = System.Drawing.Color.Transparent;
            tabHostMarginPanel.BackColor = System.Drawing.Color.Transparent;
            style.SmallCombo(historyRangeCombo);
            // Fonts are copied after style.SmallCombo, so the label and both check boxes take the
            // combo's font as it stands after styling.
            historyRangeLabel.Font = historyRangeCombo.Font;
            schoolsCheckBox.Font = historyRangeCombo.Font;
            starterCheckBox.Font = historyRangeCombo.Font;
            // Set after SmallCombo so it overrides any back color that call applied.
            historyRangeCombo.BackColor = style.ButtonBackColor;
        }
        /// <summary>
        /// Invokes the creation of extended trade option list controls when their pane needs initialization
        /// </summary>
        void TabHost_PageSelected(object sender, TabControlEventArgs e)
        {
            // The option strip belongs to the buy and sell pages, which sit at indices 0 and 1.
            optionsPanel.Visible = e.TabPageIndex <= 1;
            if (e.TabPage != sellPage && e.TabPage != buyPage && _tabInitialized.Contains(e.TabPage)) return;
            // The buy and sell pages set the check box visibility on every selection. An extra page
            // is marked before its setup runs, so the setup, including the content request,
            // happens at most once. If there is no subscriber or the handler returns null, the
            // page stays empty and is not asked again.
            _tabInitialized.Add(e.TabPage);
            if (e.TabPage == sellPage)
            {
                // The check boxes appear only in preview mode, and a null AppState counts as not
                // preview.
                if (AppState.Get?.Preview == true)
                {
                    optionsPanel.SuspendLayout();
                    schoolsCheckBox.Visible = true;
                    starterCheckBox.Visible = true;
                    optionsPanel.ResumeLayout();
                }
            }
            else if (e.TabPage == buyPage)
            {
                // Suspend and Resume group the two visibility changes into one layout of the
                // auto-sizing strip.
                optionsPanel.SuspendLayout();
                schoolsCheckBox.Visible = false;
                starterCheckBox.Visible = false;
                optionsPanel.ResumeLayout();
            }
            else if (e.TabPage != null)
            {
                // The tab's label text is the key passed to the handler.
                var ctrl = ExtraTabContentNeeded?.Invoke(e.TabPage.Text);
                if (ctrl == null) return;
                e.TabPage.Controls.Add(ctrl);
                ctrl.Dock = DockStyle.Fill;
                // Styling is requested only after the control is parented and docked.
                StyleExtraTabContent?.Invoke(ctrl);
            }
        }
        /// <summary>
        /// Fix trade option panel width
        /// </summary>
        void OptionsLayoutPanel_Resize(object sender, EventArgs e)
        {
            optionsPanel.SuspendLayout();
            // This keeps the strip right-aligned over the tab header row. It is wired to both this
            // control's and the strip's Resize, because the strip sizes itself. Example: Width 986
            // and strip 288 give Left 698.
            optionsPanel.Left = Width - optionsPanel.Width;
            optionsPanel.ResumeLayout();
        }
        /// <summary>
        /// User selection of statistics range display
        /// </summary>
        void historyRangeCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Skips a null or non-int SelectedValue, as when nothing is selected.
            if (!(historyRangeCombo.SelectedValue is int value)) return;
            // Re-committing the same choice causes no column change, no write-back and no event.
            if (_selectedValue == value) return;
            _selectedValue = value;
            sellOrdersList.ShowStatisticsColumns(value > 0);
            buyOrdersList.ShowStatisticsColumns(value > 0);
            // Pushes the new range to a data source bound to HistoryRange. The indexer yields null
            // when no such binding exists.
            DataBindings["HistoryRange"]?.WriteValue();
            HistoryRangeChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Select the first tab page when the control is loaded
        /// </summary>
        void TradeOptionsPanel_Load(object sender, EventArgs e)
        {
            // Clearing the selection first makes SelectTab(0) a real change, so Selected fires for
            // page 0 and its first-selection setup runs even though the designer already selected
            // it.
            tabHost.SelectedTab = null;
            tabHost.SelectTab(0);
        }
        /// <summary>
        /// Raised when the user chenged the statistic range display value
        /// </summary>
        public event EventHandler HistoryRangeChanged;
        /// <summary>
        /// list of tab pages already initialized
        /// </summary>
        HashSet<TabPage> _tabInitialized = new HashSet<TabPage>();
        /// <summary>
        /// Starts false, which matches the designer order with the sell page first.
        /// </summary>
        bool _buyFirst;
        /// <summary>
        /// Holds the last applied range Key and starts at 0, matching the combo's initial "none".
        /// </summary>
        int _selectedValue;
    }
}
