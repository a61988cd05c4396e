/*
 * A dialog for choosing a player-owned market: the user picks a system and an authorising
 * character, searches structures by name, then selects one. The presenter does the searching and
 * verifying, and writes its results into AddPrivateMarketViewModel. Bind ties the controls to that
 * view model, so the dialog itself only reacts to events and switches controls on and off.
 * SetPresenter must run before any user input, because every handler reads _presenter. A new
 * structure list reaches the suggestion box through StructureDropDownItems, and the OK button is
 * cleared whenever the system or character changes.
 */
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// Picks a player-owned market structure in a system, verified through a character with docking
    /// access. OK is enabled only once the presenter has verified the structure's market.
    /// </summary>
    public partial class MarketsAddPrivateMarketDialog : Form
    {
        /// <summary>
        /// Null until SetPresenter is called; every handler below dereferences it.
        /// </summary>
        private MarketSettingsPresenter _presenter;
        /// <summary>
        /// The last list pushed in through the StructureDropDownItems binding, returned unchanged
        /// by its getter.
        /// </summary>
        private List<StructureModel> _structures;

        /// <summary>
        /// The combo selection handlers are attached later, in Bind, because they act on the
        /// presenter's view model.
        /// </summary>
        internal MarketsAddPrivateMarketDialog()
        {
            InitializeComponent();
            SetStyle(StyleManager.Get.CurrentStyleTable);
            systemCombo.DrawItem += SystemCombo_DrawItem;
            marketNameBox.KeyDown += MarketNameBox_KeyDown;
            marketNameBox.ItemSelected += StructureBox_ItemSelected;
            marketNameBox.TextChanged += MarketNameBox_TextChanged;
            structureSearchButton.Click += StructureSearchButton_Click;
            marketNameBox.GotFocus += MarketNameBox_GotFocus;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs on every handle creation, so the dark title bar also survives a recreated
            // handle.
            DarkModeSupport.UseImmersiveDarkMode(Handle, true);
        }

        /// <summary>
        /// Call once, before the dialog is shown.
        /// </summary>
        internal void SetPresenter(MarketSettingsPresenter presenter)
        {
            _presenter = presenter;
            Bind(_presenter.AddPrivateMarketViewModel);
            // Applies the initial enabled state from the bound system and character.
            AuthCharacterCombo_SelectionChangeCommitted(null, null);
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            ForeColor = style.PaneForeColor;
            style.Label(systemLabel);
            style.Combo(systemCombo);
            style.Label(authCharacterLabel);
            style.Combo(authCharacterCombo);
            style.Label(marketNameLabel);
            style.InputField(marketNameBox);
            style.Button(structureSearchButton);
            style.SmallRegionTitle(statusLabel);
            style.Label(structureTypeLabel);
            style.Field(structureTypeValue);
            style.Label(ownerLabel);
            style.Field(ownerValue);
            style.Label(regionLabel);
            style.Field(regionValue);
            style.Label(ownerFeeLabel);
            style.UpDown(ownerFeeValue);
            style.Button(okButton);
            style.Button(cancelButton);
        }

        private void Bind(AddPrivateMarketViewModel vm)
        {
            systemCombo.DisplayMember = nameof(SystemOptionItem.Name);
            systemCombo.ValueMember = nameof(SystemOptionItem.Key);
            // DataSource is bound before SelectedValue, since a selected value can only match an
            // item once the list is set.
            systemCombo.Bind(nameof(systemCombo.DataSource), vm, nameof(vm.SystemOptions));
            systemCombo.BindCombo(nameof(systemCombo.SelectedValue), vm, nameof(vm.SelectedSystem));
            systemCombo.SelectionChangeCommitted += SystemCombo_SelectionChangeCommitted;

            authCharacterCombo.DisplayMember = nameof(UserCharacter.Name);
            authCharacterCombo.ValueMember = nameof(UserCharacter.CharacterId);
            authCharacterCombo.Bind(nameof(authCharacterCombo.DataSource), vm, nameof(vm.RegisteredCharacters));
            authCharacterCombo.BindCombo(nameof(authCharacterCombo.SelectedValue), vm, nameof(vm.SelectedCharacter));
            authCharacterCombo.SelectionChangeCommitted += AuthCharacterCombo_SelectionChangeCommitted;

            // Binds the form's own property, so each new StructureList from the view model goes
            // through the setter into the suggestion box.
            this.Bind(nameof(StructureDropDownItems), vm, nameof(vm.StructureList), true);
            marketNameBox.Bind(nameof(marketNameBox.Text), vm, nameof(vm.Structure));
            statusLabel.Bind(nameof(statusLabel.Text), vm, nameof(vm.MarketStatus));
            structureTypeValue.Bind(nameof(structureTypeValue.Text), vm, nameof(vm.StructureType));
            ownerValue.Bind(nameof(ownerValue.Text), vm, nameof(vm.Owner));
            regionValue.Bind(nameof(regionValue.Text), vm, nameof(vm.Region));
            ownerFeeValue.Bind(nameof(ownerFeeValue.Value), vm, nameof(vm.OwnerFee), false, null, null, true);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<StructureModel> StructureDropDownItems
        {
            get => _structures;
            set
            {
                // The spread builds a new collection, so the suggestion box does not hold the
                // bound list itself.
                _structures = value;
                // A null list clears the suggestions.
                marketNameBox.Values = value is null ? null : [.. value];
            }
        }

        private void MarketNameBox_GotFocus(object? sender, EventArgs e)
        {
            // An empty box opens the suggestion list with an empty filter as soon as it gets
            // focus.
            if (string.IsNullOrWhiteSpace(marketNameBox.Text))
            {
                marketNameBox.DisplayListBox(string.Empty);
            }
        }

        private void MarketNameBox_KeyDown(object? sender, KeyEventArgs e)
        {
            // Escape clears the text and reopens the unfiltered list. Handled and SuppressKeyPress
            // stop the key from going any further.
            if (e.KeyCode == Keys.Escape)
            {
                marketNameBox.Text = null;
                marketNameBox.DisplayListBox(string.Empty);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void SystemCombo_DrawItem(object? sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index -1 is drawn when there is no item, so only the background is painted.
            if (e.Index < 0)
            {
                return;
            }
            // Key 0 or below is the prompt entry and is drawn neutral. Matching is exact float
            // equality: 0.6 gives Chartreuse, while 0.0, negatives and any value not listed fall
            // to OrangeRed.
            var item = systemCombo.Items[e.Index] as SystemOptionItem;

            // The same security colours as the NPC station dialog.
            Brush brush = item.Key <= 0 ? Brushes.WhiteSmoke : item.SecurityGroup switch
            {
                1.0f or 0.9f or 0.8f => Brushes.Aqua,
                0.7f or 0.6f => Brushes.Chartreuse,
                0.5f => Brushes.Yellow,
                0.4f or 0.3f or 0.2f or 0.1f => Brushes.Orange,
                _ => Brushes.OrangeRed,
            };
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            // Text is drawn at the item's top-left corner, with no focus rectangle.
            e.Graphics.DrawString(item.Name, systemCombo.Font, brush, e.Bounds.X, e.Bounds.Y);
        }

        private async void SystemCombo_SelectionChangeCommitted(object? sender, EventArgs e)
        {
            // Awaited so that the enabled-state check below reads the view model after the
            // presenter has updated it.
            await _presenter.AddPrivateMarketSystemChanged();
            // Re-evaluates the enabled states, which also turns OK off for the new system.
            AuthCharacterCombo_SelectionChangeCommitted(null, null);
        }

        /// <summary>
        /// Shared by both combo events and by SetPresenter; it never reads sender or e, so null is
        /// passed for both.
        /// </summary>
        private void AuthCharacterCombo_SelectionChangeCommitted(object? sender, EventArgs? e)
        {
            var vm = _presenter.AddPrivateMarketViewModel;
            // The structure fields need a system and a character with market access; key 0 of
            // either list is its prompt entry.
            bool enabled = vm.SelectedSystem > 0 && vm.SelectedCharacter > 0;
            marketNameLabel.Enabled = enabled;
            marketNameBox.Enabled = enabled;
            // A null text makes the lifted comparison false, so the search stays disabled.
            structureSearchButton.Enabled = enabled && marketNameBox.Text?.Trim().Length > 2;
            regionLabel.Enabled = enabled;
            regionValue.Enabled = enabled;
            structureTypeLabel.Enabled = enabled;
            structureTypeValue.Enabled = enabled;
            ownerLabel.Enabled = enabled;
            ownerValue.Enabled = enabled;
            ownerFeeLabel.Enabled = enabled;
            ownerFeeValue.Enabled = enabled;
            // Only a verified selection in StructureBox_ItemSelected turns OK back on.
            okButton.Enabled = false;
        }

        /// <summary>
        /// Example: "  ab " trims to 2 characters and keeps search disabled; "abc" enables it, but
        /// only while the box itself is enabled.
        /// </summary>
        private void MarketNameBox_TextChanged(object? sender, EventArgs e)
        {
            // The search needs at least three characters after trimming.
            structureSearchButton.Enabled = marketNameBox.Enabled && marketNameBox.Text.Trim().Length > 2;
        }

        /// <summary>
        /// Repeats the whole search while the user answers Retry to an EsiException; Cancel ends
        /// the loop, and other exceptions are not caught here.
        /// </summary>
        private async void StructureSearchButton_Click(object? sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    structureSearchButton.Enabled = false;
                    // Captured before the await, so the list reopens filtered by the text that was
                    // actually searched.
                    var oldValue = marketNameBox.Text;
                    await _presenter.AddPrivateMarketSearchClicked(marketNameBox.Text);
                    marketNameBox.DisplayListBox(oldValue);
                    break;
                }
                catch (EsiSharp.EsiException ex)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                    {
                        continue;
                    }
                    break;
                }
                finally
                {
                    // Runs after every attempt, including before a retry; the next attempt
                    // disables the button again.
                    structureSearchButton.Enabled = true;
                }
            }
        }

        private async void StructureBox_ItemSelected(object? item)
        {
            // A null item or any non-StructureModel item is ignored, leaving OK unchanged.
            if (item is not StructureModel selected)
            {
                return;
            }
            // Restored in finally, so the button ends as it was before the selection, whether
            // verification succeeds or throws.
            var searchButtonState = structureSearchButton.Enabled;
            try
            {
                // OK is enabled only when the presenter verified the structure's market.
                okButton.Enabled = await _presenter.AddMarketStructureSelected(selected);
            }
            finally
            {
                structureSearchButton.Enabled = searchButtonState;
            }
        }
    }
}
