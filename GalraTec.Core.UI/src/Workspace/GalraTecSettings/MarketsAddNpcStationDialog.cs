/*
 * A dialog for choosing an NPC station as a market: the user picks a solar system, searches for
 * stations in it and selects one from a suggestion list. The form does no lookups of its own. It
 * binds its controls to the presenter's AddNpcMarketViewModel and passes user actions to presenter
 * methods. The constructor only wires events, and SetPresenter must run before the dialog is used,
 * because every handler reaches the presenter through _presenter. Picking a system re-evaluates
 * which station fields are enabled. A search fills the suggestion box through the bound
 * StationList, and choosing a suggestion asks the presenter whether OK may be enabled.
 */
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using YamlDotNet.Core;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    public class MarketsAddNpcStationDialog : Form
    {
        /// <summary>
        /// Styling and event wiring happen here. Data binding waits for SetPresenter, because the
        /// view model it binds to comes from the presenter.
        /// </summary>
        internal MarketsAddNpcStationDialog()
        {
            InitializeComponent();
            SetStyle(StyleManager.Get.CurrentStyleTable);
            systemCombo.DrawItem += SystemCombo_DrawItem;
            marketNameBox.KeyDown += MarketNameBox_KeyDown;
            marketNameBox.ItemSelected += MarketNameBox_ItemSelected;
            marketNameBox.TextChanged += MarketNameBox_TextChanged;
            stationSearchButton.Click += StationSearchButton_Click;
            marketNameBox.GotFocus += MarketNameBox_GotFocus;
        }

        /// <summary>
        /// Only an empty or whitespace box reacts to focus. Text already typed is left alone so it
        /// keeps its current filter.
        /// </summary>
        private void MarketNameBox_GotFocus(object? sender, EventArgs e)
        {
            if (sender is not AutoSuggestTextBox ast)
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(ast.Text))
            {
                return;
            }
            // An empty box opens the suggestion list unfiltered on focus.
            ast.DisplayListBox(string.Empty);
        }

        /// <summary>
        /// The dark title bar needs a window handle, so it is applied here after the base call has
        /// created it, not in the constructor.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            DarkModeSupport.UseImmersiveDarkMode(Handle, true);
        }

        /// <summary>
        /// Binding has to come before SetStationFieldsEnabled, which reads SelectedSystem from the
        /// same view model that Bind attaches.
        /// </summary>
        internal void SetPresenter(MarketSettingsPresenter presenter)
        {
            _presenter = presenter;
            Bind(_presenter.AddNpcMarketViewModel);
            // Called with nulls to apply the initial enabled state from the bound SelectedSystem.
            SetStationFieldsEnabled(null, null);
        }

        /// <summary>
        /// Colours come from one style table passed in. Each control is styled by its role: labels,
        /// inputs, read-only fields, buttons, and the status line as a small title.
        /// </summary>
        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            ForeColor = style.PaneForeColor;
            style.Label(systemLabel);
            style.Combo(systemCombo);
            style.Label(marketNameLabel);
            style.InputField(marketNameBox);
            style.Button(stationSearchButton);
            style.SmallRegionTitle(statusLabel);
            style.Label(stationTypeLabel);
            style.Field(stationTypeValue);
            style.Label(ownerLabel);
            style.Field(ownerValue);
            style.Label(regionLabel);
            style.Field(regionValue);
            style.Button(okButton);
            style.Button(cancelButton);
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before the data source is bound, so each item
        /// shows its Name and SelectedValue carries its Key. That Key is what SelectedSystem is
        /// bound to.
        /// </summary>
        private void Bind(AddNpcMarketViewModel vm)
        {
            systemCombo.DisplayMember = nameof(SystemOptionItem.Name);
            systemCombo.ValueMember = nameof(SystemOptionItem.Key);
            systemCombo.Bind(nameof(systemCombo.DataSource), vm, nameof(vm.SystemOptions));
            systemCombo.BindCombo(nameof(systemCombo.SelectedValue), vm, nameof(vm.SelectedSystem));
            // SelectionChangeCommitted fires only on user choices, not when the binding changes
            // SelectedValue.
            systemCombo.SelectionChangeCommitted += SystemCombo_SelectionChangeCommitted;
            // Binds to this form's own property so StationList updates reach the suggestion box
            // through the setter.
            this.Bind(nameof(StationDropDownItems), vm, nameof(vm.StationList), true);
            marketNameBox.Bind(nameof(marketNameBox.Text), vm, nameof(vm.Station));
            statusLabel.Bind(nameof(statusLabel.Text), vm, nameof(vm.MarketStatus));
            stationTypeValue.Bind(nameof(stationTypeValue.Text), vm, nameof(vm.StationType));
            ownerValue.Bind(nameof(ownerValue.Text), vm, nameof(vm.Owner));
            regionValue.Bind(nameof(regionValue.Text), vm, nameof(vm.Region));
        }

        /// <summary>
        /// The designer is told not to serialize this property, so it never writes
        /// StationDropDownItems into InitializeComponent. The value only arrives through the
        /// binding set up in Bind.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<StationModel> StationDropDownItems
        {
            get
            {
                return _stations;
            }
            set
            {
                _stations = value;
                if (value is null)
                {
                    marketNameBox.Values = null;
                }
                else
                {
                    // A new collection is handed to the box rather than the bound list itself. A
                    // null list clears the suggestions.
                    marketNameBox.Values = [.. value];
                }
            }
        }

        /// <summary>
        /// Only Escape is handled. Every other key goes through to the suggestion box unchanged.
        /// </summary>
        private void MarketNameBox_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (sender is not AutoSuggestTextBox ast)
                {
                    return;
                }
                // Escape clears the text and reopens the unfiltered list. Marking the key handled
                // and suppressed stops it being processed further.
                ast.Text = null;
                ast.DisplayListBox(string.Empty);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The combo is OwnerDrawFixed, so this handler paints every entry itself. It assumes each
        /// item is a SystemOptionItem.
        /// </summary>
        private void SystemCombo_DrawItem(object? sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // An index of -1 comes when there is no item to draw, so only the background is
            // painted.
            if (e.Index < 0)
            {
                return;
            }
            var item = systemCombo.Items[e.Index] as SystemOptionItem;

            // Worked cases: Key 5 with SecurityGroup 0.9 draws aqua, Key 5 with 0.0 draws
            // orange-red, and Key 0 draws white smoke whatever its group.
            Brush brush;
            // Entries with a key of zero or below get no security colour.
            if (item.Key <= 0)
            {
                brush = Brushes.WhiteSmoke;
            }
            else
            {
                // Security groups are matched exactly. 0.8 to 1.0 draw aqua, 0.6 and 0.7
                // chartreuse, 0.5 yellow, and 0.1 to 0.4 orange. Anything else, such as 0.0, a
                // negative value or 0.45, falls through to orange-red.
                brush = item.SecurityGroup switch
                {
                    1.0f => Brushes.Aqua,
                    0.9f => Brushes.Aqua,
                    0.8f => Brushes.Aqua,
                    0.7f => Brushes.Chartreuse,
                    0.6f => Brushes.Chartreuse,
                    0.5f => Brushes.Yellow,
                    0.4f => Brushes.Orange,
                    0.3f => Brushes.Orange,
                    0.2f => Brushes.Orange,
                    0.1f => Brushes.Orange,
                    _ => Brushes.OrangeRed,
                };
            }
            // Text is drawn at the top-left of the item bounds in the combo's own font, using the
            // brush chosen above.
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            e.Graphics.DrawString(item.Name, systemCombo.Font, brush, e.Bounds.X, e.Bounds.Y);
        }

        /// <summary>
        /// The presenter call is awaited before the enabled state is refreshed, so the refresh sees
        /// the view model as the presenter left it. OK is also reset to disabled on every committed
        /// system change.
        /// </summary>
        private async void SystemCombo_SelectionChangeCommitted(object? sender, EventArgs e)
        {
            await _presenter.AddNpcMarketSystemChanged();
            SetStationFieldsEnabled(null, null);
        }

        /// <summary>
        /// The parameters follow the event-handler shape and are not read. Example: a
        /// SelectedSystem of 0 disables all eight station controls, and a value of 3 enables them.
        /// </summary>
        private void SetStationFieldsEnabled(object? sender, EventArgs? e)
        {
            bool enabled = false;
            // The station fields are enabled only once a system with a positive key is selected.
            // OK stays disabled until a station selection is confirmed valid.
            if (_presenter.AddNpcMarketViewModel.SelectedSystem > 0)
            {
                enabled = true;
            }
            marketNameLabel.Enabled = enabled;
            marketNameBox.Enabled = enabled;
            regionLabel.Enabled = enabled;
            regionValue.Enabled = enabled;
            stationTypeLabel.Enabled = enabled;
            stationTypeValue.Enabled = enabled;
            ownerLabel.Enabled = enabled;
            ownerValue.Enabled = enabled;
            okButton.Enabled = false;
        }

        private void MarketNameBox_TextChanged(object? sender, EventArgs e)
        {
            var text = marketNameBox.Text.Trim();
            // The search needs at least three characters after trimming. For example, "Jit"
            // enables it, while " Ji " does not.
            stationSearchButton.Enabled = text.Length > 2;
        }

        private async void StationSearchButton_Click(object? sender, EventArgs e)
        {
            // Runs the search again only when the user picks Retry in the error box. Success or
            // any other answer leaves the loop, and the finally block re-enables the button after
            // every attempt, including before a retry.
            while (true)
            {
                try
                {
                    // The button is disabled while the search is awaited, so repeated clicks
                    // cannot start overlapping searches.
                    stationSearchButton.Enabled = false;
                    // The typed text is kept before the await so the suggestion list opens
                    // filtered by the text the search was run for.
                    var oldValue = marketNameBox.Text;
                    // The raw box text, not the trimmed text, is passed to the presenter.
                    await _presenter.AddNpcStationSearchClicked(marketNameBox.Text);
                    marketNameBox.DisplayListBox(oldValue);
                    break;
                }
                catch (EsiSharp.EsiException ex)
                {
                    // The error box is shown with this dialog as its owner, and its result alone
                    // decides whether the loop runs again.
                    var result = EsiErrorUiHelper.RetryMessageBox(this, ex);
                    if (result == DialogResult.Retry)
                    {
                        continue;
                    }
                    break;
                }
                finally
                {
                    stationSearchButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Items that are not a StationModel are ignored, leaving the OK button and the search
        /// button as they were.
        /// </summary>
        private async void MarketNameBox_ItemSelected(object? item)
        {
            if (item is not StationModel selected)
            {
                return;
            }
            // Selecting an item may change the box text, and with it the search button through
            // TextChanged. The earlier button state is restored whatever the presenter call does.
            var searchButtonState = stationSearchButton.Enabled;
            try
            {
                var isValidSelection = await _presenter.AddNpcMarketSelected(selected);
                // OK is enabled only when the presenter reports the selected station as valid.
                okButton.Enabled = isValidSelection;
            }
            finally
            {
                stationSearchButton.Enabled = searchButtonState;
            }
        }

        /// <summary>
        /// The container of designer components is disposed only when disposing is true, that is,
        /// on an explicit Dispose and not during finalization.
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
        /// Lays the controls out on a 12-column, 14-row table. Only the system label and combo, the
        /// status label and Cancel start enabled. OK and Cancel carry DialogResult values, so
        /// clicking either closes the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MarketsAddNpcStationDialog));
            layoutPanel = new TableLayoutPanel();
            ownerValue = new TextBox();
            ownerLabel = new Label();
            statusLabel = new Label();
            regionValue = new TextBox();
            regionLabel = new Label();
            stationTypeValue = new TextBox();
            stationTypeLabel = new Label();
            stationSearchButton = new Button();
            marketNameBox = new AutoSuggestTextBox();
            marketNameLabel = new Label();
            systemLabel = new Label();
            systemCombo = new ComboBox();
            cancelButton = new Button();
            okButton = new Button();
            layoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // layoutPanel
            // 
            layoutPanel.AutoSize = true;
            layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layoutPanel.ColumnCount = 12;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            layoutPanel.Controls.Add(ownerValue, 2, 6);
            layoutPanel.Controls.Add(ownerLabel, 1, 6);
            layoutPanel.Controls.Add(statusLabel, 2, 4);
            layoutPanel.Controls.Add(regionValue, 2, 8);
            layoutPanel.Controls.Add(regionLabel, 1, 8);
            layoutPanel.Controls.Add(stationTypeValue, 2, 7);
            layoutPanel.Controls.Add(stationTypeLabel, 1, 7);
            layoutPanel.Controls.Add(stationSearchButton, 6, 3);
            layoutPanel.Controls.Add(marketNameBox, 2, 3);
            layoutPanel.Controls.Add(marketNameLabel, 1, 3);
            layoutPanel.Controls.Add(systemLabel, 1, 2);
            layoutPanel.Controls.Add(systemCombo, 2, 2);
            layoutPanel.Controls.Add(cancelButton, 5, 12);
            layoutPanel.Controls.Add(okButton, 4, 12);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new Point(0, 0);
            layoutPanel.Margin = new Padding(2);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 14;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            layoutPanel.Size = new Size(616, 248);
            layoutPanel.TabIndex = 0;
            // 
            // ownerValue
            // 
            ownerValue.BorderStyle = BorderStyle.FixedSingle;
            layoutPanel.SetColumnSpan(ownerValue, 4);
            ownerValue.Dock = DockStyle.Fill;
            ownerValue.Enabled = false;
            ownerValue.Location = new Point(95, 117);
            ownerValue.Margin = new Padding(1);
            ownerValue.Name = "ownerValue";
            ownerValue.ReadOnly = true;
            ownerValue.Size = new Size(402, 23);
            ownerValue.TabIndex = 107;
            // 
            // ownerLabel
            // 
            ownerLabel.AutoSize = true;
            ownerLabel.Dock = DockStyle.Fill;
            ownerLabel.Enabled = false;
            ownerLabel.Location = new Point(11, 118);
            ownerLabel.Margin = new Padding(1, 2, 1, 1);
            ownerLabel.Name = "ownerLabel";
            ownerLabel.Size = new Size(82, 22);
            ownerLabel.TabIndex = 106;
            ownerLabel.Text = "Owner";
            ownerLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            layoutPanel.SetColumnSpan(statusLabel, 4);
            statusLabel.Dock = DockStyle.Fill;
            statusLabel.Location = new Point(95, 65);
            statusLabel.Margin = new Padding(1, 2, 1, 1);
            statusLabel.MaximumSize = new Size(400, 50);
            statusLabel.MinimumSize = new Size(0, 50);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(400, 50);
            statusLabel.TabIndex = 105;
            statusLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // regionValue
            // 
            regionValue.BorderStyle = BorderStyle.FixedSingle;
            layoutPanel.SetColumnSpan(regionValue, 4);
            regionValue.Dock = DockStyle.Fill;
            regionValue.Enabled = false;
            regionValue.Location = new Point(95, 167);
            regionValue.Margin = new Padding(1);
            regionValue.Name = "regionValue";
            regionValue.ReadOnly = true;
            regionValue.Size = new Size(402, 23);
            regionValue.TabIndex = 104;
            // 
            // regionLabel
            // 
            regionLabel.AutoSize = true;
            regionLabel.Dock = DockStyle.Fill;
            regionLabel.Enabled = false;
            regionLabel.Location = new Point(11, 168);
            regionLabel.Margin = new Padding(1, 2, 1, 1);
            regionLabel.Name = "regionLabel";
            regionLabel.Size = new Size(82, 22);
            regionLabel.TabIndex = 103;
            regionLabel.Text = "Region";
            regionLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // stationTypeValue
            // 
            stationTypeValue.BorderStyle = BorderStyle.FixedSingle;
            layoutPanel.SetColumnSpan(stationTypeValue, 4);
            stationTypeValue.Dock = DockStyle.Fill;
            stationTypeValue.Enabled = false;
            stationTypeValue.Location = new Point(95, 142);
            stationTypeValue.Margin = new Padding(1);
            stationTypeValue.Name = "structureTypeValue";
            stationTypeValue.ReadOnly = true;
            stationTypeValue.Size = new Size(402, 23);
            stationTypeValue.TabIndex = 102;
            // 
            // stationTypeLabel
            // 
            stationTypeLabel.AutoSize = true;
            stationTypeLabel.Dock = DockStyle.Fill;
            stationTypeLabel.Enabled = false;
            stationTypeLabel.Location = new Point(11, 143);
            stationTypeLabel.Margin = new Padding(1, 2, 1, 1);
            stationTypeLabel.Name = "structureTypeLabel";
            stationTypeLabel.Size = new Size(82, 22);
            stationTypeLabel.TabIndex = 101;
            stationTypeLabel.Text = "Structure Type";
            stationTypeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // stationSearchButton
            // 
            stationSearchButton.AutoSize = true;
            stationSearchButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            stationSearchButton.Dock = DockStyle.Fill;
            stationSearchButton.Enabled = false;
            stationSearchButton.Location = new Point(499, 37);
            stationSearchButton.Margin = new Padding(1);
            stationSearchButton.Name = "stationSearchButton";
            stationSearchButton.Size = new Size(101, 25);
            stationSearchButton.TabIndex = 76;
            stationSearchButton.Text = "Station Search...";
            stationSearchButton.UseVisualStyleBackColor = false;
            // 
            // marketNameBox
            // 
            marketNameBox.BorderStyle = BorderStyle.FixedSingle;
            layoutPanel.SetColumnSpan(marketNameBox, 4);
            marketNameBox.Dock = DockStyle.Fill;
            marketNameBox.Enabled = false;
            marketNameBox.Location = new Point(95, 38);
            marketNameBox.Margin = new Padding(1, 2, 1, 1);
            marketNameBox.Name = "marketNameBox";
            marketNameBox.PlaceholderText = "type to find npc station...";
            marketNameBox.Size = new Size(402, 23);
            marketNameBox.TabIndex = 75;
            marketNameBox.Values = null;
            // 
            // marketNameLabel
            // 
            marketNameLabel.AutoSize = true;
            marketNameLabel.Dock = DockStyle.Fill;
            marketNameLabel.Enabled = false;
            marketNameLabel.Location = new Point(11, 38);
            marketNameLabel.Margin = new Padding(1, 2, 1, 1);
            marketNameLabel.Name = "marketNameLabel";
            marketNameLabel.Size = new Size(82, 24);
            marketNameLabel.TabIndex = 74;
            marketNameLabel.Text = "Marketplace";
            marketNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // systemLabel
            // 
            systemLabel.AutoSize = true;
            systemLabel.Dock = DockStyle.Fill;
            systemLabel.Location = new Point(11, 12);
            systemLabel.Margin = new Padding(1, 2, 1, 1);
            systemLabel.Name = "systemLabel";
            systemLabel.Size = new Size(82, 23);
            systemLabel.TabIndex = 65;
            systemLabel.Text = "System";
            systemLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // systemCombo
            // 
            systemCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            systemCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            layoutPanel.SetColumnSpan(systemCombo, 4);
            systemCombo.Dock = DockStyle.Fill;
            systemCombo.DrawMode = DrawMode.OwnerDrawFixed;
            systemCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            systemCombo.DropDownWidth = 120;
            systemCombo.FlatStyle = FlatStyle.Flat;
            systemCombo.FormattingEnabled = true;
            systemCombo.Location = new Point(95, 11);
            systemCombo.Margin = new Padding(1);
            systemCombo.Name = "systemCombo";
            systemCombo.Size = new Size(402, 24);
            systemCombo.TabIndex = 64;
            // 
            // cancelButton
            // 
            cancelButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Fill;
            cancelButton.Location = new Point(424, 206);
            cancelButton.Margin = new Padding(1, 5, 1, 1);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(73, 25);
            cancelButton.TabIndex = 12;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = false;
            // 
            // okButton
            // 
            okButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Fill;
            okButton.Enabled = false;
            okButton.Location = new Point(349, 206);
            okButton.Margin = new Padding(1, 5, 1, 1);
            okButton.Name = "okButton";
            okButton.Size = new Size(73, 25);
            okButton.TabIndex = 9;
            okButton.Text = "Ok";
            okButton.UseVisualStyleBackColor = false;
            // 
            // MarketsAddNpcStationDialog
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(616, 248);
            Controls.Add(layoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MarketsAddNpcStationDialog";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Private Market";
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        /// <summary>
        /// Set only by SetPresenter. Every event handler dereferences it.
        /// </summary>
        private MarketSettingsPresenter _presenter;
        private bool _fitEditing;
        private bool _bonusEditing;
        /// <summary>
        /// Holds the list last assigned through StationDropDownItems. The suggestion box gets its
        /// own copy of this list, not the list itself.
        /// </summary>
        private List<StationModel> _stations;
        private IContainer components;
        private TableLayoutPanel layoutPanel;
        private Button cancelButton;
        private Button okButton;
        private Button refreshAssetsButton;
        private Label systemLabel;
        private ComboBox systemCombo;
        private TableLayoutPanel structureLayoutPanel;
        private Button button1;
        private CurrencyUpDown staFacilityTaxValue;
        private Label staFacilityTaxLabel;
        private Button stationSearchButton;
        private AutoSuggestTextBox marketNameBox;
        private Label marketNameLabel;
        private TextBox regionValue;
        private Label regionLabel;
        private TextBox stationTypeValue;
        private Label stationTypeLabel;
        private Label statusLabel;
        private TextBox ownerValue;
        private Label ownerLabel;
    }
}
