/*
 * Shows a settings pane with four toggle sections (external SSO browser, navigation promotions,
 * Linux adaptions, Mac Crossover adaptions) and a read-only list of application folders. Building
 * the pane creates the controls, applies the current style table, then binds each checkbox and
 * folder text box to the presenter's view model. Toggles are stored by the view model through
 * those bindings. The three Open buttons share one click handler, which picks a folder path from
 * the view model by sender and passes it to the desktop opener.
 */
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// Hosted as docking content; InitializeComponent sets DockAreas to Document, so the pane can
    /// only dock in the document area.
    /// </summary>
    public class GeneralPane : DockContent
    {
        /// <summary>
        /// Kept so the click handler can read the folder paths from the view model when a button is
        /// pressed.
        /// </summary>
        private GeneralPresenter _presenter;
        private IContainer components;
        private TableLayoutPanel promotionsPanel;
        private Label promotionsSection;
        private CheckBox industryPromoCheck;
        private Label industryPromoLabel;
        private TableLayoutPanel foldersPanel;
        private Label appFolderLabel;
        private Label foldersSection;
        private Button appFolderButton;
        private TextBox appFolderValue;
        private Button logsFolderButton;
        private TextBox logsFolderValue;
        private Label logsFolderLabel;
        private Button dataFolderButton;
        private TextBox dataFolderValue;
        private Label dataFolderLabel;
        private TextBox promotionInfoBox;
        private TableLayoutPanel ssoBrowserPanel;
        private TextBox ssoBrowserInfoBox;
        private CheckBox ssoBrowserCheck;
        private Label ssoBrowserLabel;
        private Label ssoBrowserSection;
        private TableLayoutPanel linuxPanel;
        private TextBox linuxInfoBox;
        private CheckBox linuxAdaptionsCheck;
        private Label linuxAdaptionsLabel;
        private Label linuxSection;
        private TableLayoutPanel macCrossoverPanel;
        private TextBox macCrossoverInfoBox;
        private CheckBox macCrossoverCheck;
        private Label macCrossoverLabel;
        private Label macCrossoverSection;
        private HashSet<TabPage> _tabInitialized = new HashSet<TabPage>();
        /// <summary>
        /// Private, so outside code must go through the presenter overload and cannot build an
        /// unbound pane.
        /// </summary>
        private GeneralPane()
        {
            // This also wires all three folder buttons to OpenFolderButton_Click, which reads
            // _presenter, so _presenter must be set before any click arrives.
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so every control exists before styling and
        /// binding touch it.
        /// </summary>
        internal GeneralPane(GeneralPresenter presenter) : this()
        {
            _presenter = presenter;
            SetStyle(StyleManager.Get.CurrentStyleTable);
            // Bindings attach to this ViewModel instance; a later ViewModel object on the
            // presenter is not picked up by the controls.
            BindModel(presenter.ViewModel);
        }
        /// <summary>
        /// Each setting section follows the same order of title, info box, label and checkbox.
        /// </summary>
        private void SetStyle(StyleTable style)
        {
            // The section panels set no BackColor of their own, so they take on this pane color
            // through WinForms ambient inheritance.
            this.BackColor = style.PaneBackColor;

            style.RegionTitle(ssoBrowserSection);
            style.Field(ssoBrowserInfoBox);
            style.Label(ssoBrowserLabel);
            style.Checkbox(ssoBrowserCheck, false);

            style.RegionTitle(promotionsSection);
            style.Field(promotionInfoBox);
            style.Label(industryPromoLabel);
            style.Checkbox(industryPromoCheck, false);

            // linux adaptions
            style.RegionTitle(linuxSection);
            style.Field(linuxInfoBox);
            style.Label(linuxAdaptionsLabel);
            style.Checkbox(linuxAdaptionsCheck, false);

            // mac crossover adaptions
            style.RegionTitle(macCrossoverSection);
            style.Field(macCrossoverInfoBox);
            style.Label(macCrossoverLabel);
            style.Checkbox(macCrossoverCheck, false);

            // folders
            style.RegionTitle(foldersSection);
            // The folder section has no info box; each row pairs label, path box and button in
            // grid columns 1, 2 and 3.
            style.Label(appFolderLabel);
            style.Field(appFolderValue);
            style.Button(appFolderButton);
            style.Label(dataFolderLabel);
            style.Field(dataFolderValue);
            style.Button(dataFolderButton);
            style.Label(logsFolderLabel);
            style.Field(logsFolderValue);
            style.Button(logsFolderButton);

        }
        private void BindModel(GeneralViewModel vm)
        {
            // These property names must match the view model exactly. Unlike nameof, a string
            // literal is not caught at compile time when the property is renamed.
            ssoBrowserCheck.Bind("Checked", vm, "UseExternalBrowser", false, null, null, true);
            industryPromoCheck.Bind("Checked", vm, nameof(vm.IndustryPromo), false, null, null, true);
            linuxAdaptionsCheck.Bind("Checked", vm, nameof(vm.IsLinux), false, null, null, true);
            // The Linux and Mac toggles are bound independently and nothing here stops both from
            // being checked at once.
            macCrossoverCheck.Bind("Checked", vm, nameof(vm.IsMacCrossover), false, null, null, true);
            // The folder boxes are read-only and only display the paths.
            appFolderValue.Bind("Text", vm, "AppFolder", false, null, null, false);
            // The text box shows whatever DataFolder holds; being read-only, the user cannot write
            // a path back through it.
            dataFolderValue.Bind("Text", vm, "DataFolder", false, null, null, false);
            logsFolderValue.Bind("Text", vm, "LogsFolder", false, null, null, false);
        }
        /// <summary>
        /// Shared by the three Open buttons. The switch has no fallback arm, so any other sender
        /// throws SwitchExpressionException before Explorer is started.
        /// </summary>
        private void OpenFolderButton_Click(object sender, EventArgs e)
        {
            // The arms compare button references. Clicking dataFolderButton matches the second arm
            // and yields ViewModel.DataFolder as it is at click time, not the text box contents.
            string folder = sender switch
            {
                Button btn when btn == appFolderButton => _presenter.ViewModel.AppFolder,
                Button btn when btn == dataFolderButton => _presenter.ViewModel.DataFolder,
                Button btn when btn == logsFolderButton => _presenter.ViewModel.LogsFolder
            };
            // The folder opens with the desktop's opener (Explorer on Windows).
            GalraTecAppBase.OpenWithDesktop(folder);
        }
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check is what keeps
            // disposal from throwing.
            if (disposing && (components != null))
            {
                // Disposes whatever components were registered in the container.
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base class always releases the form's
            // own resources.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Top-docked panels stack in reverse of their Add order, so
        /// ssoBrowserPanel, added last, sits at y=0, then promotions at 148, Linux at 260, Mac at
        /// 408 and folders at 556.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GeneralPane));
            promotionsPanel = new TableLayoutPanel();
            promotionInfoBox = new TextBox();
            industryPromoCheck = new CheckBox();
            industryPromoLabel = new Label();
            promotionsSection = new Label();
            foldersPanel = new TableLayoutPanel();
            logsFolderButton = new Button();
            logsFolderValue = new TextBox();
            logsFolderLabel = new Label();
            dataFolderButton = new Button();
            dataFolderValue = new TextBox();
            dataFolderLabel = new Label();
            appFolderButton = new Button();
            appFolderValue = new TextBox();
            appFolderLabel = new Label();
            foldersSection = new Label();
            ssoBrowserPanel = new TableLayoutPanel();
            ssoBrowserInfoBox = new TextBox();
            ssoBrowserCheck = new CheckBox();
            ssoBrowserLabel = new Label();
            ssoBrowserSection = new Label();
            linuxPanel = new TableLayoutPanel();
            linuxInfoBox = new TextBox();
            linuxAdaptionsCheck = new CheckBox();
            linuxAdaptionsLabel = new Label();
            linuxSection = new Label();
            macCrossoverPanel = new TableLayoutPanel();
            macCrossoverInfoBox = new TextBox();
            macCrossoverCheck = new CheckBox();
            macCrossoverLabel = new Label();
            macCrossoverSection = new Label();
            promotionsPanel.SuspendLayout();
            foldersPanel.SuspendLayout();
            ssoBrowserPanel.SuspendLayout();
            linuxPanel.SuspendLayout();
            macCrossoverPanel.SuspendLayout();
            SuspendLayout();
            // 
            // promotionsPanel
            // 
            promotionsPanel.AutoSize = true;
            promotionsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            promotionsPanel.ColumnCount = 6;
            promotionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            promotionsPanel.ColumnStyles.Add(new ColumnStyle());
            promotionsPanel.ColumnStyles.Add(new ColumnStyle());
            promotionsPanel.ColumnStyles.Add(new ColumnStyle());
            promotionsPanel.ColumnStyles.Add(new ColumnStyle());
            promotionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            promotionsPanel.Controls.Add(promotionInfoBox, 1, 1);
            promotionsPanel.Controls.Add(industryPromoCheck, 2, 2);
            promotionsPanel.Controls.Add(industryPromoLabel, 1, 2);
            promotionsPanel.Controls.Add(promotionsSection, 1, 0);
            promotionsPanel.Dock = DockStyle.Top;
            promotionsPanel.Location = new Point(0, 148);
            promotionsPanel.Name = "promotionsPanel";
            promotionsPanel.RowCount = 4;
            promotionsPanel.RowStyles.Add(new RowStyle());
            promotionsPanel.RowStyles.Add(new RowStyle());
            promotionsPanel.RowStyles.Add(new RowStyle());
            promotionsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            promotionsPanel.Size = new Size(731, 112);
            promotionsPanel.TabIndex = 106;
            // 
            // promotionInfoBox
            // 
            promotionInfoBox.BorderStyle = BorderStyle.None;
            promotionsPanel.SetColumnSpan(promotionInfoBox, 3);
            promotionInfoBox.Dock = DockStyle.Top;
            promotionInfoBox.Location = new Point(6, 39);
            promotionInfoBox.Margin = new Padding(1);
            promotionInfoBox.Multiline = true;
            promotionInfoBox.Name = "promotionInfoBox";
            promotionInfoBox.ReadOnly = true;
            promotionInfoBox.Size = new Size(614, 49);
            promotionInfoBox.TabIndex = 111;
            promotionInfoBox.TabStop = false;
            promotionInfoBox.Text = "\r\nChanges to navigation menu promotions takes effect at next restart.";
            promotionInfoBox.TextAlign = HorizontalAlignment.Center;
            // 
            // industryPromoCheck
            // 
            industryPromoCheck.AutoSize = true;
            industryPromoCheck.Dock = DockStyle.Bottom;
            industryPromoCheck.Location = new Point(121, 91);
            industryPromoCheck.Margin = new Padding(0, 2, 0, 0);
            industryPromoCheck.Name = "industryPromoCheck";
            industryPromoCheck.Size = new Size(15, 19);
            industryPromoCheck.TabIndex = 109;
            industryPromoCheck.UseVisualStyleBackColor = true;
            // 
            // industryPromoLabel
            // 
            industryPromoLabel.AutoSize = true;
            industryPromoLabel.Dock = DockStyle.Bottom;
            industryPromoLabel.Location = new Point(8, 92);
            industryPromoLabel.Margin = new Padding(3);
            industryPromoLabel.Name = "industryPromoLabel";
            industryPromoLabel.Size = new Size(110, 15);
            industryPromoLabel.TabIndex = 110;
            industryPromoLabel.Text = "Industry Promotion";
            industryPromoLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // promotionsSection
            // 
            promotionsSection.AutoSize = true;
            promotionsPanel.SetColumnSpan(promotionsSection, 2);
            promotionsSection.Dock = DockStyle.Bottom;
            promotionsSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            promotionsSection.Location = new Point(8, 20);
            promotionsSection.Margin = new Padding(3, 20, 3, 3);
            promotionsSection.Name = "promotionsSection";
            promotionsSection.Size = new Size(125, 15);
            promotionsSection.TabIndex = 103;
            promotionsSection.Text = "Navigation Menus";
            promotionsSection.TextAlign = ContentAlignment.MiddleRight;
            // 
            // foldersPanel
            // 
            foldersPanel.AutoSize = true;
            foldersPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            foldersPanel.ColumnCount = 6;
            foldersPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            foldersPanel.ColumnStyles.Add(new ColumnStyle());
            foldersPanel.ColumnStyles.Add(new ColumnStyle());
            foldersPanel.ColumnStyles.Add(new ColumnStyle());
            foldersPanel.ColumnStyles.Add(new ColumnStyle());
            foldersPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            foldersPanel.Controls.Add(logsFolderButton, 3, 3);
            foldersPanel.Controls.Add(logsFolderValue, 2, 3);
            foldersPanel.Controls.Add(logsFolderLabel, 1, 3);
            foldersPanel.Controls.Add(dataFolderButton, 3, 2);
            foldersPanel.Controls.Add(dataFolderValue, 2, 2);
            foldersPanel.Controls.Add(dataFolderLabel, 1, 2);
            foldersPanel.Controls.Add(appFolderButton, 3, 1);
            foldersPanel.Controls.Add(appFolderValue, 2, 1);
            foldersPanel.Controls.Add(appFolderLabel, 1, 1);
            foldersPanel.Controls.Add(foldersSection, 1, 0);
            foldersPanel.Dock = DockStyle.Top;
            foldersPanel.Location = new Point(0, 556);
            foldersPanel.Name = "foldersPanel";
            foldersPanel.RowCount = 8;
            foldersPanel.RowStyles.Add(new RowStyle());
            foldersPanel.RowStyles.Add(new RowStyle());
            foldersPanel.RowStyles.Add(new RowStyle());
            foldersPanel.RowStyles.Add(new RowStyle());
            foldersPanel.RowStyles.Add(new RowStyle());
            foldersPanel.RowStyles.Add(new RowStyle());
            foldersPanel.RowStyles.Add(new RowStyle());
            foldersPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            foldersPanel.Size = new Size(731, 127);
            foldersPanel.TabIndex = 111;
            // 
            // logsFolderButton
            // 
            logsFolderButton.AutoSize = true;
            logsFolderButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            logsFolderButton.Dock = DockStyle.Bottom;
            logsFolderButton.FlatStyle = FlatStyle.Flat;
            logsFolderButton.Location = new Point(452, 97);
            logsFolderButton.Margin = new Padding(1);
            logsFolderButton.Name = "logsFolderButton";
            logsFolderButton.Size = new Size(168, 27);
            logsFolderButton.TabIndex = 118;
            logsFolderButton.Text = "Open in Windows Explorer...";
            logsFolderButton.UseVisualStyleBackColor = false;
            logsFolderButton.Click += OpenFolderButton_Click;
            // 
            // logsFolderValue
            // 
            logsFolderValue.BorderStyle = BorderStyle.FixedSingle;
            logsFolderValue.Dock = DockStyle.Bottom;
            logsFolderValue.Location = new Point(127, 99);
            logsFolderValue.Margin = new Padding(1, 3, 1, 1);
            logsFolderValue.Name = "logsFolderValue";
            logsFolderValue.ReadOnly = true;
            logsFolderValue.Size = new Size(323, 23);
            logsFolderValue.TabIndex = 117;
            // 
            // logsFolderLabel
            // 
            logsFolderLabel.AutoSize = true;
            logsFolderLabel.Dock = DockStyle.Bottom;
            logsFolderLabel.Location = new Point(6, 98);
            logsFolderLabel.Margin = new Padding(1, 2, 1, 1);
            logsFolderLabel.Name = "logsFolderLabel";
            logsFolderLabel.Size = new Size(119, 26);
            logsFolderLabel.TabIndex = 116;
            logsFolderLabel.Text = "Logs Folder";
            logsFolderLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // dataFolderButton
            // 
            dataFolderButton.AutoSize = true;
            dataFolderButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dataFolderButton.Dock = DockStyle.Bottom;
            dataFolderButton.FlatStyle = FlatStyle.Flat;
            dataFolderButton.Location = new Point(452, 68);
            dataFolderButton.Margin = new Padding(1);
            dataFolderButton.Name = "dataFolderButton";
            dataFolderButton.Size = new Size(168, 27);
            dataFolderButton.TabIndex = 115;
            dataFolderButton.Text = "Open in Windows Explorer...";
            dataFolderButton.UseVisualStyleBackColor = false;
            dataFolderButton.Click += OpenFolderButton_Click;
            // 
            // dataFolderValue
            // 
            dataFolderValue.BorderStyle = BorderStyle.FixedSingle;
            dataFolderValue.Dock = DockStyle.Bottom;
            dataFolderValue.Location = new Point(127, 70);
            dataFolderValue.Margin = new Padding(1, 3, 1, 1);
            dataFolderValue.Name = "dataFolderValue";
            dataFolderValue.ReadOnly = true;
            dataFolderValue.Size = new Size(323, 23);
            dataFolderValue.TabIndex = 114;
            // 
            // dataFolderLabel
            // 
            dataFolderLabel.AutoSize = true;
            dataFolderLabel.Dock = DockStyle.Bottom;
            dataFolderLabel.Location = new Point(6, 69);
            dataFolderLabel.Margin = new Padding(1, 2, 1, 1);
            dataFolderLabel.Name = "dataFolderLabel";
            dataFolderLabel.Size = new Size(119, 26);
            dataFolderLabel.TabIndex = 113;
            dataFolderLabel.Text = "Data Folder";
            dataFolderLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // appFolderButton
            // 
            appFolderButton.AutoSize = true;
            appFolderButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            appFolderButton.Dock = DockStyle.Bottom;
            appFolderButton.FlatStyle = FlatStyle.Flat;
            appFolderButton.Location = new Point(452, 39);
            appFolderButton.Margin = new Padding(1);
            appFolderButton.Name = "appFolderButton";
            appFolderButton.Size = new Size(168, 27);
            appFolderButton.TabIndex = 112;
            appFolderButton.Text = "Open in Windows Explorer...";
            appFolderButton.UseVisualStyleBackColor = false;
            appFolderButton.Click += OpenFolderButton_Click;
            // 
            // appFolderValue
            // 
            appFolderValue.BorderStyle = BorderStyle.FixedSingle;
            appFolderValue.Dock = DockStyle.Bottom;
            appFolderValue.Location = new Point(127, 41);
            appFolderValue.Margin = new Padding(1, 3, 1, 1);
            appFolderValue.Name = "appFolderValue";
            appFolderValue.ReadOnly = true;
            appFolderValue.Size = new Size(323, 23);
            appFolderValue.TabIndex = 111;
            // 
            // appFolderLabel
            // 
            appFolderLabel.AutoSize = true;
            appFolderLabel.Dock = DockStyle.Bottom;
            appFolderLabel.Location = new Point(6, 40);
            appFolderLabel.Margin = new Padding(1, 2, 1, 1);
            appFolderLabel.Name = "appFolderLabel";
            appFolderLabel.Size = new Size(119, 26);
            appFolderLabel.TabIndex = 110;
            appFolderLabel.Text = "Application Directory";
            appFolderLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // foldersSection
            // 
            foldersSection.AutoSize = true;
            foldersPanel.SetColumnSpan(foldersSection, 2);
            foldersSection.Dock = DockStyle.Bottom;
            foldersSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            foldersSection.Location = new Point(8, 20);
            foldersSection.Margin = new Padding(3, 20, 3, 3);
            foldersSection.Name = "foldersSection";
            foldersSection.Size = new Size(440, 15);
            foldersSection.TabIndex = 103;
            foldersSection.Text = "Folders and Locations";
            foldersSection.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ssoBrowserPanel
            // 
            ssoBrowserPanel.AutoSize = true;
            ssoBrowserPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ssoBrowserPanel.ColumnCount = 6;
            ssoBrowserPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            ssoBrowserPanel.ColumnStyles.Add(new ColumnStyle());
            ssoBrowserPanel.ColumnStyles.Add(new ColumnStyle());
            ssoBrowserPanel.ColumnStyles.Add(new ColumnStyle());
            ssoBrowserPanel.ColumnStyles.Add(new ColumnStyle());
            ssoBrowserPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            ssoBrowserPanel.Controls.Add(ssoBrowserInfoBox, 1, 1);
            ssoBrowserPanel.Controls.Add(ssoBrowserCheck, 2, 2);
            ssoBrowserPanel.Controls.Add(ssoBrowserLabel, 1, 2);
            ssoBrowserPanel.Controls.Add(ssoBrowserSection, 1, 0);
            ssoBrowserPanel.Dock = DockStyle.Top;
            ssoBrowserPanel.Location = new Point(0, 0);
            ssoBrowserPanel.Name = "ssoBrowserPanel";
            ssoBrowserPanel.RowCount = 4;
            ssoBrowserPanel.RowStyles.Add(new RowStyle());
            ssoBrowserPanel.RowStyles.Add(new RowStyle());
            ssoBrowserPanel.RowStyles.Add(new RowStyle());
            ssoBrowserPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            ssoBrowserPanel.Size = new Size(731, 148);
            ssoBrowserPanel.TabIndex = 112;
            // 
            // ssoBrowserInfoBox
            // 
            ssoBrowserInfoBox.BorderStyle = BorderStyle.None;
            ssoBrowserPanel.SetColumnSpan(ssoBrowserInfoBox, 3);
            ssoBrowserInfoBox.Dock = DockStyle.Top;
            ssoBrowserInfoBox.Location = new Point(6, 39);
            ssoBrowserInfoBox.Margin = new Padding(1);
            ssoBrowserInfoBox.Multiline = true;
            ssoBrowserInfoBox.Name = "ssoBrowserInfoBox";
            ssoBrowserInfoBox.ReadOnly = true;
            ssoBrowserInfoBox.Size = new Size(614, 85);
            ssoBrowserInfoBox.TabIndex = 111;
            ssoBrowserInfoBox.TabStop = false;
            ssoBrowserInfoBox.Text = "\r\nGalraTec uses an internal web browser to authenticate with the Eve Online Single Sign-On service.\r\n\r\nYou can optionally use an external browser for this by enabling the checkbox below.";
            ssoBrowserInfoBox.TextAlign = HorizontalAlignment.Center;
            // 
            // ssoBrowserCheck
            // 
            ssoBrowserCheck.AutoSize = true;
            ssoBrowserCheck.Dock = DockStyle.Bottom;
            ssoBrowserCheck.Location = new Point(127, 127);
            ssoBrowserCheck.Margin = new Padding(0, 2, 0, 0);
            ssoBrowserCheck.Name = "ssoBrowserCheck";
            ssoBrowserCheck.Size = new Size(101, 19);
            ssoBrowserCheck.TabIndex = 109;
            ssoBrowserCheck.UseVisualStyleBackColor = true;
            // 
            // ssoBrowserLabel
            // 
            ssoBrowserLabel.AutoSize = true;
            ssoBrowserLabel.Dock = DockStyle.Bottom;
            ssoBrowserLabel.Location = new Point(8, 128);
            ssoBrowserLabel.Margin = new Padding(3);
            ssoBrowserLabel.Name = "ssoBrowserLabel";
            ssoBrowserLabel.Size = new Size(116, 15);
            ssoBrowserLabel.TabIndex = 110;
            ssoBrowserLabel.Text = "Use External Browser";
            ssoBrowserLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // ssoBrowserSection
            // 
            ssoBrowserSection.AutoSize = true;
            ssoBrowserPanel.SetColumnSpan(ssoBrowserSection, 2);
            ssoBrowserSection.Dock = DockStyle.Bottom;
            ssoBrowserSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            ssoBrowserSection.Location = new Point(8, 20);
            ssoBrowserSection.Margin = new Padding(3, 20, 3, 3);
            ssoBrowserSection.Name = "ssoBrowserSection";
            ssoBrowserSection.Size = new Size(217, 15);
            ssoBrowserSection.TabIndex = 103;
            ssoBrowserSection.Text = "Eve Online Single Sign-On Integration";
            ssoBrowserSection.TextAlign = ContentAlignment.MiddleRight;
            // 
            // linuxPanel
            // 
            linuxPanel.AutoSize = true;
            linuxPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            linuxPanel.ColumnCount = 6;
            linuxPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            linuxPanel.ColumnStyles.Add(new ColumnStyle());
            linuxPanel.ColumnStyles.Add(new ColumnStyle());
            linuxPanel.ColumnStyles.Add(new ColumnStyle());
            linuxPanel.ColumnStyles.Add(new ColumnStyle());
            linuxPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            linuxPanel.Controls.Add(linuxInfoBox, 1, 1);
            linuxPanel.Controls.Add(linuxAdaptionsCheck, 2, 2);
            linuxPanel.Controls.Add(linuxAdaptionsLabel, 1, 2);
            linuxPanel.Controls.Add(linuxSection, 1, 0);
            linuxPanel.Dock = DockStyle.Top;
            linuxPanel.Location = new Point(0, 260);
            linuxPanel.Name = "linuxPanel";
            linuxPanel.RowCount = 4;
            linuxPanel.RowStyles.Add(new RowStyle());
            linuxPanel.RowStyles.Add(new RowStyle());
            linuxPanel.RowStyles.Add(new RowStyle());
            linuxPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            linuxPanel.Size = new Size(731, 148);
            linuxPanel.TabIndex = 113;
            // 
            // linuxInfoBox
            // 
            linuxInfoBox.BorderStyle = BorderStyle.None;
            linuxPanel.SetColumnSpan(linuxInfoBox, 3);
            linuxInfoBox.Dock = DockStyle.Top;
            linuxInfoBox.Location = new Point(6, 39);
            linuxInfoBox.Margin = new Padding(1);
            linuxInfoBox.Multiline = true;
            linuxInfoBox.Name = "linuxInfoBox";
            linuxInfoBox.ReadOnly = true;
            linuxInfoBox.Size = new Size(614, 85);
            linuxInfoBox.TabIndex = 111;
            linuxInfoBox.TabStop = false;
            linuxInfoBox.Text = resources.GetString("linuxInfoBox.Text");
            linuxInfoBox.TextAlign = HorizontalAlignment.Center;
            // 
            // linuxAdaptionsCheck
            // 
            linuxAdaptionsCheck.AutoSize = true;
            linuxAdaptionsCheck.Dock = DockStyle.Bottom;
            linuxAdaptionsCheck.Location = new Point(160, 127);
            linuxAdaptionsCheck.Margin = new Padding(0, 2, 0, 0);
            linuxAdaptionsCheck.Name = "linuxAdaptionsCheck";
            linuxAdaptionsCheck.Size = new Size(15, 19);
            linuxAdaptionsCheck.TabIndex = 109;
            linuxAdaptionsCheck.UseVisualStyleBackColor = true;
            // 
            // linuxAdaptionsLabel
            // 
            linuxAdaptionsLabel.AutoSize = true;
            linuxAdaptionsLabel.Dock = DockStyle.Bottom;
            linuxAdaptionsLabel.Location = new Point(8, 128);
            linuxAdaptionsLabel.Margin = new Padding(3);
            linuxAdaptionsLabel.Name = "linuxAdaptionsLabel";
            linuxAdaptionsLabel.Size = new Size(149, 15);
            linuxAdaptionsLabel.TabIndex = 110;
            linuxAdaptionsLabel.Text = "Enable Adaptions for Linux";
            linuxAdaptionsLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // linuxSection
            // 
            linuxSection.AutoSize = true;
            linuxPanel.SetColumnSpan(linuxSection, 2);
            linuxSection.Dock = DockStyle.Bottom;
            linuxSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            linuxSection.Location = new Point(8, 20);
            linuxSection.Margin = new Padding(3, 20, 3, 3);
            linuxSection.Name = "linuxSection";
            linuxSection.Size = new Size(164, 15);
            linuxSection.TabIndex = 103;
            linuxSection.Text = "Adaptions for Linux";
            linuxSection.TextAlign = ContentAlignment.MiddleRight;
            // 
            // macCrossoverPanel
            // 
            macCrossoverPanel.AutoSize = true;
            macCrossoverPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            macCrossoverPanel.ColumnCount = 6;
            macCrossoverPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            macCrossoverPanel.ColumnStyles.Add(new ColumnStyle());
            macCrossoverPanel.ColumnStyles.Add(new ColumnStyle());
            macCrossoverPanel.ColumnStyles.Add(new ColumnStyle());
            macCrossoverPanel.ColumnStyles.Add(new ColumnStyle());
            macCrossoverPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            macCrossoverPanel.Controls.Add(macCrossoverInfoBox, 1, 1);
            macCrossoverPanel.Controls.Add(macCrossoverCheck, 2, 2);
            macCrossoverPanel.Controls.Add(macCrossoverLabel, 1, 2);
            macCrossoverPanel.Controls.Add(macCrossoverSection, 1, 0);
            macCrossoverPanel.Dock = DockStyle.Top;
            macCrossoverPanel.Location = new Point(0, 408);
            macCrossoverPanel.Name = "macCrossoverPanel";
            macCrossoverPanel.RowCount = 4;
            macCrossoverPanel.RowStyles.Add(new RowStyle());
            macCrossoverPanel.RowStyles.Add(new RowStyle());
            macCrossoverPanel.RowStyles.Add(new RowStyle());
            macCrossoverPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            macCrossoverPanel.Size = new Size(731, 148);
            macCrossoverPanel.TabIndex = 114;
            // 
            // macCrossoverInfoBox
            // 
            macCrossoverInfoBox.BorderStyle = BorderStyle.None;
            macCrossoverPanel.SetColumnSpan(macCrossoverInfoBox, 3);
            macCrossoverInfoBox.Dock = DockStyle.Top;
            macCrossoverInfoBox.Location = new Point(6, 39);
            macCrossoverInfoBox.Margin = new Padding(1);
            macCrossoverInfoBox.Multiline = true;
            macCrossoverInfoBox.Name = "macCrossoverInfoBox";
            macCrossoverInfoBox.ReadOnly = true;
            macCrossoverInfoBox.Size = new Size(614, 85);
            macCrossoverInfoBox.TabIndex = 111;
            macCrossoverInfoBox.TabStop = false;
            macCrossoverInfoBox.Text = "\r\nAdapts GalraTec to run on Mac with Crossover.\r\nAllows the app to properly handle SSO login and tokens on Mac.\r\nWork remains to adapt the built-in application update.";
            macCrossoverInfoBox.TextAlign = HorizontalAlignment.Center;
            // 
            // macCrossoverCheck
            // 
            macCrossoverCheck.AutoSize = true;
            macCrossoverCheck.Dock = DockStyle.Bottom;
            macCrossoverCheck.Location = new Point(223, 127);
            macCrossoverCheck.Margin = new Padding(0, 2, 0, 0);
            macCrossoverCheck.Name = "macCrossoverCheck";
            macCrossoverCheck.Size = new Size(68, 19);
            macCrossoverCheck.TabIndex = 109;
            macCrossoverCheck.UseVisualStyleBackColor = true;
            // 
            // macCrossoverLabel
            // 
            macCrossoverLabel.AutoSize = true;
            macCrossoverLabel.Dock = DockStyle.Bottom;
            macCrossoverLabel.Location = new Point(8, 128);
            macCrossoverLabel.Margin = new Padding(3);
            macCrossoverLabel.Name = "macCrossoverLabel";
            macCrossoverLabel.Size = new Size(212, 15);
            macCrossoverLabel.TabIndex = 110;
            macCrossoverLabel.Text = "Enable Adaptions for Mac w/Crossover";
            macCrossoverLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // macCrossoverSection
            // 
            macCrossoverSection.AutoSize = true;
            macCrossoverPanel.SetColumnSpan(macCrossoverSection, 2);
            macCrossoverSection.Dock = DockStyle.Bottom;
            macCrossoverSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            macCrossoverSection.Location = new Point(8, 20);
            macCrossoverSection.Margin = new Padding(3, 20, 3, 3);
            macCrossoverSection.Name = "macCrossoverSection";
            macCrossoverSection.Size = new Size(280, 15);
            macCrossoverSection.TabIndex = 103;
            macCrossoverSection.Text = "Adaptions for Mac with Crossover (experimental)";
            macCrossoverSection.TextAlign = ContentAlignment.MiddleRight;
            // 
            // GeneralPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(731, 689);
            Controls.Add(foldersPanel);
            Controls.Add(macCrossoverPanel);
            Controls.Add(linuxPanel);
            Controls.Add(promotionsPanel);
            Controls.Add(ssoBrowserPanel);
            DockAreas = DockAreas.Document;
            Margin = new Padding(2);
            Name = "GeneralPane";
            Text = "Miscellaneous";
            promotionsPanel.ResumeLayout(false);
            promotionsPanel.PerformLayout();
            foldersPanel.ResumeLayout(false);
            foldersPanel.PerformLayout();
            ssoBrowserPanel.ResumeLayout(false);
            ssoBrowserPanel.PerformLayout();
            linuxPanel.ResumeLayout(false);
            linuxPanel.PerformLayout();
            macCrossoverPanel.ResumeLayout(false);
            macCrossoverPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
