/*
 * Hosts two order views on tabs and creates each view only when its tab is first selected. Order
 * lists assigned earlier are kept in fields and handed over at creation; later assignments go
 * straight to any view that already exists. The buy flags are read only when a view is created, so
 * changing them afterwards has no effect on it.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Shared
{
    public partial class RegionalMarketsPanel : UserControl
    {
        private RegionalMarketUC _firstMarket, _secondMarket;
        private List<MarketOrdersModel> _firstOrders;
        private List<MarketOrdersModel> _secondOrders;
        public RegionalMarketsPanel()
        {
            InitializeComponent();
            SetStyle(StyleManager.Get.CurrentStyleTable);
            tabHost.Selected += TabHost_Selected;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Tab selection is not raised for the page shown at start, so the first page's view is
            // created here by calling the handler directly.
            TabHost_Selected(null, new TabControlEventArgs(firstMarketPage, 0, TabControlAction.Selected));
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            style.TabHost(tabHost);
        }
        
        private void TabHost_Selected(object sender, TabControlEventArgs e)
        {
            // Each view is created once; selecting the page again does nothing because its field
            // is already set.
            if (e.TabPage == firstMarketPage && _firstMarket == null)
            {
                _firstMarket = new(FirstMarketIsBuy);
                firstMarketPage.Controls.Add(_firstMarket);
                _firstMarket.Dock = DockStyle.Fill;
                // Applies orders assigned before this tab was ever opened.
                _firstMarket.Orders = _firstOrders;
            }
            else if (e.TabPage == secondMarketPage && _secondMarket == null)
            {
                _secondMarket ??= new(SecondMarketIsBuy);
                secondMarketPage.Controls.Add(_secondMarket);
                _secondMarket.Dock = DockStyle.Fill;
                _secondMarket.Orders = _secondOrders;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool FirstMarketIsBuy
        {
            get;
            set;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool SecondMarketIsBuy
        {
            get;
            set;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string FirstMarketName
        {
            get => firstMarketPage.Text;
            set => firstMarketPage.Text = value;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string SecondMarketName
        {
            get => secondMarketPage.Text;
            set => secondMarketPage.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<MarketOrdersModel> FirstMarketOrders
        {
            get => _firstOrders;
            set
            {
                // Compares by reference, so assigning the same list again after changing its
                // contents does not push it to the view.
                if (_firstOrders != value)
                {
                    _firstOrders = value;
                    if (_firstMarket != null)
                        _firstMarket.Orders = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<MarketOrdersModel> SecondMarketOrders
        {
            get => _secondOrders;
            set
            {
                if (_secondOrders != value)
                {
                    _secondOrders = value;
                    if (_secondMarket != null)
                        _secondMarket.Orders = value;
                }
            }
        }
    }
}
