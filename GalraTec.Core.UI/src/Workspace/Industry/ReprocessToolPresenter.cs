/*
 * Builds a browsable tree of reprocessable item types from market groups, keeps a user-editable
 * quickbar of those types saved to a text file, and computes reprocessing yields and a
 * before/after value comparison for a selected type. The constructor loads the groups before the
 * quickbar, because quickbar parsing resolves item names against the ItemTypes list that group
 * loading fills in. Every quickbar edit ends by reassigning ReprocessViewModel.Quickbar and
 * calling SaveQuickbar, which rewrites the whole file. ItemTypeSelected reads skill, facility,
 * rig, security and implant settings from the view model and writes the results back to it.
 */
using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Market;
using GalraTec.Core.UI.Workspace.Shared;
using System.Runtime.CompilerServices;
using System.Text;

namespace GalraTec.Core.UI.Workspace.Industry;

class ReprocessToolPresenter : PresenterBase
{
    /// <summary>
    /// Compared with the selected type's group CategoryId to choose the facility-based modifier
    /// over the scrapmetal one.
    /// </summary>
    const int ore_category = 25;
    /// <summary>
    /// Built by plain string concatenation, so the path is only correct when DataFolder ends with a
    /// path separator.
    /// </summary>
    private static readonly string QuickbarFile = AppState.Get.DataFolder + "reprocessQuickbar.txt";

    /// <summary>
    /// Keyed by MarketGroupId; groups pruned as empty are removed from it, so later lookups only
    /// find groups that lead to at least one reprocessable type.
    /// </summary>
    private Dictionary<int, MarketGroupModel>? _marketGroups;

    public ReprocessToolViewModel ReprocessViewModel { get; } = new();

    public ReprocessToolPresenter(WorkspaceSelectorBase workspace) : base(workspace)
    {
        // Must run before LoadQuickbar, since quickbar lines are matched by name against
        // ReprocessViewModel.ItemTypes.
        LoadMarketGroups();
        LoadQuickbar();
    }

    internal override Task CharacterSelected(CharacterItem characterItem)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Links groups into a tree, hangs a leaf model under its market group for each reprocessing
    /// type, then prunes branches without leaves.
    /// </summary>
    private void LoadMarketGroups()
    {
        _marketGroups = AppState.Get.Business.GetMarketGroups();
        var reprocessingTypes = AppState.Get.Business.GetReprocessingTypes();
        var rootGroups = new List<MarketGroupModel>();
        foreach (var group in _marketGroups.Values)
        {
            if (group.ParentId == null)
            {
                rootGroups.Add(group);
            }
            else
            {
                // The indexer throws KeyNotFoundException if a ParentId has no matching group.
                var parent = _marketGroups[group.ParentId.Value];
                parent.Children ??= new List<MarketGroupModel>();
                parent.Children.Add(group);
            }
        }
        // Leaves carry a TypeId while groups keep 0; the rest of the presenter tells types from
        // folders by that value.
        var itemTypes = new List<MarketGroupModel>();
        foreach (var reprocessingType in reprocessingTypes)
        {
            // Reprocessing types whose market group is unknown are skipped; a null MarketGroupId
            // would throw on Value.
            if (_marketGroups.ContainsKey(reprocessingType.MarketGroupId!.Value))
            {
                var parent = _marketGroups[reprocessingType.MarketGroupId.Value];

                parent.Children ??= [];
                var type = new MarketGroupModel
                {
                    Name = reprocessingType.Name,
                    TypeId = reprocessingType.TypeId,
                    ParentId = reprocessingType.MarketGroupId
                };
                parent.Children.Add(type);
                itemTypes.Add(type);
            }
        }
        // Loops over a copy because RemoveEmptyGroup removes entries from the dictionary; the
        // ContainsKey check skips groups that an earlier recursive call already removed.
        foreach (var group in _marketGroups.Values.ToList())
        {
            if (_marketGroups.ContainsKey(group.MarketGroupId) && ((group.Children == null) || group.Children.Count == 0))
            {
                RemoveEmptyGroup(group);
            }
        }
        // RemoveEmptyGroup drops emptied roots from the dictionary but not from this local list,
        // so they are filtered here.
        foreach (var group in rootGroups.ToList())
        {
            if ((group.Children == null) || group.Children.Count == 0)
            {
                rootGroups.Remove(group);
            }
        }
        ReprocessViewModel.BrowserRoots = rootGroups;
        ReprocessViewModel.ItemTypes = itemTypes;
    }

