/*
 * Shows a character's research agents in two views: a flat list of current research and a tree of
 * all agents, both fed through data bindings from the presenter's view model. The constructor sets
 * up portrait lookup through a shared small image list, security-column colouring and search
 * filtering. View model item events refresh single rows. The Research and Agents properties are
 * binding targets whose setters reload their views, and the agents tree is bound only when its tab
 * is first selected. The refresh button asks the presenter for new research data and offers a
 * retry when an EsiException is thrown.
 */
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry;
using System.ComponentModel;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry;

public partial class ResearchAgentsPane : DockContent
{
    /// <summary>
    /// Portraits are looked for as "&lt;agentId&gt;-128.jfif" under this folder. The path is joined
    /// without adding a separator, so it only resolves if DataFolder already ends in one.
    /// </summary>
    static readonly string PortraitFolder = AppState.Get.DataFolder + @"Media\Portraits\";
    readonly ResearchAgentsPresenter _presenter;
    readonly ResearchAgentsViewModel _vm;
    List<ResearchModel>? _research;
    List<AgentTreeNode>? _agents;
    /// <summary>
    /// Lets TabHost_Selected bind each tab page at most once, however often the user switches tabs.
    /// </summary>
    readonly HashSet<TabPage> _tabInitialized = new();

    /// <summary>
    /// Only builds the designer controls. The presenter constructor chains here so every control
    /// exists before it is configured.
    /// </summary>
    ResearchAgentsPane()
    {
        InitializeComponent();
    }

    internal ResearchAgentsPane(ResearchAgentsPresenter presenter) : this()
    {
        _presenter = presenter;
        _vm = presenter.ViewModel;

        // arrange views
        currentResearchListView.AllowColumnReorder = true;
        currentResearchListView.TintSortColumn = true;
        // Resolves a portrait in this order: the cached IconIndex, an image already keyed by the
        // agent id, the model's in-memory Icon, then a file on disk. The Icon branch returns the
        // image itself, while the other branches return an index.
        olvAgentColumn.ImageGetter = rowObject =>
        {
            if (rowObject is not ResearchModel resModel) return null;

            if (!resModel.HasIcon) return null;
            if (resModel.IconIndex >= 0)
            {
                return resModel.IconIndex;
            }
            // The list is the one bound to the view model's SmallIcons in BindModel. Storing the
            // found index in IconIndex skips the key search on later draws.
            var list = currentResearchListView.SmallImageList;
            var agentId = resModel.AgentId.ToString();
            var key = list.Images.IndexOfKey(agentId);
            if (key >= 0)
            {
                resModel.IconIndex = key;
                return key;
            }
            if (resModel.Icon != null)
            {
                list.Images.Add(agentId, resModel.Icon);
                resModel.IconIndex = list.Images.IndexOfKey(agentId);
                return resModel.Icon;
            }
            string p1 = PortraitFolder + agentId + "-128.jfif";
            if (File.Exists(p1))
            {
                list.Images.Add(agentId, Image.FromFile(p1));
                resModel.IconIndex = list.Images.IndexOfKey(agentId);
                return resModel.IconIndex;
            }
            // Clearing HasIcon makes later calls return null at the HasIcon check, so the
            // presenter is told about a missing portrait only once per model.
            _presenter.SignalMissingResearchIcon(resModel);
            resModel.HasIcon = false;
            return 0;

        };

        // set style
        SetStyle(StyleManager.Get.CurrentStyleTable);

        // bind model
        BindModel(_vm);

        // extended bindings
        searchBox.TextChanged += SearchBox_TextChanged;
        searchBox.KeyDown += SearchBox_KeyDown;
        searchBox.AutoSize = true;

        // arrange views
        currentResearchListView.RowHeight = 40;
        currentResearchListView.UseCellFormatEvents = true;
        currentResearchListView.FormatCell += ResearchListView_FormatCell;

        // arrange the tree ListView to show hierarchy
        researchAgentsTreetView.CanExpandGetter = x => (x as AgentTreeNode)!.HasChildren;
        // Both tree getters assume every row is an AgentTreeNode. Any other row object makes the
        // null-forgiving cast throw a NullReferenceException.
        researchAgentsTreetView.ChildrenGetter = x => (x as AgentTreeNode)!.Children;
        allAgentColumn.ImageGetter = rowObject =>
        {
            if (rowObject is not AgentTreeNode resModel) return null;

            if (!resModel.HasIcon) return null;
            if (resModel.IconIndex >= 0)
            {
                return resModel.IconIndex;
            }
            // Reads the current-research list's image list, not the tree's own. Both lists are
            // bound to the same view model property, so IconIndex values stored here index the
            // same images.
            var list = currentResearchListView.SmallImageList;
            var agentId = resModel.AgentId.ToString();
            var key = list.Images.IndexOfKey(agentId);
            if (key >= 0)
            {
                resModel.IconIndex = key;
                return key;
            }
            if (resModel.Icon != null)
            {
                list.Images.Add(agentId, resModel.Icon);
                resModel.IconIndex = list.Images.IndexOfKey(agentId);
                return resModel.Icon;
            }
            string p1 = PortraitFolder + agentId + "-128.jfif";
            if (File.Exists(p1))
            {
                list.Images.Add(agentId, Image.FromFile(p1));
                resModel.IconIndex = list.Images.IndexOfKey(agentId);
                return resModel.IconIndex;
            }
            _presenter.SignalMissingIcon(resModel);
            resModel.HasIcon = false;
            return 0;

        };
        // Without this flag the FormatCell handler below is never raised.
        researchAgentsTreetView.UseCellFormatEvents = true;
        researchAgentsTreetView.FormatCell += ResearchAgentsListView_FormatCell;

        //we need to initialize the agents lazy, when its tab is selected
        tabHost.Selected += TabHost_Selected;

        // subscribe view events
        _vm.ResearchItemUpdated += ResearchList_ItemUpdated;

        _vm.AgentItemUpdated += AgentsTree_ItemUpdated;
    }

