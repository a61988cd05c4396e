namespace GalraTec.Core.UI;

partial class MainForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.Windows.Forms.ToolStripStatusLabel statusEveTimeLabel;
        System.Windows.Forms.ToolStripStatusLabel statusLocalTimeLabel;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        statusLocalTime = new System.Windows.Forms.ToolStripStatusLabel();
        menuStrip = new System.Windows.Forms.MenuStrip();
        appToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        quitAppMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        mainToolStrip = new System.Windows.Forms.ToolStrip();
        updateAllButton = new System.Windows.Forms.ToolStripSplitButton();
        updateAllProgressBar = new System.Windows.Forms.ToolStripProgressBar();
        lastEsiSyncLabel = new System.Windows.Forms.ToolStripLabel();
        openYouTubeChannelButton = new System.Windows.Forms.ToolStripButton();
        openDiscordServerButton = new System.Windows.Forms.ToolStripButton();
        shopEveOnline = new System.Windows.Forms.ToolStripButton();
        shopMarkeeDragon = new System.Windows.Forms.ToolStripButton();
        aboutButton = new System.Windows.Forms.ToolStripButton();
        resetLayoutButton = new System.Windows.Forms.ToolStripButton();
        dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
        statusStrip = new System.Windows.Forms.StatusStrip();
        toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        statusVersionLabel = new System.Windows.Forms.ToolStripStatusLabel();
        statusSubscriptionLabel = new System.Windows.Forms.ToolStripStatusLabel();
        statusEveTime = new System.Windows.Forms.ToolStripStatusLabel();
        navigationBar = new GalraTec.Core.UI.Navigation.NavigationBar();
        toolTip = new System.Windows.Forms.ToolTip(components);
        appUpdateUserControl = new NotificationPanelUC();
        rightToolStrip = new System.Windows.Forms.ToolStrip();
        toolStripLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        statusEveTimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
        statusLocalTimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
        menuStrip.SuspendLayout();
        mainToolStrip.SuspendLayout();
        statusStrip.SuspendLayout();
        rightToolStrip.SuspendLayout();
        toolStripLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // statusEveTimeLabel
        // 
        statusEveTimeLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        statusEveTimeLabel.Margin = new System.Windows.Forms.Padding(0);
        statusEveTimeLabel.Name = "statusEveTimeLabel";
        statusEveTimeLabel.Size = new System.Drawing.Size(55, 24);
        statusEveTimeLabel.Text = "EVE Time";
        statusEveTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // statusLocalTimeLabel
        // 
        statusLocalTimeLabel.Name = "statusLocalTimeLabel";
        statusLocalTimeLabel.Size = new System.Drawing.Size(64, 19);
        statusLocalTimeLabel.Text = "Local Time";
        statusLocalTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // statusLocalTime
        // 
        statusLocalTime.AutoToolTip = true;
        statusLocalTime.Margin = new System.Windows.Forms.Padding(0, 4, 40, 3);
        statusLocalTime.Name = "statusLocalTime";
        statusLocalTime.Size = new System.Drawing.Size(34, 17);
        statusLocalTime.Text = "00:00";
        statusLocalTime.ToolTipText = "Local Time";
        // 
        // menuStrip
        // 
        menuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
        menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { appToolStripMenuItem });
        menuStrip.Location = new System.Drawing.Point(0, 0);
        menuStrip.Name = "menuStrip";
        menuStrip.Size = new System.Drawing.Size(1611, 25);
        menuStrip.TabIndex = 0;
        menuStrip.Text = "menuStrip";
        menuStrip.Visible = false;
        // 
        // appToolStripMenuItem
        // 
        appToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { loginToolStripMenuItem, toolStripSeparator1, quitAppMenuItem });
        appToolStripMenuItem.Name = "appToolStripMenuItem";
        appToolStripMenuItem.Size = new System.Drawing.Size(41, 21);
        appToolStripMenuItem.Text = "App";
        // 
        // loginToolStripMenuItem
        // 
        loginToolStripMenuItem.Name = "loginToolStripMenuItem";
        loginToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
        loginToolStripMenuItem.Text = "Login";
        loginToolStripMenuItem.Click += StatusSubscriptionLabel_Click;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new System.Drawing.Size(101, 6);
        // 
        // quitAppMenuItem
        // 
        quitAppMenuItem.Name = "quitAppMenuItem";
        quitAppMenuItem.Size = new System.Drawing.Size(104, 22);
        quitAppMenuItem.Text = "&Quit";
        quitAppMenuItem.Click += QuitAppMenuItem_Click;
        // 
        // mainToolStrip
        // 
        mainToolStrip.CanOverflow = false;
        mainToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
        mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { updateAllButton, updateAllProgressBar, lastEsiSyncLabel });
        mainToolStrip.Location = new System.Drawing.Point(0, 0);
        mainToolStrip.Name = "mainToolStrip";
        mainToolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
        mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        mainToolStrip.ShowItemToolTips = false;
        mainToolStrip.Size = new System.Drawing.Size(120, 39);
        mainToolStrip.TabIndex = 1;
        mainToolStrip.Text = "toolStrip";
        // 
        // updateAllButton
        // 
        updateAllButton.Image = GalraTec.Core.UI.Properties.Resources.undockIcon;
        updateAllButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        updateAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        updateAllButton.Name = "updateAllButton";
        updateAllButton.Size = new System.Drawing.Size(97, 36);
        updateAllButton.Text = "Esi Sync";
        updateAllButton.ToolTipText = "Update all data from Esi";
        updateAllButton.ButtonClick += UpdateAllButton_Click;
        updateAllButton.DropDownOpening += UpdateAllButton_DropDownOpening;
        updateAllButton.MouseLeave += ToolStripItem_MouseLeave;
        updateAllButton.MouseHover += ToolStripItem_MouseHover;
        // 
        // updateAllProgressBar
        // 
        updateAllProgressBar.AutoSize = false;
        updateAllProgressBar.Margin = new System.Windows.Forms.Padding(1, 10, 1, 1);
        updateAllProgressBar.Name = "updateAllProgressBar";
        updateAllProgressBar.Size = new System.Drawing.Size(80, 24);
        updateAllProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        updateAllProgressBar.Visible = false;
        // 
        // lastEsiSyncLabel
        // 
        lastEsiSyncLabel.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
        lastEsiSyncLabel.Name = "lastEsiSyncLabel";
        lastEsiSyncLabel.Size = new System.Drawing.Size(0, 36);
        lastEsiSyncLabel.ToolTipText = "Time since last Esi Sync";
        lastEsiSyncLabel.MouseLeave += ToolStripItem_MouseLeave;
        lastEsiSyncLabel.MouseHover += ToolStripItem_MouseHover;
        // 
        // openYouTubeChannelButton
        // 
        openYouTubeChannelButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        openYouTubeChannelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        openYouTubeChannelButton.Image = GalraTec.Core.UI.Properties.Resources.youtube_logo;
        openYouTubeChannelButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        openYouTubeChannelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        openYouTubeChannelButton.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
        openYouTubeChannelButton.Name = "openYouTubeChannelButton";
        openYouTubeChannelButton.Size = new System.Drawing.Size(135, 36);
        openYouTubeChannelButton.ToolTipText = "Open the GalraTec Youtube Channel";
        openYouTubeChannelButton.Click += OpenUrlStripLabel_Click;
        openYouTubeChannelButton.MouseLeave += ToolStripItem_MouseLeave;
        openYouTubeChannelButton.MouseHover += ToolStripItem_MouseHover;
        // 
        // openDiscordServerButton
        // 
        openDiscordServerButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        openDiscordServerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        openDiscordServerButton.Image = GalraTec.Core.UI.Properties.Resources.discord;
        openDiscordServerButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        openDiscordServerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        openDiscordServerButton.Margin = new System.Windows.Forms.Padding(0, 1, 20, 2);
        openDiscordServerButton.Name = "openDiscordServerButton";
        openDiscordServerButton.Size = new System.Drawing.Size(139, 36);
        openDiscordServerButton.ToolTipText = "Open the GalraTec Discord Server";
        openDiscordServerButton.Click += OpenUrlStripLabel_Click;
        openDiscordServerButton.MouseLeave += ToolStripItem_MouseLeave;
        openDiscordServerButton.MouseHover += ToolStripItem_MouseHover;
        // 
        // shopEveOnline
        // 
        shopEveOnline.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        shopEveOnline.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
        shopEveOnline.Image = (System.Drawing.Image)resources.GetObject("shopEveOnline.Image");
        shopEveOnline.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        shopEveOnline.ImageTransparentColor = System.Drawing.Color.Magenta;
        shopEveOnline.Margin = new System.Windows.Forms.Padding(0, 1, 50, 2);
        shopEveOnline.Name = "shopEveOnline";
        shopEveOnline.Size = new System.Drawing.Size(130, 36);
        shopEveOnline.Text = "EVE Online Store";
        shopEveOnline.ToolTipText = "Support us!\r\nUse the creator code GALRATEC\r\nwhen you shop at Eve Online Store";
        shopEveOnline.Click += OpenUrlStripLabel_Click;
        shopEveOnline.MouseEnter += ToolStripItem_MouseHover;
        shopEveOnline.MouseLeave += ToolStripItem_MouseLeave;
        // 
        // shopMarkeeDragon
        // 
        shopMarkeeDragon.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        shopMarkeeDragon.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
        shopMarkeeDragon.Image = (System.Drawing.Image)resources.GetObject("shopMarkeeDragon.Image");
        shopMarkeeDragon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        shopMarkeeDragon.ImageTransparentColor = System.Drawing.Color.Magenta;
        shopMarkeeDragon.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
        shopMarkeeDragon.Name = "shopMarkeeDragon";
        shopMarkeeDragon.Size = new System.Drawing.Size(122, 36);
        shopMarkeeDragon.Text = "Markee Dragon";
        shopMarkeeDragon.ToolTipText = "Get 3% discount!\r\nUse the code GALRATEC\r\nwhen you shop at Markee Dragon";
        shopMarkeeDragon.Click += OpenUrlStripLabel_Click;
        shopMarkeeDragon.MouseEnter += ToolStripItem_MouseHover;
        shopMarkeeDragon.MouseLeave += ToolStripItem_MouseLeave;
        // 
        // aboutButton
        // 
        aboutButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        aboutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        aboutButton.Image = (System.Drawing.Image)resources.GetObject("aboutButton.Image");
        aboutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        aboutButton.Margin = new System.Windows.Forms.Padding(0, 5, 50, 2);
        aboutButton.Name = "aboutButton";
        aboutButton.Size = new System.Drawing.Size(44, 32);
        aboutButton.Text = "About";
        aboutButton.ToolTipText = "About and Terms";
        aboutButton.Click += AboutButton_Click;
        aboutButton.MouseLeave += ToolStripItem_MouseLeave;
        aboutButton.MouseHover += ToolStripItem_MouseHover;
        // 
        // resetLayoutButton
        // 
        resetLayoutButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        resetLayoutButton.Image = GalraTec.Core.UI.Properties.Resources.directoryUtilities;
        resetLayoutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        resetLayoutButton.Margin = new System.Windows.Forms.Padding(0, 5, 50, 2);
        resetLayoutButton.Name = "resetLayoutButton";
        resetLayoutButton.Size = new System.Drawing.Size(94, 32);
        resetLayoutButton.Text = "Reset Layout";
        resetLayoutButton.ToolTipText = "Resets Workspace Layouts";
        resetLayoutButton.Click += ResetLayoutButton_Click;
        resetLayoutButton.MouseLeave += ToolStripItem_MouseLeave;
        resetLayoutButton.MouseHover += ToolStripItem_MouseHover;
        // 
        // dockPanel
        // 
        dockPanel.AutoSize = true;
        dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        dockPanel.DockBackColor = System.Drawing.Color.FromArgb(45, 45, 48);
        dockPanel.Location = new System.Drawing.Point(10, 74);
        dockPanel.Name = "dockPanel";
        dockPanel.ShowAutoHideContentOnHover = false;
        dockPanel.Size = new System.Drawing.Size(1359, 732);
        dockPanel.TabIndex = 4;
        // 
        // statusStrip
        // 
        statusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
        statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel, statusVersionLabel, statusSubscriptionLabel, statusLocalTimeLabel, statusLocalTime, statusEveTimeLabel, statusEveTime });
        statusStrip.Location = new System.Drawing.Point(0, 806);
        statusStrip.Name = "statusStrip";
        statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 9, 0);
        statusStrip.Size = new System.Drawing.Size(1369, 24);
        statusStrip.SizingGrip = false;
        statusStrip.TabIndex = 6;
        statusStrip.Text = "statusStrip";
        // 
        // toolStripStatusLabel
        // 
        toolStripStatusLabel.Name = "toolStripStatusLabel";
        toolStripStatusLabel.Size = new System.Drawing.Size(779, 19);
        toolStripStatusLabel.Spring = true;
        toolStripStatusLabel.Text = "Status...";
        toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // statusVersionLabel
        // 
        statusVersionLabel.Name = "statusVersionLabel";
        statusVersionLabel.Size = new System.Drawing.Size(122, 19);
        statusVersionLabel.Text = "Looking for updates...";
        statusVersionLabel.Click += StatusVersionLabel_Click;
        statusVersionLabel.MouseLeave += StatusVersionLabel_MouseLeave;
        statusVersionLabel.MouseHover += StatusVersionLabel_MouseHover;
        // 
        // statusSubscriptionLabel
        // 
        statusSubscriptionLabel.Margin = new System.Windows.Forms.Padding(50, 4, 50, 3);
        statusSubscriptionLabel.Name = "statusSubscriptionLabel";
        statusSubscriptionLabel.Size = new System.Drawing.Size(115, 17);
        statusSubscriptionLabel.Text = "Subscription Expired";
        statusSubscriptionLabel.Click += StatusSubscriptionLabel_Click;
        // 
        // statusEveTime
        // 
        statusEveTime.AutoSize = false;
        statusEveTime.AutoToolTip = true;
        statusEveTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        statusEveTime.Margin = new System.Windows.Forms.Padding(0);
        statusEveTime.Name = "statusEveTime";
        statusEveTime.Size = new System.Drawing.Size(50, 24);
        statusEveTime.Text = "00:00";
        statusEveTime.ToolTipText = "EVE Time";
        // 
        // navigationBar
        // 
        navigationBar.AutoSize = true;
        navigationBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        navigationBar.BackColor = System.Drawing.Color.Black;
        navigationBar.Dock = System.Windows.Forms.DockStyle.Left;
        navigationBar.Location = new System.Drawing.Point(0, 74);
        navigationBar.Margin = new System.Windows.Forms.Padding(0);
        navigationBar.Name = "navigationBar";
        navigationBar.Size = new System.Drawing.Size(10, 732);
        navigationBar.TabIndex = 8;
        // 
        // toolTip
        // 
        toolTip.AutomaticDelay = 0;
        toolTip.AutoPopDelay = 30000;
        toolTip.BackColor = System.Drawing.Color.Black;
        toolTip.ForeColor = System.Drawing.Color.LightYellow;
        toolTip.InitialDelay = 0;
        toolTip.OwnerDraw = true;
        toolTip.ReshowDelay = 0;
        toolTip.ShowAlways = true;
        toolTip.Draw += ToolTip_Draw;
        // 
        // appUpdateUserControl
        // 
        appUpdateUserControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        appUpdateUserControl.BackColor = System.Drawing.Color.DarkOrange;
        appUpdateUserControl.Dock = System.Windows.Forms.DockStyle.Top;
        appUpdateUserControl.Location = new System.Drawing.Point(0, 39);
        appUpdateUserControl.Margin = new System.Windows.Forms.Padding(0);
        appUpdateUserControl.Name = "appUpdateUserControl";
        appUpdateUserControl.Size = new System.Drawing.Size(1369, 35);
        appUpdateUserControl.TabIndex = 9;
        // 
        // rightToolStrip
        // 
        rightToolStrip.AllowClickThrough = true;
        rightToolStrip.CanOverflow = false;
        rightToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { openYouTubeChannelButton, openDiscordServerButton, shopEveOnline, shopMarkeeDragon, aboutButton, resetLayoutButton });
        rightToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
        rightToolStrip.Location = new System.Drawing.Point(120, 0);
        rightToolStrip.Name = "rightToolStrip";
        rightToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        rightToolStrip.ShowItemToolTips = false;
        rightToolStrip.Size = new System.Drawing.Size(1249, 39);
        rightToolStrip.TabIndex = 10;
        rightToolStrip.Text = "rightToolStrip";
        // 
        // toolStripLayoutPanel
        // 
        toolStripLayoutPanel.AutoSize = true;
        toolStripLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        toolStripLayoutPanel.ColumnCount = 2;
        toolStripLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        toolStripLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        toolStripLayoutPanel.Controls.Add(rightToolStrip, 0, 0);
        toolStripLayoutPanel.Controls.Add(mainToolStrip, 0, 0);
        toolStripLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
        toolStripLayoutPanel.Location = new System.Drawing.Point(0, 0);
        toolStripLayoutPanel.Name = "toolStripLayoutPanel";
        toolStripLayoutPanel.RowCount = 1;
        toolStripLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        toolStripLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        toolStripLayoutPanel.Size = new System.Drawing.Size(1369, 39);
        toolStripLayoutPanel.TabIndex = 12;
        // 
        // MainForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        BackColor = System.Drawing.Color.Black;
        ClientSize = new System.Drawing.Size(1369, 830);
        Controls.Add(dockPanel);
        Controls.Add(navigationBar);
        Controls.Add(appUpdateUserControl);
        Controls.Add(statusStrip);
        Controls.Add(toolStripLayoutPanel);
        Controls.Add(menuStrip);
        DoubleBuffered = true;
        ForeColor = System.Drawing.Color.White;
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        MainMenuStrip = menuStrip;
        Margin = new System.Windows.Forms.Padding(2);
        Name = "MainForm";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "GalraTec!";
        Load += MainForm_Load;
        Shown += MainForm_Shown;
        menuStrip.ResumeLayout(false);
        menuStrip.PerformLayout();
        mainToolStrip.ResumeLayout(false);
        mainToolStrip.PerformLayout();
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        rightToolStrip.ResumeLayout(false);
        rightToolStrip.PerformLayout();
        toolStripLayoutPanel.ResumeLayout(false);
        toolStripLayoutPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.MenuStrip menuStrip;
    private System.Windows.Forms.ToolStripMenuItem appToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem loginToolStripMenuItem;
    private System.Windows.Forms.ToolStrip mainToolStrip;
    private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
    private System.Windows.Forms.StatusStrip statusStrip;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem quitAppMenuItem;
    private GalraTec.Core.UI.Navigation.NavigationBar navigationBar;
    private System.Windows.Forms.ToolStripStatusLabel statusEveTimeLabel;
    private System.Windows.Forms.ToolStripStatusLabel statusEveTime;
    private System.Windows.Forms.ToolStripStatusLabel statusLocalTimeLabel;
    private System.Windows.Forms.ToolStripStatusLabel statusLocalTime;
    private System.Windows.Forms.ToolStripProgressBar updateAllProgressBar;
    private System.Windows.Forms.ToolStripStatusLabel statusSubscriptionLabel;
    private System.Windows.Forms.ToolStripStatusLabel statusVersionLabel;
    private System.Windows.Forms.ToolTip toolTip;
    private NotificationPanelUC appUpdateUserControl;
    private System.Windows.Forms.ToolStripButton resetLayoutButton;
    private System.Windows.Forms.ToolStripButton openDiscordServerButton;
    private System.Windows.Forms.ToolStripButton openYouTubeChannelButton;
    private System.Windows.Forms.ToolStripLabel lastEsiSyncLabel;
    private System.Windows.Forms.ToolStripButton aboutButton;
    private System.Windows.Forms.ToolStripSplitButton updateAllButton;
    private System.Windows.Forms.ToolStripButton shopEveOnline;
    private System.Windows.Forms.ToolStripButton shopMarkeeDragon;
    private System.Windows.Forms.ToolStrip rightToolStrip;
    private System.Windows.Forms.TableLayoutPanel toolStripLayoutPanel;
}
