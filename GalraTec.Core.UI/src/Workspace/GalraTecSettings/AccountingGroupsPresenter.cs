/*
 * Keeps a view model of accounting groups in step with the database. RefreshGroupsViewModel loads
 * the groups into a shared dictionary. It runs at construction, whenever a user character is added
 * or removed, and after new, rename, delete or reset operations. Changing the view model's
 * selected group raises an event that builds two trees, each with a Characters header and a
 * Corporations header: the group's members, and the candidates from group 0 that are not yet
 * members. AddGroupMembers and RemoveGroupMembers write each move to the database and then move
 * the same node between the two trees. Those methods read the dictionary filled by a refresh, so a
 * refresh must have completed first.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using U = GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

/// <summary>
/// Holds the group dictionary from the last refresh and the single view model it fills.
/// </summary>
class AccountingGroupsPresenter
{
    /// <summary>
    /// The header icon keys are not numeric, so they cannot collide with member icon keys, which
    /// are member ids written as decimal strings.
    /// </summary>
    private const string CHARS_ICON_KEY = "chars";
    private const string CORPS_ICON_KEY = "corps";

    internal AccountingGroupsViewModel AllGroupsViewModel { get; set; } = new AccountingGroupsViewModel();
    /// <summary>
    /// Keyed by group id and null until the first refresh finishes. Group 0 is read as the list of
    /// every known member.
    /// </summary>
    private Dictionary<int, AccountingGroupModel> _accountingGroups;

    public AccountingGroupsPresenter()
    {
        // Both events go to the same handler because either one changes the set of available
        // members.
        AppState.Get.Events.UserCharacterAdded += Events_UserCharacterAddedOrRemoved;
        AppState.Get.Events.UserCharacterRemoved += Events_UserCharacterAddedOrRemoved;
        AllGroupsViewModel.SelectedGroupChanged += AllGroupsViewModel_SelectedGroupChanged;
        // The refresh is started without being awaited, so the dictionary may still be null when
        // the constructor returns.
        RefreshGroupsViewModel().FireAndForget();
    }
    private void Events_UserCharacterAddedOrRemoved()
    {
        RefreshGroupsViewModel().FireAndForget();
    }

    public async Task RefreshGroupsViewModel()
    {
        // Awaiting a real delay with ConfigureAwait(false) makes the rest of the method continue
        // on a thread-pool thread instead of the caller's thread.
        await Task.Delay(1).ConfigureAwait(false);
        var imgs = AllGroupsViewModel.ImageList.Images;
        // The ContainsKey guards let repeated refreshes skip icons already added.
        if (!imgs.ContainsKey(CHARS_ICON_KEY))
            imgs.Add(CHARS_ICON_KEY, Properties.Resources.member);
        if (!imgs.ContainsKey(CORPS_ICON_KEY))
            imgs.Add(CORPS_ICON_KEY, Properties.Resources.corporation);
        _accountingGroups = AppState.Get.DB.GetAccountingGroups();
        var options = new List<OptionItem>();
        // The list starts with a -2 entry and then adds one entry per group; a system group named
        // X becomes "X (built-in)".
        options.Add(new OptionItem(-2, "no group selected"));
        foreach (var group in _accountingGroups.Values)
        {
            var oi = new OptionItem(group.Id, group.Name);
            if (group.IsSystem) oi.Name += " (built-in)";
            options.Add(oi);
        }
        // The member trees are cleared because they belong to a selection built from the previous
        // dictionary; SelectedGroup itself is left unchanged.
        AllGroupsViewModel.AccountingGroups = _accountingGroups.Values.ToList();
        AllGroupsViewModel.GroupMembers = null;
        AllGroupsViewModel.Unselected = null;
    }

    /// <summary>
    /// Async void event handler: the setter that raises the event gets control back at the first
    /// await that does not complete at once. It resets both trees, shows placeholders for null, and
    /// otherwise rebuilds the member tree and, for non-system groups, the candidate tree.
    /// </summary>
    private async void AllGroupsViewModel_SelectedGroupChanged(AccountingGroupModel? group)
    {
        AllGroupsViewModel.GroupMembers = null;
        AllGroupsViewModel.Unselected = null;
        // Stays locked unless a group is selected, and then follows IsSystem.
        AllGroupsViewModel.GroupLocked = true;
        if (group is null)
        {
            AllGroupsViewModel.GroupTitle = "(no group selected)";
            AllGroupsViewModel.GroupListMessage = "no group selected";
            return;
        }

        AllGroupsViewModel.GroupTitle = group.Name;
        // Only system groups get this message; for other groups it is replaced by "empty" once the
        // candidate tree is built.
        if (group.IsSystem)
            AllGroupsViewModel.UnselectedListMessage = "Built-In Group Locked";
        AllGroupsViewModel.GroupLocked = group.IsSystem;

        var icons = AllGroupsViewModel.ImageList.Images;

        // set up group members
        var groupId = group.Id;
        // two blank group items to be filled
        var list = new List<AccountingGroupMemberTreeNode>();
        // Header nodes carry the group id and a member type; the add and remove methods find a
        // header by that type.
        var chars = new AccountingGroupMemberTreeNode(groupId, "Characters", AccountingGroupMemberType.Character)
        {
            HasIcon = true,
            IconKey = CHARS_ICON_KEY,
            IconIndex = icons.IndexOfKey(CHARS_ICON_KEY)
        };
        var corps = new AccountingGroupMemberTreeNode(groupId, "Corporations", AccountingGroupMemberType.Corporation)
        {
            HasIcon = true,
            IconKey = CORPS_ICON_KEY,
            IconIndex = icons.IndexOfKey(CORPS_ICON_KEY)
        };
        list.Add(chars);
        list.Add(corps);
        foreach (var m in group.Members.Values)
        {
            var member = m;
            // A member with id 12345 gets the key "12345", so a later selection containing the
            // same id reuses the image already loaded.
            var iconKey = member.MemberId.ToString();
            if (!icons.ContainsKey(iconKey))
            {
                // The switch has no default arm, so a member type other than Character or
                // Corporation throws a SwitchExpressionException.
                System.Drawing.Image img = member.MemberType switch
                {
                    AccountingGroupMemberType.Character => await AppState.Get.Business.GetPortrait(member.MemberId).ConfigureAwait(false),
                    AccountingGroupMemberType.Corporation => await AppState.Get.Business.GetCorporationImage(member.MemberId).ConfigureAwait(false),
                };
                icons.Add(iconKey, img);
            }

            var treeMember = new AccountingGroupMemberTreeNode(member)
            {
                HasIcon = true,
                IconKey = iconKey,
                IconIndex = icons.IndexOfKey(iconKey)
            };
            // Each member goes under the header whose type matches its own.
            var fillGroup = member.MemberType switch
            {
                AccountingGroupMemberType.Character => chars,
                AccountingGroupMemberType.Corporation => corps
            };
            fillGroup.Children.Add(treeMember);
        }
        // The list is assigned only after it is complete, so the view gets one change notification
        // with every node in place.
        AllGroupsViewModel.GroupMembers = list;
        AllGroupsViewModel.GroupListMessage = "no group members found";

        // set up unselected corps and members
        if (!group.IsSystem)
        {
            // Indexing throws KeyNotFoundException if the dictionary has no group 0.
            var allMembers = _accountingGroups[0];
            // collect everyone not yet in this group
            var blankList = new List<AccountingGroupMemberModel>();
            foreach (var m in allMembers.Members.Values)
            {
                // The copy is given the selected group's id, so the node carries the id that
                // AddGroupMembers looks up.
                var member = new AccountingGroupMemberModel
                {
                    GroupId = group.Id,
                    MemberId = m.MemberId,
                    MemberType = m.MemberType,
                    Name = m.Name,
                };
                // Membership is tested by MemberId only.
                if (!group.Members.ContainsKey(m.MemberId))
                    blankList.Add(member);
            }
            list = new List<AccountingGroupMemberTreeNode>();
            // The variable names are swapped here: corps holds the Characters header of type
            // Character, and chars holds the Corporations header.
            corps = new AccountingGroupMemberTreeNode(groupId, "Characters", AccountingGroupMemberType.Character)
            {
                HasIcon = true,
                IconKey = CHARS_ICON_KEY,
                IconIndex = icons.IndexOfKey(CHARS_ICON_KEY)
            };
            chars = new AccountingGroupMemberTreeNode(groupId, "Corporations", AccountingGroupMemberType.Corporation)
            {
                HasIcon = true,
                IconKey = CORPS_ICON_KEY,
                IconIndex = icons.IndexOfKey(CORPS_ICON_KEY)
            };
            // The list order is still Characters then Corporations, the same as in the member
            // tree.
            list.Add(corps);  // reverse the order
            list.Add(chars);
            foreach (var m in blankList)
            {
                var member = m;
                var iconKey = member.MemberId.ToString();
                if (!icons.ContainsKey(iconKey))
                {
                    System.Drawing.Image img = member.MemberType switch
                    {
                        AccountingGroupMemberType.Character => await AppState.Get.Business.GetPortrait(member.MemberId).ConfigureAwait(false),
                        AccountingGroupMemberType.Corporation => await AppState.Get.Business.GetCorporationImage(member.MemberId).ConfigureAwait(false),
                    };
                    icons.Add(iconKey, img);
                }

                var treeMember = new AccountingGroupMemberTreeNode(member)
                {
                    GroupId = groupId,
                    HasIcon = true,
                    IconKey = iconKey,
                    IconIndex = icons.IndexOfKey(iconKey)
                };
                // Because the names are swapped, a Character member lands in the node held by
                // corps, which is the Characters header, so types still match.
                var fillGroup = member.MemberType switch
                {
                    AccountingGroupMemberType.Character => corps,  // !!!!!!!!!!!!!!!!!!!!!! yes corp !!!!!!!!!!!!!!!!!!
                    AccountingGroupMemberType.Corporation => chars  // !!!!!!!!!!!!!!!!!!!!!! yes char !!!!!!!!!!!!!!!!!!
                };
                fillGroup.Children.Add(treeMember);
            }
            // The candidate list is assigned after it is built and keeps its headers even when
            // they have no children.
            AllGroupsViewModel.Unselected = list;
            AllGroupsViewModel.UnselectedListMessage = "empty";
        }
    }

    /// <summary>
    /// The nodes come from the candidate tree. The group is taken from the first node's GroupId,
    /// and both trees must already be built.
    /// </summary>
    internal async Task AddGroupMembers(System.Collections.IList sourceModels)
    {
        await Task.Delay(1).ConfigureAwait(false);
        // A null or empty selection does nothing.
        if (sourceModels == null || sourceModels.Count == 0)
            return;

        var m1 = sourceModels[0] as AccountingGroupMemberTreeNode;
        // An id not in the dictionary makes the whole call do nothing.
        if (_accountingGroups.TryGetValue(m1.GroupId, out AccountingGroupModel group))
        {
            foreach (AccountingGroupMemberTreeNode source in sourceModels)
            {
                // Header nodes are skipped, so a selection that includes a header only moves the
                // real members.
                if (!source.IsRoot)  // filter out Corps and Chars headers
                {
                    var member = new AccountingGroupMemberModel
                    {
                        GroupId = source.GroupId,
                        MemberId = source.MemberId,
                        MemberType = source.MemberType,
                        Name = source.Name,
                    };
                    // The model and the trees change only when the database call reports success.
                    if (AppState.Get.DB.AddAccountingGroupMember(group.Id, member))
                    {
                        // Dictionary.Add throws if the id is already a member.
                        group.Members.Add(member.MemberId, member);
                        // The header is found by member type and the node by member id. The same
                        // node object is moved, so it keeps its GroupId.
                        var sourceGroups = AllGroupsViewModel.Unselected.Find(x => x.MemberType == member.MemberType);
                        var node = sourceGroups.Children.Find(x => x.MemberId == member.MemberId);
                        sourceGroups.Children.Remove(node);
                        var target = AllGroupsViewModel.GroupMembers.Find(x => x.MemberType == member.MemberType);
                        target.Children.Add(node);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mirror of AddGroupMembers: member nodes leave the member tree and join the candidate header
    /// of the same type.
    /// </summary>
    internal async Task RemoveGroupMembers(System.Collections.IList sourceModels)
    {
        await Task.Delay(1).ConfigureAwait(false);
        if (sourceModels == null || sourceModels.Count == 0)
            return;

        var m1 = sourceModels[0] as AccountingGroupMemberTreeNode;
        if (_accountingGroups.TryGetValue(m1.GroupId, out AccountingGroupModel group))
        {
            foreach (AccountingGroupMemberTreeNode sourceModel in sourceModels)
            {
                if (!sourceModel.IsRoot)  // filter out Corps and Chars headers
                {
                    if (AppState.Get.DB.RemoveAccountingGroupMember(group.Id, sourceModel.MemberId))
                    {
                        // Because the moved node keeps its GroupId, it can be added back to this
                        // group later.
                        group.Members.Remove(sourceModel.MemberId);
                        var sourceGroups = AllGroupsViewModel.GroupMembers.Find(x => x.MemberType == sourceModel.MemberType);
                        var node = sourceGroups.Children.Find(x => x.MemberId == sourceModel.MemberId);
                        sourceGroups.Children.Remove(node);
                        var target = AllGroupsViewModel.Unselected.Find(x => x.MemberType == sourceModel.MemberType);
                        target.Children.Add(node);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Proposes a unique default name, asks the user for a name, creates the group, refreshes, and
    /// selects the new group so that its trees get built.
    /// </summary>
    internal async Task NewGroup()
    {
        var location = System.Windows.Forms.Cursor.Position;
        // With 5 groups the search starts at "My Group 3"; if that name exists it tries "My Group
        // 4", and so on until a name is free.
        var groupNum = _accountingGroups.Count - 2;
        string name;
        bool again = false;
        do
        {
            again = false;
            name = $"My Group {groupNum}";
            foreach (var existing in _accountingGroups.Values)
            {
                if (existing.Name == name)
                {
                    again = true;
                    break;
                }
            }
            // The counter also goes up on the last pass, but by then the name is already fixed.
            groupNum++;
        } while (again);

        using (var dialog = new SetNameDialog())
        {
            // Places the dialog centred horizontally on the cursor and 10 pixels below it.
            location.Offset(-dialog.Width / 2, 10);
            dialog.Location = location;
            dialog.ProjectName = name;
            dialog.HelpText = "Give your Accounting Group a name";
            dialog.Label = "Group Name";
            dialog.Text = "Accounting Groups";

            var result = dialog.ShowDialog(AppState.Get.App.AppMainForm);
            // If the dialog is cancelled, nothing is written.
            if (result != DialogResult.OK)
                return;

            name = dialog.ProjectName;
        }
        var group = new AccountingGroupModel
        {
            Name = name,
        };
        AppState.Get.DB.CreateAccountingGroup(group, true);
        await RefreshGroupsViewModel().ConfigureAwait(false);
        // Setting the selection raises SelectedGroupChanged, which builds the trees for this
        // group.
        AllGroupsViewModel.SelectedGroup = group;
    }

    /// <summary>
    /// Needs a selected group; the null-forgiving operator does not prevent a
    /// NullReferenceException when there is none.
    /// </summary>
    internal async Task RenameGroup()
    {
        var location = System.Windows.Forms.Cursor.Position;
        var currentGroup = AllGroupsViewModel.SelectedGroup!;

        using (var dialog = new SetNameDialog())
        {
            location.Offset(-dialog.Width / 2, 10);
            dialog.Location = location;
            dialog.ProjectName = currentGroup.Name;
            dialog.HelpText = "Rename your Accounting Group";
            dialog.Label = "Group Name";
            dialog.Text = "Accounting Groups";

            var result = dialog.ShowDialog(AppState.Get.App.AppMainForm);
            if (result != DialogResult.OK)
                return;

            // The model in memory is renamed before the database write.
            currentGroup.Name = dialog.ProjectName;
        }
        AppState.Get.DB.RenameAccountingGroup(currentGroup);
        await RefreshGroupsViewModel().ConfigureAwait(false);
        // Setting null first makes the setter's inequality check pass, so SelectedGroupChanged
        // fires even when the same instance is selected again.
        AllGroupsViewModel.SelectedGroup = null;
        // Uses the instance reloaded by the refresh when its id is still present, and otherwise
        // the old object.
        AllGroupsViewModel.SelectedGroup = _accountingGroups.TryGetValue(currentGroup.Id, out var renamedGroup) ? renamedGroup : currentGroup;
    }

    /// <summary>
    /// Deletes with no confirmation. The refresh clears both trees, but SelectedGroup keeps
    /// pointing at the deleted group.
    /// </summary>
    internal async Task DeleteGroup()
    {
        var currentGroup = AllGroupsViewModel.SelectedGroup!;
        AppState.Get.DB.DeleteAccountingGroup(currentGroup.Id);
        await RefreshGroupsViewModel().ConfigureAwait(false);
    }

    internal async Task GroupIndustryToggled(AccountingGroupModel model)
    {
        await Task.Delay(1).ConfigureAwait(false);
        // XOR flips only the Industry bit: a set bit is cleared, a clear bit is set, and other
        // flags are left alone.
        model.GroupFlags ^= AccountingGroupFlags.Industry;
        AppState.Get.DB.UpdateAccountingGroupFlags(model);
    }

    /// <summary>
    /// Runs the verification on the caller's thread and returns the refresh task without awaiting
    /// it.
    /// </summary>
    internal Task ResetBuiltInGroups()
    {
        AppState.Get.Business.VerifyBuiltInAccountingGroups();
        return RefreshGroupsViewModel();
    }
}

/// <summary>
/// Tree node used both as a type header (root, with a child list) and as a leaf for one member.
/// </summary>
sealed public class AccountingGroupMemberTreeNode : MyTreeNode<AccountingGroupMemberTreeNode>
{
    public bool HasIcon;
    public string? IconKey;
    /// <summary>
    /// -1 until an icon is assigned; IndexOfKey also returns -1 for a key that is missing.
    /// </summary>
    public int IconIndex = -1;
    public System.Drawing.Image? Icon;
    internal int GroupId;
    internal int MemberId;
    internal AccountingGroupMemberType MemberType;
    public string? Name;

    /// <summary>
    /// Header constructor: MemberId stays 0, and an empty child list is created so members can be
    /// added under it.
    /// </summary>
    public AccountingGroupMemberTreeNode(int groupId, string name, AccountingGroupMemberType type)
    {
        GroupId = groupId;
        Name = name;
        MemberType = type;
        Children = new List<AccountingGroupMemberTreeNode>();
        HasChildren = true;
        IsRoot = true;
    }

    // this is really just to set icons and easily bubble from these to enclosing list
    public AccountingGroupMemberTreeNode(AccountingGroupMemberModel member)
    {
        // Copies identity and type from the model; icon fields are set by the caller's
        // initializer.
        GroupId = member.GroupId;
        MemberId = member.MemberId;
        MemberType = member.MemberType;
        Name = member.Name;
    }
}

/// <summary>
/// View model whose setters notify only when the new value differs from the stored one.
/// </summary>
class AccountingGroupsViewModel : ViewModelBase
{

    public ImageList ImageList { get; } = new ImageList();
    private string _unselectedListMsg = "no group selected";
    private string _groupListMsg = "no group selected";
    private string _groupTitle = "(no group selected)";

    public AccountingGroupsViewModel()
    {
        // An ImageList scales every image added to it to 38 by 38.
        ImageList.ImageSize = new System.Drawing.Size(38, 38);
        ImageList.ColorDepth = ColorDepth.Depth32Bit;
        ImageList.Images.Add("unchecked", Properties.Resources.Unchecked);
        ImageList.Images.Add("checked", Properties.Resources.Checked);
        ImageList.Images.Add("checkedDim", Properties.Resources.CheckedDim);
        ImageList.Images.Add("pencil", Properties.Resources.pencil_38_32);
    }

    private List<AccountingGroupModel> _groups;
    public List<AccountingGroupModel> AccountingGroups
    {
        get { return _groups; }
        internal set
        {
            // Lists are compared by reference, so changing the same list in place, as the add and
            // remove methods do, raises no notification.
            if (value != _groups)
            {
                _groups = value;
                NotifyPropertyChanged(nameof(AccountingGroups));
            }
        }
    }

    private AccountingGroupModel? _selectedGroup;
    public AccountingGroupModel? SelectedGroup
    {
        get { return _selectedGroup; }
        set
        {
            // Assigning the same instance does nothing, which is why RenameGroup clears the
            // selection first.
            if (value != _selectedGroup)
            {
                _selectedGroup = value;
                NotifyPropertyChanged(nameof(SelectedGroup));
                // The event fires synchronously after the property notification.
                SelectedGroupChanged?.Invoke(value);
            }
        }
    }
    public event Action<AccountingGroupModel?> SelectedGroupChanged;

    public string UnselectedListMessage
    {
        get { return _unselectedListMsg; }
        internal set
        {
            if (value != _unselectedListMsg)
            {
                _unselectedListMsg = value;
                NotifyPropertyChanged(nameof(UnselectedListMessage));
            }
        }
    }

    public string GroupListMessage
    {
        get { return _groupListMsg; }
        internal set
        {
            if (value != _groupListMsg)
            {
                _groupListMsg = value;
                NotifyPropertyChanged(nameof(GroupListMessage));
            }
        }
    }

    /// <summary>
    /// Plain field, so changing it raises no notification.
    /// </summary>
    internal bool GroupLocked;

    private List<AccountingGroupMemberTreeNode>? _groupMembers;
    public List<AccountingGroupMemberTreeNode>? GroupMembers
    {
        get { return _groupMembers; }
        internal set
        {
            if (value != _groupMembers)
            {
                _groupMembers = value;
                NotifyPropertyChanged(nameof(GroupMembers));
            }
        }
    }

    private List<AccountingGroupMemberTreeNode>? _unselected;
    public List<AccountingGroupMemberTreeNode>? Unselected
    {
        get { return _unselected; }
        internal set
        {
            if (value != _unselected)
            {
                _unselected = value;
                NotifyPropertyChanged(nameof(Unselected));
            }
        }
    }

    public string GroupTitle
    {
        get { return _groupTitle; }
        internal set
        {
            if (value != _groupTitle)
            {
                _groupTitle = value;
                NotifyPropertyChanged(nameof(GroupTitle));
            }
        }
    }
}