    void AgentsTree_ItemUpdated(AgentTreeNode model)
        => researchAgentsTreetView.RefreshObject(model);

    void ResearchList_ItemUpdated(ResearchModel model)
        => currentResearchListView.RefreshObject(model);

    /// <summary>
    /// The current-research tab is also recorded here, but it needs no binding because BindModel
    /// already ran in the constructor.
    /// </summary>
    void TabHost_Selected(object? sender, TabControlEventArgs e)
    {
        if (_tabInitialized.Contains(e.TabPage!)) return;
        _tabInitialized.Add(e.TabPage!);
        if (e.TabPage == allAgentsTab)
            BindAgentsPage(_vm);
    }

    private void ResearchListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Model is not ResearchModel model) return;

        // Only the security cell is recoloured; the other cells keep the style table's colours.
        if (e.Column == olvSecurityColumn)
        {
            e.SubItem!.ForeColor = model.SecurityColor;
        }
    }

    private void ResearchAgentsListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Model is not AgentTreeNode model) return;
        // Rows whose Level is null keep the default colour even in the security column.
        if (!model.Level.HasValue) return;
        if (e.Column == allSecurityColumn)
        {
            e.SubItem!.ForeColor = model.SecurityColor;
        }
    }

    private void SearchBox_KeyDown(object? sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            // Clearing the text raises SearchBox_TextChanged, which rebuilds the filter from the
            // empty text. Suppressing the key keeps Escape from being processed any further.
            searchBox.Text = null;
            e.SuppressKeyPress = true;
            e.Handled = true;
        }
    }

    private void SearchBox_TextChanged(object? sender, EventArgs e)
    {
        // The search filters only the current-research list; the agents tree is never filtered by
        // it.
        currentResearchListView.ModelFilter = TextMatchFilter.Contains(currentResearchListView, searchBox.Text);
    }

    void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;
        style.ObjectListViewStyle(currentResearchListView);
        style.TreeListViewStyle(researchAgentsTreetView);
        style.Button(refreshButton);
        style.InputField(searchBox);
        style.Label(lastModifiedLabel);
        style.Field(lastModified);
        style.Label(expiresLabel);
        style.Field(expires);
        style.Label(activeAgentsLabel);
        style.Field(activeAgentsValue);
        style.Label(totalRpLabel);
        style.Field(totalRpValue);
        style.Label(rpPerDayLabel);
        style.Field(rpPerDayValue);
        style.Label(weekValueLabel);
        style.Field(weekValue);
        style.Label(dayValueLabel);
        style.Field(dayValue);
        style.Label(monthValueLabel);
        style.Field(monthValue);
    }

    void BindModel(ResearchAgentsViewModel vm)
    {
        currentResearchListView.Bind(nameof(currentResearchListView.EmptyListMsg), vm, nameof(vm.EmptyListMessage));
        currentResearchListView.Bind(nameof(currentResearchListView.SmallImageList), vm, nameof(vm.SmallIcons));
        // Binding the pane's own Research property means each Research change from the view model
        // runs SetRoots.
        this.Bind(nameof(Research), vm, nameof(vm.Research));
        // "#,0" rounds and groups digits, so 12345.6 shows as "12,346". The value fields below use
        // "#,0.00", which turns the same number into "12,345.60".
        activeAgentsValue.Bind(nameof(activeAgentsValue.Text), vm, nameof(vm.ActiveAgents), true, "#,0");
        totalRpValue.Bind(nameof(totalRpValue.Text), vm, nameof(vm.TotalRP), true, "#,0");
        rpPerDayValue.Bind(nameof(rpPerDayValue.Text), vm, nameof(vm.PointsPerDay), true, "#,0");
        dayValue.Bind(nameof(dayValue.Text), vm, nameof(vm.Value24h), true, "#,0.00");
        weekValue.Bind(nameof(weekValue.Text), vm, nameof(vm.Value7d), true, "#,0.00");
        monthValue.Bind(nameof(monthValue.Text), vm, nameof(vm.Value30d), true, "#,0.00");
        lastModified.Bind(nameof(lastModified.Text), vm, nameof(vm.EsiLastUpdated), false);
        expires.Bind(nameof(expires.Text), vm, nameof(vm.EsiExpires), false);
    }

    void BindAgentsPage(ResearchAgentsViewModel vm)
    {
       researchAgentsTreetView.Bind(nameof(researchAgentsTreetView.EmptyListMsg), vm, nameof(vm.EmptyListMessage));
       researchAgentsTreetView.Bind(nameof(researchAgentsTreetView.SmallImageList), vm, nameof(vm.SmallIcons));
       // Binding Agents routes every view model Agents change through SetAgents, starting from the
       // moment the tab is first opened.
       this.Bind(nameof(Agents), vm, nameof(vm.Agents));
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<ResearchModel>? Research { get => _research; set => SetRoots(value); }

    /// <summary>
    /// Column filters are reset before the new rows load so that old filter values are not applied
    /// to them.
    /// </summary>
    private void SetRoots(List<ResearchModel>? models)
    {
        currentResearchListView.SuspendLayout();
        _research = models;
        currentResearchListView.ResetColumnFiltering();
        currentResearchListView.SetObjects(models);
        // Sorting after SetObjects puts new rows in descending research-point order, which
        // overrides the designer's ascending Sorting.
        currentResearchListView.Sort(olvCurrentPoints, SortOrder.Descending);
        currentResearchListView.AutoResizeColumns();
        currentResearchListView.ResumeLayout();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<AgentTreeNode>? Agents { get => _agents; set => SetAgents(value); }

    private void SetAgents(List<AgentTreeNode>? models)
    {
        researchAgentsTreetView.SuspendLayout();
        // Before replacing contents, clear selection and collapse, if needed
        if (researchAgentsTreetView.Items.Count > 0)
        {
        // Selection is cleared and the tree collapsed only when rows exist, before its contents
        // are replaced.
        researchAgentsTreetView.SelectedIndex = -1; // deselect all
            researchAgentsTreetView.CollapseAll();
        }
        _agents = models;
        researchAgentsTreetView.ResetColumnFiltering();
        researchAgentsTreetView.Items.Clear();
        researchAgentsTreetView.SetObjects(models, false);
        // The tree is re-sorted by agent name ascending on every load.
        researchAgentsTreetView.Sort(allAgentColumn, SortOrder.Ascending);
        researchAgentsTreetView.AutoResizeColumns();
        researchAgentsTreetView.ResumeLayout();
        researchAgentsTreetView.ResumeLayout();
    }

    /// <summary>
    /// The loop repeats only when the user picks Retry in the error dialog. The finally block
    /// re-enables the button after each pass, and the next attempt disables it again.
    /// </summary>
    async void RefreshButton_Click(object? sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                refreshButton.Enabled = false;
                await _presenter.UpdateCharacterResearch();
                break;
            }
            catch (EsiSharp.EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                    continue;
                break;
            }
            finally
            {
                refreshButton.Enabled = true;
            }
        }
    }
}
