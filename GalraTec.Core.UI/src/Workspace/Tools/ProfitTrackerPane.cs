/*
 * Hosts a dockable pane with four tabs (profit tracker tree, acquisitions list, consumption list,
 * accounting groups tree) that shows lists from a presenter's view model and forwards user actions
 * back to that presenter. The constructor styles the controls and wires the tree child getters,
 * drag-and-drop and expand handlers. The tracker tab is bound when the pane is first shown, and
 * each other tab is bound the first time it is selected. Each Bind call links a list property
 * below to the view-model member of the same name. Each property setter resets filtering and
 * selection, loads the rows, sorts them and resizes the columns. Button handlers await presenter
 * calls and repeat them on EsiException while the user chooses Retry, and the search boxes apply a
 * text filter to the matching list.
 */
using BrightIdeasSoftware;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.Models;
using System.ComponentModel;
using GalraTec.Controls;
using WeifenLuo.WinFormsUI.Docking;
using EsiSharp;

namespace GalraTec.Core.UI.Workspace.Tools;

public class ProfitTrackerPane : DockContent
{
    /// <summary>
    /// The button, selection, edit and drop handlers below call into this presenter, and its
    /// TrackerViewModel is the source of every Bind call. Only the internal constructor sets it;
    /// the private constructor leaves it unassigned.
    /// </summary>
    readonly ProfitTrackerPresenter _presenter;

    /// <summary>
    /// Backing fields for the list properties below. Each holds the last list assigned to its
    /// property, which the getter returns.
    /// </summary>
    List<IngressModel>? _acquisitions;
    List<EgressModel>? _egressJournal;
    List<AccountingGroupTreeNode>? _groups;
    List<LoyaltyPointModel>? _providers;
    List<ProfitItemTreeNode>? _profitJournal;
    List<LoyaltyOfferModel>? _offers;

    /// <summary>
    /// The last tracker selection passed to the presenter. lpListView_SelectionChanged compares
    /// against it to skip repeated events for the same object. It is null when nothing is selected
    /// or the row is not a LoyaltyPointModel.
    /// </summary>
    LoyaltyPointModel? selectedModel;
    /// <summary>
    /// Plays the same role for the acquisitions list selection in lpItemsListView_SelectionChanged.
    /// </summary>
    LoyaltyOfferModel? itemModel;

    /// <summary>
    /// This parameterless constructor only creates the controls and leaves _presenter unassigned.
    /// The internal constructor chains to it first.
    /// </summary>
    private ProfitTrackerPane()
    {
        InitializeComponent();
    }

    /// <summary>
    /// InitializeComponent has already run through this(), so every control exists before the
    /// styling and wiring below.
    /// </summary>
    internal ProfitTrackerPane(ProfitTrackerPresenter presenter) : this()
    {
        _presenter = presenter;

         // Applies the style table that is current when the pane is constructed.
         SetStyle(StyleManager.Get.CurrentStyleTable);

        // Raising this lets the column filter menu build its distinct values from up to a million
        // rows.
        acquisitionsListView.FilterMenuBuildStrategy.MaxObjectsToConsider = 1000000;
        egressListView.FilterMenuBuildStrategy.MaxObjectsToConsider = 1000000;

        // accounting tree
        groupsTreeView.CanExpandGetter = x => (x is AccountingGroupTreeNode node) && node.HasChildren && node.Children.Count > 0;
        // A row that is not an AccountingGroupTreeNode yields null children. CanExpandGetter above
        // keeps such rows, and nodes with an empty Children list, from showing an expander.
        groupsTreeView.ChildrenGetter = delegate (object x)
        {
            var model = x as AccountingGroupTreeNode;

            if (model == null)
            {
                return null;
            }

            return model.Children;
        };
        // Dragging and dropping are enabled here. The actual rules are in
        // GroupsTreeView_ModelCanDrop and GroupsTreeView_ModelDropped.
        groupsTreeView.IsSimpleDragSource = true;
        groupsTreeView.IsSimpleDropSink = true;
        groupsTreeView.ModelCanDrop += GroupsTreeView_ModelCanDrop;
        groupsTreeView.ModelDropped += GroupsTreeView_ModelDropped;
        // Both trees share these expand and collapse handlers, which resize the columns after the
        // visible rows change.
        groupsTreeView.Expanded += TreeView_Expanded;
        groupsTreeView.Collapsed += TreeView_Collapsed;

        // tracker tree
        trackerTreeView.CanExpandGetter = x => (x is ProfitItemTreeNode node) && node.HasChildren && node.Children.Count > 0;
        // Uses the same getter shape as the groups tree, typed to ProfitItemTreeNode.
        trackerTreeView.ChildrenGetter = delegate (object x)
        {
            var model = x as ProfitItemTreeNode;

            if (model == null)
            {
                return null;
            }

            return model.Children;
        };
        trackerTreeView.Expanded += TreeView_Expanded;
        trackerTreeView.Collapsed += TreeView_Collapsed;

        // Tab selection triggers the deferred binding of the non-tracker pages.
        tabHost.Selected += TabHost_Selected;
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);

