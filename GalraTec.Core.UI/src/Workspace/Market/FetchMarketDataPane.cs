/*
 * Docking pane that downloads regional market orders through a presenter. The presenter-taking
 * constructor builds the controls, styles them and binds the region combo box to the presenter's
 * view model. The update button sends the combo's selected region id to the presenter's
 * FetchRegionOrders and offers a retry when it fails with an EsiException. Six region buttons,
 * hidden by the designer, share one click handler that maps the clicked button to a fixed region
 * id and writes progress, order count or error text into a label. Controls stay disabled while
 * their fetch is awaited.
 */
using System;
using System.Windows.Forms;
using EsiSharp;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Market
{
    public    partial class FetchMarketDataPane : DockContent
    {
        /// <summary>
        /// Set by the internal constructor; it supplies the view model for binding and the fetch
        /// operation used by both click handlers.
        /// </summary>
        private IFetchMarketDataPresenter _presenter;



        /// <summary>
        /// Private, so it runs only through the presenter constructor's chain, which creates the
        /// control fields before styling and binding use them.
        /// </summary>
        private FetchMarketDataPane()
        {
            InitializeComponent();
        }
        
        internal FetchMarketDataPane(IFetchMarketDataPresenter presenter)   : this()
        {
            _presenter = presenter;
            SetStyle(StyleManager.Get.CurrentStyleTable);
            BindModel(_presenter.FetchMarketDataViewModel);
        }

        private void SetStyle(GalraTec.Core.UI.Style.StyleTable style)
        {
            this.BackColor = style.PaneBackColor;
           style.Button(fetchTheForgeButton );
            style.Button(fetchMetropolisButton);
            style.Button(fetchHeimatarButton);
            style.Button(fetchTashMurkonButton  );
            style.Button(fetchDomainButton);
            style.Button(fetchPlacidButton);
            style.Field(regionCombo);
            regionCombo.FlatStyle = FlatStyle.Flat;
            style.Label(regionsLabel);
            style.Button(regionsUpdateButton);
 
      
        }

      

        private void BindModel(Market.FetchMarketDataViewModel vm)
        {
            // RegionModel items show RegionName in the list, and SelectedValue returns RegionId,
            // which the update handler casts to int.
            regionCombo.DisplayMember = "RegionName";
            regionCombo.ValueMember = "RegionId";
            regionCombo.Bind("DataSource", vm,  "RegionList" );
            regionCombo.Bind("SelectedValue", vm,  "SelectedRegion" );
            // When the user commits a choice, this writes the SelectedValue binding back to the
            // view model at once, so SelectedRegion follows the pick.
            regionCombo.SelectionChangeCommitted += (s    , e) => (s    as System.Windows.Forms.ComboBox).DataBindings["SelectedValue"].WriteValue();
      
        }

        async   void FetchRegionDataButton_Click

            (object sender, EventArgs e)
        {
            Button sendingButton = sender as Button;
            // Disabling the button stops repeat clicks from starting a second fetch for the same
            // region while one is awaited.
            sendingButton.Enabled = false;
             // These defaults remain when the sender is none of the six buttons, so the region
             // check below skips the fetch.
             int region = -1;
              string name = "(no region)";
            if (sender is Button b)
            {
                if (b == this.fetchTheForgeButton)
                {
                    region = 10000002;
                    name = "The Forge";
                }
                else   if (b == this.fetchMetropolisButton)
                {
                    region = 10000042;
                    name = "Metropolis";
                }
               else    if (b == this.fetchHeimatarButton)
                {
                    region = 10000030;
                    name = "Heimatar";
                }
               else    if (b == this.fetchTashMurkonButton)
                {
                    region = 10000020;
                    name = "Tash-Murkon";
                }
                else   if (b == this.fetchDomainButton)
                {
                    region = 10000043;
                    name = "Domain";
                }
                else   if (b == this.fetchPlacidButton)
                {
                    region = 10000048;
                    name = "Placid";
                }
            }
           if (region > -1)
            {
             
                // Example: clicking Heimatar sets region 10000030, the label first reads "Fetching
                // Heimatar region orders..." and then "Heimatar has N orders", with N being the
                // presenter's count.
                fetchTheForgeLabel.Text = "Fetching " + name + " region orders...";
                try
                {
              int num =  await   _presenter.FetchRegionOrders(region);
                fetchTheForgeLabel.Text = name +  $" has {num} orders" ;
                }
                catch (EsiException ex)
                {
                    // Only EsiException is caught, and its message goes to the label.
                    fetchTheForgeLabel.Text = name + " fetch failed: " + ex.Message;
                }
                finally
                {
                    sendingButton.Enabled = true;
                }
            }
            // This also re-enables the button when no region matched and no fetch ran.
            sendingButton.Enabled = true;
        }

        private async    void regionsUpdateButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, there is no id to send, so no fetch runs.
            if (regionCombo.SelectedIndex == -1) return;

            // The loop repeats the fetch while the user picks Retry in the error dialog, and it
            // breaks on success or on any other answer.
            while (true)
            {
                try
                {
                    regionCombo.Enabled = false;
                    regionsUpdateButton.Enabled = false;
                    await  _presenter.FetchRegionOrders((int) regionCombo.SelectedValue);
                    break;
                }
                catch (EsiException ex)
                {
                    DialogResult dr = EsiErrorUiHelper.RetryMessageBox(this, ex);
                    if (dr == DialogResult.Retry)
                    {
                        continue;
                    }
                    else
                        break;
                }
                finally
                {
                    // The finally block runs after every attempt, including one that will be
                    // retried, and the next pass disables the controls again at the top.
                    regionCombo.Enabled = true;
                    regionsUpdateButton.Enabled = true;
                }
            }
        }
    }
}
