/*
 * Holds one dark colour scheme as read-only colours, fonts, header styles and renderers, and
 * applies it to WinForms controls through one styling method per kind of control. The constructor
 * completes the shared objects by editing the dock theme's palette and filling in the header and
 * hot-item styles, so none of them is finished until the object is built. Most styling methods
 * read the control's Handle, pass it to DarkModeSupport, often call ThemeAllControls, and then set
 * colours and fonts. Control, UpDown and Combo end by reusing Field. Many controls are handed the
 * same Font and style objects from this table.
 */
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Style {
    internal partial class StyleTable  {
        /// <summary>
        /// Background for all four header styles built in the constructor: 38 grey, between
        /// FieldBackColor (black) and BackColor (48 grey).
        /// </summary>
        public Color TableHeaderBackColor { get; } = Color.FromArgb(38, 38, 38);
        /// <summary>
        /// One theme instance whose palette the constructor edits. SetToolStripStyle passes this
        /// same instance, so docked panes and tool strips share the edited colours.
        /// </summary>
        public ThemeBase DockTheme { get; } = new VS2015DarkTheme();
        public VisualStudioToolStripExtender ToolStripExtender { get; } = new VisualStudioToolStripExtender();
        /// <summary>
        /// Version handed to the extender along with DockTheme in SetToolStripStyle.
        /// </summary>
        public VisualStudioToolStripExtender.VsVersion ToolStripExtenderVersion { get; } = VisualStudioToolStripExtender.VsVersion.Vs2015;
        public Color NaviBarBackColor { get; } = Color.FromArgb(5, 5, 5);
        public Color BackColor { get; }= Color.FromArgb(48, 48, 48);
        public Color ForeColor { get; } = Color.White;
        public Color SelectedBackColor { get; } = Color.FromArgb(0, 92, 153);
        public Color UnfocusedSelectedBackColor { get; } = Color.FromArgb(64, 64, 64);
        public Color PaneBackColor { get; } = Color.FromArgb(32, 32, 32);
        public Color PaneForeColor { get; } = Color.White;
        public Color FieldBackColor { get; } = Color.Black;
        public Color FieldForeColor { get; } = Color.White;
        public Color ListViewBackColor { get; } = Color.Black;
        public Color ListViewForeColor { get; } = Color.WhiteSmoke;
        public HeaderFormatStyle ListViewHeaderFormatStyle { get; } = new HeaderFormatStyle();
        /// <summary>
        /// Has no initializer. The constructor points it at ListViewHeaderFormatStyle, so list and
        /// log headers share one object and a change to either shows in both.
        /// </summary>
        public HeaderFormatStyle LogViewHeaderFormatStyle { get; }
        /// <summary>
        /// The green, red and turquoise variants differ from the plain header only in fore colour.
        /// Green takes PositiveNumber and red takes NegativeeNumber.
        /// </summary>
        public HeaderFormatStyle ListViewHeaderGreenStyle { get; } = new HeaderFormatStyle();
        public HeaderFormatStyle ListViewHeaderRedStyle  { get; } = new HeaderFormatStyle();
        public HeaderFormatStyle ListViewHeaderTurquoiseStyle { get; } = new HeaderFormatStyle();

        public Color ToolTipForeColor { get; } = Color.LightYellow;
        public Color ToolTipBackColor { get; } = Color.Black;

        /// <summary>
        /// The constructor gives lists a hot-item back colour of 64 grey. The log view gets a
        /// dimmer 42 grey.
        /// </summary>
        public HotItemStyle ListViewHotItemStyle { get; } = new HotItemStyle();
        public Font ListViewFont { get; } = new Font("Segoe UI", 9f);
        /// <summary>
        /// This is a public field, not a get-only property, so callers can replace it as well as
        /// change it.
        /// </summary>
        public HighlightTextRenderer ListViewSearchRender = new HighlightTextRenderer {
            FillBrush = Brushes.DarkGreen,
            FramePen = Pens.WhiteSmoke,
        };
        /// <summary>
        /// Has the same settings as the renderer TreeListViewStyle builds on Windows. That method
        /// creates a new instance on each call and does not read this field.
        /// </summary>
        public MyDarkTreeRenderer DefaultTreeColumnRenderer = new MyDarkTreeRenderer {
            IsShowLines = false,
            UseTriangles = true,
            FillBrush = Brushes.DarkGreen,
            FramePen = Pens.WhiteSmoke,
        };

        public Color LogViewForeColor { get; } = Color.Silver;
        public Color LogViewBackColor { get; } = Color.FromArgb(16, 16, 16);
        /// <summary>
        /// Each channel is 22 against LogViewBackColor's 16, so alternate rows are only six steps
        /// lighter.
        /// </summary>
        public Color LogViewAlternateRowBackColor { get; } = Color.FromArgb(22, 22, 22);
        public Font LogViewFont { get; } = new Font("Segoe UI", 7.8f);
        /// <summary>
        /// An alpha of 30 out of 255 makes this tint about 12% opaque, so it only faintly changes
        /// what it is drawn over.
        /// </summary>
        public Color LogViewSelectedColumnTint { get; } = Color.FromArgb(30, 22, 22, 22);
        public HotItemStyle LogViewHotItemStyle { get; } = new HotItemStyle();

        public Color LogViewRowErrorForeColor { get; } = Color.Red;
        public Color LogViewRowInfoForeColor { get; } = Color.WhiteSmoke;
        public Color LogViewDataFrameCellForeColor { get; } = Color.LightBlue;
        public Color LogViewAckFrameCellForeColor { get; } = Color.ForestGreen;
        public Color LogViewNakFrameCellForeColor { get; } = Color.Yellow;
        public Color LogViewCanFrameCellForeColor { get; } = Color.Orange;
        public Color LogViewUnknownFrameCellForeColor { get; } = Color.Red;
        public Color LogViewChecksumGoodColor { get; } = Color.MediumSpringGreen;
        public Color LogViewChecksumBadColor { get; } = Color.Red;
        public Color LabelForeColor { get; } = Color.Silver;
        public Color ReadonlyFieldForeColor { get; } = Color.WhiteSmoke;
        public Color ReadonlyFieldBackColor { get; } = Color.Black;
        public Color ButtonBackColor { get; } = Color.FromArgb(32, 48, 52);
        public Color ButtonForeColor { get; } = Color.WhiteSmoke;
        public Font LabelFont { get; } = new Font("Segoe UI", 9f);
        public Font ItalicLabelFont { get; } = new Font("Segoe UI", 9f, FontStyle.Italic);
        public Font FieldFont { get; } = new Font("Segoe UI", 9f);
        public Font SmallFieldFont { get; } = new Font("Segoe UI", 8f);
        public Color TitlePreambleForeColor { get; } = Color.Silver;
        public Font TitlePreambleFont { get; } = new Font("Segoe UI", 7.8f);
        public Color TitleForeColor { get; } = Color.Gold;
        public Font TitleFont { get; } = new Font("Segoe UI", 15.75f);
        public Font SubTitleFont { get; } = new Font("Segoe UI", 13f);
        public Color RegionTitleForeColor { get; } = Color.Cyan;
        public Font RegionTitleFont { get; } = new Font("Segoe UI", 11F);
        public Font SmallRegionTitleFont { get; } = new Font("Segoe UI", 10F);
        public Color SectionForeColor { get; } = Color.WhiteSmoke;
        public Font SectionlFont { get; } = new Font("Segoe UI", 9F, FontStyle.Bold);
        public Font TabFont { get; } = new Font("Segoe UI", 9f);
        public Color TabPageBackColor { get; } = Color.FromArgb(32, 32, 32);
        /// <summary>
        /// Uses the same blue as SelectedBackColor, which the constructor also gives to the active
        /// dock tab.
        /// </summary>
        public Color TabSelectedColor { get; } = Color.FromArgb(0, 92, 153);
        public Color TabHotColor { get; } = Color.FromArgb(84, 84, 84);
        public Color TabForeColor { get; } = Color.WhiteSmoke;
        /// <summary>
        /// Button, Checkbox and RadioButton do not read this value; they set Color.Chocolate
        /// directly, so changing this property alone leaves them as they are.
        /// </summary>
        public Color MouseDownBackColor { get; } = Color.Chocolate;
        public Color PositiveNumber { get; } = Color.LawnGreen;
        public Color NegativeeNumber { get; } = Color.OrangeRed;
        
        /// <summary>
        /// Property initializers run before this body, so the theme, header styles, extender and
        /// colours read here already exist.
        /// </summary>
        public StyleTable() {
            DockTheme.ColorPalette.MainWindowStatusBarDefault.Background = Color.FromArgb(32, 32, 32);
            DockTheme.ColorPalette.TabUnselectedHovered.Background = TabHotColor;
            DockTheme.ColorPalette.TabButtonUnselectedTabHoveredButtonHovered.Background = TabHotColor;
            DockTheme.ColorPalette.TabSelectedActive.Background = SelectedBackColor;
            DockTheme.ColorPalette.ToolWindowCaptionActive.Background = SelectedBackColor;

            // SetBackColor and SetForeColor run before the Hot and Pressed edits, so those
            // per-state back colours are the last ones written.
            ListViewHeaderFormatStyle.SetBackColor(TableHeaderBackColor);
            ListViewHeaderFormatStyle.SetForeColor(Color.White);
            ListViewHeaderFormatStyle.Hot.BackColor = Color.FromArgb(84, 84, 84);
            // Hot uses 84 grey, the same as TabHotColor. Pressed uses 0,122,204, a brighter blue
            // than the 0,92,153 used for selection.
            ListViewHeaderFormatStyle.Pressed.BackColor = Color.FromArgb(0, 122, 204);
            LogViewHeaderFormatStyle = ListViewHeaderFormatStyle;

            ListViewHeaderGreenStyle.SetBackColor(TableHeaderBackColor);
            ListViewHeaderGreenStyle.SetForeColor(PositiveNumber);
            ListViewHeaderGreenStyle.Hot.BackColor = Color.FromArgb(84, 84, 84);
            ListViewHeaderGreenStyle.Pressed.BackColor = Color.FromArgb(0, 122, 204);

            ListViewHeaderRedStyle.SetBackColor(TableHeaderBackColor);
            ListViewHeaderRedStyle.SetForeColor(NegativeeNumber);
            ListViewHeaderRedStyle.Hot.BackColor = Color.FromArgb(84, 84, 84);
            ListViewHeaderRedStyle.Pressed.BackColor = Color.FromArgb(0, 122, 204);

            ListViewHeaderTurquoiseStyle.SetBackColor(TableHeaderBackColor);
            ListViewHeaderTurquoiseStyle.SetForeColor(Color.Turquoise);
            ListViewHeaderTurquoiseStyle.Hot.BackColor = Color.FromArgb(84, 84, 84);
            ListViewHeaderTurquoiseStyle.Pressed.BackColor = Color.FromArgb(0, 122, 204);

            ListViewHotItemStyle.BackColor = Color.FromArgb(64, 64, 64);
            LogViewHotItemStyle.BackColor = Color.FromArgb(42, 42, 42);

            ToolStripExtender.DefaultRenderer = new ToolStripProfessionalRenderer();
        }

        /// <summary>
        /// Passes the edited DockTheme, so a tool strip styled here picks up the constructor's
        /// palette changes.
        /// </summary>
        public void SetToolStripStyle(ToolStrip toolStrip) {
            ToolStripExtender.SetStyle(toolStrip, ToolStripExtenderVersion, DockTheme);
        }

        public void Title(Label field) {
            field.ForeColor = TitleForeColor;
            field.Font = TitleFont;
        }
        /// <summary>
        /// Unlike Field, uses the editable field colours and a sunken Fixed3D border. Reading
        /// Handle creates the native window if the box has none yet, so the dark-mode call gets a
        /// live handle.
        /// </summary>
        internal void InputField(TextBox field) {
            DarkModeSupport.SetDarkMode(field.Handle);
            field.ForeColor = FieldForeColor;
            field.BackColor = FieldBackColor;
            field.BorderStyle = BorderStyle.Fixed3D;
            field.Font = FieldFont;
        }

        /// <summary>
        /// Shared final step for Control, UpDown and Combo: read-only colours plus FieldFont. It
        /// takes any Control.
        /// </summary>
        public void Field(Control field) {
            DarkModeSupport.SetDarkMode(field.Handle);
            field.ForeColor = ReadonlyFieldForeColor;
            field.BackColor = ReadonlyFieldBackColor;
            field.Font = FieldFont;
        }
        /// <summary>
        /// Themes the control and its children, then hands off to Field. A DateTimePicker is the
        /// exception: it returns early with only its fonts set.
        /// </summary>
        public void Control(Control field) {
            DarkModeSupport.SetDarkMode(field.Handle);
            DarkModeSupport.ThemeAllControls(field);
            if (field is DateTimePicker picker) {
                // Windows draws a date picker's box and calendar in the system colours whatever is
                // set, while Mono draws the box text in ForeColor on white, so the read-only
                // colours are left alone. Mono's calendar rows are Font.Height high and drop day
                // numbers drawn a pixel taller, as at 8.25 and 9 pt; 8 pt fits.
                picker.Font = FieldFont;
                picker.CalendarFont = SmallFieldFont;
                return;
            }
            Field(field);
        }

        /// <summary>
        /// Sets FixedSingle before calling Field. Field does not touch BorderStyle, so the thin
        /// border stays.
        /// </summary>
        public void UpDown(NumericUpDown field) {
            DarkModeSupport.SetDarkMode(field.Handle);
            DarkModeSupport.ThemeAllControls(field);
            field.BorderStyle = BorderStyle.FixedSingle;
            Field(field);
        }
        /// <summary>
        /// Makes the box flat with the pane back colour. GroupBox below only changes the fore
        /// colour and keeps whatever back colour the box already has.
        /// </summary>
        public void Group(GroupBox control) {
            DarkModeSupport.SetDarkMode(control.Handle);
            DarkModeSupport.ThemeAllControls(control);
            control.FlatStyle = FlatStyle.Flat;
            control.ForeColor = ReadonlyFieldForeColor;
            control.BackColor = PaneBackColor;
        }

        /// <summary>
        /// Gives a flat radio the field colours and a border in the fore colour. RadioButton below
        /// keeps the standard look instead.
        /// </summary>
        public void Radio(RadioButton control) {
            DarkModeSupport.SetDarkMode(control.Handle);
            DarkModeSupport.ThemeAllControls(control);
            control.FlatStyle = FlatStyle.Flat;
            control.ForeColor = FieldForeColor;
            control.BackColor = FieldBackColor;
            control.FlatAppearance.BorderColor = FieldForeColor;
        }

        public void GroupBox(GroupBox box) {
            DarkModeSupport.SetDarkMode(box.Handle);
            DarkModeSupport.ThemeAllControls(box);
            box.ForeColor = LabelForeColor;
        }

        internal void ListBox(ListBox box) {
            DarkModeSupport.SetDarkMode(box.Handle);
            DarkModeSupport.ThemeAllControls(box);
            box.ForeColor = LabelForeColor;
            box.BackColor = FieldBackColor;
        }

        /// <summary>
        /// Uses the standard style with the visual-style back colour, so BackColor is not set. The
        /// FlatAppearance values match Button's.
        /// </summary>
        public void RadioButton(RadioButton button) {
            DarkModeSupport.SetDarkMode(button.Handle);
            DarkModeSupport.ThemeAllControls(button);
            button.ForeColor = ButtonForeColor;
            button.Font = LabelFont;
            button.FlatStyle = FlatStyle.Standard;
            button.UseVisualStyleBackColor = true;
            button.FlatAppearance.MouseOverBackColor = SelectedBackColor;
            button.FlatAppearance.BorderColor = Color.Silver;
            button.FlatAppearance.MouseDownBackColor = Color.Chocolate;
        }

        public void TrackBar(TrackBar field) {
            DarkModeSupport.SetDarkMode(field.Handle);
            DarkModeSupport.ThemeAllControls(field);
            field.ForeColor = FieldForeColor;
            field.BackColor = FieldBackColor;
            field.Font = FieldFont;
        }
        /// <summary>
        /// Differs from TrackBar only in using ReadonlyFieldBackColor. Both that and FieldBackColor
        /// are black here, so the two methods look alike unless one colour changes.
        /// </summary>
        public void TrackBar2(TrackBar field) {
            DarkModeSupport.SetDarkMode(field.Handle);
            DarkModeSupport.ThemeAllControls(field);
            field.ForeColor = FieldForeColor;
            field.BackColor = ReadonlyFieldBackColor;
            field.Font = FieldFont;
        }

        /// <summary>
        /// Field applies the read-only colours and FieldFont. DropDownList then limits the box to
        /// choosing listed items, with no typed text.
        /// </summary>
        public void Combo(ComboBox combo) {
            DarkModeSupport.SetDarkMode(combo.Handle);
            DarkModeSupport.ThemeAllControls(combo);
            combo.FlatStyle = FlatStyle.Flat;
            Field(combo);
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Repeats Field's colours inline so it can use SmallFieldFont and the Popup style instead
        /// of FieldFont and Flat.
        /// </summary>
        public void SmallCombo(ComboBox combo) {
            DarkModeSupport.SetDarkMode(combo.Handle);
            DarkModeSupport.ThemeAllControls(combo);
            combo.FlatStyle = FlatStyle.Popup;
            combo.ForeColor = ReadonlyFieldForeColor;
            combo.BackColor = ReadonlyFieldBackColor;
            combo.Font = SmallFieldFont;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        /// <summary>
        /// Only makes the dark-mode calls and leaves the bar's colours as they are.
        /// </summary>
        public void Progress(ProgressBar progressBar) {
            DarkModeSupport.SetDarkMode(progressBar.Handle);
            DarkModeSupport.ThemeAllControls(progressBar);
        }
        public void Label(Label label) {
            label.ForeColor = LabelForeColor;
            label.Font = LabelFont;
        }

        public void Section(Label label) {
            label.ForeColor = SectionForeColor;
            label.Font = SectionlFont;
        }

        /// <summary>
        /// Unlike most methods here, this does not call ThemeAllControls. UseVisualStyleBackColor
        /// is false so that ButtonBackColor is painted instead of the system button face.
        /// </summary>
        public void Button(ButtonBase button) {
            DarkModeSupport.SetDarkMode(button.Handle);
            button.ForeColor = ButtonForeColor;
            button.BackColor = ButtonBackColor;
            button.Font = LabelFont;
            button.FlatStyle = FlatStyle.Flat;
            button.UseVisualStyleBackColor = false;
            button.FlatAppearance.MouseOverBackColor = SelectedBackColor;
            button.FlatAppearance.BorderColor = Color.Silver;
            button.FlatAppearance.MouseDownBackColor = Color.Chocolate;
        }

        /// <summary>
        /// The italic flag picks ItalicLabelFont over LabelFont. AutoSize lets the box resize to
        /// fit its text in either font.
        /// </summary>
        public void Checkbox(CheckBox checkBox, bool italic=false) {
            DarkModeSupport.SetDarkMode(checkBox.Handle);
            DarkModeSupport.ThemeAllControls(checkBox);
            checkBox.ForeColor = LabelForeColor;
            checkBox.BackColor = PaneBackColor;
            checkBox.Font = italic ? ItalicLabelFont : LabelFont;
            checkBox.FlatStyle = FlatStyle.Standard;
            checkBox.UseVisualStyleBackColor = true;
            checkBox.FlatAppearance.BorderColor = Color.Silver;
            checkBox.FlatAppearance.MouseDownBackColor = Color.Chocolate;
            checkBox.AutoSize = true;
        }

        /// <summary>
        /// Applies the shared list styling first, then the tree settings: reorderable columns, a
        /// tinted sort column and 40-pixel rows. keepColorWhenUnfocused is only passed on.
        /// </summary>
        internal void TreeListViewStyle(TreeListView treeListView, bool keepColorWhenUnfocused=false) {
            ObjectListViewStyle(treeListView, keepColorWhenUnfocused);
            treeListView.AllowColumnReorder = true;
            treeListView.TintSortColumn = true;
            treeListView.RowHeight = 40;
            // When AppState.Get is null, the ?? gives false, so the Windows branch runs.
            if (AppState.Get?.IsLinux ?? false) {
                // The renderer is read back right after null is assigned, and its properties are
                // then set, so this branch relies on the setter supplying a renderer for null.
                // UseTriangles is left as that renderer has it.
                treeListView.TreeColumnRenderer = null;
                TreeListView.TreeRenderer renderer = treeListView.TreeColumnRenderer;
                renderer.IsShowLines= false;
                renderer.FillBrush = Brushes.DarkGreen;
                renderer.FramePen = Pens.WhiteSmoke;
            } else {
                treeListView.TreeColumnRenderer = new MyDarkTreeRenderer() {
                    IsShowLines = false,
                    UseTriangles = true,
                    FillBrush = Brushes.DarkGreen,
                    FramePen = Pens.WhiteSmoke
                };
            }
        }

        /// <summary>
        /// Paints the splitter in BackColor, switching to DodgerBlue while the pointer is over it.
        /// Each call subscribes both handlers again, but they set fixed colours, so repeated calls
        /// look the same.
        /// </summary>
        internal void Splitter(Splitter splitter) {
            splitter.BackColor = BackColor;
            splitter.MouseEnter += Splitter_MouseEnter;
            splitter.MouseLeave += (object? sender, EventArgs e) => {
                (sender as Splitter).BackColor = BackColor;
            };
            // A local function can be subscribed above its own declaration. The leave lambda
            // restores this table's BackColor.
            void Splitter_MouseEnter(object? sender, EventArgs e) {
                (sender as Splitter).BackColor = Color.DodgerBlue;
            }
        }

        /// <summary>
        /// SubTitle, RegionTitle and SmallRegionTitle accept any Control, not only a Label.
        /// Subtitles are gold at 13 pt; region titles are cyan at 11 or 10 pt.
        /// </summary>
        internal void SubTitle(Control typeNameLabel) {
            typeNameLabel.ForeColor = TitleForeColor;
            typeNameLabel.Font = SubTitleFont;
        }
        internal void RegionTitle(Control typeNameLabel) {
            typeNameLabel.ForeColor = RegionTitleForeColor;
            typeNameLabel.Font = RegionTitleFont;
        }
        internal void SmallRegionTitle(Control typeNameLabel) {
            typeNameLabel.ForeColor = RegionTitleForeColor;
            typeNameLabel.Font = SmallRegionTitleFont;
        }
        /// <summary>
        /// Only pages present at this call get the black back colour; pages added later keep their
        /// own. TabPageBackColor goes to BackTabColor, not to the pages.
        /// </summary>
        internal void TabHost(TabControlPlus tabHost) {
            DarkModeSupport.ThemeAllControls(tabHost);
            foreach(TabPage tabPage in tabHost.TabPages) {
                tabPage.BackColor = Color.Black;
            }
            tabHost.ForeColor = TabForeColor;
            tabHost.Font = TabFont;
            tabHost.HotColor = TabHotColor;
            tabHost.ActiveColor = TabSelectedColor;
            tabHost.SelectedTextColor = ForeColor;
            tabHost.BackTabColor = TabPageBackColor;
            tabHost.HorizontalLineColor = TabSelectedColor;
            tabHost.TextColor = ForeColor;
            tabHost.BorderColor = PaneBackColor;
            tabHost.HeaderColor=PaneBackColor;
        }
        /// <summary>
        /// Only makes the dark-mode call and sets no colours.
        /// </summary>
        internal void Panel(ScrollableControl panel) {
            DarkModeSupport.SetDarkMode(panel.Handle);
        }

        /// <summary>
        /// Call this once the panel has its intended size, because that size becomes
        /// AutoScrollMinSize. For example, with AutoScroll on, a 400x300 panel later shrunk to 350
        /// wide shows a horizontal scroll bar.
        /// </summary>
        internal void MinSizeScrollPanel(ScrollableControl panel) {
            this.Panel(panel);
            panel.AutoScrollMinSize = panel.Size;
        }
    }
}
