/*
 * Runs a staged database maintenance dialog: an integrity check, a repair only if the check fails,
 * a compaction, and a dated backup copy. The current stage lives in _stage and survives between
 * clicks of actionButton, so one click may run several stages and a later click finishes or exits.
 * Database work runs on Task.Run while the UI thread updates each section's status text and
 * progress bar. The repair, compact and backup panels start hidden and appear as their stages
 * begin. DialogResult stays Abort unless the user closes after the backup completes.
 */
using GalraTec.Core.Data;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec;

public partial class RepairDbForm : Form
{
    /// <summary>
    /// Dark mode is applied here, after base creation, because it needs the window Handle.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        DarkModeSupport.UseImmersiveDarkMode(Handle, true);
    }

    /// <summary>
    /// DialogResult starts as Abort, so any close other than the Complete branch reports Abort to
    /// the caller.
    /// </summary>
    private RepairDbForm()
    {
        InitializeComponent();
        DialogResult = DialogResult.Abort;
    }

    /// <summary>
    /// Chains to the private constructor so the controls exist before they are styled, then starts
    /// at Analyze.
    /// </summary>
    public RepairDbForm(bool alwaysCompact) : this()
    {
        SetStyle(StyleManager.Get.CurrentStyleTable);
        _stage = RepairStage.Analyze;
    }

    /// <summary>
    /// Applies the style table to every control. It then hides the repair, compact and backup
    /// panels, so only the welcome and integrity sections show until those stages run.
    /// </summary>
    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;
        ForeColor = style.PaneForeColor;

        style.Title(welcomeSection);
        style.Field(mainMessage);
        style.Button(actionButton);

        style.RegionTitle(integritySection);
        style.Label(integrityStatusLabel);
        style.Field(integrityStatusValue);
        style.Label(integrityProgressLabel);
        style.Progress(integrityProgressBar);

        style.RegionTitle(repairSection);
        style.Label(repairStatusLabel);
        style.Field(repairStatusValue);
        style.Label(repairProgressLabel);
        style.Progress(repairProgressBar);

        style.RegionTitle(compactSection);
        style.Label(compactStatusLabel);
        style.Field(compactStatusValue);
        style.Label(compactProgressLabel);
        style.Progress(compactProgressBar);

        style.RegionTitle(backupSection);
        style.Label(backupStatusLabel);
        style.Field(backupStatusValue);
        style.Label(backupProgressLabel);
        style.Progress(backupProgressBar);

        repairPanel.Visible = false;
        compactPanel.Visible = false;
        finalBackupPanel.Visible = false;
    }

    /// <summary>
    /// Each click runs the stages in order, starting from _stage and falling through. It returns
    /// with the button enabled only after a failed repair or after the backup, so the next click
    /// handles Exit or Close. On an exception the error is logged, shown, and the button offers
    /// Exit.
    /// </summary>
    private async void ActionButton_Click(object sender, EventArgs e)
    {
        string sourceFile;
        var appState = AppState.Get;
        // Disabled for the whole run so a second click cannot start an overlapping pass while
        // awaits are pending.
        actionButton.Enabled = false;

        // Joined without a separator, so DataFolder must already end with one; the backup folder
        // path relies on the same rule.
        sourceFile = appState.DataFolder + appState.DbFile;
        // A new DatabaseLogic replaces appState.DB on every click, including the click that only
        // closes the form.
        appState.DB = new DatabaseLogic(sourceFile);
        try
        {
            if (_stage == RepairStage.Analyze)
            {
                integrityStatusValue.Text = $"verifying database integrity '{sourceFile}'...";
                integrityProgressBar.Value = 0;
                // Marquee is used because the check reports no progress. The bar is set to 100 and
                // made continuous once it returns.
                integrityProgressBar.Style = ProgressBarStyle.Marquee;

                bool isHealthy = await Task.Run(() => appState.DB.DatabaseIntegrityCheck());
                integrityProgressBar.Value = 100;
                integrityProgressBar.Style = ProgressBarStyle.Continuous;

                if (isHealthy)
                {
                    integrityStatusValue.Text = $"'{sourceFile}' is healthy";
                    _stage = RepairStage.Compact;
                }
                else
                {
                    integrityStatusValue.Text = $"'{sourceFile}' is corrupted";
                    _stage = RepairStage.Repair;
                }
            }

            // Reached on the same click as the analysis when the check found corruption.
            if (_stage == RepairStage.Repair)
            {
                mainMessage.Text = "The database is corrupted and must be repaired." +
                              Environment.NewLine + Environment.NewLine +
                              "Attempting to repair database...";
                repairPanel.Visible = true;
                repairStatusValue.Text = $"attempting database repair '{sourceFile}'...";
                repairProgressBar.Value = 0;
                repairProgressBar.Style = ProgressBarStyle.Marquee;

                await Task.Run(() => appState.DB.RepairDatabase(true));
                repairStatusValue.Text = $"repair complete, verifying database integrity '{sourceFile}'...";

                // The repaired file is checked again, and only a passing result moves on to
                // compaction.
                var isHealthy = await Task.Run(() => AppState.Get.DB.DatabaseIntegrityCheck());
                repairProgressBar.Value = 100;
                repairProgressBar.Style = ProgressBarStyle.Continuous;

                if (isHealthy)
                {
                    repairStatusValue.Text = $"repair was successful '{sourceFile}'";
                    _stage = RepairStage.Compact;
                }
                else
                {
                    repairStatusValue.Text = $"repair failed '{sourceFile}'.";
                    mainMessage.Text = "Unable to repair the database" + 
                                       Environment.NewLine + Environment.NewLine +
                                       "Please click Exit to close the app...";
                    actionButton.Text = "Exit";
                    actionButton.Enabled = true;
                    _stage = RepairStage.RepairFailed;
                    // Returns with the button enabled as Exit. The next click reaches the
                    // RepairFailed branch and closes.
                    return;
                }
            }

            if (_stage == RepairStage.RepairFailed)
            {
                // No later branch matches RepairFailed, so the handler ends after Close.
                Close(); // cant continue
            }

            if (_stage == RepairStage.Compact)
            {
                mainMessage.Text = "Optimizing database...";
                compactPanel.Visible = true;
                compactStatusValue.Text = $"compacting '{sourceFile}'...";
                compactProgressBar.Value = 0;
                compactProgressBar.Style = ProgressBarStyle.Marquee;

                var oldFile = new FileInfo(sourceFile);
                // The size is read before compaction, because the original file is deleted
                // afterwards.
                var oldSize = oldFile.Length;
                var newFile = await Task.Run(() => appState.DB.CompactDatabase());

                var newFileInfo = new FileInfo(newFile!);
                var newSize = newFileInfo.Length;

                // Bytes are converted to megabytes. For example, 10,485,760 old minus 5,242,880
                // new gives 5, shown as "5 MB".
                var delta = (decimal)(oldSize - newSize) / 1024 / 1024;

                // The original is deleted and the compacted file is renamed into its place.
                // Between these two calls only the compacted copy exists.
                File.Delete(sourceFile);
                File.Move(newFile!, sourceFile);

                compactStatusValue.Text = $"compact completed successfully. Saved {delta:#,#.#} MB";
                compactProgressBar.Value = 100;
                compactProgressBar.Style = ProgressBarStyle.Continuous;
                _stage = RepairStage.SafetyBackup;
            }

            if (_stage == RepairStage.SafetyBackup)
            {
                mainMessage.Text = "Taking safety backup of the optimized database...";
                finalBackupPanel.Visible = true;

                // Only the date is kept, so backup names change once per day, not per run.
                var dt = DateTime.Now.Date;
                var backupFolder = $@"{AppState.Get.DataFolder}backup/";
                if (!Directory.Exists(backupFolder))
                {
                    Directory.CreateDirectory(backupFolder);
                }

                var srcFileName = Path.GetFileNameWithoutExtension(sourceFile);
                var destFile = $@"{backupFolder}{srcFileName}_{dt:yyyy-MM-dd}.sdf";
                int attempts = 1;
                // Adds _1, _2 and so on until the name is unused, so backups made on the same day
                // never collide. For example, if base_yyyy-MM-dd.sdf and base_yyyy-MM-dd_1.sdf
                // exist, the copy is named base_yyyy-MM-dd_2.sdf.
                while(File.Exists(destFile))
                {
                    destFile = $@"{backupFolder}{srcFileName}_{dt:yyyy-MM-dd}_{attempts++}.sdf";
                }

                backupStatusValue.Text = $"creating backup '{destFile}'...";
                backupProgressBar.Value = 0;
                backupProgressBar.Style = ProgressBarStyle.Marquee;
                
                // Copies without overwrite, which is why the loop above found a free name.
                await Task.Run(() => File.Copy(sourceFile, destFile));

                backupStatusValue.Text = $"database backup completed sucessfully.";
                backupProgressBar.Value = 100;
                backupProgressBar.Style = ProgressBarStyle.Continuous;
                _stage = RepairStage.Complete;
                actionButton.Text = "Close";
                actionButton.Enabled = true;
                

                mainMessage.Text = "Your database is healthy and optimized" +
                                Environment.NewLine + Environment.NewLine +
                                "Please click Close to launch GalraTec...";
                // Returns so the Complete branch runs only on the next click, after the user has
                // read the result.
                return;
            }

            if (_stage == RepairStage.Complete)
            {
                // This is the only place that sets OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        catch (Exception ex)
        {
            // The log entry carries the SetupStage value. Setting RepairFailed makes the next
            // click close through the RepairFailed branch.
            appState.Logger?.Error(ex, new { appState.SetupStage });
            mainMessage.Text = "Unable to complete the database maintenance: " + ex.Message +
                               Environment.NewLine + Environment.NewLine +
                               "Please click Exit to close the app...";
            actionButton.Text = "Exit";
            _stage = RepairStage.RepairFailed;
            actionButton.Enabled = true;
        }
    }

    /// <summary>
    /// Kept between clicks; it decides which stage the next click starts from.
    /// </summary>
    private RepairStage _stage;

    /// <summary>
    /// The handler tests stages by equality in a fixed order, so their numeric order does not
    /// matter.
    /// </summary>
    private enum RepairStage
    {
        Analyze,
        Repair,
        RepairFailed,
        Compact,
        SafetyBackup,
        Complete,
    }
}
