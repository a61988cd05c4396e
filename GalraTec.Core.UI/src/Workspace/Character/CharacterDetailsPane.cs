/*
 * Shows one character's details in a dockable pane. Construction applies the current style, binds
 * the header and timestamp fields to the character view model, and builds the Character tab's
 * content. The other five tabs get their user control only the first time they are selected, using
 * the view model the presenter holds at that moment. The update button awaits the presenter's
 * character update and offers a retry after an ESI failure.
 */
using EsiSharp;
using GalraTec.Controls;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Character.UserControls;

using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Character;

/// <summary>
/// Dockable pane for one character. The header and character tab are filled at construction, the
/// other tabs on first selection, and the button re-fetches through the presenter.
/// </summary>
public class CharacterDetailsPane : DockContent
{
    /// <summary>
    /// The presenter also supplies the view models for the tabs built later.
    /// </summary>
    CharacterPresenter _presenter;
    /// <summary>
    /// The header binds to this; the Character tab's view receives the constructor argument
    /// directly.
    /// </summary>
    CharacterViewModel _viewModel;

    CharacterBasicUC _characterView;

    /// <summary>
    /// These stay null until their tab is first selected. TabHost_Selected uses the null check as
    /// its "already built" flag, so each view is created at most once.
    /// </summary>
    CorpBasicUC _corpView;
    CorpRolesUC _rolesView;
    CorpHistoryUC _historyView;
    AttributesUC _attributesView;
    StandingsUC _standingsView;

    /// <summary>
    /// The internal constructor runs this first, so every control exists before styling, binding
    /// and the Selected subscription touch them.
    /// </summary>
    CharacterDetailsPane()
    {
        InitializeComponent();
    }

