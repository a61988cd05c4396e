/*
 * Asks the user where the data folder should go. It either suggests a default derived from the
 * executable's path or reports that a configured folder is missing. The constructor fills the
 * read-only path box and _dataFolderPath. The browse handler replaces them only after a pick
 * passes the root, location, drive and free-space checks, and acceptButton.Enabled tracks whether
 * _dataFolderPath holds a usable choice. Accept creates the folder and returns OK, any other close
 * returns Abort, and DataFolderPath reports the choice afterwards.
 */
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalraTec
{
    public class FirstTimeForm : Form
    {
        /// <summary>
        /// Set only on the suggestion path of the constructor and read nowhere else.
        /// </summary>
        private string _appPath;
        /// <summary>
        /// The one path that Accept creates and DataFolderPath returns.
        /// </summary>
        private string _dataFolderPath;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel layoutPanel;
        private Button dataFolderBrowseButton;
        private Button acceptButton;
        private TextBox dataFolder;
        private Label dataFolderLabel;
        private Label labelHelpText;

        /// <summary>
        /// Builds the controls first, and the public constructor chains here so the controls it
        /// touches already exist.
        /// </summary>
        private FirstTimeForm()
        {
            InitializeComponent();
            // Closing the window any way other than Accept leaves the result as Abort, so the
            // caller only sees OK after the folder has been created.
            DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// missingDataFolder chooses between reporting the given path and suggesting a new one;
        /// dataFolderPath is used only in the first case.
        /// </summary>
        public FirstTimeForm(bool missingDataFolder = false, string dataFolderPath = null) : this()
        {
            SetStyle(StyleManager.Get.CurrentStyleTable);

            if (missingDataFolder)
            {
                this.dataFolder.Text = dataFolderPath;
                this.labelHelpText.Text = $"Could not find the configured Data Folder '{dataFolderPath}'\n\n" +
                                           " Please select the correct Data Folder location.";
                // _dataFolderPath stays null on this path, so Accept stays disabled until a browse
                // pick passes every check and sets it.
                this.acceptButton.Enabled = false;
            }
            else
            {
                _appPath = Application.ExecutablePath;
                // A refused executable location, e.g. C:\Program Files\GalraTec\GalraTec.exe,
                // yields the suggestion C:\GalraTec/Data on Windows.
                if (IsIllegalLocation(_appPath))
                {
                    // On Linux only the user's home is a legal place (IsIllegalLocation), so the
                    // suggestion goes there.
                    string root = Environment.OSVersion.Platform == PlatformID.Unix
                        ? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/"
                        : Path.GetPathRoot(new FileInfo(_appPath).FullName);
                    // A suggested path goes to Accept as it is; the root, drive and free-space
                    // checks run only on folders picked through the browse dialog.
                    _dataFolderPath = $"{root}GalraTec/Data";
                }
                else
                {
                    // _appPath is the executable file, so Parent is its folder and Parent.Parent
                    // the one above it, e.g. D:\Tools\GalraTec\GalraTec.exe gives D:\Tools\Data.
                    var dirInfo = new DirectoryInfo(_appPath);
                    // An executable sitting directly on a drive root has no grandparent, so it
                    // falls back to the root default, e.g. C:\GalraTec\Data.
                    if (dirInfo.Parent?.Parent != null)
                    {
                        // The "/" join gives a mixed form such as D:\Tools/Data on Windows, which
                        // the Windows path APIs accept.
                        _dataFolderPath = $"{dirInfo.Parent.Parent.FullName}/Data";
                    }
                    else
                    {
                        string root = Path.GetPathRoot(new FileInfo(_appPath).FullName);
                        _dataFolderPath = $"{root}GalraTec/Data";
                    }
                }

                this.dataFolder.Text = _dataFolderPath;
                this.acceptButton.Enabled = true;
            }
        }

        /// <summary>
        /// Form colors are set first, then each control gets the styling for its role from the
        /// table.
        /// </summary>
        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            ForeColor = style.PaneForeColor;

            style.Label(labelHelpText);
            // Set after style.Label so the style cannot replace this font and color.
            labelHelpText.Font = new System.Drawing.Font("Segoe UI", 11, GraphicsUnit.Point);
            labelHelpText.ForeColor = System.Drawing.Color.White;

            style.Label(dataFolderLabel);
            style.Field(dataFolder);
            style.Button(dataFolderBrowseButton);
            style.Button(acceptButton);
        }

        /// <summary>
        /// The checks run in a fixed order. The first failure disables Accept, warns and returns
        /// without touching _dataFolderPath, so the box keeps showing the earlier path while Accept
        /// stays off until a later pick passes.
        /// </summary>
        private void dataFolderBrowseButton_Click(object sender, EventArgs e)
        {
            // Opens at the current path, so a repeat browse starts where the last accepted pick or
            // suggestion left off.
            var folderDialog = new FolderBrowserDialog
            {
                Description = "Select folder for GalraTec Database",
                UseDescriptionForTitle = true,
                SelectedPath = _dataFolderPath,
                ShowNewFolderButton = true,
            };

            // Cancel keeps the current path and Accept state as they were.
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                string folderPath = folderDialog.SelectedPath;
                // Normalised to an absolute path so the Parent test, the prefix tests and the
                // stored value all see the same form.
                folderPath = Path.GetFullPath(folderPath);
                var dirInfo = new DirectoryInfo(folderPath);

                // Checked before the other rules: a root such as D:\ has no parent, and the
                // message names that case.
                if (dirInfo.Parent == null)
                {
                    // Disabling here stops a rejected pick from being accepted under the previous
                    // path.
                    acceptButton.Enabled = false;
                    MessageBox.Show("The data folder cannot be placed directly on a root drive.", "Illegal data folder location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (IsIllegalLocation(folderPath))
                {
                    acceptButton.Enabled = false;
                    MessageBox.Show("The data folder cannot be placed in this location", "Illegal data folder location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DriveInfo drive;
                try
                {
                    // DriveInfo takes only drive-letter paths, so a share path such as
                    // \\server\share throws here.
                    drive = new DriveInfo(folderPath);
                }
                catch (ArgumentException)
                {
                    acceptButton.Enabled = false;
                    MessageBox.Show("The data folder must be on a local drive.", "Illegal data folder location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // This is the space free to the current user, which can be less than the drive's
                // total free space when quotas apply.
                long availableSpace = drive.AvailableFreeSpace;
                // Decimal bytes, so 3,000,000,000 is about 2.79 GiB.
                long minAvailableSpaceNeeded = 3000000000; // 3GB;

                // The comparison is strictly less, so exactly 3,000,000,000 free bytes passes.
                if (availableSpace < minAvailableSpaceNeeded)
                {
                    acceptButton.Enabled = false;
                    MessageBox.Show("The data folder requires a minimum of 3GB free disk space.", "Not enough free space", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Reached only after every check has passed.
                _dataFolderPath = folderPath;
                this.dataFolder.Text = _dataFolderPath;
                this.acceptButton.Enabled = true;
            }
        }

        /// <summary>
        /// A plain prefix test, so every subfolder of these locations is refused too.
        /// </summary>
        private bool IsIllegalLocation(string path)
        {
            // On Linux the Windows folders below are empty strings, which every path starts with:
            // there a folder under the user's home (Downloads aside) is legal, and the system folders are not.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return !path.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/") || path.StartsWith(Globals.DownloadFolder);

            var userFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            if (path.StartsWith(userFolderPath))
            {
                return true;
            }

            var downloadFolderPath = Globals.DownloadFolder;
            if (path.StartsWith(downloadFolderPath))
            {
                return true;
            }

            // The Windows folder and both Program Files folders are refused together with
            // everything beneath them.
            var windowsFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            if (path.StartsWith(windowsFolderPath))
            {
                return true;
            }

            var programFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (path.StartsWith(programFolderPath))
            {
                return true;
            }

            var programFolderX86Path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            if (path.StartsWith(programFolderX86Path))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Null when the data folder was missing and no folder was picked.
        /// </summary>
        public string DataFolderPath
        {
            get { return _dataFolderPath; }
        }

        /// <summary>
        /// Accept is enabled only when _dataFolderPath is set, so the path is non-null here. If
        /// CreateDirectory throws, DialogResult is never assigned and stays Abort.
        /// </summary>
        private void acceptButton_Click(object sender, EventArgs e)
        {
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(_dataFolderPath))
                Directory.CreateDirectory(_dataFolderPath);
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Needs the window handle, so it runs only once the handle exists.
            DarkModeSupport.UseImmersiveDarkMode(Handle, true);
        }

        /// <summary>
        /// Disposes the designer container, when present, before the base class tears down the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls on a 7-by-10 table whose first and last columns and first row are
        /// fixed spacers. The help text spans columns 1 to 3 of row 1, the label, path box and
        /// browse button share row 5, and Accept sits under the path box in row 6. Accept starts
        /// disabled and the path box is read-only, so only the constructor or the browse handler
        /// can change either. Because Accept is the form's AcceptButton, Enter triggers it only
        /// while it is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstTimeForm));
            this.layoutPanel = new TableLayoutPanel();
            this.labelHelpText = new Label();
            this.dataFolderBrowseButton = new Button();
            this.acceptButton = new Button();
            this.dataFolder = new TextBox();
            this.dataFolderLabel = new Label();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.AutoSize = true;
            this.layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.layoutPanel.ColumnCount = 7;
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.layoutPanel.Controls.Add(this.labelHelpText, 1, 1);
            this.layoutPanel.Controls.Add(this.dataFolderBrowseButton, 3, 5);
            this.layoutPanel.Controls.Add(this.acceptButton, 2, 6);
            this.layoutPanel.Controls.Add(this.dataFolder, 2, 5);
            this.layoutPanel.Controls.Add(this.dataFolderLabel, 1, 5);
            this.layoutPanel.Dock = DockStyle.Fill;
            this.layoutPanel.Location = new Point(0, 0);
            this.layoutPanel.Margin = new Padding(2);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.RowCount = 10;
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.Size = new Size(750, 348);
            this.layoutPanel.TabIndex = 0;
            // 
            // labelHelpText
            // 
            this.layoutPanel.SetColumnSpan(this.labelHelpText, 3);
            this.labelHelpText.Dock = DockStyle.Fill;
            this.labelHelpText.FlatStyle = FlatStyle.Flat;
            this.labelHelpText.Font = new System.Drawing.Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point);
            this.labelHelpText.Location = new Point(26, 13);
            this.labelHelpText.Margin = new Padding(13, 0, 13, 13);
            this.labelHelpText.Name = "labelHelpText";
            this.labelHelpText.Size = new Size(700, 240);
            this.labelHelpText.TabIndex = 11;
            this.labelHelpText.Text = resources.GetString("labelHelpText.Text");
            this.labelHelpText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dataFolderBrowseButton
            // 
            this.dataFolderBrowseButton.AutoSize = true;
            this.dataFolderBrowseButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dataFolderBrowseButton.Dock = DockStyle.Fill;
            this.dataFolderBrowseButton.FlatStyle = FlatStyle.Flat;
            this.dataFolderBrowseButton.Location = new Point(580, 267);
            this.dataFolderBrowseButton.Margin = new Padding(1);
            this.dataFolderBrowseButton.Name = "dataFolderBrowseButton";
            this.dataFolderBrowseButton.Size = new Size(158, 27);
            this.dataFolderBrowseButton.TabIndex = 0;
            this.dataFolderBrowseButton.Text = "Select Data Folder...";
            this.dataFolderBrowseButton.UseVisualStyleBackColor = false;
            this.dataFolderBrowseButton.Click += new EventHandler(this.dataFolderBrowseButton_Click);
            // 
            // acceptButton
            // 
            this.acceptButton.AutoSize = true;
            this.acceptButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.acceptButton.Dock = DockStyle.Fill;
            this.acceptButton.Enabled = false;
            this.acceptButton.FlatStyle = FlatStyle.Flat;
            this.acceptButton.Location = new Point(124, 308);
            this.acceptButton.Margin = new Padding(1, 13, 1, 1);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new Size(454, 27);
            this.acceptButton.TabIndex = 9;
            this.acceptButton.Text = "Accept";
            this.acceptButton.UseVisualStyleBackColor = false;
            this.acceptButton.Click += new EventHandler(this.acceptButton_Click);
            // 
            // dataFolder
            // 
            this.dataFolder.BorderStyle = BorderStyle.FixedSingle;
            this.dataFolder.Dock = DockStyle.Fill;
            this.dataFolder.Location = new Point(124, 269);
            this.dataFolder.Margin = new Padding(1, 3, 1, 1);
            this.dataFolder.Name = "dataFolder";
            this.dataFolder.PlaceholderText = "(data folder not selected)";
            this.dataFolder.ReadOnly = true;
            this.dataFolder.Size = new Size(454, 23);
            this.dataFolder.TabIndex = 8;
            // 
            // dataFolderLabel
            // 
            this.dataFolderLabel.AutoSize = true;
            this.dataFolderLabel.Dock = DockStyle.Fill;
            this.dataFolderLabel.Location = new Point(15, 266);
            this.dataFolderLabel.Margin = new Padding(2, 0, 2, 0);
            this.dataFolderLabel.Name = "dataFolderLabel";
            this.dataFolderLabel.Size = new Size(106, 29);
            this.dataFolderLabel.TabIndex = 7;
            this.dataFolderLabel.Text = "Database Directory";
            this.dataFolderLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FirstTimeForm
            // 
            this.AcceptButton = this.acceptButton;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new Size(750, 348);
            this.Controls.Add(this.layoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstTimeForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GalraTec Data Folder Configuration";
            this.TopMost = true;
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