    /// <summary>
    /// Removes the group, detaches it from its parent, and walks upward while parents become empty.
    /// Example: A &gt; B &gt; C with C empty removes C, then B, then A, and stops at A because it
    /// has no parent.
    /// </summary>
    private void RemoveEmptyGroup(MarketGroupModel group)
    {
        _marketGroups!.Remove(group.MarketGroupId);
        if (group.ParentId == null)
        {
            return;
        }
        var parent = _marketGroups[group.ParentId.Value];
        parent.Children!.Remove(group);
        if (parent.Children.Count == 0)
        {
            parent.Children = null;
            RemoveEmptyGroup(parent);
        }
    }

    #region - Quickbar -

    /// <summary>
    /// Clipboard entries are appended to the current quickbar, not replacing it, and the result is
    /// saved at once.
    /// </summary>
    internal void ImportQuickbarRequest()
    {
        if (Clipboard.ContainsText())
        {
            var text = Clipboard.GetText();
            QuickbarParseText(text);
            SaveQuickbar();
        }
    }

    /// <summary>
    /// Format: "+ name" starts a folder, "- name" adds to the most recent folder, and any other
    /// line is a root item. A "-" line needs a "+" line before it. Lines are split on CRLF or
    /// LF.
    /// </summary>
    private void QuickbarParseText(string data)
    {
        // RemoveEmptyEntries drops blank lines.
        var lines = data.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        var items = new List<MarketGroupModel>();
        MarketGroupModel? currentGroup = null;
        foreach (var line in lines)
        {
            switch (line[0])
            {
                case '+':
                    // Skips the marker and the space after it, so "+ Ores" gives the folder name
                    // "Ores". Each '+' line creates a new folder instance, so importing the same
                    // text twice adds a second folder with that name.
                    currentGroup = new MarketGroupModel { Name = line[2..] };
                    items.Add(currentGroup);
                    break;
                case '-':
                    var typeName = line[2..];
                    // Matching is by exact name and takes the first hit; the returned model is the
                    // same instance that sits in the browser tree. Unknown names are dropped.
                    var type = ReprocessViewModel.ItemTypes!.Find(x => x.Name == typeName);
                    if (type == null || currentGroup == null)
                    {
                        // continue inside the switch moves on to the next line of the foreach.
                        continue;
                    }
                    currentGroup!.Children ??= new List<MarketGroupModel>();
                    currentGroup.Children.Add(type);
                    break;
                default:
                    var rootType = ReprocessViewModel.ItemTypes!.Find(x => x.Name == line);
                    if (rootType != null)
                    {
                        items.Add(rootType);
                    }
                    break;
            }
        }
        // A fresh list is assigned instead of adding to the existing one, so the view model sees a
        // new Quickbar value.
        if (items.Count > 0)
        {
            var quickbar = new List<MarketGroupModel>();
            if (ReprocessViewModel.Quickbar is not null)
            {
                quickbar.AddRange(ReprocessViewModel.Quickbar);
            }
            quickbar.AddRange(items);
            ReprocessViewModel.Quickbar = quickbar;
        }
    }

