namespace GalraTec;

partial class RepairDbForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepairDbForm));
        welcomeLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        actionButton = new System.Windows.Forms.Button();
        welcomeSection = new System.Windows.Forms.Label();
        mainMessage = new System.Windows.Forms.TextBox();
        finalBackupPanel = new System.Windows.Forms.TableLayoutPanel();
        backupProgressLabel = new System.Windows.Forms.Label();
        backupProgressBar = new System.Windows.Forms.ProgressBar();
        backupStatusValue = new System.Windows.Forms.TextBox();
        backupStatusLabel = new System.Windows.Forms.Label();
        backupSection = new System.Windows.Forms.Label();
        integrityPanel = new System.Windows.Forms.TableLayoutPanel();
        integrityProgressLabel = new System.Windows.Forms.Label();
        integrityProgressBar = new System.Windows.Forms.ProgressBar();
        integrityStatusValue = new System.Windows.Forms.TextBox();
        integrityStatusLabel = new System.Windows.Forms.Label();
        integritySection = new System.Windows.Forms.Label();
        compactPanel = new System.Windows.Forms.TableLayoutPanel();
        compactProgressLabel = new System.Windows.Forms.Label();
        compactProgressBar = new System.Windows.Forms.ProgressBar();
        compactStatusValue = new System.Windows.Forms.TextBox();
        compactStatusLabel = new System.Windows.Forms.Label();
        compactSection = new System.Windows.Forms.Label();
        repairPanel = new System.Windows.Forms.TableLayoutPanel();
        repairProgressLabel = new System.Windows.Forms.Label();
        repairProgressBar = new System.Windows.Forms.ProgressBar();
        repairStatusValue = new System.Windows.Forms.TextBox();
        repairStatusLabel = new System.Windows.Forms.Label();
        repairSection = new System.Windows.Forms.Label();
        welcomeLayoutPanel.SuspendLayout();
        finalBackupPanel.SuspendLayout();
        integrityPanel.SuspendLayout();
        compactPanel.SuspendLayout();
        repairPanel.SuspendLayout();
        SuspendLayout();
        // 
        // welcomeLayoutPanel
        // 
        welcomeLayoutPanel.AutoSize = true;
        welcomeLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        welcomeLayoutPanel.ColumnCount = 6;
        welcomeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        welcomeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        welcomeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        welcomeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        welcomeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        welcomeLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        welcomeLayoutPanel.Controls.Add(actionButton, 1, 2);
        welcomeLayoutPanel.Controls.Add(welcomeSection, 1, 0);
        welcomeLayoutPanel.Controls.Add(mainMessage, 1, 1);
        welcomeLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
        welcomeLayoutPanel.Location = new System.Drawing.Point(0, 0);
        welcomeLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        welcomeLayoutPanel.Name = "welcomeLayoutPanel";
        welcomeLayoutPanel.RowCount = 4;
        welcomeLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        welcomeLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        welcomeLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        welcomeLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        welcomeLayoutPanel.Size = new System.Drawing.Size(585, 194);
        welcomeLayoutPanel.TabIndex = 20;
        // 
        // actionButton
        // 
        actionButton.AutoSize = true;
        actionButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        welcomeLayoutPanel.SetColumnSpan(actionButton, 2);
        actionButton.Dock = System.Windows.Forms.DockStyle.Fill;
        actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        actionButton.Location = new System.Drawing.Point(26, 146);
        actionButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
        actionButton.Name = "actionButton";
        actionButton.Size = new System.Drawing.Size(535, 27);
        actionButton.TabIndex = 9;
        actionButton.Text = "Start Now";
        actionButton.UseVisualStyleBackColor = false;
        actionButton.Click += ActionButton_Click;
        // 
        // welcomeSection
        // 
        welcomeSection.AutoSize = true;
        welcomeLayoutPanel.SetColumnSpan(welcomeSection, 2);
        welcomeSection.Dock = System.Windows.Forms.DockStyle.Fill;
        welcomeSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        welcomeSection.Location = new System.Drawing.Point(28, 10);
        welcomeSection.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
        welcomeSection.Name = "welcomeSection";
        welcomeSection.Size = new System.Drawing.Size(531, 15);
        welcomeSection.TabIndex = 4;
        welcomeSection.Text = "Database Repair";
        welcomeSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // mainMessage
        // 
        mainMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
        welcomeLayoutPanel.SetColumnSpan(mainMessage, 2);
        mainMessage.Dock = System.Windows.Forms.DockStyle.Fill;
        mainMessage.Font = new System.Drawing.Font("Segoe UI", 11F);
        mainMessage.Location = new System.Drawing.Point(26, 28);
        mainMessage.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        mainMessage.Multiline = true;
        mainMessage.Name = "mainMessage";
        mainMessage.ReadOnly = true;
        mainMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        mainMessage.Size = new System.Drawing.Size(535, 116);
        mainMessage.TabIndex = 1;
        mainMessage.Text = "\r\nWe will now analyze your GalraTec database and look for issues.\r\n\r\nClick Start Now to proceed...";
        // 
        // finalBackupPanel
        // 
        finalBackupPanel.AutoSize = true;
        finalBackupPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        finalBackupPanel.ColumnCount = 6;
        finalBackupPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        finalBackupPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        finalBackupPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        finalBackupPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        finalBackupPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        finalBackupPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        finalBackupPanel.Controls.Add(backupProgressLabel, 1, 4);
        finalBackupPanel.Controls.Add(backupProgressBar, 2, 4);
        finalBackupPanel.Controls.Add(backupStatusValue, 2, 3);
        finalBackupPanel.Controls.Add(backupStatusLabel, 1, 3);
        finalBackupPanel.Controls.Add(backupSection, 1, 0);
        finalBackupPanel.Dock = System.Windows.Forms.DockStyle.Top;
        finalBackupPanel.Location = new System.Drawing.Point(0, 194);
        finalBackupPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        finalBackupPanel.Name = "finalBackupPanel";
        finalBackupPanel.RowCount = 8;
        finalBackupPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        finalBackupPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        finalBackupPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        finalBackupPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        finalBackupPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        finalBackupPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        finalBackupPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        finalBackupPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        finalBackupPanel.Size = new System.Drawing.Size(585, 79);
        finalBackupPanel.TabIndex = 74;
        // 
        // backupProgressLabel
        // 
        backupProgressLabel.AutoSize = true;
        backupProgressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        backupProgressLabel.Location = new System.Drawing.Point(7, 58);
        backupProgressLabel.Margin = new System.Windows.Forms.Padding(2, 6, 2, 6);
        backupProgressLabel.Name = "backupProgressLabel";
        backupProgressLabel.Size = new System.Drawing.Size(61, 15);
        backupProgressLabel.TabIndex = 72;
        backupProgressLabel.Text = "   Progress";
        backupProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // backupProgressBar
        // 
        backupProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
        backupProgressBar.Location = new System.Drawing.Point(78, 64);
        backupProgressBar.Margin = new System.Windows.Forms.Padding(8, 12, 8, 12);
        backupProgressBar.MarqueeAnimationSpeed = 10;
        backupProgressBar.Name = "backupProgressBar";
        backupProgressBar.Size = new System.Drawing.Size(476, 3);
        backupProgressBar.Step = 1;
        backupProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        backupProgressBar.TabIndex = 71;
        // 
        // backupStatusValue
        // 
        backupStatusValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        backupStatusValue.Dock = System.Windows.Forms.DockStyle.Fill;
        backupStatusValue.Location = new System.Drawing.Point(71, 28);
        backupStatusValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        backupStatusValue.Name = "backupStatusValue";
        backupStatusValue.ReadOnly = true;
        backupStatusValue.Size = new System.Drawing.Size(490, 23);
        backupStatusValue.TabIndex = 11;
        // 
        // backupStatusLabel
        // 
        backupStatusLabel.AutoSize = true;
        backupStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        backupStatusLabel.Location = new System.Drawing.Point(7, 25);
        backupStatusLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        backupStatusLabel.Name = "backupStatusLabel";
        backupStatusLabel.Size = new System.Drawing.Size(61, 27);
        backupStatusLabel.TabIndex = 10;
        backupStatusLabel.Text = "Status";
        backupStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // backupSection
        // 
        backupSection.AutoSize = true;
        finalBackupPanel.SetColumnSpan(backupSection, 2);
        backupSection.Dock = System.Windows.Forms.DockStyle.Fill;
        backupSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        backupSection.Location = new System.Drawing.Point(8, 10);
        backupSection.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
        backupSection.Name = "backupSection";
        backupSection.Size = new System.Drawing.Size(551, 15);
        backupSection.TabIndex = 4;
        backupSection.Text = "Backup Healthy Database";
        backupSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // integrityPanel
        // 
        integrityPanel.AutoSize = true;
        integrityPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        integrityPanel.ColumnCount = 6;
        integrityPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        integrityPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        integrityPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        integrityPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        integrityPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        integrityPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        integrityPanel.Controls.Add(integrityProgressLabel, 1, 4);
        integrityPanel.Controls.Add(integrityProgressBar, 2, 4);
        integrityPanel.Controls.Add(integrityStatusValue, 2, 3);
        integrityPanel.Controls.Add(integrityStatusLabel, 1, 3);
        integrityPanel.Controls.Add(integritySection, 1, 0);
        integrityPanel.Dock = System.Windows.Forms.DockStyle.Top;
        integrityPanel.Location = new System.Drawing.Point(0, 431);
        integrityPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        integrityPanel.Name = "integrityPanel";
        integrityPanel.RowCount = 8;
        integrityPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        integrityPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        integrityPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        integrityPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        integrityPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        integrityPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        integrityPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        integrityPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        integrityPanel.Size = new System.Drawing.Size(585, 79);
        integrityPanel.TabIndex = 75;
        // 
        // integrityProgressLabel
        // 
        integrityProgressLabel.AutoSize = true;
        integrityProgressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        integrityProgressLabel.Location = new System.Drawing.Point(7, 58);
        integrityProgressLabel.Margin = new System.Windows.Forms.Padding(2, 6, 2, 6);
        integrityProgressLabel.Name = "integrityProgressLabel";
        integrityProgressLabel.Size = new System.Drawing.Size(61, 15);
        integrityProgressLabel.TabIndex = 72;
        integrityProgressLabel.Text = "   Progress";
        integrityProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // integrityProgressBar
        // 
        integrityProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
        integrityProgressBar.Location = new System.Drawing.Point(78, 64);
        integrityProgressBar.Margin = new System.Windows.Forms.Padding(8, 12, 8, 12);
        integrityProgressBar.MarqueeAnimationSpeed = 10;
        integrityProgressBar.Name = "integrityProgressBar";
        integrityProgressBar.Size = new System.Drawing.Size(476, 3);
        integrityProgressBar.Step = 1;
        integrityProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        integrityProgressBar.TabIndex = 71;
        // 
        // integrityStatusValue
        // 
        integrityStatusValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        integrityStatusValue.Dock = System.Windows.Forms.DockStyle.Fill;
        integrityStatusValue.Location = new System.Drawing.Point(71, 28);
        integrityStatusValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        integrityStatusValue.Name = "integrityStatusValue";
        integrityStatusValue.ReadOnly = true;
        integrityStatusValue.Size = new System.Drawing.Size(490, 23);
        integrityStatusValue.TabIndex = 11;
        // 
        // integrityStatusLabel
        // 
        integrityStatusLabel.AutoSize = true;
        integrityStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        integrityStatusLabel.Location = new System.Drawing.Point(7, 25);
        integrityStatusLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        integrityStatusLabel.Name = "integrityStatusLabel";
        integrityStatusLabel.Size = new System.Drawing.Size(61, 27);
        integrityStatusLabel.TabIndex = 10;
        integrityStatusLabel.Text = "Status";
        integrityStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // integritySection
        // 
        integritySection.AutoSize = true;
        integrityPanel.SetColumnSpan(integritySection, 2);
        integritySection.Dock = System.Windows.Forms.DockStyle.Fill;
        integritySection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        integritySection.Location = new System.Drawing.Point(8, 10);
        integritySection.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
        integritySection.Name = "integritySection";
        integritySection.Size = new System.Drawing.Size(551, 15);
        integritySection.TabIndex = 4;
        integritySection.Text = "Database Integrity Check";
        integritySection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // compactPanel
        // 
        compactPanel.AutoSize = true;
        compactPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        compactPanel.ColumnCount = 6;
        compactPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        compactPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        compactPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        compactPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        compactPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        compactPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        compactPanel.Controls.Add(compactProgressLabel, 1, 4);
        compactPanel.Controls.Add(compactProgressBar, 2, 4);
        compactPanel.Controls.Add(compactStatusValue, 2, 3);
        compactPanel.Controls.Add(compactStatusLabel, 1, 3);
        compactPanel.Controls.Add(compactSection, 1, 0);
        compactPanel.Dock = System.Windows.Forms.DockStyle.Top;
        compactPanel.Location = new System.Drawing.Point(0, 273);
        compactPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        compactPanel.Name = "compactPanel";
        compactPanel.RowCount = 8;
        compactPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        compactPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        compactPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        compactPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        compactPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        compactPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        compactPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        compactPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        compactPanel.Size = new System.Drawing.Size(585, 79);
        compactPanel.TabIndex = 76;
        // 
        // compactProgressLabel
        // 
        compactProgressLabel.AutoSize = true;
        compactProgressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        compactProgressLabel.Location = new System.Drawing.Point(7, 58);
        compactProgressLabel.Margin = new System.Windows.Forms.Padding(2, 6, 2, 6);
        compactProgressLabel.Name = "compactProgressLabel";
        compactProgressLabel.Size = new System.Drawing.Size(61, 15);
        compactProgressLabel.TabIndex = 72;
        compactProgressLabel.Text = "   Progress";
        compactProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // compactProgressBar
        // 
        compactProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
        compactProgressBar.Location = new System.Drawing.Point(78, 64);
        compactProgressBar.Margin = new System.Windows.Forms.Padding(8, 12, 8, 12);
        compactProgressBar.MarqueeAnimationSpeed = 10;
        compactProgressBar.Name = "compactProgressBar";
        compactProgressBar.Size = new System.Drawing.Size(476, 3);
        compactProgressBar.Step = 1;
        compactProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        compactProgressBar.TabIndex = 71;
        // 
        // compactStatusValue
        // 
        compactStatusValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        compactStatusValue.Dock = System.Windows.Forms.DockStyle.Fill;
        compactStatusValue.Location = new System.Drawing.Point(71, 28);
        compactStatusValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        compactStatusValue.Name = "compactStatusValue";
        compactStatusValue.ReadOnly = true;
        compactStatusValue.Size = new System.Drawing.Size(490, 23);
        compactStatusValue.TabIndex = 11;
        // 
        // compactStatusLabel
        // 
        compactStatusLabel.AutoSize = true;
        compactStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        compactStatusLabel.Location = new System.Drawing.Point(7, 25);
        compactStatusLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        compactStatusLabel.Name = "compactStatusLabel";
        compactStatusLabel.Size = new System.Drawing.Size(61, 27);
        compactStatusLabel.TabIndex = 10;
        compactStatusLabel.Text = "Status";
        compactStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // compactSection
        // 
        compactSection.AutoSize = true;
        compactPanel.SetColumnSpan(compactSection, 2);
        compactSection.Dock = System.Windows.Forms.DockStyle.Fill;
        compactSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        compactSection.Location = new System.Drawing.Point(8, 10);
        compactSection.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
        compactSection.Name = "compactSection";
        compactSection.Size = new System.Drawing.Size(551, 15);
        compactSection.TabIndex = 4;
        compactSection.Text = "Compact Database";
        compactSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // repairPanel
        // 
        repairPanel.AutoSize = true;
        repairPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        repairPanel.ColumnCount = 6;
        repairPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        repairPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        repairPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        repairPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        repairPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        repairPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        repairPanel.Controls.Add(repairProgressLabel, 1, 4);
        repairPanel.Controls.Add(repairProgressBar, 2, 4);
        repairPanel.Controls.Add(repairStatusValue, 2, 3);
        repairPanel.Controls.Add(repairStatusLabel, 1, 3);
        repairPanel.Controls.Add(repairSection, 1, 0);
        repairPanel.Dock = System.Windows.Forms.DockStyle.Top;
        repairPanel.Location = new System.Drawing.Point(0, 352);
        repairPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        repairPanel.Name = "repairPanel";
        repairPanel.RowCount = 8;
        repairPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        repairPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        repairPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        repairPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        repairPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        repairPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        repairPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        repairPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        repairPanel.Size = new System.Drawing.Size(585, 79);
        repairPanel.TabIndex = 78;
        // 
        // repairProgressLabel
        // 
        repairProgressLabel.AutoSize = true;
        repairProgressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        repairProgressLabel.Location = new System.Drawing.Point(7, 58);
        repairProgressLabel.Margin = new System.Windows.Forms.Padding(2, 6, 2, 6);
        repairProgressLabel.Name = "repairProgressLabel";
        repairProgressLabel.Size = new System.Drawing.Size(61, 15);
        repairProgressLabel.TabIndex = 72;
        repairProgressLabel.Text = "   Progress";
        repairProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // repairProgressBar
        // 
        repairProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
        repairProgressBar.Location = new System.Drawing.Point(78, 64);
        repairProgressBar.Margin = new System.Windows.Forms.Padding(8, 12, 8, 12);
        repairProgressBar.MarqueeAnimationSpeed = 10;
        repairProgressBar.Name = "repairProgressBar";
        repairProgressBar.Size = new System.Drawing.Size(476, 3);
        repairProgressBar.Step = 1;
        repairProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        repairProgressBar.TabIndex = 71;
        // 
        // repairStatusValue
        // 
        repairStatusValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        repairStatusValue.Dock = System.Windows.Forms.DockStyle.Fill;
        repairStatusValue.Location = new System.Drawing.Point(71, 28);
        repairStatusValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        repairStatusValue.Name = "repairStatusValue";
        repairStatusValue.ReadOnly = true;
        repairStatusValue.Size = new System.Drawing.Size(490, 23);
        repairStatusValue.TabIndex = 11;
        // 
        // repairStatusLabel
        // 
        repairStatusLabel.AutoSize = true;
        repairStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        repairStatusLabel.Location = new System.Drawing.Point(7, 25);
        repairStatusLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        repairStatusLabel.Name = "repairStatusLabel";
        repairStatusLabel.Size = new System.Drawing.Size(61, 27);
        repairStatusLabel.TabIndex = 10;
        repairStatusLabel.Text = "Status";
        repairStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // repairSection
        // 
        repairSection.AutoSize = true;
        repairPanel.SetColumnSpan(repairSection, 2);
        repairSection.Dock = System.Windows.Forms.DockStyle.Fill;
        repairSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        repairSection.Location = new System.Drawing.Point(8, 10);
        repairSection.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
        repairSection.Name = "repairSection";
        repairSection.Size = new System.Drawing.Size(551, 15);
        repairSection.TabIndex = 4;
        repairSection.Text = "Repair Database";
        repairSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // RepairDbForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        AutoScroll = true;
        AutoSize = true;
        ClientSize = new System.Drawing.Size(585, 518);
        Controls.Add(integrityPanel);
        Controls.Add(repairPanel);
        Controls.Add(compactPanel);
        Controls.Add(finalBackupPanel);
        Controls.Add(welcomeLayoutPanel);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "RepairDbForm";
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Database Repair Tool";
        TopMost = true;
        welcomeLayoutPanel.ResumeLayout(false);
        welcomeLayoutPanel.PerformLayout();
        finalBackupPanel.ResumeLayout(false);
        finalBackupPanel.PerformLayout();
        integrityPanel.ResumeLayout(false);
        integrityPanel.PerformLayout();
        compactPanel.ResumeLayout(false);
        compactPanel.PerformLayout();
        repairPanel.ResumeLayout(false);
        repairPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
    private System.Windows.Forms.TableLayoutPanel welcomeLayoutPanel;
    private System.Windows.Forms.Button actionButton;
    private System.Windows.Forms.Label welcomeSection;
    private System.Windows.Forms.TextBox mainMessage;
    private System.Windows.Forms.TableLayoutPanel finalBackupPanel;
    private System.Windows.Forms.Label backupProgressLabel;
    private System.Windows.Forms.ProgressBar backupProgressBar;
    private System.Windows.Forms.TextBox backupStatusValue;
    private System.Windows.Forms.Label backupStatusLabel;
    private System.Windows.Forms.Label backupSection;
    private System.Windows.Forms.TableLayoutPanel integrityPanel;
    private System.Windows.Forms.Label integrityProgressLabel;
    private System.Windows.Forms.ProgressBar integrityProgressBar;
    private System.Windows.Forms.TextBox integrityStatusValue;
    private System.Windows.Forms.Label integrityStatusLabel;
    private System.Windows.Forms.Label integritySection;
    private System.Windows.Forms.TableLayoutPanel compactPanel;
    private System.Windows.Forms.Label compactProgressLabel;
    private System.Windows.Forms.ProgressBar compactProgressBar;
    private System.Windows.Forms.TextBox compactStatusValue;
    private System.Windows.Forms.Label compactStatusLabel;
    private System.Windows.Forms.Label compactSection;
    private System.Windows.Forms.TableLayoutPanel repairPanel;
    private System.Windows.Forms.Label repairProgressLabel;
    private System.Windows.Forms.ProgressBar repairProgressBar;
    private System.Windows.Forms.TextBox repairStatusValue;
    private System.Windows.Forms.Label repairStatusLabel;
    private System.Windows.Forms.Label repairSection;
}
