/*
 * A docking pane that lists a character's or corporation's contracts and shows the details and
 * item lists of the selected contract. The internal constructor stores the presenter, view model
 * and source, then applies styling and list-view event handlers; bindings to the view model are
 * set up only when the pane is first shown. The Contracts, OfferedItems and RequiredItems
 * properties are binding targets whose setters reload their list views. Selection changes,
 * hyperlink clicks and the refresh and price-estimate buttons are passed to the presenter, and the
 * view model's ContractUpdated event redraws a single row.
 */
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Contracts
{
    public partial class ContractsPane : DockContent
    {
        /// <summary>
        /// Builds the designer controls; the internal constructor chains here so those controls
        /// exist before it styles them or attaches handlers.
        /// </summary>
        private ContractsPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Placeholder text for the search box, which the designer also sets as its initial text;
        /// the filter handler ignores this exact value.
        /// </summary>
        private const string searchBoxDefault = "search";
        private ContractsPresenter _presenter;
        private ContractsViewModel _vm;
        private ContractSourceEnum _source;
        /// <summary>
        /// Contracts in these states are drawn dim gray by FormatRow and skip the per-cell coloring
        /// in FormatCell.
        /// </summary>
        private static readonly EsiSharp.ContractStatus[] ignore = [EsiSharp.ContractStatus.Deleted, EsiSharp.ContractStatus.Failed, EsiSharp.ContractStatus.Rejected, EsiSharp.ContractStatus.Reversed, EsiSharp.ContractStatus.Expired];
        protected override string GetPersistString()
        {
            // Adds the source so panes of different sources save distinct layout strings, e.g. the
            // base string followed by ";Corporation".
            return base.GetPersistString() + ";" + _source;
        }

        internal ContractsPane(ContractsPresenter presenter, ContractsViewModel viewModel, ContractSourceEnum source) : this()
        {
            _presenter = presenter;
            _vm = viewModel;
            _source = source;
            // Only the corporation source renames the tab and shows the force-sync checkbox, which
            // the designer hides.
            if (_source == ContractSourceEnum.Corporation)
            {
                this.TabText = "Corporate Contracts";
                this.forceEsiCheck.Visible = true;
            }

            SetStyle(Style.StyleManager.Get.CurrentStyleTable);

            contractsListView.FormatRow += ContractsListView_FormatRow;
            contractsListView.FormatCell += ContractsListView_FormatCell;
            contractsListView.HyperlinkClicked += ContractsListView_HyperlinkClicked;
            contractsListView.IsHyperlink += ContractsListView_IsHyperlink;

            // Uses the largest nonzero unit. Days print TotalDays rounded, so 1d 20h gives 1.83,
            // shown as "2d ago". Hours and minutes print the component only, so 3h 59m gives "3h
            // ago". Anything under a minute is shown in seconds.
            this.olvLastUpdatedColumn.AspectToStringConverter = delegate (object data)
            {
                if (data == null) return null;
                TimeSpan span = (TimeSpan)data;
                if (span.Days > 0)
                    return String.Format("{0:0}d ago", span.TotalDays);
                if (span.Hours > 0)
                    return String.Format("{0}h ago", span.Hours);
                if (span.Minutes > 0)
                    return String.Format("{0}m ago", span.Minutes);
                return String.Format("{0}s ago", span.Seconds);
            };

            this.olvExpires.AspectToStringConverter = delegate (object data)
            {
                if (data == null)
                {
                    return null;
                }
                // Custom TimeSpan formats drop the sign, so an already expired span gets a "- "
                // prefix. For example, 2d 3h 15m left gives "  2d 3h 15m ", and 1d 2h past gives
                // "- 1d 2h 0m".
                return (TimeSpan)data < TimeSpan.Zero ? string.Format("- {0:d'd 'h'h 'm'm'}", data) : string.Format("  {0:d'd 'h'h 'm'm '}", data);
            };
        }

        /// <summary>
        /// The in-game column always stays a link. A title cell stays a link only when its text is
        /// an absolute http or https URL, and clearing Url turns the link off for that cell.
        /// </summary>
        private void ContractsListView_IsHyperlink(object sender, IsHyperlinkEventArgs e)
        {
            if (e.Column == olvOpenInGameContractColumn)
            {
                return;
            }
            if (e.Column == olvTitleColumn)
            {
                if (!IsWebUrl(e.Text, out _))
                {
                    e.Url = null;
                }
            }
        }

        private static bool IsWebUrl(string text, out Uri uri)
        {
            return Uri.TryCreate(text, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        protected override void OnShown(EventArgs e)
        {
            // Bindings are created here instead of in the constructor, so _vm must already be set
            // by the internal constructor.
            BindModel(_vm);
        }

        private async void ContractsListView_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
        {
            if (e.Column == olvOpenInGameContractColumn)
            {
                // Marking the click handled before the await keeps the list view from running its
                // own link action for this cell.
                e.Handled = true;
                await _presenter.OpenInGameContract(e.Model as ContractModel);
            }
            else if (e.Column == olvTitleColumn)
            {
                e.Handled = true;
                // The URL is checked again before launching so that only http or https addresses
                // reach the shell. A Win32Exception from the launch, such as when no handler is
                // registered, is ignored.
                if (IsWebUrl(e.Url, out Uri uri))
                {
                    try
                    {
                        Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
                    }
                    catch (Win32Exception)
                    {
                    }
                }
            }
        }

        private void ContractsListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null)
            {
                return;
            }
            // The model is assumed to be a ContractModel. Rows with any other status turn on cell
            // formatting so that FormatCell runs for them.
            if (ignore.Contains((e.Model as ContractModel).Status))
            {
                e.Item.ForeColor = Color.DimGray;
            }
            else
            {
                e.UseCellFormatEvents = true;
            }
        }

        private void ContractsListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Model == null)
            {
                return;
            }
            if (e.Column == olvAmountColumn)
            {
                // Amount and security cells take their colors from the model, and all other cells
                // keep the row colors.
                e.SubItem.ForeColor = (e.Model as ContractModel).MoneyColor;
            }
            else if (e.Column == olvSecurityColumn)
            {
                e.SubItem.ForeColor = (e.Model as ContractModel).StartColor;
            }
        }

        private void SetStyle(StyleTable style)
        {
            this.BackColor = style.PaneBackColor;

            style.ObjectListViewStyle(this.contractsListView, false);
            // Sets a fixed row height after the shared list style is applied.
            this.contractsListView.RowHeight = 32;

            style.Button(this.refreshContractsButton);

            style.Checkbox(this.forceEsiCheck, false);

            style.InputField(this.searchBox);

            // Top Panel
            style.Label(this.lastModifiedLabel);
            style.Field(this.lastModified);
            style.Label(expiresLabel);
            style.Field(expires);
            style.Label(this.jitaSellValueLabel);
            style.Field(this.jitaSellValue);
            style.Label(this.locationCountLabel);
            style.Field(this.locationCount);
            style.Label(this.hangerItemsLabel);
            style.Field(this.hangarItems);

            // Contract Details Panel
            this.contractDetailsPanel.BackColor = style.PaneBackColor;
            style.SubTitle(this.contractTitleLabel);
            this.subTitleLabel.ForeColor = Color.DodgerBlue;
            style.Label(priceLabel);
            style.Field(price);
            style.Label(rewardLabel);
            style.Field(reward);
            style.Label(volumeLabel);
            style.Field(volume);
            style.Label(daysLabel);
            style.Field(days);
            style.Label(collateralLabel);
            style.Field(collateral);
            style.Label(buyoutLabel);
            style.Field(buyout);
            style.Label(issuerCharLabel);
            style.Field(issuingCorp);
            style.Label(issuerCorpLabel);
            style.Field(issuerChar);
            style.Label(issuerDelegationLabel);
            this.issuerDelegationLabel.ForeColor = Color.LightSkyBlue;
            style.Label(fromLabel);
            style.Field(from);
            style.Label(toLabel);
            style.Field(to);

            // Items Panels
            itemsPanel.BackColor = style.BackColor;
            style.Splitter(this.contractDetailsSplitter);
            style.Splitter(this.contractDetailsLowerSplitter);
            this.requiredItemsLayoutPanel.BackColor = style.TableHeaderBackColor;
            this.offeredItemsLayoutTable.BackColor = style.TableHeaderBackColor;
            style.Section(requiredItemsSectionLabel);
            style.ObjectListViewStyle(this.requiredListView, false);
            style.Splitter(this.itemsSplitter);
            style.Section(offeredItemsSection);
            style.ObjectListViewStyle(this.offeredListView, false);
            style.Button(this.estimateItemPricesButton);
        }

        private void BindModel(ContractsViewModel vm)
        {
            // The subscription is made here, so single-row refreshes start only once the pane has
            // been shown.
            this.contractsListView.Bind("EmptyListMsg", vm, "EmptyListMessage", true, null, null, false);
            vm.ContractUpdated += Vm_ContractUpdated;

            this.lastModified.Bind("Text", vm, "EsiLastUpdated", false, null, null, false);
            this.expires.Bind("Text", vm, "EsiExpires", false, null, null, false);
            this.forceEsiCheck.Bind("Checked", vm, "ForceEsiSync", false, null, null, true);

            // The list bindings target this pane's own properties, so each change in the view
            // model goes through the property setters below.
            this.Bind("Contracts", vm, "Contracts", true, null, null, false);
            this.contractTypeImage.Bind("Image", vm, "ContractImage", true, null, null, false);
            this.contractTitleLabel.Bind("Text", vm, "Title", false, null, null, false);
            this.subTitleLabel.Bind("Text", vm, "SubTitle", false, null, null, false);
            this.Bind("OfferedItems", vm, "ItemsOffered", true, null, null, false);
            this.Bind("RequiredItems", vm, "ItemsRequired", true, null, null, false);
            this.issuerChar.Bind("Text", vm, "IssuerChar", false, null, null, false);
            this.issuingCorp.Bind("Text", vm, "IssuerCorp", false, null, null, false);
            this.issuerDelegationLabel.Bind("Text", vm, "Delegation", false, null, null, false);

            // Money fields pass a grouped pattern with up to two decimals, volume allows one
            // decimal and days shows whole numbers.
            this.price.Bind("Text", vm, "Price", true, "#,0.##", string.Empty, false);
            this.reward.Bind("Text", vm, "Reward", true, "#,0.##", string.Empty, false);
            this.buyout.Bind("Text", vm, "Buyout", true, "#,0.##", string.Empty, false);
            this.collateral.Bind("Text", vm, "Collateral", true, "#,0.##", string.Empty, false);
            this.volume.Bind("Text", vm, "Volume", true, "#,0.#", string.Empty, false);
            this.days.Bind("Text", vm, "Days", true, "#", string.Empty, false);
            this.from.Bind("Text", vm, "FromLocation", false, null, null, false);
            this.to.Bind("Text", vm, "ToLocation", false, null, null, false);

            // The placeholder is set before TextChanged is attached, so setting it here does not
            // apply a filter.
            this.searchBox.Text = searchBoxDefault;
            this.searchBox.TextChanged += SearchBox_TextChanged;
            this.searchBox.GotFocus += SearchBox_GotFocus;
            this.searchBox.LostFocus += SearchBox_LostFocus;
            this.searchBox.KeyDown += SearchBox_KeyDown;
        }

        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Clearing the text raises TextChanged, which replaces the current filter with one
                // built from the empty text.
                searchBox.Text = null;
                e.Handled = true;
            }
        }

        private void SearchBox_LostFocus(object sender, EventArgs e)
        {
            // Puts the placeholder back only when the box is left empty or holds only whitespace.
            if (string.IsNullOrWhiteSpace(searchBox.Text))
            {
                searchBox.Text = searchBoxDefault;
            }
        }

        private void SearchBox_GotFocus(object sender, EventArgs e)
        {
            // Clears the placeholder on focus so typing does not add to the word "search".
            if (searchBox.Text == searchBoxDefault)
            {
                searchBox.Text = string.Empty;
            }
        }

        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            // Skipping the placeholder stops a restored "search" from filtering the list for that
            // word.
            if (this.searchBox.Text == searchBoxDefault)
            {
                return;
            }

            this.contractsListView.ModelFilter = TextMatchFilter.Contains(this.contractsListView, this.searchBox.Text);
        }

        private void Vm_ContractUpdated(ContractModel contract)
        {
            // Redraws only the changed contract's row instead of reloading the whole list.
            this.contractsListView.RefreshObject(contract);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ContractModel> Contracts
        {
            get => _contracts;
            set
            {
                _contracts = value;
                // Filters and selection are reset for each new list. The list is always re-sorted
                // newest issued first, which overrides the designer's ascending sort, and
                // BeginUpdate and EndUpdate hold off redraws during the reload.
                contractsListView.BeginUpdate();
                contractsListView.ResetColumnFiltering();
                contractsListView.SelectedIndex = -1;
                contractsListView.SetObjects(_contracts);
                contractsListView.Sort(olvDateIssuedColumn, SortOrder.Descending);
                contractsListView.AutoResizeColumns();
                contractsListView.EndUpdate();
            }
        }
        /// <summary>
        /// Reloads the offered-items list the same way as Contracts, but without sorting.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ContractItemModel> OfferedItems
        {
            get => _offered;
            set
            {
                _offered = value;
                offeredListView.BeginUpdate();
                offeredListView.ResetColumnFiltering();
                offeredListView.SelectedIndex = -1;
                offeredListView.SetObjects(_offered);
                offeredListView.AutoResizeColumns();
                offeredListView.EndUpdate();
            }
        }
        /// <summary>
        /// Reloads the required-items list the same way as OfferedItems.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ContractItemModel> RequiredItems
        {
            get => _required;
            set
            {
                _required = value;
                requiredListView.BeginUpdate();
                requiredListView.ResetColumnFiltering();
                requiredListView.SelectedIndex = -1;
                requiredListView.SetObjects(_required);
                requiredListView.AutoResizeColumns();
                requiredListView.EndUpdate();
            }
        }

        private List<ContractModel> _contracts;
        private List<ContractItemModel> _offered;
        private List<ContractItemModel> _required;

        private async void RefreshContractsButton_Click(object sender, EventArgs e)
        {
            // The button is disabled for each attempt. Because catch runs before finally, the
            // retry dialog appears while the button is still disabled. Finally then enables it,
            // and a retry disables it again. Only EsiException is handled here.
            while (true)
            {
                try
                {
                    refreshContractsButton.Enabled = false;
                    await _presenter.UpdateContracts(_source);
                    break;
                }
                catch (EsiException es)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, es) == DialogResult.Retry)
                        continue;
                    break;
                }
                finally
                {
                    refreshContractsButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Holds the last selection sent to the presenter, so repeated events for the same object
        /// are ignored.
        /// </summary>
        private ContractModel selectedModel;
        private async void contractsListView_SelectionChanged(object sender, EventArgs e)
        {
            if (contractsListView.SelectedObject == selectedModel)
            {
                return;
            }
            selectedModel = contractsListView.SelectedObject as ContractModel;
            // When the selection is cleared, null is passed on so the presenter can clear the
            // detail fields.
            await _presenter.ContractSelected(selectedModel, _vm);
        }

        /// <summary>
        /// Uses the same retry and disable pattern as the refresh button, for estimating item
        /// prices from this pane's source.
        /// </summary>
        private async void estimateItemPricesButton_Click(object sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    this.estimateItemPricesButton.Enabled = false;
                    await _presenter.EstiamteItemPrices(_source);
                    break;
                }
                catch (EsiException es)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, es) == DialogResult.Retry)
                        continue;
                    break;
                }
                finally
                {
                    this.estimateItemPricesButton.Enabled = true;
                }
            }
        }
    }
}