        // Form.Shown is raised only the first time the form is shown, so the tracker search
        // handlers are attached once.
        this.BindModel(_presenter.TrackerViewModel);
    }

    /// <summary>
    /// Runs the expensive initialization once per tab the first time it is
    /// selected, so the initial pane show does not block on populating
    /// egress/acquisitions with potentially thousands of rows.
    /// </summary>
    readonly HashSet<TabPage> _tabInitialized = new();

    /// <summary>
    /// The tracker page is bound in OnShown. Only the other three pages are bound here, once each.
    /// </summary>
    void TabHost_Selected(object? sender, TabControlEventArgs e)
    {
        // The set is keyed by TabPage instance, so each page is bound at most once while the pane
        // exists.
        if (_tabInitialized.Contains(e.TabPage))
            return;

        // The page is marked before its bind runs. If the bind throws, the page stays marked and
        // is not bound again on a later selection.
        _tabInitialized.Add(e.TabPage);

        // These are independent ifs. The tracker page matches none of them, so selecting it only
        // records it in the set.
        if (e.TabPage == acquisitionsPage)
            this.BindAcquisitionsPage(_presenter.TrackerViewModel);
        if (e.TabPage == egressPage)
            this.BindEgressPage(_presenter.TrackerViewModel);
        if (e.TabPage == groupsPage)
            this.BindGroupsPage(_presenter.TrackerViewModel);
    }

    /// <summary>
    /// Links AccountingGroups to the view model and then attaches the shared search handlers. The
    /// set check in TabHost_Selected keeps these handlers from being attached twice.
    /// </summary>
    void BindGroupsPage(ProfitTrackerViewModel vm)
    {
        this.Bind(nameof(AccountingGroups), vm, nameof(AccountingGroups));
        groupsSearchBox.TextChanged += SearchBox_TextChanged;
        groupsSearchBox.KeyDown += SearchBox_KeyDown;
    }

    /// <summary>
    /// Follows the same order as BindGroupsPage, for the acquisitions list and its search box.
    /// </summary>
    void BindAcquisitionsPage(ProfitTrackerViewModel vm)
    {
        this.Bind(nameof(Acquisitions), vm, nameof(Acquisitions));
        acquisitionsSearchBox.TextChanged += SearchBox_TextChanged;
        acquisitionsSearchBox.KeyDown += SearchBox_KeyDown;
    }

    /// <summary>
    /// Follows the same order as BindGroupsPage, for the consumption list and its search box.
    /// </summary>
    void BindEgressPage(ProfitTrackerViewModel vm)
    {
        this.Bind(nameof(EgressJournal), vm, nameof(EgressJournal));
        egressSearchBox.TextChanged += SearchBox_TextChanged;
        egressSearchBox.KeyDown += SearchBox_KeyDown;
    }

    /// <summary>
    /// Only LoyaltyOfferModel rows are formatted. Any missing price turns the row yellow.
    /// </summary>
    private void CalcListView_FormatRow(object? sender, FormatRowEventArgs e)
    {
        // Rows of any other type keep their default colours.
        if ( e.Model is not LoyaltyOfferModel p )
        {
            return;
        }

        // The check is strictly greater than zero, so a MissingPrice of zero or below leaves the
        // row's colour unchanged.
        if( p.MissingPrice > 0 )
        {
            e.Item.ForeColor = Color.Yellow;
        }
    }

    /// <summary>
    /// For these two columns on an LpPriceModel row, a single click starts the edit. Handled stops
    /// the default click handling.
    /// </summary>
    private void PricesListView_CellClick(object? sender, CellClickEventArgs e)
    {
        if(e.Column == egressQuantityColumn || e.Column == egressOwnerColumn )
        {
            if( e.Model is LpPriceModel )
            {
                egressListView.StartCellEdit(e.Item, e.ColumnIndex);
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// An edit is ignored when it is cancelled, belongs to another column, is negative, or equals
    /// the old value. Only then is the model written and handed to the presenter.
    /// </summary>
    private async void PricesListView_CellEditFinished(object? sender, CellEditEventArgs e)
    {
        if(e.Cancel)
        {
            return;
        }

        if(e.Column != egressQuantityColumn && e.Column != egressOwnerColumn )
        {
            return;
        }

        // Convert.ToDecimal turns a null object into 0. For example, an empty old cell edited to 0
        // gives oldValue 0 and newValue 0, and the equality check below returns early.
        decimal newValue = Convert.ToDecimal(e.NewValue);
        decimal oldValue = Convert.ToDecimal(e.Value);

        if( newValue < 0 )
        {
            return;
        }

        if( newValue == oldValue )
        {
            return;
        }

        // The cell text is set before the await, so the new value shows while the presenter works.
        // UpdateObject below then redraws the row from the model.
        e.ListViewItem.GetSubItem(e.SubItemIndex).Text = newValue.ToString();

        LpPriceModel? model = e.RowObject as LpPriceModel;

        if( e.Column == egressQuantityColumn)
        {
             model.Price = (double)newValue;
        }
        else
        {
            // The (int) cast truncates, so 2.75 would become 2. The editor for this column has no
            // decimal places.
            model.Quantity = (int)newValue;
        }

        // The presenter call finishes before the row is redrawn, so UpdateObject shows whatever
        // state the presenter left in the model.
        await _presenter.LpPriceModelChanged(model);

        // SuspendLayout and ResumeLayout wrap the row refresh and the column resize so that they
        // lay out together.
        egressListView.SuspendLayout();
        egressListView.UpdateObject(model);
        egressListView.AutoResizeColumns();
        egressListView.ResumeLayout();
    }

    /// <summary>
    /// The editor's range is 0 to 100,000,000, and assigning Value outside that range throws, so a
    /// stored value above the maximum fails here. A null value starts the editor at 0. Quantity
    /// gets two decimal places and the other editable column gets none.
    /// </summary>
    private void PricesListView_CellEditStarting(object? sender, CellEditEventArgs e)
    {
        // Setting Cancel stops an editor from opening in every other column, so only these two
        // columns can be edited.
        if(e.Column != egressQuantityColumn && e.Column != egressOwnerColumn )
        {
            e.Cancel = true;
            return;
        }

        decimal val = (Convert.ToDecimal(e.Value ?? 0));

        var ctrl = new NumericUpDown();
        // The styling runs before the bounds are set, so the centring below uses whatever control
        // height the styling leaves.
        StyleManager.CurrentStyle.Field(ctrl);
        ctrl.BorderStyle = BorderStyle.FixedSingle;

        ctrl.Bounds = e.CellBounds;
        // This centres the editor in the cell and widens it by 10 px on each side. For example, a
        // 25 px cell and a 23 px control give a top offset of (25 - 23) / 2 + 1 = 2.
        ctrl.Top += (e.CellBounds.Height - ctrl.Height) / 2 + 1;
        ctrl.Left -= 10;
        ctrl.Width += 20;
        ctrl.TextAlign = HorizontalAlignment.Center;
        // The other editable column gets no decimal places, which matches the (int) cast in
        // CellEditFinished.
        ctrl.DecimalPlaces = e.Column == egressQuantityColumn ? 2 : 0;
        ctrl.Increment = 1;
        // A minimum of 0 matches the CellEditFinished check that drops negative values.
        ctrl.Minimum = 0;
        ctrl.Maximum = 100000000;
        ctrl.Value = val;

        // Assigning e.Control makes the list host this control as the cell editor. Its value comes
        // back as e.NewValue in CellEditFinished.
        e.Control = ctrl;
    }

    /// <summary>
    /// Makes one style call for each control, by its role. A control added in the designer needs
    /// its own call here to pick up the style.
    /// </summary>
    void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;

        style.Title(titleLabel);
        style.Button(updateButton);
        style.InputField(trackerSearchBox);
        style.TreeListViewStyle(trackerTreeView);

        style.Splitter(trackerSplitter);

        style.ObjectListViewStyle(offersListView);
        style.InputField(offersSearchBox);
        style.Section(offersCorpLabel);
        style.Label(offersUpdatedLabel);
        style.Field(offersUpdated);
        style.Label(offersExpiresLabel);
        style.Field(offersExpires);
        style.Button(updateOffersButton);
        style.Button(calcProfitsButton);

        style.InputField(acquisitionsSearchBox);
        style.ObjectListViewStyle(acquisitionsListView);

        style.Splitter(itemsDetailsSplitter);

        style.SubTitle(itemTypeLabel);
        style.ObjectListViewStyle(itemProvidersListView);
        style.ObjectListViewStyle(egressListView);

        style.InputField(egressSearchBox);

        style.TreeListViewStyle(groupsTreeView);
        style.InputField(groupsSearchBox);

        style.TabHost(tabHost);
    }

    /// <summary>
    /// OnShown calls this, so the tracker page is bound without any tab selection. The other pages
    /// wait for TabHost_Selected.
    /// </summary>
    void BindModel(ProfitTrackerViewModel vm)
    {
        this.Bind(nameof(ProfitJournal), vm, nameof(ProfitJournal));

        // The empty message is bound on the tree control and not on the pane. This lets the view
        // model change the text shown when the tree has no rows.
        trackerTreeView.Bind(nameof(MySearchAllTreeView.EmptyListMsg), vm, nameof(MySearchAllTreeView.EmptyListMsg));

        trackerSearchBox.TextChanged += SearchBox_TextChanged;
        trackerSearchBox.KeyDown += SearchBox_KeyDown;
    }

    /// <summary>
    /// Clearing the text raises TextChanged, which removes the filter. SuppressKeyPress stops the
    /// key from reaching the box.
    /// </summary>
    void SearchBox_KeyDown(object? sender, KeyEventArgs e)
    {
        // Only Escape is handled here. Every other key reaches the box as usual.
        if (e.KeyCode == Keys.Escape)
        {
            (sender as TextBox)!.Text = null;
            e.SuppressKeyPress = true;
            e.Handled = true;
        }
    }

    /// <summary>
    /// Each search box maps to its own list. Any other box gets no filter.
    /// </summary>
    void SearchBox_TextChanged(object? sender, EventArgs e)
    {
       if (sender is not TextBox tb)
       {
            return;
       }

       // Each arm compares by reference against a designer field. The tree views fit the
       // ObjectListView? result type, so one assignment below covers both the trees and the lists.
       var ctrl = tb switch
       {
            TextBox t when t == groupsSearchBox => groupsTreeView,
            TextBox t when t == trackerSearchBox => trackerTreeView,
            TextBox t when t == acquisitionsSearchBox => acquisitionsListView,
            TextBox t when t == egressSearchBox => egressListView,
            _ => (ObjectListView?)null
       };

        if (ctrl == null)
        {
            return;
        }

        // Each assignment replaces the previous text filter, rebuilt from the whole box text on
        // every change. Column filters from the header menu are reset separately by the list
        // setters.
        ctrl.AdditionalFilter = TextMatchFilter.Contains(ctrl, tb.Text);
    }

    /// <summary>
    /// Redraws one offer row in place without reloading the list.
    /// </summary>
    void Vm_OfferUpdated(LoyaltyOfferModel model)
    {
        offersListView.RefreshObject(model);
    }

    /// <summary>
    /// Redraws one tracker row in place, and that model must be an object already shown in the
    /// tree.
    /// </summary>
    void Vm_ModelUpdated(LoyaltyPointModel model)
    {
        trackerTreeView.RefreshObject(model);
    }

    /// <summary>
    /// The button stays disabled while the retry box is open. It is re-enabled in finally on every
    /// pass, then disabled again when a retry starts. Exceptions other than EsiException are not
    /// caught here.
    /// </summary>
    async void UpdateButton_Click(object sender, EventArgs e)
    {
        while ( true )
        {
            try
            {
                updateButton.Enabled = false;
                // After a successful call the break leaves the loop, and finally still runs and
                // re-enables the button.
                await _presenter.BuildInitialJournals();
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                {
                    continue;
                }
                break;
            }
            finally
            {
                updateButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Uses the same retry loop as UpdateButton_Click, here for loyalty offers. The offers button
    /// is disabled during each attempt and re-enabled in finally.
    /// </summary>
    async void UpdateOffersButton_Click(object sender, EventArgs e)
    {
        while ( true )
        {
            try
            {
                updateOffersButton.Enabled = false;
                // This passes null when nothing is selected or when the selected row is not a
                // LoyaltyPointModel.
                await _presenter.UpdateLoyaltyOffers(trackerTreeView.SelectedObject as LoyaltyPointModel);
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                {
                    continue;
                }
                break;
            }
            finally
            {
                updateOffersButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Each list setter resets column filters and selection before SetObjects, so filters and a
    /// selection from the old list don't apply to the new one. It then re-sorts ascending by id.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<IngressModel>? Acquisitions
    {
        get => _acquisitions;
        set
        {
            _acquisitions = value;

            // BeginUpdate and EndUpdate hold back redrawing until the reset, load, sort and resize
            // are all done.
            acquisitionsListView.BeginUpdate();
            acquisitionsListView.ResetColumnFiltering();
            acquisitionsListView.SelectedIndex = -1;
            acquisitionsListView.SetObjects(_acquisitions);
            // This ascending sort on acqIdColumn runs after every load and replaces any sort the
            // user chose on the old list.
            acquisitionsListView.Sort(acqIdColumn, SortOrder.Ascending);
            // The columns are resized after loading and sorting, so the widths fit the new rows.
            acquisitionsListView.AutoResizeColumns();
            acquisitionsListView.EndUpdate();
        }
    }

    /// <summary>
    /// Hidden keeps the designer from writing this property into InitializeComponent. The setter
    /// follows the same order as Acquisitions and sorts on egressIdColumn.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<EgressModel>? EgressJournal
    {
        get => _egressJournal;
        set
        {
            _egressJournal = value;

            egressListView.BeginUpdate();
            egressListView.ResetColumnFiltering();
            egressListView.SelectedIndex = -1;
            egressListView.SetObjects(_egressJournal);
            egressListView.Sort(egressIdColumn, SortOrder.Ascending);
            egressListView.AutoResizeColumns();
            egressListView.EndUpdate();
        }
    }

    /// <summary>
    /// The tree version uses Roots in place of SetObjects and wraps the work in SuspendLayout and
    /// ResumeLayout rather than BeginUpdate and EndUpdate.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<AccountingGroupTreeNode>? AccountingGroups
    {
        get => _groups;
        set
        {
            // The tree is collapsed and deselected only when it has rows. Old roots are cleared
            // and filters reset before the new roots are set.
            groupsTreeView.SuspendLayout();

            if (groupsTreeView.Items.Count > 0)
            {
                groupsTreeView.SelectedIndex = -1;
                groupsTreeView.CollapseAll();
            }

            groupsTreeView.ClearObjects();
            groupsTreeView.ResetColumnFiltering();

            _groups = value;
            groupsTreeView.Roots = _groups;
            // groupsSortColumn is not in the displayed columns. It serves only as the sort key
            // through its SortOrder aspect.
            groupsTreeView.Sort(groupsSortColumn, SortOrder.Ascending);

            groupsTreeView.AutoResizeColumns();
            groupsTreeView.ResumeLayout();
        }
    }

    /// <summary>
    /// Follows the Acquisitions setter order and sorts ascending by corporation.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<LoyaltyPointModel>? ItemProviders
    {
        get => _providers;
        set
        {
            _providers = value;

            itemProvidersListView.BeginUpdate();
            itemProvidersListView.ResetColumnFiltering();
            itemProvidersListView.SelectedIndex = -1;
            itemProvidersListView.SetObjects(_providers);
            itemProvidersListView.Sort(providerCorporationColumn, SortOrder.Ascending);

            itemProvidersListView.AutoResizeColumns();
            itemProvidersListView.EndUpdate();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<ProfitItemTreeNode>? ProfitJournal
    {
        get => _profitJournal;
        set
        {
            _profitJournal = value;

            // Like AccountingGroups, it collapses and deselects only when rows exist, but the work
            // is wrapped in BeginUpdate and EndUpdate.
            trackerTreeView.BeginUpdate();

            if (trackerTreeView.Items.Count > 0)
            {
                trackerTreeView.SelectedIndex = -1;
                trackerTreeView.CollapseAll();
            }

            trackerTreeView.ClearObjects();
            trackerTreeView.ResetColumnFiltering();
            trackerTreeView.Roots = _profitJournal;
            // After the roots are set, they are sorted ascending by trackerIdColumn.
            trackerTreeView.Sort(trackerIdColumn, SortOrder.Ascending);

            trackerTreeView.AutoResizeColumns();
            trackerTreeView.EndUpdate();
        }
    }

    /// <summary>
    /// Follows the Acquisitions setter order and sorts ascending by LP cost.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<LoyaltyOfferModel>? Offers
    {
        get => _offers;
        set
        {
            _offers = value;

            offersListView.BeginUpdate();
            offersListView.ResetColumnFiltering();
            offersListView.SelectedIndex = -1;
            offersListView.SetObjects(_offers);
            offersListView.Sort(offerLpCostColumn, SortOrder.Ascending);

            offersListView.AutoResizeColumns();
            offersListView.EndUpdate();

        }
    }

    /// <summary>
    /// Selection events that don't change the selected object are skipped. The button state is
    /// updated only after the presenter returns.
    /// </summary>
    async void lpListView_SelectionChanged(object? sender, EventArgs e)
    {
        // This compares the raw selected object with the stored model. For example, when a row
        // that is not a LoyaltyPointModel is selected, selectedModel becomes null, so a second
        // event for that same row does not match and ModelSelected(null) runs again.
        if (trackerTreeView.SelectedObject == selectedModel)
        {
            return;
        }

        selectedModel = trackerTreeView.SelectedObject as LoyaltyPointModel;

        // The await hands control back to the UI thread, so another selection event can run and
        // change selectedModel before this call finishes.
        await _presenter.ModelSelected(selectedModel);

        calcProfitsButton.Enabled = selectedModel != null;
    }

    /// <summary>
    /// A retry calls CalculateProfits again. The button stays disabled until each attempt ends.
    /// </summary>
    async void calcProfitsButton_Click(object? sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                calcProfitsButton.Enabled = false;
                // No selection is passed here. The tracker selection reaches the presenter only
                // through ModelSelected.
                await _presenter.CalculateProfits();
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                {
                    continue;
                }
                break;
            }
            finally
            {
                calcProfitsButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Each retry reads the selection again. Declining the retry ends the loop without rethrowing.
    /// </summary>
    async void lpItemsListView_SelectionChanged(object sender, EventArgs e)
    {
        // Applies the same reference check as the tracker handler, this time against itemModel.
        if (acquisitionsListView.SelectedObject == itemModel)
        {
            return;
        }

        while (true)
        {

            itemModel = acquisitionsListView.SelectedObject as LoyaltyOfferModel;

            try
            {

                // An EsiException that the user does not retry is swallowed, and the break below
                // ends the loop. Other exception types leave this async void handler.
                await _presenter.ItemSelected(itemModel);
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                {
                    continue;
                }
            }

            break;
        }
    }

    /// <summary>
    /// Only the first dragged model is used. The same-group rule from ModelCanDrop is checked again
    /// here before the presenter moves the member.
    /// </summary>
    void GroupsTreeView_ModelDropped(object? sender, ModelDropEventArgs e)
    {
        // A drop from or onto a row that is not a group node sets None and stops.
        if (e.SourceModels?[0] is not AccountingGroupTreeNode src || e.TargetModel is not AccountingGroupTreeNode tgt)
        {
            e.Effect = DragDropEffects.None;
            return;
        }

        if (tgt.GroupId == src.GroupId)
        {
            e.Effect = DragDropEffects.Scroll; // flag
            e.InfoMessage = "Can only move a member between groups";
            return;
        }

        _presenter.MoveAccountingGroupMember(src, tgt);
        // All roots are refreshed, because a move changes both the source group and the target
        // group.
        groupsTreeView.UpdateObjects((System.Collections.ICollection)_groups!);
    }

    /// <summary>
    /// Only members can be dragged. A group node has a null MemberId and is refused. Only the
    /// result that includes Move allows the drop.
    /// </summary>
    void GroupsTreeView_ModelCanDrop(object? sender, ModelDropEventArgs e)
    {
        if (e.SourceModels?[0] is not AccountingGroupTreeNode src || e.TargetModel is not AccountingGroupTreeNode tgt)
        {
            e.Effect = DragDropEffects.None;
            return;
        }


        if (src.MemberId == null)
        {
            e.Effect = DragDropEffects.None;
            e.InfoMessage = "Cannot move a group";
            return;
        }

        // Any target that shares the source's GroupId is refused. This covers the member's own
        // group node and every sibling member.
        if (tgt.GroupId == src.GroupId)
        {
            e.Effect = DragDropEffects.Scroll; // flag
            e.InfoMessage = "Can only move a member between groups";
            return;
        }
        // Every refusal above sets None or Scroll alone, so only this path includes Move.
        e.Effect = DragDropEffects.Move | DragDropEffects.Scroll;
    }

    /// <summary>
    /// Expanding or collapsing changes which rows are visible, so column widths are recomputed.
    /// </summary>
    void TreeView_Collapsed(object? sender, TreeBranchCollapsedEventArgs e)
    {
        (sender as MySearchAllTreeView)!.AutoResizeColumns();
    }
    /// <summary>
    /// Applies the same resize as on collapse. The constructor attaches both handlers to both
    /// trees.
    /// </summary>
    void TreeView_Expanded(object? sender, TreeBranchExpandedEventArgs e)
    {
        (sender as MySearchAllTreeView)!.AutoResizeColumns();
    }

    /// <summary>
    /// Disposes the designer components. The base class then disposes the child controls.
    /// </summary>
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
    /// Creates every control and sets its docking, columns and aspect names, and attaches the click
    /// and selection handlers that the constructor does not wire. Each AspectName must match a
    /// property name on the row models, because ObjectListView reads cell values by those names.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        trackerSplitter = new Splitter();
        warehouseLayoutPanel = new TableLayoutPanel();
        calcProfitsButton = new Button();
        offersCorpLabel = new Label();
        offersSearchBox = new TextBox();
        offersExpiresLabel = new Label();
        offersUpdated = new TextBox();
        offersUpdatedLabel = new Label();
        offersExpires = new TextBox();
        updateOffersButton = new Button();
        corpImage = new PictureBox();
        trackerDetailsPanel = new Panel();
        offersListView = new FastObjectListView();
        offerTypeColumn = new OLVColumn();
        offerQuantityColumn = new OLVColumn();
        offerLpCostColumn = new OLVColumn();
        offerIskCostColumn = new OLVColumn();
        offerJitaBuyProfitColumn = new OLVColumn();
        offerJitaSellProfitColumn = new OLVColumn();
        offerLpValueSellColumn = new OLVColumn();
        offerRequiredColumn = new OLVColumn();
        offerAkCostColumn = new OLVColumn();
        trackerTreeView = new MySearchAllTreeView();
        trackerIdColumn = ((OLVColumn)(new OLVColumn()));
        trackerDateColumn = ((OLVColumn)(new OLVColumn()));
        trackerNameColumn = ((OLVColumn)(new OLVColumn()));
        trackerBuyerColumn = ((OLVColumn)(new OLVColumn()));
        trackerSellerColumn = ((OLVColumn)(new OLVColumn()));
        trackerQuantityColumn = ((OLVColumn)(new OLVColumn()));
        trackerCostColumn = ((OLVColumn)(new OLVColumn()));
        trackerRevenueColumn = ((OLVColumn)(new OLVColumn()));
        trackerTaxColumn = ((OLVColumn)(new OLVColumn()));
        trackerProfitColumn = ((OLVColumn)(new OLVColumn()));
        trackerContextIdColumn = ((OLVColumn)(new OLVColumn()));
        trackerContextTypeColumn = ((OLVColumn)(new OLVColumn()));
        trackerStatusColumn = ((OLVColumn)(new OLVColumn()));
        trackerSearchBox = new TextBox();
        updateButton = new Button();
        titleLayoutPanel = new TableLayoutPanel();
        pictureBox1 = new PictureBox();
        titleLabel = new Label();
        topPanel = new Panel();
        tableLayoutPanel1 = new TableLayoutPanel();
        tabHost = new TabControlPlus();
        trackerPage = new TabPage();
        acquisitionsPage = new TabPage();
        acquisitionsListView = new FastObjectListView();
        acqIdColumn = new OLVColumn();
        acqTypeColumn = new OLVColumn();
        acqQuantityColumn = new OLVColumn();
        acqOwnerColumn = new OLVColumn();
        acqContextIdColumn = new OLVColumn();
        acqUnitCostColumn = new OLVColumn();
        acqUnitTaxColumn = new OLVColumn();
        acqDateColumn = new OLVColumn();
        acqContextTypeColumn = new OLVColumn();
        acqStatusColumn = new OLVColumn();
        acquisitionsSearchBox = new TextBox();
        itemsDetailsPanel = new Panel();
        itemProvidersListView = new FastObjectListView();
        providerCorporationColumn = new OLVColumn();
        providerFactionColumn = new OLVColumn();
        providerLpColumn = new OLVColumn();
        providerFillerColumn = new OLVColumn();
        itemsLayoutPanel = new TableLayoutPanel();
        itemTypeLabel = new Label();
        itemTypeImage = new PictureBox();
        itemsDetailsSplitter = new Splitter();
        egressPage = new TabPage();
        egressListView = new FastObjectListView();
        egressIdColumn = new OLVColumn();
        egressTypeColumn = new OLVColumn();
        egressQuantityColumn = new OLVColumn();
        egressOwnerColumn = new OLVColumn();
        egressUnitPriceColumn = new OLVColumn();
        egressUnitTaxColumn = new OLVColumn();
        egressDateColumn = new OLVColumn();
        egressContextIdColumn = new OLVColumn();
        egressContextTypeColumn = new OLVColumn();
        egressStatusColumn = new OLVColumn();
        egressSearchBox = new TextBox();
        groupsPage = new TabPage();
        groupsTreeView = new MySearchAllTreeView();
        groupsNameColumn = ((OLVColumn)(new OLVColumn()));
        groupsIsDefaultColumn = ((OLVColumn)(new OLVColumn()));
        groupsMemberTypeColumn = ((OLVColumn)(new OLVColumn()));
        groupsTopPanel = new TableLayoutPanel();
        groupsSearchBox = new TextBox();
        groupsSortColumn = new OLVColumn();
        warehouseLayoutPanel.SuspendLayout();
        ((ISupportInitialize)corpImage).BeginInit();
        trackerDetailsPanel.SuspendLayout();
        ((ISupportInitialize)offersListView).BeginInit();
        ((ISupportInitialize)trackerTreeView).BeginInit();
        titleLayoutPanel.SuspendLayout();
        ((ISupportInitialize)pictureBox1).BeginInit();
        topPanel.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        tabHost.SuspendLayout();
        trackerPage.SuspendLayout();
        acquisitionsPage.SuspendLayout();
        ((ISupportInitialize)acquisitionsListView).BeginInit();
        itemsDetailsPanel.SuspendLayout();
        ((ISupportInitialize)itemProvidersListView).BeginInit();
        itemsLayoutPanel.SuspendLayout();
        ((ISupportInitialize)itemTypeImage).BeginInit();
        egressPage.SuspendLayout();
        ((ISupportInitialize)egressListView).BeginInit();
        groupsPage.SuspendLayout();
        ((ISupportInitialize)groupsTreeView).BeginInit();
        groupsTopPanel.SuspendLayout();
        SuspendLayout();
        // 
        // trackerSplitter
        // 
        trackerSplitter.Dock = DockStyle.Bottom;
        trackerSplitter.Location = new Point(0, 281);
        trackerSplitter.Margin = new Padding(2);
        trackerSplitter.Name = "trackerSplitter";
        trackerSplitter.Size = new Size(1135, 4);
        trackerSplitter.TabIndex = 10;
        trackerSplitter.TabStop = false;
        // 
        // warehouseLayoutPanel
        // 
        warehouseLayoutPanel.AutoSize = true;
        warehouseLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        warehouseLayoutPanel.ColumnCount = 12;
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        warehouseLayoutPanel.Controls.Add(calcProfitsButton, 7, 2);
        warehouseLayoutPanel.Controls.Add(offersCorpLabel, 1, 0);
        warehouseLayoutPanel.Controls.Add(offersSearchBox, 1, 2);
        warehouseLayoutPanel.Controls.Add(offersExpiresLabel, 9, 1);
        warehouseLayoutPanel.Controls.Add(offersUpdated, 10, 0);
        warehouseLayoutPanel.Controls.Add(offersUpdatedLabel, 9, 0);
        warehouseLayoutPanel.Controls.Add(offersExpires, 10, 1);
        warehouseLayoutPanel.Controls.Add(updateOffersButton, 10, 2);
        warehouseLayoutPanel.Controls.Add(corpImage, 0, 0);
        warehouseLayoutPanel.Dock = DockStyle.Top;
        warehouseLayoutPanel.Location = new Point(0, 0);
        warehouseLayoutPanel.Margin = new Padding(0);
        warehouseLayoutPanel.Name = "warehouseLayoutPanel";
        warehouseLayoutPanel.RowCount = 4;
        warehouseLayoutPanel.RowStyles.Add(new RowStyle());
        warehouseLayoutPanel.RowStyles.Add(new RowStyle());
        warehouseLayoutPanel.RowStyles.Add(new RowStyle());
        warehouseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        warehouseLayoutPanel.Size = new Size(1135, 81);
        warehouseLayoutPanel.TabIndex = 3;
        // 
        // calcProfitsButton
        // 
        calcProfitsButton.AutoSize = true;
        calcProfitsButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        calcProfitsButton.Dock = DockStyle.Fill;
        calcProfitsButton.Enabled = false;
        calcProfitsButton.Location = new Point(795, 53);
        calcProfitsButton.Margin = new Padding(1);
        calcProfitsButton.Name = "calcProfitsButton";
        calcProfitsButton.Size = new Size(103, 25);
        calcProfitsButton.TabIndex = 50;
        calcProfitsButton.Text = "Calculate Profits";
        calcProfitsButton.UseVisualStyleBackColor = true;
        calcProfitsButton.Click += calcProfitsButton_Click;
        // 
        // offersCorpLabel
        // 
        offersCorpLabel.AutoSize = true;
        offersCorpLabel.Dock = DockStyle.Fill;
        offersCorpLabel.Location = new Point(79, 0);
        offersCorpLabel.Margin = new Padding(2, 0, 2, 0);
        offersCorpLabel.Name = "offersCorpLabel";
        offersCorpLabel.Size = new Size(115, 26);
        offersCorpLabel.TabIndex = 48;
        offersCorpLabel.Text = "(loyalty corporation)";
        offersCorpLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // offersSearchBox
        // 
        warehouseLayoutPanel.SetColumnSpan(offersSearchBox, 2);
        offersSearchBox.Dock = DockStyle.Fill;
        offersSearchBox.Location = new Point(84, 54);
        offersSearchBox.Margin = new Padding(7, 2, 1, 1);
        offersSearchBox.Name = "offersSearchBox";
        offersSearchBox.PlaceholderText = "search";
        offersSearchBox.Size = new Size(401, 23);
        offersSearchBox.TabIndex = 47;
        // 
        // offersExpiresLabel
        // 
        offersExpiresLabel.AutoSize = true;
        offersExpiresLabel.Dock = DockStyle.Fill;
        offersExpiresLabel.Location = new Point(911, 26);
        offersExpiresLabel.Margin = new Padding(2, 0, 2, 0);
        offersExpiresLabel.Name = "offersExpiresLabel";
        offersExpiresLabel.Size = new Size(80, 26);
        offersExpiresLabel.TabIndex = 45;
        offersExpiresLabel.Text = "Cache Expires";
        offersExpiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // offersUpdated
        // 
        offersUpdated.BorderStyle = BorderStyle.FixedSingle;
        offersUpdated.Dock = DockStyle.Fill;
        offersUpdated.Location = new Point(994, 2);
        offersUpdated.Margin = new Padding(1, 2, 1, 1);
        offersUpdated.Name = "offersUpdated";
        offersUpdated.ReadOnly = true;
        offersUpdated.Size = new Size(135, 23);
        offersUpdated.TabIndex = 46;
        offersUpdated.TextAlign = HorizontalAlignment.Center;
        offersUpdated.WordWrap = false;
        // 
        // offersUpdatedLabel
        // 
        offersUpdatedLabel.AutoSize = true;
        offersUpdatedLabel.Dock = DockStyle.Fill;
        offersUpdatedLabel.Location = new Point(911, 0);
        offersUpdatedLabel.Margin = new Padding(2, 0, 2, 0);
        offersUpdatedLabel.Name = "offersUpdatedLabel";
        offersUpdatedLabel.Size = new Size(80, 26);
        offersUpdatedLabel.TabIndex = 43;
        offersUpdatedLabel.Text = "Last Updated";
        offersUpdatedLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // offersExpires
        // 
        offersExpires.BorderStyle = BorderStyle.FixedSingle;
        offersExpires.Dock = DockStyle.Fill;
        offersExpires.Location = new Point(994, 28);
        offersExpires.Margin = new Padding(1, 2, 1, 1);
        offersExpires.Name = "offersExpires";
        offersExpires.ReadOnly = true;
        offersExpires.Size = new Size(135, 23);
        offersExpires.TabIndex = 44;
        offersExpires.TextAlign = HorizontalAlignment.Center;
        offersExpires.WordWrap = false;
        // 
        // updateOffersButton
        // 
        updateOffersButton.AutoSize = true;
        updateOffersButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        updateOffersButton.Dock = DockStyle.Fill;
        updateOffersButton.Location = new Point(994, 53);
        updateOffersButton.Margin = new Padding(1);
        updateOffersButton.Name = "updateOffersButton";
        updateOffersButton.Size = new Size(135, 25);
        updateOffersButton.TabIndex = 42;
        updateOffersButton.Text = "Update LP Offers";
        updateOffersButton.UseVisualStyleBackColor = true;
        updateOffersButton.Click += this.UpdateOffersButton_Click;
        // 
        // corpImage
        // 
        corpImage.InitialImage = Properties.Resources.corporation;
        corpImage.Location = new Point(1, 1);
        corpImage.Margin = new Padding(1);
        corpImage.Name = "corpImage";
        warehouseLayoutPanel.SetRowSpan(corpImage, 3);
        corpImage.Size = new Size(75, 75);
        corpImage.SizeMode = PictureBoxSizeMode.Zoom;
        corpImage.TabIndex = 49;
        corpImage.TabStop = false;
        // 
        // trackerDetailsPanel
        // 
        trackerDetailsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        trackerDetailsPanel.Controls.Add(offersListView);
        trackerDetailsPanel.Controls.Add(warehouseLayoutPanel);
        trackerDetailsPanel.Dock = DockStyle.Bottom;
        trackerDetailsPanel.Location = new Point(0, 285);
        trackerDetailsPanel.Margin = new Padding(2);
        trackerDetailsPanel.Name = "trackerDetailsPanel";
        trackerDetailsPanel.Size = new Size(1135, 300);
        trackerDetailsPanel.TabIndex = 9;
        trackerDetailsPanel.Visible = false;
        // 
        // offersListView
        // 
        offersListView.AllColumns.Add(offerTypeColumn);
        offersListView.AllColumns.Add(offerQuantityColumn);
        offersListView.AllColumns.Add(offerLpCostColumn);
        offersListView.AllColumns.Add(offerIskCostColumn);
        offersListView.AllColumns.Add(offerJitaBuyProfitColumn);
        offersListView.AllColumns.Add(offerJitaSellProfitColumn);
        offersListView.AllColumns.Add(offerLpValueSellColumn);
        offersListView.AllColumns.Add(offerRequiredColumn);
        offersListView.AllowColumnReorder = true;
        offersListView.BorderStyle = BorderStyle.None;
        offersListView.Columns.AddRange(new ColumnHeader[] { offerTypeColumn, offerQuantityColumn, offerLpCostColumn, offerIskCostColumn, offerJitaBuyProfitColumn, offerJitaSellProfitColumn, offerLpValueSellColumn, offerRequiredColumn });
        offersListView.Dock = DockStyle.Fill;
        offersListView.EmptyListMsg = "no loyalty offers found";
        offersListView.FullRowSelect = true;
        offersListView.IncludeColumnHeadersInCopy = true;
        offersListView.Location = new Point(0, 81);
        offersListView.Margin = new Padding(0);
        offersListView.Name = "offersListView";
        offersListView.ShowCommandMenuOnRightClick = true;
        offersListView.ShowGroups = false;
        offersListView.Size = new Size(1135, 219);
        offersListView.Sorting = SortOrder.Ascending;
        offersListView.TabIndex = 8;
        offersListView.TriggerCellOverEventsWhenOverHeader = false;
        offersListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        offersListView.UseFilterIndicator = true;
        offersListView.UseFiltering = true;
        offersListView.UseOverlays = false;
        offersListView.View = View.Details;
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
        offerQuantityColumn.TextAlign = HorizontalAlignment.Right;
        offerQuantityColumn.Width = 100;
        // 
        // offerLpCostColumn
        // 
        offerLpCostColumn.AspectName = "LpCost";
        offerLpCostColumn.AspectToStringFormat = "{0:#,0}";
        offerLpCostColumn.MinimumWidth = 100;
        offerLpCostColumn.Text = "LP Units";
        offerLpCostColumn.TextAlign = HorizontalAlignment.Right;
        offerLpCostColumn.Width = 100;
        // 
        // offerIskCostColumn
        // 
        offerIskCostColumn.AspectName = "IskCost";
        offerIskCostColumn.AspectToStringFormat = "{0:#,0}";
        offerIskCostColumn.MinimumWidth = 150;
        offerIskCostColumn.Text = "ISK Cost";
        offerIskCostColumn.TextAlign = HorizontalAlignment.Right;
        offerIskCostColumn.Width = 150;
        // 
        // offerJitaBuyProfitColumn
        // 
        offerJitaBuyProfitColumn.AspectName = "JitaBuyProfit";
        offerJitaBuyProfitColumn.AspectToStringFormat = "{0:#,#}";
        offerJitaBuyProfitColumn.Text = "Jita Buy Profit";
        offerJitaBuyProfitColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // offerJitaSellProfitColumn
        // 
        offerJitaSellProfitColumn.AspectName = "JitaSellProfit";
        offerJitaSellProfitColumn.AspectToStringFormat = "{0:#,#}";
        offerJitaSellProfitColumn.Text = "Jita Sell Profit";
        offerJitaSellProfitColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // offerLpValueSellColumn
        // 
        offerLpValueSellColumn.AspectName = "LpValueSell";
        offerLpValueSellColumn.AspectToStringFormat = "{0:#,#}";
        offerLpValueSellColumn.Text = "Isk/LP";
        offerLpValueSellColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // offerRequiredColumn
        // 
        offerRequiredColumn.AspectName = "Required";
        offerRequiredColumn.FillsFreeSpace = true;
        offerRequiredColumn.Text = "Required Items";
        // 
        // offerAkCostColumn
        // 
        offerAkCostColumn.AspectName = "AkCost";
        offerAkCostColumn.AspectToStringFormat = "{0:#,#}";
        offerAkCostColumn.Text = "AK Cost";
        offerAkCostColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // trackerTreeView
        // 
        trackerTreeView.AllColumns.Add(trackerIdColumn);
        trackerTreeView.AllColumns.Add(trackerDateColumn);
        trackerTreeView.AllColumns.Add(trackerNameColumn);
        trackerTreeView.AllColumns.Add(trackerBuyerColumn);
        trackerTreeView.AllColumns.Add(trackerSellerColumn);
        trackerTreeView.AllColumns.Add(trackerQuantityColumn);
        trackerTreeView.AllColumns.Add(trackerCostColumn);
        trackerTreeView.AllColumns.Add(trackerRevenueColumn);
        trackerTreeView.AllColumns.Add(trackerTaxColumn);
        trackerTreeView.AllColumns.Add(trackerProfitColumn);
        trackerTreeView.AllColumns.Add(trackerContextIdColumn);
        trackerTreeView.AllColumns.Add(trackerContextTypeColumn);
        trackerTreeView.AllColumns.Add(trackerStatusColumn);
        trackerTreeView.AllowColumnReorder = true;
        trackerTreeView.BorderStyle = BorderStyle.None;
        trackerTreeView.Columns.AddRange(new ColumnHeader[] { trackerIdColumn, trackerDateColumn, trackerNameColumn, trackerBuyerColumn, trackerSellerColumn, trackerQuantityColumn, trackerCostColumn, trackerRevenueColumn, trackerTaxColumn, trackerProfitColumn, trackerContextIdColumn, trackerContextTypeColumn, trackerStatusColumn });
        trackerTreeView.Dock = DockStyle.Fill;
        trackerTreeView.EmptyListMsg = "profit tracker empty";
        trackerTreeView.FullRowSelect = true;
        trackerTreeView.IncludeColumnHeadersInCopy = true;
        trackerTreeView.Location = new Point(0, 23);
        trackerTreeView.Margin = new Padding(2);
        trackerTreeView.Name = "trackerTreeView";
        trackerTreeView.SearchRootsOnly = false;
        trackerTreeView.ShowCommandMenuOnRightClick = true;
        trackerTreeView.ShowGroups = false;
        trackerTreeView.Size = new Size(1135, 258);
        trackerTreeView.Sorting = SortOrder.Ascending;
        trackerTreeView.TabIndex = 7;
        trackerTreeView.TriggerCellOverEventsWhenOverHeader = false;
        trackerTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        trackerTreeView.UseFilterIndicator = true;
        trackerTreeView.UseFiltering = true;
        trackerTreeView.UseOverlays = false;
        trackerTreeView.View = View.Details;
        trackerTreeView.VirtualMode = true;

        trackerTreeView.SelectionChanged += lpListView_SelectionChanged;
        // 
        // trackerIdColumn
        // 
        trackerIdColumn.AspectName = "Id";
        trackerIdColumn.Text = "Id";
        // 
        // trackerDateColumn
        // 
        trackerDateColumn.AspectName = "Date";
        trackerDateColumn.Text = "Date";
        // 
        // trackerNameColumn
        // 
        trackerNameColumn.AspectName = "Name";
        trackerNameColumn.Text = "Name";
        // 
        // trackerBuyerColumn
        // 
        trackerBuyerColumn.AspectName = "Buyer";
        trackerBuyerColumn.Text = "Buyer";
        // 
        // trackerSellerColumn
        // 
        trackerSellerColumn.AspectName = "Owner";
        trackerSellerColumn.Text = "Seller";
        // 
        // trackerQuantityColumn
        // 
        trackerQuantityColumn.AspectName = "Quantity";
        trackerQuantityColumn.AspectToStringFormat = "{0:#,0}";
        trackerQuantityColumn.MinimumWidth = 100;
        trackerQuantityColumn.Text = "Quantity";
        trackerQuantityColumn.TextAlign = HorizontalAlignment.Right;
        trackerQuantityColumn.Width = 100;
        // 
        // trackerCostColumn
        // 
        trackerCostColumn.AspectName = "Cost";
        trackerCostColumn.AspectToStringFormat = "{0:#,0.##}";
        trackerCostColumn.Text = "Cost";
        trackerCostColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // trackerRevenueColumn
        // 
        trackerRevenueColumn.AspectName = "Revenue";
        trackerRevenueColumn.AspectToStringFormat = "{0:#,0.##}";
        trackerRevenueColumn.Text = "Revenue";
        trackerRevenueColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // trackerTaxColumn
        // 
        trackerTaxColumn.AspectName = "Tax";
        trackerTaxColumn.AspectToStringFormat = "{0:#,0.##}";
        trackerTaxColumn.Text = "Tax";
        trackerTaxColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // trackerProfitColumn
        // 
        trackerProfitColumn.AspectName = "Profit";
        trackerProfitColumn.AspectToStringFormat = "{0:#,0.##}";
        trackerProfitColumn.Text = "Profit";
        trackerProfitColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // trackerContextIdColumn
        // 
        trackerContextIdColumn.AspectName = "ContextId";
        trackerContextIdColumn.Text = "ContextId";
        // 
        // trackerContextTypeColumn
        // 
        trackerContextTypeColumn.AspectName = "ContextType";
        trackerContextTypeColumn.Text = "Context Type";
        // 
        // trackerStatusColumn
        // 
        trackerStatusColumn.AspectName = "Status";
        trackerStatusColumn.FillsFreeSpace = true;
        trackerStatusColumn.MinimumWidth = 100;
        trackerStatusColumn.Text = "Status";
        trackerStatusColumn.Width = 100;
        //
        // trackerSearchBox
        //
        trackerSearchBox.Dock = DockStyle.Top;
        trackerSearchBox.Location = new Point(0, 0);
        trackerSearchBox.Margin = new Padding(5);
        trackerSearchBox.Name = "trackerSearchBox";
        trackerSearchBox.PlaceholderText = "search";
        trackerSearchBox.Size = new Size(1135, 23);
        trackerSearchBox.TabIndex = 36;
        // 
        // updateButton
        // 
        updateButton.AutoSize = true;
        updateButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        updateButton.Dock = DockStyle.Fill;
        updateButton.Location = new Point(1, 51);
        updateButton.Margin = new Padding(1);
        updateButton.Name = "updateButton";
        updateButton.Size = new Size(122, 25);
        updateButton.TabIndex = 0;
        updateButton.Text = "Build Initial Journals";
        updateButton.UseVisualStyleBackColor = true;
        updateButton.Click += UpdateButton_Click;
        // 
        // titleLayoutPanel
        // 
        titleLayoutPanel.AutoSize = true;
        titleLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        titleLayoutPanel.ColumnCount = 4;
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        titleLayoutPanel.Controls.Add(pictureBox1, 1, 0);
        titleLayoutPanel.Controls.Add(titleLabel, 2, 0);
        titleLayoutPanel.Dock = DockStyle.Left;
        titleLayoutPanel.Location = new Point(0, 0);
        titleLayoutPanel.Margin = new Padding(2);
        titleLayoutPanel.Name = "titleLayoutPanel";
        titleLayoutPanel.RowCount = 4;
        titleLayoutPanel.RowStyles.Add(new RowStyle());
        titleLayoutPanel.RowStyles.Add(new RowStyle());
        titleLayoutPanel.RowStyles.Add(new RowStyle());
        titleLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        titleLayoutPanel.Size = new Size(224, 83);
        titleLayoutPanel.TabIndex = 1;
        // 
        // pictureBox1
        // 
        pictureBox1.Image = Properties.Resources.market;
        pictureBox1.Location = new Point(7, 2);
        pictureBox1.Margin = new Padding(2);
        pictureBox1.Name = "pictureBox1";
        titleLayoutPanel.SetRowSpan(pictureBox1, 4);
        pictureBox1.Size = new Size(73, 73);
        pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox1.TabIndex = 50;
        pictureBox1.TabStop = false;
        // 
        // titleLabel
        // 
        titleLabel.AutoSize = true;
        titleLabel.Dock = DockStyle.Fill;
        titleLabel.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point);
        titleLabel.Location = new Point(85, 0);
        titleLabel.Name = "titleLabel";
        titleLayoutPanel.SetRowSpan(titleLabel, 2);
        titleLabel.Size = new Size(134, 30);
        titleLabel.TabIndex = 12;
        titleLabel.Text = "Profit Tracker";
        titleLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // topPanel
        // 
        topPanel.Controls.Add(tableLayoutPanel1);
        topPanel.Controls.Add(titleLayoutPanel);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Margin = new Padding(2);
        topPanel.Name = "topPanel";
        topPanel.Size = new Size(1143, 83);
        topPanel.TabIndex = 8;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 7;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.Controls.Add(updateButton, 0, 2);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(224, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        tableLayoutPanel1.Size = new Size(919, 83);
        tableLayoutPanel1.TabIndex = 51;
        // 
        // tabHost
        // 
        tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
        tabHost.BackTabColor = Color.Empty;
        tabHost.BorderColor = System.Drawing.Color.Empty;
        tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
        tabHost.ClosingMessage = null;
        tabHost.Controls.Add(trackerPage);
        tabHost.Controls.Add(acquisitionsPage);
        tabHost.Controls.Add(egressPage);
        tabHost.Controls.Add(groupsPage);
        tabHost.Dock = DockStyle.Fill;
        tabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(0, 122, 204);
        tabHost.HotColor = Color.Empty;
        tabHost.Location = new Point(0, 83);
        tabHost.Margin = new Padding(2);
        tabHost.Name = "tabHost";
        tabHost.Padding = new Point(0, 0);
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = Color.FromArgb(255, 255, 255);
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new Size(1143, 614);
        tabHost.TabIndex = 11;
        tabHost.TextColor = Color.FromArgb(255, 255, 255);
        // 
        // trackerPage
        // 
        trackerPage.Controls.Add(trackerTreeView);
        trackerPage.Controls.Add(trackerSearchBox);
        trackerPage.Controls.Add(trackerSplitter);
        trackerPage.Controls.Add(trackerDetailsPanel);
        trackerPage.Location = new Point(4, 25);
        trackerPage.Margin = new Padding(0);
        trackerPage.Name = "trackerPage";
        trackerPage.Size = new Size(1135, 585);
        trackerPage.TabIndex = 0;
        trackerPage.Text = "Profit Tracker";
        // 
        // acquisitionsPage
        // 
        acquisitionsPage.Controls.Add(acquisitionsListView);
        acquisitionsPage.Controls.Add(acquisitionsSearchBox);
        acquisitionsPage.Controls.Add(itemsDetailsSplitter);
        acquisitionsPage.Controls.Add(itemsDetailsPanel);
        acquisitionsPage.Location = new Point(4, 25);
        acquisitionsPage.Margin = new Padding(2);
        acquisitionsPage.Name = "acquisitionsPage";
        acquisitionsPage.Padding = new Padding(2);
        acquisitionsPage.Size = new Size(1135, 585);
        acquisitionsPage.TabIndex = 1;
        acquisitionsPage.Text = "Acquisitions Journal";
        // 
        // acquisitionsListView
        // 
        acquisitionsListView.AllColumns.Add(acqIdColumn);
        acquisitionsListView.AllColumns.Add(acqDateColumn);
        acquisitionsListView.AllColumns.Add(acqOwnerColumn);
        acquisitionsListView.AllColumns.Add(acqTypeColumn);
        acquisitionsListView.AllColumns.Add(acqQuantityColumn);
        acquisitionsListView.AllColumns.Add(acqContextIdColumn);
        acquisitionsListView.AllColumns.Add(acqUnitCostColumn);
        acquisitionsListView.AllColumns.Add(acqUnitTaxColumn);
        acquisitionsListView.AllColumns.Add(acqContextTypeColumn);
        acquisitionsListView.AllColumns.Add(acqStatusColumn);
        acquisitionsListView.AllowColumnReorder = true;
        acquisitionsListView.BorderStyle = BorderStyle.None;
        acquisitionsListView.Columns.AddRange(new ColumnHeader[] { acqIdColumn, acqDateColumn, acqOwnerColumn, acqTypeColumn, acqQuantityColumn, acqUnitCostColumn, acqUnitTaxColumn, acqContextIdColumn, acqContextTypeColumn, acqStatusColumn });
        acquisitionsListView.Dock = DockStyle.Fill;
        acquisitionsListView.EmptyListMsg = "acquisitions journal empty";
        acquisitionsListView.FullRowSelect = true;
        acquisitionsListView.IncludeColumnHeadersInCopy = true;
        acquisitionsListView.Location = new Point(2, 25);
        acquisitionsListView.Margin = new Padding(2);
        acquisitionsListView.Name = "acquisitionsListView";
        acquisitionsListView.ShowCommandMenuOnRightClick = true;
        acquisitionsListView.ShowGroups = false;
        acquisitionsListView.Size = new Size(1131, 254);
        acquisitionsListView.Sorting = SortOrder.Ascending;
        acquisitionsListView.TabIndex = 38;
        acquisitionsListView.TriggerCellOverEventsWhenOverHeader = false;
        acquisitionsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        acquisitionsListView.UseFilterIndicator = true;
        acquisitionsListView.UseFiltering = true;
        acquisitionsListView.UseOverlays = false;
        acquisitionsListView.View = View.Details;
        acquisitionsListView.VirtualMode = true;
        acquisitionsListView.SelectionChanged += lpItemsListView_SelectionChanged;
        // 
        // acqIdColumn
        // 
        acqIdColumn.AspectName = "AcquisitionId";
        acqIdColumn.Text = "#";
        // 
        // acqDateColumn
        // 
        acqDateColumn.AspectName = "Date";
        acqDateColumn.Text = "Date";
        // 
        // acqOwnerColumn
        // 
        acqOwnerColumn.AspectName = "OwnerName";
        acqOwnerColumn.Text = "Owner";
        // 
        // acqTypeColumn
        // 
        acqTypeColumn.AspectName = "TypeName";
        acqTypeColumn.MinimumWidth = 200;
        acqTypeColumn.Text = "Item";
        acqTypeColumn.Width = 200;
        // 
        // acqQuantityColumn
        // 
        acqQuantityColumn.AspectName = "Quantity";
        acqQuantityColumn.AspectToStringFormat = "{0:#,0}";
        acqQuantityColumn.MinimumWidth = 100;
        acqQuantityColumn.Text = "Quantity";
        acqQuantityColumn.TextAlign = HorizontalAlignment.Right;
        acqQuantityColumn.Width = 100;
        // 
        // acqContextIdColumn
        // 
        acqContextIdColumn.AspectName = "ContextId";
        acqContextIdColumn.Text = "ContextId";
        // 
        // acqUnitCostColumn
        // 
        acqUnitCostColumn.AspectName = "UnitCost";
        acqUnitCostColumn.AspectToStringFormat = "{0:#,0.##}";
        acqUnitCostColumn.MinimumWidth = 100;
        acqUnitCostColumn.Text = "Unit Cost";
        acqUnitCostColumn.TextAlign = HorizontalAlignment.Right;
        acqUnitCostColumn.Width = 100;
        // 
        // acqUnitTaxColumn
        // 
        acqUnitTaxColumn.AspectName = "UnitTax";
        acqUnitTaxColumn.AspectToStringFormat = "{0:#,0.##}";
        acqUnitTaxColumn.MinimumWidth = 150;
        acqUnitTaxColumn.Text = "Unit Tax";
        acqUnitTaxColumn.TextAlign = HorizontalAlignment.Right;
        acqUnitTaxColumn.Width = 150;
        // 
        // acqContextTypeColumn
        // 
        acqContextTypeColumn.AspectName = "ContextType";
        acqContextTypeColumn.Text = "Context Type";
        // 
        // acqStatusColumn
        // 
        acqStatusColumn.AspectName = "Status";
        acqStatusColumn.FillsFreeSpace = true;
        acqStatusColumn.Text = "Status";
        // 
        // acquisitionsSearchBox
        // 
        acquisitionsSearchBox.Dock = DockStyle.Top;
        acquisitionsSearchBox.Location = new Point(2, 2);
        acquisitionsSearchBox.Margin = new Padding(5);
        acquisitionsSearchBox.Name = "acquisitionsSearchBox";
        acquisitionsSearchBox.PlaceholderText = "search";
        acquisitionsSearchBox.Size = new Size(1131, 23);
        acquisitionsSearchBox.TabIndex = 40;
        // 
        // itemsDetailsSplitter
        // 
        itemsDetailsSplitter.Dock = DockStyle.Bottom;
        itemsDetailsSplitter.Location = new Point(2, 279);
        itemsDetailsSplitter.Margin = new Padding(2);
        itemsDetailsSplitter.Name = "itemsDetailsSplitter";
        itemsDetailsSplitter.Size = new Size(1131, 4);
        itemsDetailsSplitter.TabIndex = 42;
        itemsDetailsSplitter.TabStop = false;
        // 
        // itemsDetailsPanel
        // 
        itemsDetailsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        itemsDetailsPanel.Controls.Add(itemProvidersListView);
        itemsDetailsPanel.Controls.Add(itemsLayoutPanel);
        itemsDetailsPanel.Dock = DockStyle.Bottom;
        itemsDetailsPanel.Location = new Point(2, 283);
        itemsDetailsPanel.Margin = new Padding(2);
        itemsDetailsPanel.Name = "itemsDetailsPanel";
        itemsDetailsPanel.Size = new Size(1131, 300);
        itemsDetailsPanel.TabIndex = 41;
        itemsDetailsPanel.Visible = false;
        // 
        // itemProvidersListView
        // 
        itemProvidersListView.AllColumns.Add(providerCorporationColumn);
        itemProvidersListView.AllColumns.Add(providerFactionColumn);
        itemProvidersListView.AllColumns.Add(providerLpColumn);
        itemProvidersListView.AllColumns.Add(providerFillerColumn);
        itemProvidersListView.AllowColumnReorder = true;
        itemProvidersListView.BorderStyle = BorderStyle.None;
        itemProvidersListView.Columns.AddRange(new ColumnHeader[] { providerCorporationColumn, providerFactionColumn, providerLpColumn, providerFillerColumn });
        itemProvidersListView.Dock = DockStyle.Fill;
        itemProvidersListView.EmptyListMsg = "select item to see who offers it";
        itemProvidersListView.FullRowSelect = true;
        itemProvidersListView.IncludeColumnHeadersInCopy = true;
        itemProvidersListView.Location = new Point(0, 79);
        itemProvidersListView.Margin = new Padding(0);
        itemProvidersListView.Name = "itemProvidersListView";
        itemProvidersListView.ShowCommandMenuOnRightClick = true;
        itemProvidersListView.ShowGroups = false;
        itemProvidersListView.Size = new Size(1131, 221);
        itemProvidersListView.Sorting = SortOrder.Ascending;
        itemProvidersListView.TabIndex = 8;
        itemProvidersListView.TriggerCellOverEventsWhenOverHeader = false;
        itemProvidersListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        itemProvidersListView.UseFilterIndicator = true;
        itemProvidersListView.UseFiltering = true;
        itemProvidersListView.UseOverlays = false;
        itemProvidersListView.View = View.Details;
        itemProvidersListView.VirtualMode = true;
        // 
        // providerCorporationColumn
        // 
        providerCorporationColumn.AspectName = "Corporation";
        providerCorporationColumn.MinimumWidth = 300;
        providerCorporationColumn.Text = "Corporation";
        providerCorporationColumn.Width = 300;
        // 
        // providerFactionColumn
        // 
        providerFactionColumn.AspectName = "Faction";
        providerFactionColumn.MinimumWidth = 200;
        providerFactionColumn.Text = "Faction";
        providerFactionColumn.Width = 200;
        // 
        // providerLpColumn
        // 
        providerLpColumn.AspectName = "Points";
        providerLpColumn.AspectToStringFormat = "{0:#,0}";
        providerLpColumn.HeaderTextAlign = HorizontalAlignment.Center;
        providerLpColumn.MinimumWidth = 150;
        providerLpColumn.Text = "Offers";
        providerLpColumn.TextAlign = HorizontalAlignment.Right;
        providerLpColumn.Width = 150;
        // 
        // providerFillerColumn
        // 
        providerFillerColumn.FillsFreeSpace = true;
        providerFillerColumn.Text = "";
        // 
        // itemsLayoutPanel
        // 
        itemsLayoutPanel.AutoSize = true;
        itemsLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        itemsLayoutPanel.ColumnCount = 12;
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        itemsLayoutPanel.Controls.Add(itemTypeLabel, 1, 0);
        itemsLayoutPanel.Controls.Add(itemTypeImage, 0, 0);
        itemsLayoutPanel.Dock = DockStyle.Top;
        itemsLayoutPanel.Location = new Point(0, 0);
        itemsLayoutPanel.Margin = new Padding(0);
        itemsLayoutPanel.Name = "itemsLayoutPanel";
        itemsLayoutPanel.RowCount = 4;
        itemsLayoutPanel.RowStyles.Add(new RowStyle());
        itemsLayoutPanel.RowStyles.Add(new RowStyle());
        itemsLayoutPanel.RowStyles.Add(new RowStyle());
        itemsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        itemsLayoutPanel.Size = new Size(1131, 79);
        itemsLayoutPanel.TabIndex = 3;
        // 
        // itemTypeLabel
        // 
        itemTypeLabel.AutoSize = true;
        itemTypeLabel.Dock = DockStyle.Fill;
        itemTypeLabel.Location = new Point(79, 0);
        itemTypeLabel.Margin = new Padding(2, 0, 2, 0);
        itemTypeLabel.Name = "itemTypeLabel";
        itemTypeLabel.Size = new Size(72, 15);
        itemTypeLabel.TabIndex = 48;
        itemTypeLabel.Text = "(item name)";
        itemTypeLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // itemTypeImage
        // 
        itemTypeImage.InitialImage = Properties.Resources.corporation;
        itemTypeImage.Location = new Point(1, 1);
        itemTypeImage.Margin = new Padding(1);
        itemTypeImage.Name = "itemTypeImage";
        itemsLayoutPanel.SetRowSpan(itemTypeImage, 3);
        itemTypeImage.Size = new Size(75, 75);
        itemTypeImage.SizeMode = PictureBoxSizeMode.Zoom;
        itemTypeImage.TabIndex = 49;
        itemTypeImage.TabStop = false;
        // 
        // egressPage
        // 
        egressPage.Controls.Add(egressListView);
        egressPage.Controls.Add(egressSearchBox);
        egressPage.Location = new Point(4, 25);
        egressPage.Name = "egressPage";
        egressPage.Padding = new Padding(3);
        egressPage.Size = new Size(1135, 585);
        egressPage.TabIndex = 2;
        egressPage.Text = "Consumption Journal";
        egressPage.UseVisualStyleBackColor = true;
        // 
        // egressListView
        // 
        egressListView.AllColumns.Add(egressIdColumn);
        egressListView.AllColumns.Add(egressDateColumn);
        egressListView.AllColumns.Add(egressOwnerColumn);
        egressListView.AllColumns.Add(egressTypeColumn);
        egressListView.AllColumns.Add(egressQuantityColumn);
        egressListView.AllColumns.Add(egressUnitPriceColumn);
        egressListView.AllColumns.Add(egressUnitTaxColumn);
        egressListView.AllColumns.Add(egressContextIdColumn);
        egressListView.AllColumns.Add(egressContextTypeColumn);
        egressListView.AllColumns.Add(egressStatusColumn);
        egressListView.AllowColumnReorder = true;
        egressListView.BorderStyle = BorderStyle.None;
        egressListView.Columns.AddRange(new ColumnHeader[] { egressIdColumn, egressDateColumn, egressOwnerColumn, egressTypeColumn, egressQuantityColumn, egressUnitPriceColumn, egressUnitTaxColumn, egressContextIdColumn, egressContextTypeColumn, egressStatusColumn });
        egressListView.Dock = DockStyle.Fill;
        egressListView.EmptyListMsg = "consumption journal empty";
        egressListView.FullRowSelect = true;
        egressListView.IncludeColumnHeadersInCopy = true;
        egressListView.Location = new Point(3, 26);
        egressListView.Margin = new Padding(2);
        egressListView.Name = "egressListView";
        egressListView.ShowCommandMenuOnRightClick = true;
        egressListView.ShowGroups = false;
        egressListView.Size = new Size(1129, 556);
        egressListView.Sorting = SortOrder.Ascending;
        egressListView.TabIndex = 8;
        egressListView.TriggerCellOverEventsWhenOverHeader = false;
        egressListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        egressListView.UseFilterIndicator = true;
        egressListView.UseFiltering = true;
        egressListView.UseOverlays = false;
        egressListView.View = View.Details;
        egressListView.VirtualMode = true;
        // 
        // egressIdColumn
        // 
        egressIdColumn.AspectName = "EgressId";
        egressIdColumn.Text = "#";
        // 
        // egressDateColumn
        // 
        egressDateColumn.AspectName = "Date";
        egressDateColumn.Text = "Date";
        // 
        // egressOwnerColumn
        // 
        egressOwnerColumn.AspectName = "OwnerName";
        egressOwnerColumn.Text = "Owner";
        // 
        // egressTypeColumn
        // 
        egressTypeColumn.AspectName = "TypeName";
        egressTypeColumn.MinimumWidth = 200;
        egressTypeColumn.Text = "Item";
        egressTypeColumn.Width = 200;
        // 
        // egressQuantityColumn
        // 
        egressQuantityColumn.AspectName = "Quantity";
        egressQuantityColumn.AspectToStringFormat = "{0:#,0}";
        egressQuantityColumn.MinimumWidth = 100;
        egressQuantityColumn.Text = "Quantity";
        egressQuantityColumn.TextAlign = HorizontalAlignment.Right;
        egressQuantityColumn.Width = 100;
        // 
        // egressUnitPriceColumn
        // 
        egressUnitPriceColumn.AspectName = "UnitPrice";
        egressUnitPriceColumn.AspectToStringFormat = "{0:#,0.##}";
        egressUnitPriceColumn.MinimumWidth = 100;
        egressUnitPriceColumn.Text = "Unit Price";
        egressUnitPriceColumn.TextAlign = HorizontalAlignment.Right;
        egressUnitPriceColumn.Width = 100;
        // 
        // egressUnitTaxColumn
        // 
        egressUnitTaxColumn.AspectName = "UnitTax";
        egressUnitTaxColumn.AspectToStringFormat = "{0:#,0.##}";
        egressUnitTaxColumn.MinimumWidth = 150;
        egressUnitTaxColumn.Text = "Unit Tax";
        egressUnitTaxColumn.TextAlign = HorizontalAlignment.Right;
        egressUnitTaxColumn.Width = 150;
        // 
        // egressContextIdColumn
        // 
        egressContextIdColumn.AspectName = "ContextId";
        egressContextIdColumn.Text = "ContextId";
        // 
        // egressContextTypeColumn
        // 
        egressContextTypeColumn.AspectName = "ContextType";
        egressContextTypeColumn.Text = "Context Type";
        // 
        // egressStatusColumn
        // 
        egressStatusColumn.AspectName = "Status";
        egressStatusColumn.FillsFreeSpace = true;
        egressStatusColumn.Text = "Status";
        // 
        // egressSearchBox
        // 
        egressSearchBox.Dock = DockStyle.Top;
        egressSearchBox.Location = new Point(3, 3);
        egressSearchBox.Margin = new Padding(5);
        egressSearchBox.Name = "egressSearchBox";
        egressSearchBox.PlaceholderText = "search consumption journal";
        egressSearchBox.Size = new Size(1129, 23);
        egressSearchBox.TabIndex = 37;
        // 
        // groupsPage
        // 
        groupsPage.Controls.Add(groupsTreeView);
        groupsPage.Controls.Add(groupsTopPanel);
        groupsPage.Location = new Point(4, 25);
        groupsPage.Margin = new Padding(0);
        groupsPage.Name = "groupsPage";
        groupsPage.Size = new Size(1135, 585);
        groupsPage.TabIndex = 3;
        groupsPage.Text = "Accounting Groups";
        groupsPage.UseVisualStyleBackColor = true;
        // 
        // groupsTreeView
        // 
        groupsTreeView.AllColumns.Add(groupsNameColumn);
        groupsTreeView.AllColumns.Add(groupsIsDefaultColumn);
        groupsTreeView.AllColumns.Add(groupsMemberTypeColumn);
        groupsTreeView.AllowColumnReorder = true;
        groupsTreeView.AlternateRowBackColor = Color.FromArgb(16, 16, 16);
        groupsTreeView.BorderStyle = BorderStyle.None;
        groupsTreeView.Columns.AddRange(new ColumnHeader[] { groupsNameColumn, groupsIsDefaultColumn, groupsMemberTypeColumn });
        groupsTreeView.Dock = DockStyle.Fill;
        groupsTreeView.EmptyListMsg = "no accounting groups found";
        groupsTreeView.FullRowSelect = true;
        groupsTreeView.IncludeColumnHeadersInCopy = true;
        groupsTreeView.Location = new Point(0, 32);
        groupsTreeView.Margin = new Padding(0);
        groupsTreeView.Name = "groupsTreeView";
        groupsTreeView.SearchRootsOnly = false;
        groupsTreeView.ShowCommandMenuOnRightClick = true;
        groupsTreeView.ShowGroups = false;
        groupsTreeView.ShowImagesOnSubItems = true;
        groupsTreeView.Size = new Size(1135, 553);
        groupsTreeView.Sorting = SortOrder.Ascending;
        groupsTreeView.TabIndex = 1;
        groupsTreeView.TriggerCellOverEventsWhenOverHeader = false;
        groupsTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        groupsTreeView.UseFilterIndicator = true;
        groupsTreeView.UseFiltering = true;
        groupsTreeView.UseOverlays = false;
        groupsTreeView.View = View.Details;
        groupsTreeView.VirtualMode = true;
        // 
        // groupsNameColumn
        // 
        groupsNameColumn.AspectName = "Name";
        groupsNameColumn.Text = "Name";
        // 
        // groupsIsDefaultColumn
        // 
        groupsIsDefaultColumn.AspectName = "IsDefault";
        groupsIsDefaultColumn.Text = "Default";
        // 
        // groupsMemberTypeColumn
        // 
        groupsMemberTypeColumn.AspectName = "MemberType";
        groupsMemberTypeColumn.Text = "Member Type";
        // 
        // groupsTopPanel
        // 
        groupsTopPanel.AutoSize = true;
        groupsTopPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        groupsTopPanel.ColumnCount = 7;
        groupsTopPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        groupsTopPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        groupsTopPanel.ColumnStyles.Add(new ColumnStyle());
        groupsTopPanel.ColumnStyles.Add(new ColumnStyle());
        groupsTopPanel.ColumnStyles.Add(new ColumnStyle());
        groupsTopPanel.ColumnStyles.Add(new ColumnStyle());
        groupsTopPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        groupsTopPanel.Controls.Add(groupsSearchBox, 1, 1);
        groupsTopPanel.Dock = DockStyle.Top;
        groupsTopPanel.Location = new Point(0, 0);
        groupsTopPanel.Margin = new Padding(0);
        groupsTopPanel.Name = "groupsTopPanel";
        groupsTopPanel.RowCount = 3;
        groupsTopPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
        groupsTopPanel.RowStyles.Add(new RowStyle());
        groupsTopPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        groupsTopPanel.Size = new Size(1135, 32);
        groupsTopPanel.TabIndex = 0;
        // 
        // groupsSearchBox
        // 
        groupsSearchBox.Dock = DockStyle.Fill;
        groupsSearchBox.Location = new Point(6, 6);
        groupsSearchBox.Margin = new Padding(1);
        groupsSearchBox.Name = "groupsSearchBox";
        groupsSearchBox.PlaceholderText = "search accounting groups";
        groupsSearchBox.Size = new Size(1123, 23);
        groupsSearchBox.TabIndex = 38;
        // 
        // groupsSortColumn
        //
        groupsSortColumn.AspectName = "SortOrder";
        groupsSortColumn.Text = "SortOrder";
        // 
        // ProfitTrackerPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(1143, 697);
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        Margin = new Padding(2);
        Name = "ProfitTrackerPane";
        Text = "Profit Tracker";
        warehouseLayoutPanel.ResumeLayout(false);
        warehouseLayoutPanel.PerformLayout();
        ((ISupportInitialize)corpImage).EndInit();
        trackerDetailsPanel.ResumeLayout(false);
        trackerDetailsPanel.PerformLayout();
        ((ISupportInitialize)offersListView).EndInit();
        ((ISupportInitialize)trackerTreeView).EndInit();
        titleLayoutPanel.ResumeLayout(false);
        titleLayoutPanel.PerformLayout();
        ((ISupportInitialize)pictureBox1).EndInit();
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        tabHost.ResumeLayout(false);
        trackerPage.ResumeLayout(false);
        trackerPage.PerformLayout();
        acquisitionsPage.ResumeLayout(false);
        acquisitionsPage.PerformLayout();
        ((ISupportInitialize)acquisitionsListView).EndInit();
        itemsDetailsPanel.ResumeLayout(false);
        itemsDetailsPanel.PerformLayout();
        ((ISupportInitialize)itemProvidersListView).EndInit();
        itemsLayoutPanel.ResumeLayout(false);
        itemsLayoutPanel.PerformLayout();
        ((ISupportInitialize)itemTypeImage).EndInit();
        egressPage.ResumeLayout(false);
        egressPage.PerformLayout();
        ((ISupportInitialize)egressListView).EndInit();
        groupsPage.ResumeLayout(false);
        groupsPage.PerformLayout();
        ((ISupportInitialize)groupsTreeView).EndInit();
        groupsTopPanel.ResumeLayout(false);
        groupsTopPanel.PerformLayout();
        ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Holds the designer components and is disposed in Dispose.
    /// </summary>
    private IContainer? components = null;
    private Splitter trackerSplitter;
    private TableLayoutPanel warehouseLayoutPanel;
    private Panel trackerDetailsPanel;
    /// <summary>
    /// The profit tracker tree. Its SelectionChanged event drives ModelSelected and the state of
    /// calcProfitsButton.
    /// </summary>
    private MySearchAllTreeView trackerTreeView;
    private OLVColumn trackerIdColumn;
    private OLVColumn trackerDateColumn;
    private OLVColumn trackerNameColumn;
    private OLVColumn trackerBuyerColumn;
    private OLVColumn trackerSellerColumn;
    private OLVColumn trackerQuantityColumn;
    private OLVColumn trackerCostColumn;
    private OLVColumn trackerRevenueColumn;
    private OLVColumn trackerTaxColumn;
    private OLVColumn trackerProfitColumn;
    private OLVColumn trackerContextIdColumn;
    private OLVColumn trackerContextTypeColumn;
    private OLVColumn trackerStatusColumn;
    private TextBox trackerSearchBox;
    private TableLayoutPanel titleLayoutPanel;
    private Button updateButton;
    private Panel topPanel;
    private Label offersCorpLabel;
    private TextBox offersSearchBox;
    private Label offersExpiresLabel;
    private TextBox offersUpdated;
    private Label offersUpdatedLabel;
    private TextBox offersExpires;
    private Button updateOffersButton;
    private FastObjectListView offersListView;
    private OLVColumn offerTypeColumn;
    private OLVColumn offerQuantityColumn;
    private OLVColumn offerLpCostColumn;
    private OLVColumn offerIskCostColumn;
    private OLVColumn offerAkCostColumn;
    private OLVColumn offerJitaBuyProfitColumn;
    private OLVColumn offerJitaSellProfitColumn;
    private OLVColumn offerLpValueSellColumn;
    private OLVColumn offerRequiredColumn;
    private PictureBox corpImage;
    private Button calcProfitsButton;
    private PictureBox pictureBox1;
    /// <summary>
    /// The tab control whose Selected event drives the one-time binding of each page.
    /// </summary>
    private TabControlPlus tabHost;
    private TabPage trackerPage;
    private TabPage acquisitionsPage;
    private Label titleLabel;
    private FastObjectListView acquisitionsListView;
    private OLVColumn acqIdColumn;
    private OLVColumn acqTypeColumn;
    private OLVColumn acqQuantityColumn;
    private OLVColumn acqOwnerColumn;
    private OLVColumn acqContextIdColumn;
    private OLVColumn acqUnitCostColumn;
    private OLVColumn acqUnitTaxColumn;
    private OLVColumn acqDateColumn;
    private OLVColumn acqContextTypeColumn;
    private OLVColumn acqStatusColumn;
    private TextBox acquisitionsSearchBox;
    private Panel itemsDetailsPanel;
    private FastObjectListView itemProvidersListView;
    private OLVColumn providerCorporationColumn;
    private OLVColumn providerFactionColumn;
    private OLVColumn providerLpColumn;
    private OLVColumn providerFillerColumn;
    private TableLayoutPanel itemsLayoutPanel;
    private Label itemTypeLabel;
    private PictureBox itemTypeImage;
    private Splitter itemsDetailsSplitter;
    private TabPage egressPage;
    /// <summary>
    /// The consumption journal list. Its quantity and owner columns are the two that the cell edit
    /// handlers act on.
    /// </summary>
    private FastObjectListView egressListView;
    private OLVColumn egressIdColumn;
    private OLVColumn egressTypeColumn;
    private OLVColumn egressQuantityColumn;
    private OLVColumn egressOwnerColumn;
    private OLVColumn egressUnitPriceColumn;
    private OLVColumn egressUnitTaxColumn;
    private OLVColumn egressDateColumn;
    private OLVColumn egressContextIdColumn;
    private OLVColumn egressContextTypeColumn;
    private OLVColumn egressStatusColumn;
    private TextBox egressSearchBox;
    private TableLayoutPanel tableLayoutPanel1;
    private TabPage groupsPage;
    private TableLayoutPanel groupsTopPanel;
    private TextBox groupsSearchBox;
    /// <summary>
    /// The groups tree. The constructor enables drag-and-drop between groups on it.
    /// </summary>
    private MySearchAllTreeView groupsTreeView;
    private OLVColumn groupsNameColumn;
    private OLVColumn groupsIsDefaultColumn;
    private OLVColumn groupsMemberTypeColumn;
    /// <summary>
    /// The sort key used by AccountingGroups, with SortOrder as its aspect. It belongs to no
    /// Columns collection.
    /// </summary>
    private OLVColumn groupsSortColumn;

}
