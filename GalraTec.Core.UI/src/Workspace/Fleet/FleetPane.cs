/*
 * A docked pane that shows the selected character's fleet settings, its command tree of wings and
 * squads, and its member list. The constructor sets up the tree's expand and child delegates,
 * applies the current style and then binds to the presenter's view models. Scalar fields bind
 * straight to FleetInfo. The tree and member lists come in through the Roots and Members
 * properties, whose setters push each new list into its view. The button runs the presenter's
 * fleet lookup and, on an Esi error, offers to retry until the user stops.
 */
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Fleet;

/// <summary>
/// Fleet of the selected character: its settings, the wings and squads under fleet command, and the
/// members, filled by FleetPresenter when "Find My Fleet" is pressed.
/// </summary>
public partial class FleetPane : DockContent
{
    private readonly FleetPresenter _presenter;
    private List<FleetNode> _roots;
    private List<MemberNode> _members;

    /// <summary>
    /// Only builds the designer controls; the internal constructor chains here so every control
    /// exists before it is configured.
    /// </summary>
    private FleetPane()
    {
        InitializeComponent();
    }

    internal FleetPane(FleetPresenter presenter) : this()
    {
        _presenter = presenter;

        // Both delegates cast without checking, so every object placed in the tree must be a
        // FleetNode or the cast throws.
        layoutTreeView.CanExpandGetter = x => ((FleetNode)x).HasChildren;
        layoutTreeView.ChildrenGetter = x => ((FleetNode)x).Children;

        SetStyle(StyleManager.Get.CurrentStyleTable);
        BindModel(_presenter);
    }

    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;
        style.Button(findMyFleetButton);
        style.Label(myRoleLabel);
        style.Field(myRoleValue);
        style.Label(myWingLabel);
        style.Field(myWingValue);
        style.Label(mySquadLabel);
        style.Field(mySquadValue);
        style.Label(fleetBossLabel);
        style.Field(fleetBossValue);
        style.Checkbox(freeMoveCheck);
        style.Checkbox(advertisedCheck);
        style.Checkbox(voiceEnabledCheck);
        style.Label(motdLabel);
        style.Field(motdValue);
        style.Section(layoutSection);
        style.TreeListViewStyle(layoutTreeView, false);
        style.Section(membersSection);
        style.ObjectListViewStyle(membersListView, false);
    }

    private void BindModel(FleetPresenter presenter)
    {
        var vm = presenter.FleetInfo;
        myRoleValue.Bind("Text", vm, nameof(vm.MyRole));
        myWingValue.Bind("Text", vm, nameof(vm.MyWing));
        mySquadValue.Bind("Text", vm, nameof(vm.MySquad));
        fleetBossValue.Bind("Text", vm, nameof(vm.FleetBoss));
        freeMoveCheck.Bind("Checked", vm, nameof(vm.FreeMove));
        advertisedCheck.Bind("Checked", vm, nameof(vm.Advertised));
        voiceEnabledCheck.Bind("Checked", vm, nameof(vm.VoiceEnabled));
        motdValue.Bind("Text", vm, nameof(vm.Motd));

        var layout = presenter.LayoutViewModel;
        layoutTreeView.Bind("EmptyListMsg", layout, nameof(layout.EmptyListMessage), true);
        // The pane binds to its own Roots property rather than to the tree, so the setter can
        // expand and resize after each new list.
        this.Bind(nameof(Roots), layout, nameof(layout.Roots), true);

        var members = presenter.MembersViewModel;
        membersListView.Bind("EmptyListMsg", members, nameof(members.EmptyListMessage), true);
        this.Bind(nameof(Members), members, nameof(members.Members), true);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<FleetNode> Roots
    {
        get => _roots;
        set
        {
            // The check is by reference: assigning the same list instance again, even after
            // changing its contents, does nothing.
            if (value == _roots) return;
            _roots = value;
            layoutTreeView.Roots = value;
            // The whole command chain is shown at once.
            layoutTreeView.ExpandAll();
            layoutTreeView.AutoResizeColumns();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MemberNode> Members
    {
        get => _members;
        set
        {
            // As in Roots, only a different list instance reaches the list view.
            if (value == _members) return;
            _members = value;
            membersListView.SetObjects(value);
            membersListView.AutoResizeColumns();
        }
    }

    /// <summary>
    /// Each pass disables the button and awaits the lookup. Success breaks out of the loop. An
    /// EsiException shows the retry box, and Retry starts another pass. Any other exception leaves
    /// the handler after the finally block has re-enabled the button.
    /// </summary>
    private async void FindMyFleetButton_Click(object sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                findMyFleetButton.Enabled = false;
                await _presenter.FindMyFleet();
                break;
            }
            catch (EsiException ex)
            {
                // The box is shown before finally runs, so the button stays disabled while it is
                // open. Continue then re-enables the button briefly before the next pass disables
                // it again.
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                    continue;
                break;
            }
            finally
            {
                findMyFleetButton.Enabled = true;
            }
        }
    }
}