    /// <summary>
    /// Writes the same format QuickbarParseText reads, with TypeId 0 marking a folder; only one
    /// level of folder children is written.
    /// </summary>
    private void SaveQuickbar()
    {
        if (ReprocessViewModel.Quickbar is null)
        {
            return;
        }
        var builder = new StringBuilder();
        foreach (var item in ReprocessViewModel.Quickbar)
        {
            if (item.TypeId == 0)
            {
                builder.Append("+ ");
                builder.AppendLine(item.Name);
                if (item.Children is not null)
                {
                    foreach (var child in item.Children)
                    {
                        builder.Append("- ");
                        builder.AppendLine(child.Name);
                    }
                }
            }
            else
            {
                builder.AppendLine(item.Name);
            }
        }
        // CreateText overwrites any existing file.
        using var stream = File.CreateText(QuickbarFile);
        stream.Write(builder);
    }

    private void LoadQuickbar()
    {
        if (!File.Exists(QuickbarFile))
        {
            return;
        }
        using var stream = File.OpenText(QuickbarFile);
        var text = stream.ReadToEnd();
        QuickbarParseText(text);
    }

    /// <summary>
    /// A null dest means move to the root. A folder can only be moved to the root, and only a
    /// folder is accepted as dest. The source is removed from the root list or from the first
    /// folder that contains it.
    /// </summary>
    internal void MoveQuickbarItem(MarketGroupModel source, MarketGroupModel? dest)
    {
        var collection = ReprocessViewModel.Quickbar;
        if (dest != null && (dest.TypeId > 0 || source.TypeId == 0))
        {
            return;
        }
        // Clearing the property first means the later assignment of a new list is seen as a
        // change.
        ReprocessViewModel.Quickbar = null;
        if (collection.Contains(source))
        {
            collection.Remove(source);
        }
        else
        {
            foreach (var existing in collection)
            {
                if ((existing.Children != null) && existing.Children.Contains(source))
                {
                    existing.Children.Remove(source);
                    break;
                }
            }
        }
        if (dest == null)
        {
            collection.Add(source);
        }
        else
        {
            if (dest.TypeId > 0)
            {
                return;
            }
            dest.Children ??= new List<MarketGroupModel>();
            dest.Children.Add(source);
        }
        var list = new List<MarketGroupModel>();
        list.AddRange(collection);
        ReprocessViewModel.Quickbar = list;
        SaveQuickbar();
    }

    /// <summary>
    /// Only types can be added, and they always go to the root level.
    /// </summary>
    internal void AddToQuickbar(MarketGroupModel model)
    {
        if (model == null || model.TypeId == 0)
        {
            return;
        }
        var quickbar = ReprocessViewModel.Quickbar;
        // The same list instance is mutated and reassigned, which is why the property is cleared
        // first.
        quickbar ??= new List<MarketGroupModel>();
        quickbar.Add(model);
        // Hack to trigger refresh event
        ReprocessViewModel.Quickbar = null;
        ReprocessViewModel.Quickbar = quickbar;
        SaveQuickbar();
    }

    /// <summary>
    /// Folders are ignored, and an item that is already at the root is left where it is.
    /// </summary>
    internal void QuickbarMoveToRoot(MarketGroupModel model)
    {
        if (model == null || model.TypeId == 0)
        {
            return;
        }
        var roots = ReprocessViewModel.Quickbar;
        if (roots.Contains(model))
        {
            return;
        }
        ReprocessViewModel.Quickbar = null;
        foreach (var existing in roots)
        {
            if ((existing.Children != null) && existing.Children.Contains(model))
            {
                existing.Children.Remove(model);
                break;
            }
        }
        roots.Add(model);
        var list = new List<MarketGroupModel>();
        list.AddRange(roots);
        ReprocessViewModel.Quickbar = list;
        SaveQuickbar();
    }

    /// <summary>
    /// Removing a folder also drops its children, since they are only referenced from its Children
    /// list.
    /// </summary>
    internal void QuickbarRemoveItem(MarketGroupModel model)
    {
        if (model == null)
        {
            return;
        }
        var collection = ReprocessViewModel.Quickbar;
        // Hack to trigger refresh event
        ReprocessViewModel.Quickbar = null;
        if (collection.Contains(model))
        {
            collection.Remove(model);
        }
        else
        {
            foreach (var existing in collection)
            {
                if ((existing.Children != null) && existing.Children.Contains(model))
                {
                    existing.Children.Remove(model);
                    break;
                }
            }
        }
        ReprocessViewModel.Quickbar = collection;
        SaveQuickbar();
    }