    internal CharacterDetailsPane(CharacterPresenter presenter, CharacterViewModel viewModel)
        : this()
    {
        _presenter = presenter;
        _viewModel = viewModel;

        // This runs after InitializeComponent, so it overrides designer values such as
        // tabHost.ActiveColor and HeaderColor.
        SetStyle(StyleManager.Get.CurrentStyleTable);

        // bind the model to the controls

        BindModel(_viewModel);

        // subscribe to the TabPageSelected to initialize any uncreated tabs
        tabHost.Selected += TabHost_Selected;

        // The character tab is built here because it is selected first and will not raise Selected
        // until the user switches away and back.
        _characterView = new CharacterBasicUC(viewModel);
        characterTab.Controls.Add(_characterView);
        _characterView.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// At most one branch runs per event. When a tab that is already built is selected again, its
    /// page matches but the null check fails, and every other branch compares a different page, so
    /// nothing happens.
    /// </summary>
    void TabHost_Selected(object? sender, TabControlEventArgs e)
    {
        // instantiate any tab content for tabs that have not been initialized with a view yet
        if (e.TabPage == corpTab && _corpView == null)
        {
            // The view model is read from the presenter only now, so the tab keeps whichever
            // instance the presenter held at first selection.
            _corpView = new CorpBasicUC(_presenter.CorporationViewModel);
            corpTab.Controls.Add(_corpView);
            _corpView.Dock = DockStyle.Fill;
        }
        else if (e.TabPage == rolesTab && _rolesView == null)
        {
            _rolesView = new CorpRolesUC(_presenter.CorpRolesViewModel);
            rolesTab.Controls.Add(_rolesView);
            _rolesView.Dock = DockStyle.Fill;
        }
        else if (e.TabPage == corpHistoryTab && _historyView == null)
        {
            _historyView = new CorpHistoryUC(_presenter.CorpHistoryViewModel);
            corpHistoryTab.Controls.Add(_historyView);
            _historyView.Dock = DockStyle.Fill;
        }
        else if (e.TabPage == attributesTab && _attributesView == null)
        {
            _attributesView = new AttributesUC(_presenter.AttributesViewModel);
            attributesTab.Controls.Add(_attributesView);
            _attributesView.Dock = DockStyle.Fill;
        }
        else if (e.TabPage == standingsTab && _standingsView == null)
        {
            _standingsView = new StandingsUC(_presenter.StandingsViewModel);
            standingsTab.Controls.Add(_standingsView);
            _standingsView.Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// PaneBackColor feeds the pane background and the tab border and header. TabSelectedColor
    /// feeds both the active tab and the horizontal line.
    /// </summary>
    void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;

        tabHost.ForeColor = style.TabForeColor;
        tabHost.Font = style.TabFont;
        tabHost.HotColor = style.TabHotColor;
        tabHost.ActiveColor = style.TabSelectedColor;
        tabHost.SelectedTextColor = style.ForeColor;
        tabHost.BackTabColor = style.TabPageBackColor;
        tabHost.HorizontalLineColor = style.TabSelectedColor;
        tabHost.TextColor = style.ForeColor;
        tabHost.BorderColor = style.PaneBackColor;
        tabHost.HeaderColor = style.PaneBackColor;

        titleCharId.ForeColor = style.TitlePreambleForeColor;
        titleCharName.ForeColor = style.TitleForeColor;

        style.Button(updateButton);
            style.Label(lastModifiedLabel);
            style.Label(expiresLabel);
            style.Field(lastModified);
            style.Field(expires);
    }
    /// <summary>
    /// Property names are passed as strings, so they must match CharacterViewModel's properties
    /// exactly.
    /// </summary>
    void BindModel(CharacterViewModel vm)
    {
        titleCharId.Bind("Text", vm, "CharacterId", false, null, null, false);
        titleCharName.Bind("Text", vm, "Name", false, null, null, false);
        titleCharPortrait.Bind("Image", vm, "PortraitImage", true, null, null, false);

        lastModified.Bind("Text", vm, "EsiLastUpdated", false, null, null, false);
        expires.Bind("Text", vm, "EsiExpires", false, null, null, false);
    }


    /// <summary>
    /// Only EsiException is caught. Any other exception leaves the handler after the finally block
    /// has restored the button and cursor.
    /// </summary>
    async void updateButton_Click(object sender, EventArgs e)
    {
        for (;;)
        {   // loops if EsiErrorUiHelper.RetryMessageBox indicates RETRY
            try
            {
                // This is set inside the loop because finally re-enables the button after every
                // attempt. The catch runs before finally, so the retry box appears while the
                // button is still disabled.
                updateButton.Enabled = false;
                UseWaitCursor = true;

                await _presenter.UpdateCharacter();
                // The finally block still runs on this break, so the button and cursor are
                // restored after a success.
                break;
            }
            catch (EsiException esiEx)
            {   // The reason for a loop here is if the user selects RETRY in the MessageBox to retry the ESI connection request, it loops around to retry. 
                // Any answer other than Retry, including closing the box, ends the loop and leaves
                // the data as it was.
                if (EsiErrorUiHelper.RetryMessageBox(this, esiEx) != DialogResult.Retry)
                    break; // Abort

            }
            finally
            {
                UseWaitCursor = false;
                updateButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// InitializeComponent never assigns this, so Dispose skips it while it is null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Children added later are docked first. topPanel (added after tabHost) takes the top strip
    /// and tabHost fills the rest. Inside topPanel, the right-docked timestamp table is placed
    /// before the header table fills what remains.
    /// </summary>
    private void InitializeComponent()
    {
        titleLayoutTable = new System.Windows.Forms.TableLayoutPanel();
        titleCharId = new System.Windows.Forms.Label();
        titleCharPortrait = new System.Windows.Forms.PictureBox();
        titleCharName = new System.Windows.Forms.Label();
        tabHost = new TabControlPlus();
        characterTab = new System.Windows.Forms.TabPage();
        corpTab = new System.Windows.Forms.TabPage();
        rolesTab = new System.Windows.Forms.TabPage();
        corpHistoryTab = new System.Windows.Forms.TabPage();
        attributesTab = new System.Windows.Forms.TabPage();
        standingsTab = new System.Windows.Forms.TabPage();
        topPanel = new System.Windows.Forms.Panel();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        expiresLabel = new System.Windows.Forms.Label();
        expires = new System.Windows.Forms.TextBox();
        lastModifiedLabel = new System.Windows.Forms.Label();
        lastModified = new System.Windows.Forms.TextBox();
        updateButton = new System.Windows.Forms.Button();
        titleLayoutTable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)titleCharPortrait).BeginInit();
        tabHost.SuspendLayout();
        topPanel.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // titleLayoutTable
        // 
        titleLayoutTable.AutoSize = true;
        titleLayoutTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        titleLayoutTable.ColumnCount = 4;
        titleLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        titleLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        titleLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        titleLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        titleLayoutTable.Controls.Add(titleCharId, 1, 0);
        titleLayoutTable.Controls.Add(titleCharPortrait, 0, 0);
        titleLayoutTable.Controls.Add(titleCharName, 1, 1);
        titleLayoutTable.Dock = System.Windows.Forms.DockStyle.Fill;
        titleLayoutTable.Location = new System.Drawing.Point(0, 0);
        titleLayoutTable.Name = "titleLayoutTable";
        titleLayoutTable.RowCount = 4;
        titleLayoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
        titleLayoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
        titleLayoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
        titleLayoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
        titleLayoutTable.Size = new System.Drawing.Size(588, 101);
        titleLayoutTable.TabIndex = 0;
        // 
        // titleCharId
        // 
        titleCharId.AutoSize = true;
        titleCharId.Dock = System.Windows.Forms.DockStyle.Fill;
        titleCharId.Location = new System.Drawing.Point(112, 3);
        titleCharId.Margin = new System.Windows.Forms.Padding(7, 3, 3, 0);
        titleCharId.Name = "titleCharId";
        titleCharId.Size = new System.Drawing.Size(156, 15);
        titleCharId.TabIndex = 0;
        titleCharId.Text = "Character (id)";
        titleCharId.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // titleCharPortrait
        // 
        titleCharPortrait.Location = new System.Drawing.Point(10, 8);
        titleCharPortrait.Margin = new System.Windows.Forms.Padding(10, 8, 10, 8);
        titleCharPortrait.Name = "titleCharPortrait";
        titleLayoutTable.SetRowSpan(titleCharPortrait, 3);
        titleCharPortrait.Size = new System.Drawing.Size(85, 85);
        titleCharPortrait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        titleCharPortrait.TabIndex = 1;
        titleCharPortrait.TabStop = false;
        // 
        // titleCharName
        // 
        titleCharName.AutoSize = true;
        titleCharName.Dock = System.Windows.Forms.DockStyle.Fill;
        titleCharName.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        titleCharName.Location = new System.Drawing.Point(108, 18);
        titleCharName.Name = "titleCharName";
        titleCharName.Size = new System.Drawing.Size(160, 30);
        titleCharName.TabIndex = 2;
        titleCharName.Text = "Character name";
        // 
        // tabHost
        // 
        tabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
        tabHost.BackTabColor = System.Drawing.Color.Empty;
        tabHost.BorderColor = System.Drawing.Color.Empty;
        tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
        tabHost.ClosingMessage = null;
        tabHost.Controls.Add(characterTab);
        tabHost.Controls.Add(corpTab);
        tabHost.Controls.Add(rolesTab);
        tabHost.Controls.Add(corpHistoryTab);
        tabHost.Controls.Add(attributesTab);
        tabHost.Controls.Add(standingsTab);
        tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
        tabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = System.Drawing.SystemColors.ActiveBorder;
        tabHost.HotColor = System.Drawing.Color.Empty;
        tabHost.Location = new System.Drawing.Point(0, 101);
        tabHost.Margin = new System.Windows.Forms.Padding(2);
        tabHost.Name = "tabHost";
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = System.Drawing.Color.White;
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new System.Drawing.Size(800, 349);
        tabHost.TabIndex = 3;
        tabHost.TextColor = System.Drawing.Color.White;
        // 
        // characterTab
        // 
        characterTab.Location = new System.Drawing.Point(4, 25);
        characterTab.Margin = new System.Windows.Forms.Padding(2);
        characterTab.Name = "characterTab";
        characterTab.Size = new System.Drawing.Size(792, 320);
        characterTab.TabIndex = 3;
        characterTab.Text = "Character";
        // 
        // corpTab
        // 
        corpTab.Location = new System.Drawing.Point(4, 25);
        corpTab.Margin = new System.Windows.Forms.Padding(2);
        corpTab.Name = "corpTab";
        corpTab.Size = new System.Drawing.Size(792, 320);
        corpTab.TabIndex = 4;
        corpTab.Text = "Corporation";
        // 
        // rolesTab
        // 
        rolesTab.Location = new System.Drawing.Point(4, 25);
        rolesTab.Margin = new System.Windows.Forms.Padding(2);
        rolesTab.Name = "rolesTab";
        rolesTab.Size = new System.Drawing.Size(792, 320);
        rolesTab.TabIndex = 5;
        rolesTab.Text = "Roles";
        // 
        // corpHistoryTab
        // 
        corpHistoryTab.Location = new System.Drawing.Point(4, 25);
        corpHistoryTab.Margin = new System.Windows.Forms.Padding(2);
        corpHistoryTab.Name = "corpHistoryTab";
        corpHistoryTab.Padding = new System.Windows.Forms.Padding(2);
        corpHistoryTab.Size = new System.Drawing.Size(792, 320);
        corpHistoryTab.TabIndex = 6;
        corpHistoryTab.Text = "Employment History ";
        // 
        // attributesTab
        // 
        attributesTab.Location = new System.Drawing.Point(4, 25);
        attributesTab.Margin = new System.Windows.Forms.Padding(2);
        attributesTab.Name = "attributesTab";
        attributesTab.Padding = new System.Windows.Forms.Padding(2);
        attributesTab.Size = new System.Drawing.Size(792, 320);
        attributesTab.TabIndex = 7;
        attributesTab.Text = "Attributes";
        // 
        // standingsTab
        // 
        standingsTab.Location = new System.Drawing.Point(4, 25);
        standingsTab.Margin = new System.Windows.Forms.Padding(2);
        standingsTab.Name = "standingsTab";
        standingsTab.Padding = new System.Windows.Forms.Padding(2);
        standingsTab.Size = new System.Drawing.Size(792, 320);
        standingsTab.TabIndex = 8;
        standingsTab.Text = "Standings";
        // 
        // topPanel
        // 
        topPanel.AutoSize = true;
        topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        topPanel.Controls.Add(titleLayoutTable);
        topPanel.Controls.Add(tableLayoutPanel1);
        topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        topPanel.Location = new System.Drawing.Point(0, 0);
        topPanel.Margin = new System.Windows.Forms.Padding(0);
        topPanel.Name = "topPanel";
        topPanel.Size = new System.Drawing.Size(800, 101);
        // Mono sizes an AutoSize panel without its docked children; the header keeps its height.
        topPanel.MinimumSize = new System.Drawing.Size(0, 101);
        topPanel.TabIndex = 3;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        tableLayoutPanel1.ColumnCount = 3;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        tableLayoutPanel1.Controls.Add(expiresLabel, 0, 1);
        tableLayoutPanel1.Controls.Add(expires, 1, 1);
        tableLayoutPanel1.Controls.Add(lastModifiedLabel, 0, 0);
        tableLayoutPanel1.Controls.Add(lastModified, 1, 0);
        tableLayoutPanel1.Controls.Add(updateButton, 1, 2);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
        tableLayoutPanel1.Location = new System.Drawing.Point(588, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(212, 101);
        tableLayoutPanel1.TabIndex = 3;
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize = true;
        expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        expiresLabel.Location = new System.Drawing.Point(1, 26);
        expiresLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        expiresLabel.Name = "expiresLabel";
        expiresLabel.Size = new System.Drawing.Size(76, 26);
        expiresLabel.TabIndex = 45;
        expiresLabel.Text = "Expires";
        expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // expires
        // 
        expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        expires.Dock = System.Windows.Forms.DockStyle.Fill;
        expires.Location = new System.Drawing.Point(79, 28);
        expires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
        expires.Name = "expires";
        expires.ReadOnly = true;
        expires.Size = new System.Drawing.Size(127, 23);
        expires.TabIndex = 46;
        expires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // lastModifiedLabel
        // 
        lastModifiedLabel.AutoSize = true;
        lastModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        lastModifiedLabel.Location = new System.Drawing.Point(1, 0);
        lastModifiedLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        lastModifiedLabel.Name = "lastModifiedLabel";
        lastModifiedLabel.Size = new System.Drawing.Size(76, 26);
        lastModifiedLabel.TabIndex = 43;
        lastModifiedLabel.Text = "Last Updated";
        lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lastModified
        // 
        lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
        lastModified.Location = new System.Drawing.Point(79, 2);
        lastModified.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
        lastModified.Name = "lastModified";
        lastModified.ReadOnly = true;
        lastModified.Size = new System.Drawing.Size(127, 23);
        lastModified.TabIndex = 44;
        lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // updateButton
        // 
        updateButton.AutoSize = true;
        updateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        updateButton.Dock = System.Windows.Forms.DockStyle.Fill;
        updateButton.Location = new System.Drawing.Point(79, 53);
        updateButton.Margin = new System.Windows.Forms.Padding(1);
        updateButton.MaximumSize = new System.Drawing.Size(130, 30);
        updateButton.Name = "updateButton";
        updateButton.Size = new System.Drawing.Size(127, 25);
        updateButton.TabIndex = 42;
        updateButton.Text = "Update Character";
        updateButton.UseVisualStyleBackColor = true;
        updateButton.Click += updateButton_Click;
        // 
        // CharacterDetailsPane
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        ClientSize = new System.Drawing.Size(800, 450);
        CloseButton = false;
        CloseButtonVisible = false;
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        DockAreas = DockAreas.Float | DockAreas.Document;
        DoubleBuffered = true;
        Margin = new System.Windows.Forms.Padding(2);
        Name = "CharacterDetailsPane";
        TabText = "";
        Text = "Character Details";
        titleLayoutTable.ResumeLayout(false);
        titleLayoutTable.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)titleCharPortrait).EndInit();
        tabHost.ResumeLayout(false);
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.TableLayoutPanel titleLayoutTable;
    private TabControlPlus tabHost;
    /// <summary>
    /// TabHost_Selected compares these page fields by reference against the selected page.
    /// </summary>
    private System.Windows.Forms.TabPage characterTab;
    private System.Windows.Forms.Label titleCharId;
    private System.Windows.Forms.PictureBox titleCharPortrait;
    private System.Windows.Forms.Label titleCharName;
    private System.Windows.Forms.TabPage corpTab;
    private System.Windows.Forms.TabPage rolesTab;
    private System.Windows.Forms.TabPage corpHistoryTab;
    private System.Windows.Forms.TabPage attributesTab;
    private System.Windows.Forms.TabPage standingsTab;
    private System.Windows.Forms.Panel topPanel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label expiresLabel;
    private System.Windows.Forms.TextBox expires;
    private System.Windows.Forms.Label lastModifiedLabel;
    private System.Windows.Forms.TextBox lastModified;
    private System.Windows.Forms.Button updateButton;
}
