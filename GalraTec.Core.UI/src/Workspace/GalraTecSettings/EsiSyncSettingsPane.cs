/*
 * A docked pane that edits Esi sync profiles and, for the selected profile, each module's enable
 * flag and sync frequency. The constructor wires the tree delegates, column image getters, text
 * converters and cell events, then applies the style and binds to the presenter's view model. The
 * profile combo binds to ProfileList and SelectedProfile, and the module tree is filled through
 * the Modules property. Enable and frequency edits never go through the list's own editing: the
 * handlers call the presenter and then refresh the edited row. The profile buttons pass the
 * selected profile id to the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// Esi sync profiles (new, rename, delete, reset) and, for the selected profile, the module tree
    /// with each module's enable flag and sync frequency.
    /// </summary>
    public partial class EsiSyncSettingsPane : DockContent
    {
        private EsiSyncSettingsPresenter _presenter;
        private List<SyncModuleTreeNode> _modules;

        /// <summary>
        /// The frequencies a module can be set to, shown with spaces for the underscores.
        /// </summary>
        private static readonly SyncFrequencyEnum[] s_frequencies =
        [
            SyncFrequencyEnum.Match_expiry_time,
            SyncFrequencyEnum.Every_hour,
            SyncFrequencyEnum.Every_day,
            SyncFrequencyEnum.Every_week,
            SyncFrequencyEnum.Every_month,
            SyncFrequencyEnum.Automatic,
        ];

        private EsiSyncSettingsPane()
        {
            InitializeComponent();
        }

        internal EsiSyncSettingsPane(EsiSyncSettingsPresenter presenter) : this()
        {
            _presenter = presenter;

            modulesTreeView.CanExpandGetter = x => (x as SyncModuleTreeNode)!.HasChildren;
            modulesTreeView.ChildrenGetter = x => (x as SyncModuleTreeNode)!.Children;

            // A negative IconIndex, or a row that is not a node, gives null, so that row shows no
            // icon.
            modulesNameColumn.ImageGetter = rowObject =>
                rowObject is SyncModuleTreeNode node && node.IconIndex >= 0 ? node.IconIndex : null;

            // Group rows have no enable flag of their own; locked rows show the dimmed check.
            modulesEnabledColumn.ImageGetter = rowObject =>
            {
                if (rowObject is not SyncModuleTreeNode node || node.Enabled is null)
                    return null;
                // The returned strings are image keys, looked up in the SmallImageList set in
                // BindModel. Enabled and unlocked shows "checked"; enabled and locked shows
                // "checkedDim".
                if (!node.Enabled.Value)
                    return "unchecked";
                return node.Locked ? "checkedDim" : "checked";
            };
            // Returning null hides the True/False text, so the cell shows only the check image.
            modulesEnabledColumn.AspectToStringConverter = _ => null;
            // Every_hour is shown as "Every hour", which matches the editor's item labels; a null
            // value stays blank.
            modulesFrequencyColumn.AspectToStringConverter = value => value?.ToString().Replace('_', ' ');

            modulesTreeView.CellClick += ModulesTreeView_CellClick;
            modulesTreeView.CellEditStarting += ModulesTreeView_CellEditStarting;
            modulesTreeView.CellEditFinishing += ModulesTreeView_CellEditFinishing;

            SetStyle(StyleManager.Get.CurrentStyleTable);
            BindModel(_presenter.ViewModel);
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            style.Label(profileLabel);
            style.Combo(profileCombo);
            style.Button(newProfileButton);
            style.Button(renameProfileButton);
            style.Button(deleteProfileButton);
            style.Button(resetProfilesButton);
            style.Checkbox(esiSyncOnStartupCheck);
            style.Label(esiSyncRestTimeLabel);
            style.UpDown(esiSyncRestTimeValue);
            style.TreeListViewStyle(modulesTreeView, false);
        }

        private void BindModel(EsiSyncSettingsViewModel vm)
        {
            profileCombo.DisplayMember = nameof(OptionItem.Name);
            profileCombo.ValueMember = nameof(OptionItem.Key);
            profileCombo.Bind("DataSource", vm, nameof(vm.ProfileList), true);
            profileCombo.BindCombo("SelectedValue", vm, nameof(vm.SelectedProfile));

            esiSyncOnStartupCheck.Bind("Checked", vm, nameof(vm.EsiSyncOnStartup), false, null, null, true);
            esiSyncRestTimeValue.Bind("Value", vm, nameof(vm.EsiSyncRestTime), false, null, null, true);

            // The image list is set here so the string keys from the Enabled image getter can
            // resolve.
            modulesTreeView.SmallImageList = vm.ImageList;
            modulesTreeView.Bind("EmptyListMsg", vm, nameof(vm.EmptyModulesListMsg), true);
            // The pane binds to its own Modules property, so its setter can sort, expand and
            // resize after each new list.
            this.Bind(nameof(Modules), vm, nameof(vm.ModuleList), true);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<SyncModuleTreeNode> Modules
        {
            get => _modules;
            set
            {
                // The check is by reference, so re-assigning the same list instance does not
                // refresh the tree.
                if (value == _modules) return;
                _modules = value;
                modulesTreeView.Roots = value;
                // Groups keep the order the presenter gave them.
                modulesTreeView.Sort(modulesSortColumn, SortOrder.Ascending);
                // The tree is only expanded when a list is present; a null list just clears the
                // roots.
                if (value != null)
                    modulesTreeView.ExpandAll();
                modulesTreeView.AutoResizeColumns();
            }
        }

        /// <summary>
        /// Reads the view model's selected profile each time it is used and narrows it to short.
        /// </summary>
        private short SelectedProfileId => (short)_presenter.ViewModel.SelectedProfile;

        /// <summary>
        /// Only clicks in the Enabled column act. The presenter changes the node outside the list,
        /// so RefreshObject is needed to redraw its check image.
        /// </summary>
        private async void ModulesTreeView_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Column != modulesEnabledColumn || e.Model is not SyncModuleTreeNode node)
                return;
            // Group and locked rows can't be switched.
            if (node.Enabled is null || node.Locked || node.Module is null)
                return;

            await _presenter.ToggleSyncModuleEnabled(node);
            modulesTreeView.RefreshObject(node);
        }

        /// <summary>
        /// Editing is cancelled for any other column, for group rows (no Frequency), for locked
        /// rows and for rows without a Module. Otherwise a combo sized to the cell replaces the
        /// default editor.
        /// </summary>
        private void ModulesTreeView_CellEditStarting(object sender, CellEditEventArgs e)
        {
            if (e.Column != modulesFrequencyColumn || e.RowObject is not SyncModuleTreeNode node
                || node.Frequency is null || node.Locked || node.Module is null)
            {
                e.Cancel = true;
                return;
            }

            var combo = new ComboBox
            {
                Bounds = e.CellBounds,
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
            };
            StyleManager.CurrentStyle.Combo(combo);
            foreach (var frequency in s_frequencies)
            {
                combo.Items.Add(new OptionItem((int)frequency, frequency.ToString().Replace('_', ' ')));
            }
            combo.DisplayMember = nameof(OptionItem.Name);
            // If the current frequency is missing from s_frequencies, IndexOf gives -1, which is
            // clamped to 0, the first item. For example, Every_day gives 2.
            combo.SelectedIndex = Math.Max(0, Array.IndexOf(s_frequencies, node.Frequency.Value));
            e.Control = combo;
        }

        private async void ModulesTreeView_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // Cancelled edits and other columns are left to the list.
            if (e.Cancel || e.Column != modulesFrequencyColumn || e.RowObject is not SyncModuleTreeNode node)
                return;
            // The model is written here, not by the list.
            e.Cancel = true;
            // If the editor produced no OptionItem, nothing is written.
            if (e.NewValue is not OptionItem item)
                return;

            // The item key was built from the enum value, so casting it back gives the frequency.
            // Picking the current value again skips the presenter call.
            var newVal = (SyncFrequencyEnum)item.Key;
            if (newVal == node.Frequency)
                return;

            // After the presenter stores the new frequency, the row is refreshed because the list
            // itself wrote nothing.
            await _presenter.SyncModuleFrequencyChanged(node, newVal);
            modulesTreeView.RefreshObject(node);
        }

        private async void NewProfileButton_Click(object sender, EventArgs e)
        {
            await _presenter.NewProfile();
        }

        private async void RenameProfileButton_Click(object sender, EventArgs e)
        {
            // Key 0 is the "no profile selected" entry.
            if (SelectedProfileId == 0)
                return;
            await _presenter.RenameProfile(SelectedProfileId);
        }

        private async void DeleteProfileButton_Click(object sender, EventArgs e)
        {
            // As with rename, the placeholder entry with key 0 cannot be deleted.
            if (SelectedProfileId == 0)
                return;
            await _presenter.DeleteProfile(SelectedProfileId);
        }

        private async void ResetProfilesButton_Click(object sender, EventArgs e)
        {
            await _presenter.ResetProfiles();
        }
    }
}