    internal void NewQuickbarFolder()
    {
        var dialog = new QuickbarFolderNameDialog();
        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        var folderName = dialog.FolderName;
        if (string.IsNullOrWhiteSpace(folderName))
        {
            return;
        }
        // Relies on a new model's TypeId being 0 so SaveQuickbar writes it as a "+" folder.
        var newFolder = new MarketGroupModel { Name = folderName };
        var roots = new List<MarketGroupModel>();
        if (ReprocessViewModel.Quickbar is not null)
        {
            roots.AddRange(ReprocessViewModel.Quickbar);
        }
        roots.Add(newFolder);
        ReprocessViewModel.Quickbar = roots;
        SaveQuickbar();
    }

    /// <summary>
    /// Renames in place without reassigning Quickbar, so this method only updates the saved file.
    /// </summary>
    internal void QuickbarRenameFolder(MarketGroupModel model)
    {
        if (model == null || model.TypeId != 0)
        {
            return;
        }
        var dialog = new QuickbarFolderNameDialog { FolderName = model.Name };
        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        var newName = dialog.FolderName;
        if (string.IsNullOrWhiteSpace(newName))
        {
            return;
        }
        model.Name = newName;
        SaveQuickbar();
    }

    #endregion

    /// <summary>
    /// Clears the previous result first, so selecting a folder (TypeId 0) leaves the panel empty.
    /// </summary>
    internal async Task ItemTypeSelected(MarketGroupModel selectedType)
    {
        var vm = ReprocessViewModel;
        vm.Materials = null;
        vm.TypeImage = null;
        vm.TypeName = null;
        if ((selectedType == null) || (selectedType.TypeId == 0))
        {
            return;
        }
        vm.SelectedType = selectedType;
        vm.TypeName = selectedType.Name;
        // Types created in LoadMarketGroups always have ParentId set, and quickbar entries are
        // those same instances.
        vm.GroupPath = GetPathString(selectedType.ParentId!.Value);
        var itemType = await AppState.Get.Business.GetItemType(selectedType.TypeId);
        var group = await AppState.Get.Business.GetGroup(itemType.GroupId);
        // 50% base raised by 2% per skill level. Example: level 5 gives 50 * 1.10 / 100 = 0.55.
        var skillModifier = 50d * (1 + (vm.ScrapmetalSkill * 0.02)) / 100;
        var modifier = 50d;
        // Rig, facility and security bonuses only apply when a facility is chosen. Example: rig 2,
        // facility 2 and security 2 give (50 + 3) * 1.055 * 1.12 ≈ 62.62.
        if (vm.SelectedFacility > 0)
        {
            modifier += vm.SelectedRig switch
            {
                1 => 1,
                2 => 3,
                _ => 0
            };
            modifier *= vm.SelectedFacility switch
            {
                1 => 1.02,
                2 => 1.055,
                _ => 1
            };
            modifier *= vm.SelectedSecurity switch
            {
                1 => 1.06,
                2 => 1.12,
                _ => 1
            };
        }
        // Converts the percentage to a fraction. Example: no facility, the three skills at 5 and
        // no implant give 50 * 1.15 * 1.10 * 1.10 / 100 ≈ 0.696.
        modifier *= (1 + (vm.ReprocessingSkill * 0.03)) * (1 + (vm.ReprocessingEfficiencySkill * 0.02)) * (1 + (vm.OreProcessingSkill * 0.02)) * (1 + (vm.Implant / 100d)) / 100;
        var efficiency = group.CategoryId == ore_category ? modifier : skillModifier;
        // Rounds the stack down to whole portions, with a null portion size treated as 1. Example:
        // 250 units with portion size 100 give 2 portions and a stack of 200.
        var stackSize = (int)Math.Floor((double)vm.StackSize / (double)itemType.PortionSize.GetValueOrDefault(1)) * itemType.PortionSize.GetValueOrDefault(1);
        var portions = (int)Math.Floor((double)vm.StackSize / (double)itemType.PortionSize.GetValueOrDefault(1));
        var prices = AppState.Get.Business.GetJitaPricesForType(selectedType.TypeId);
        var beforeReprocessing = new CompareModel
        {
            Name = selectedType.Name,
            Quantity = stackSize,
            JitaBuyValue = prices.JitaBuy,
            JitaSellValue = prices.JitaSell
        };
        // Prices are per unit, so the before row is scaled to the rounded stack.
        beforeReprocessing.JitaBuyValue *= stackSize;
        beforeReprocessing.JitaSellValue *= stackSize;
        var afterReprocessing = new CompareModel
        {
            Name = "Reprocessed value",
            JitaBuyValue = 0,
            JitaSellValue = 0
        };
        var materials = AppState.Get.Business.GetTypeMaterials(selectedType.TypeId);
        // For this group, the type id is mapped to another type, which is added as an extra
        // material with the portion size as its quantity, one for each unit of the stack. It then
        // passes through the same loop as the other materials. Any type id in this group that is
        // not listed throws SwitchExpressionException.
        if (group.GroupId == 4932)
        {
            var type = itemType.TypeId switch
            {
                90294 => AppState.Get.DB.GetItemType(39),
                90283 => AppState.Get.DB.GetItemType(34),
                90284 => AppState.Get.DB.GetItemType(35),
                90292 => AppState.Get.DB.GetItemType(38),
                90298 => AppState.Get.DB.GetItemType(11399),
                90286 => AppState.Get.DB.GetItemType(36),
                90296 => AppState.Get.DB.GetItemType(40),
                90289 => AppState.Get.DB.GetItemType(37),
                _ => throw new SwitchExpressionException(itemType.TypeId),
            };
            materials.Add(new TypeMaterialModel
            {
                TypeId = type.TypeId,
                Type = type.Name!,
                Quantity = itemType.PortionSize.GetValueOrDefault(1)
            });
        }
        foreach (var material in materials)
        {
            // Material quantities are per portion. Example: 400 per portion * 2 portions = 800,
            // times 0.696 gives 556.8, which the int cast truncates to 556.
            material.QuantityAdjusted = material.Quantity * portions;
            var yield = (int)(material.QuantityAdjusted * efficiency);
            material.Yield = yield;
            material.Efficiency = efficiency;
            // Reuses the variable for each material's own prices.
            prices = AppState.Get.Business.GetJitaPricesForType(material.TypeId);
            material.JitaBuyValue = yield * prices.JitaBuy;
            material.JitaSellValue = yield * prices.JitaSell;
            afterReprocessing.JitaBuyValue += material.JitaBuyValue;
            afterReprocessing.JitaSellValue += material.JitaSellValue;
        }
        var compare = new List<CompareModel> { beforeReprocessing, afterReprocessing };
        vm.CompareList = compare;
        vm.Materials = materials;
        // With ConfigureAwait(false), the TypeImage assignment may run off the caller's
        // synchronization context.
        var image = await AppState.Get.Business.GetTypeIcon(selectedType.TypeId).ConfigureAwait(false);
        vm.TypeImage = image;
    }

    /// <summary>
    /// Builds a root-first path by recursing through parents. Example: "A / B / C".
    /// </summary>
    private string GetPathString(int groupId)
    {
        var group = _marketGroups![groupId];
        if (group.ParentId == null)
        {
            return group.Name!;
        }
        return GetPathString(group.ParentId.Value) + " / " + group.Name;
    }
}

/// <summary>
/// One row of the before/after comparison. Its setters are internal, so only this assembly fills it
/// in.
/// </summary>
public class CompareModel
{
    public string? Name { get; internal set; }
    public double? JitaBuyValue { get; internal set; }
    public double? JitaSellValue { get; internal set; }
    public int? Quantity { get; internal set; }

}
