/*
 * A docked pane that lists public contracts in a filterable, sortable table and shows the details,
 * offered items and required items of the selected contract. The constructor builds the designer
 * controls, forces handle creation and applies the current style. It then binds the controls to
 * the presenter's view model, which pushes whole lists through the Contracts, OfferedItems and
 * RequiredItems properties and single rows through its update events. Selection, hyperlink and
 * button actions go to the presenter asynchronously. Each button handler runs the same loop,
 * re-running its presenter call while the user chooses Retry after an EsiException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.Models;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.PublicContracts;

public partial class PublicContractsPane : DockContent
{
    /// <summary>
    /// Placeholder text shown in the search box while it is empty; while the box holds exactly this
    /// text, the current list filter is left unchanged.
    /// </summary>
    private const string searchBoxDefault = "search";
    private readonly PublicContractsPresenter _presenter;
    private readonly PublicContractsViewModel _vm;
    private List<PublicContractModel> _contracts;
    private static readonly ContractStatus[] ignore = [ContractStatus.Deleted,ContractStatus.Finished, ContractStatus.FinishedContractor,ContractStatus.FinishedIssuer,ContractStatus.InProgress];
    private List<PublicContractItemModel> _offered;
    private List<PublicContractItemModel> _required;

    /// <summary>
    /// Reading Handle creates each list view's native window, so dark-mode theming can be applied
    /// to it right after the designer controls exist.
    /// </summary>
    private PublicContractsPane()
    {
        InitializeComponent();
        DarkModeSupport.SetDarkModeExplorer(contractsListView.Handle);
        DarkModeSupport.SetDarkModeExplorer(requiredListView.Handle);
        DarkModeSupport.SetDarkModeExplorer(offeredListView.Handle);
    }

    /// <summary>
    /// Chains to the private constructor first, so every control exists before it is styled and
    /// bound. The reflected non-public CreateControl is invoked with true when found; otherwise the
    /// public overload is used.
    /// </summary>
    internal PublicContractsPane(PublicContractsPresenter presenter):this()
    {
        _presenter = presenter;
        var createControlMethod = GetType().GetMethod("CreateControl",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        // Mono's Control has no CreateControl(bool); its CreateControl() does the same here.
        if (createControlMethod != null) createControlMethod.Invoke(this, [true]); else CreateControl();
        // Styling runs before BindModel, so bound values are the first content the styled controls
        // show.
        SetStyle(StyleManager.Get.CurrentStyleTable);
        BindModel(_presenter.PublicContractsViewModel);
        contractsListView.UseHyperlinks = true;
        contractsListView.HyperlinkStyle.Normal.ForeColor = System.Drawing.Color.Aqua;
        contractsListView.HyperlinkStyle.Visited.ForeColor = System.Drawing.Color.Aqua;
        contractsListView.FormatRow += ContractsListView_FormatRow;
        contractsListView.FormatCell += ContractsListView_FormatCell;
        contractsListView.HyperlinkClicked += ContractsListView_HyperlinkClicked;

        // Whole days use TotalDays rounded to no decimals: 1 day 13 hours is 1.54 days and reads
        // "2d ago", while 2 hours 30 minutes reads "2h ago" and 45 seconds reads "45s ago".
        olvLastUpdatedColumn.AspectToStringConverter = data =>
        {
            var ts = (TimeSpan)data;
            if (ts.Days > 0)
                return $"{ts.TotalDays:0}d ago";
            if (ts.Hours > 0)
                return $"{ts.Hours}h ago";
            if (ts.Minutes > 0)
                return $"{ts.Minutes}m ago";
            return $"{ts.Seconds}s ago";
        };
        olvExpires.AspectToStringConverter = data =>
        {
            // A null aspect yields null so the cell stays blank instead of failing the cast.
            if (data == null) return null;
            var ts = (TimeSpan)data;
            // Custom TimeSpan formats drop the sign, so an expired contract gets a "- " prefix and
            // a live one two spaces to line up: 1 day 2 hours 3 minutes left reads "  1d 2h 3m ",
            // three hours past reads "- 0d 3h 0m".
            return ts < TimeSpan.Zero ? $"- {data:d'd 'h'h 'm'm'}" : $"  {data:d'd 'h'h 'm'm '}";
        };
    }

    private async void ContractsListView_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
    {
        // Marking the click handled stops the list view's own handling of the link, so only the
        // presenter acts on it; a row that is not a PublicContractModel is passed on as null.
        e.Handled = true;
        await _presenter.OpenInGameContract(e.Model as PublicContractModel);
    }

    private void ContractsListView_FormatRow(object sender, FormatRowEventArgs e)
    {
        if (e.Model == null) return;
        // FormatCell fires only when this is set per row, so the per-column colouring below
        // depends on it.
        e.UseCellFormatEvents = true;
    }

    private void ContractsListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Model == null) return;

        if (e.Column == olvAmountColumn)
        {
            // Only a strictly positive amount is green; zero and negative amounts are orange-red.
            // The two profit columns below follow the same rule.
            e.SubItem.ForeColor = (e.Model as PublicContractModel).Amount > 0
                ? System.Drawing.Color.LawnGreen
                : System.Drawing.Color.OrangeRed;
        }
        else if (e.Column == olvSecurityColumn)
        {
            // The security column takes its colour from the model's StartColor rather than a fixed
            // threshold.
            e.SubItem.ForeColor = (e.Model as PublicContractModel).StartColor;
        }
        else if (e.Column == olvJitaBuyColumn)
        {
            e.SubItem.ForeColor = (e.Model as PublicContractModel).JitaBuyProfit > 0
                ? System.Drawing.Color.LawnGreen
                : System.Drawing.Color.OrangeRed;
        }
        else if (e.Column == olvJitaSellColumn)
        {
            e.SubItem.ForeColor = (e.Model as PublicContractModel).JitaSellProfit > 0
                ? System.Drawing.Color.LawnGreen
                : System.Drawing.Color.OrangeRed;
        }

    }

    private void SetStyle(StyleTable style)
    {
        this.BackColor = style.PaneBackColor;

        {
            style.ObjectListViewStyle(contractsListView);
            // Only the main contracts list gets 32-pixel rows; the two item lists keep the style's
            // default height.
            contractsListView.RowHeight = 32;
            style.Button(refreshContractsButton);
            style.Button(resolveLocationsButton);
            style.Button(calcProfitsButton);
            style.InputField(searchBox);
            style.Label(lastModifiedLabel);
            style.Field(lastModified);
            style.Label(expiresLabel);
            style.Field(expires);
            style.Label(jitaSellValueLabel);
            style.Field(jitaSellValue);
            style.Label(locationCountLabel);
            style.Field(locationCount);
            style.Label(hangerItemsLabel);
            style.Field(hangarItems);
        }
        {
            contractDetailsPanel.BackColor = style.PaneBackColor;
            style.SubTitle(contractTitleLabel);
            subTitleLabel.ForeColor = System.Drawing.Color.DodgerBlue;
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
            issuerDelegationLabel.ForeColor = System.Drawing.Color.LightSkyBlue;
            style.Label(fromLabel);
            style.Field(from);
            style.Label(toLabel);
            style.Field(to);
        }
        {
            itemsPanel.BackColor = style.BackColor;
            style.Splitter(contractDetailsSplitter);
            style.Splitter(contractDetailsLowerSplitter);
        }
        {
            requiredItemsLayoutPanel.BackColor = style.TableHeaderBackColor;
            offeredItemsLayoutTable.BackColor = style.TableHeaderBackColor;
            style.Section(requiredItemsSectionLabel);
            style.ObjectListViewStyle(requiredListView);
            style.Splitter(itemsSplitter);
            style.Section(offeredItemsSection);
            style.ObjectListViewStyle(offeredListView);
        }
    }

    private void BindModel(PublicContractsViewModel vm)
    {
        // The list's empty message follows the view model, so status text can appear in an empty
        // table.
        contractsListView.Bind("EmptyListMsg", vm, nameof(vm.EmptyListMessage));

        vm.ContractUpdated += Vm_ContractUpdated;
        vm.ContractsUpdated += Vm_ContractsUpdated;

        lastModified.Bind(nameof(Control.Text), vm, nameof(vm.EsiLastUpdated), false);
        expires.Bind(nameof(Control.Text), vm, nameof(vm.EsiExpires), false);

        // The pane's own Contracts property is bound by name, so a new list from the view model
        // reaches the list view through that setter; OfferedItems and RequiredItems below work the
        // same way.
        this.Bind(nameof(Contracts), vm, nameof(vm.Contracts));

        contractTypeImage.Bind(nameof(contractTypeImage.Image), vm, nameof(vm.ContractImage));
        contractTitleLabel.Bind(nameof(contractTitleLabel.Text), vm, nameof(vm.Title), false);
        subTitleLabel.Bind(nameof(subTitleLabel.Text), vm, nameof(vm.SubTitle), false);

        this.Bind(nameof(OfferedItems), vm, nameof(vm.ItemsOffered));
        this.Bind(nameof(RequiredItems), vm, nameof(vm.ItemsRequired));

        issuerChar.Bind(nameof(Control.Text), vm, nameof(vm.IssuerChar), false);
        issuingCorp.Bind(nameof(Control.Text), vm, nameof(vm.IssuerCorp), false);
        issuerDelegationLabel.Bind(nameof(Control.Text), vm, nameof(vm.Delegation), false);
        // These numeric fields take a display format and show an empty string for null: a price of
        // 1234567.891 reads "1,234,567.89".
        price.Bind(nameof(Control.Text), vm, nameof(vm.Price), true, "#,0.##", string.Empty);
        reward.Bind(nameof(Control.Text), vm, nameof(vm.Reward), true, "#,0.##", string.Empty);
        buyout.Bind(nameof(Control.Text), vm, nameof(vm.Buyout), true, "#,0.##", string.Empty);
        collateral.Bind(nameof(Control.Text), vm, nameof(vm.Collateral), true, "#,0.##", string.Empty);
        volume.Bind(nameof(Control.Text), vm, nameof(vm.Volume), true, "#,0.#", string.Empty);
        // With the "#" format a value of 0 prints as an empty string, so zero days shows a blank
        // box.
        days.Bind(nameof(Control.Text), vm, nameof(vm.Days), true, "#", string.Empty);
        from.Bind(nameof(Control.Text), vm, nameof(vm.FromLocation), false);
        to.Bind(nameof(Control.Text), vm, nameof(vm.ToLocation), false);

        // The placeholder is set before the handlers are attached, so this assignment runs no
        // filtering or focus logic.
        searchBox.Text = searchBoxDefault;
        searchBox.TextChanged += SearchBox_TextChanged;
        searchBox.GotFocus += SearchBox_GotFocus;
        searchBox.LostFocus += SearchBox_LostFocus;
        searchBox.KeyDown += SearchBox_KeyDown;
    }

    private void SearchBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            // Clearing with Escape raises TextChanged with an empty string, which replaces the
            // filter; Handled stops further processing of the key.
            searchBox.Text = null;
            e.Handled = true;
        }
    }

    private void SearchBox_LostFocus(object sender, EventArgs e)
    {
        // Refills the placeholder only when the user left the box empty or whitespace, so a typed
        // search survives losing focus.
        if (string.IsNullOrWhiteSpace(searchBox.Text))
        {
            searchBox.Text = searchBoxDefault;
        }
    }

    private void SearchBox_GotFocus(object sender, EventArgs e)
    {
        // Clears the box only if it still shows the placeholder, so focusing into a real search
        // keeps it.
        if (searchBox.Text == searchBoxDefault)
        {
            searchBox.Text = string.Empty;
        }
    }

    private void SearchBox_TextChanged(object sender, EventArgs e)
    {
        if (searchBox.Text == searchBoxDefault) return;
        // Matches the typed text anywhere in the visible columns of each row, replacing any
        // earlier text filter.
        contractsListView.ModelFilter = TextMatchFilter.Contains(contractsListView, searchBox.Text);
    }

    private void Vm_ContractsUpdated(List<PublicContractModel> contracts)
    {
        // Only the listed objects are redrawn; a null list is ignored rather than refreshing
        // everything.
        if (contracts == null) return;
        contractsListView.RefreshObjects(contracts);
    }

    private void Vm_ContractUpdated(PublicContractModel contract)
    {
        contractsListView.RefreshObject(contract);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<PublicContractModel> Contracts
    {
        get => _contracts;
        set
        {
            // The whole reload runs inside BeginUpdate/EndUpdate so the list redraws once. Column
            // filters and selection are cleared, so they cannot hide or point at rows of the new
            // list. The rows are re-sorted by contract id descending each time.
            this._contracts = value;
            contractsListView.BeginUpdate();
            contractsListView.ResetColumnFiltering();
            contractsListView.SelectedIndex = -1;
            contractsListView.SetObjects(_contracts);
            contractsListView.Sort(olvContractIdColumn, SortOrder.Descending);
            contractsListView.AutoResizeColumns();
            contractsListView.EndUpdate();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<PublicContractItemModel> OfferedItems
    {
        get => _offered;
        set
        {
            // Same reload as Contracts but without a forced sort, so the designer's descending
            // sorting setting applies.
            _offered = value;
            offeredListView.BeginUpdate();
            offeredListView.ResetColumnFiltering();
            offeredListView.SelectedIndex = -1;
            offeredListView.SetObjects(_offered);
            offeredListView.AutoResizeColumns();
            offeredListView.EndUpdate();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<PublicContractItemModel> RequiredItems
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

    private async void RefreshContractsButton_Click(object sender, EventArgs e)
    {
        // The button stays disabled while the presenter call runs. The finally block re-enables it
        // on every pass, including one that continues for a retry, and the next pass disables it
        // again. Success or a non-Retry answer ends the loop.
        while (true)
        {
            try
            {
                refreshContractsButton.Enabled = false;
                await _presenter.RefreshContracts();
                break;
            }
            catch (EsiException esiException)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, esiException) == DialogResult.Retry) continue;
                break;
            }
            finally
            {
                refreshContractsButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Last selection passed to the presenter; it is null when nothing is selected.
    /// </summary>
    private PublicContractModel selectedModel;

    private async void contractsListView_SelectionChanged(object sender, EventArgs e)
    {
        // SelectionChanged can fire without the selected object changing; comparing with the
        // cached model avoids repeating the presenter call. Clearing the selection still sends
        // null once.
        if (contractsListView.SelectedObject == selectedModel) return;
        selectedModel = contractsListView.SelectedObject as PublicContractModel;

        await _presenter.ContractSelected(selectedModel);
    }

    private async void resolveLocationsButton_Click(object sender, EventArgs e)
    {
        // Same retry loop as refreshing contracts, around location resolution.
        while (true)
        {
            try
            {
                resolveLocationsButton.Enabled = false;
                await _presenter.ResolveLocations();
                break;
            }
            catch (EsiException esiException)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, esiException) == DialogResult.Retry) continue;
                break;
            }
            finally
            {
                resolveLocationsButton.Enabled = true;
            }
        }
    }

    private async void calcProfitsButton_Click(object sender, EventArgs e)
    {
        // Same retry loop again, around profit calculation.
        while (true)
        {
            try
            {
                calcProfitsButton.Enabled = false;
                await _presenter.CalculateProfits();
                break;
            }
            catch (EsiException esiException)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, esiException) == DialogResult.Retry) continue;
                break;
            }
            finally
            {
                calcProfitsButton.Enabled = true;
            }
        }
    }
}
