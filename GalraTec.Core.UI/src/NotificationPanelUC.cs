/*
 * Shows one notification banner at a time and reacts to its buttons. SetPresenter stores the
 * presenter and binds the progress bar's Value to the view model's download progress and
 * UpdateAlert to its AlertType, so a change of alert type picks the message and which buttons
 * show. The update button runs the download through the presenter and then offers a restart. The
 * restart and alert action buttons hand off to the presenter, while dismiss only hides the panel.
 * SetPresenter has to run before UpdateAlert is set to AppUpdate or SdeUpdate, because those
 * branches read version info through _presenter.
 */
using System.ComponentModel;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI
{
    public partial class NotificationPanelUC : UserControl
    {
        private MainFormPresenter _presenter;
        /// <summary>
        /// Backing value for UpdateAlert. None, or any value with no branch in the setter, leaves
        /// every control as it was.
        /// </summary>
        NotificationType _updateAlert = NotificationType.None;
        public NotificationPanelUC()
        {
            InitializeComponent();
            // Black is assigned after the subtitle style, so it is the text colour that stays.
            var styleTable = StyleManager.Get.CurrentStyleTable;
            styleTable.SubTitle(msgLabel);
            msgLabel.ForeColor = Color.Black;
        }

        /// <summary>
        /// Styling makes the buttons' window handles, so it waits for the panel's own: Mono leaves a
        /// hidden button whose handle came first under its holding window, also once it is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var styleTable = StyleManager.Get.CurrentStyleTable;
            styleTable.Button(updateButton);
            styleTable.Button(restartButton);
            styleTable.Button(dismissButton);
            styleTable.Button(alertActionButton);
        }
        internal void SetPresenter(MainFormPresenter presenter)
        {
            _presenter = presenter;
            // Binding happens on each call, using the presenter's ViewModel.
            Bind(_presenter.ViewModel);
        }

        

        void Bind(MainFormViewModel viewModel)
        {
            // After these two bindings the view model drives the panel: download progress fills
            // the bar, and AlertType changes run the UpdateAlert setter.
            progressBar.Bind(nameof(ProgressBar.Value), viewModel, nameof(MainFormViewModel.UpdateDownloadProgress));
            this.Bind(nameof(UpdateAlert), viewModel, nameof(MainFormViewModel.AlertType));
        }

        /// <summary>
        /// Hidden keeps the designer from writing this property into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NotificationType UpdateAlert
        {
            get => _updateAlert;
            set
            {
                _updateAlert = value;
                // Each branch sets the visibility of every button it uses, so switching alert
                // types does not leave controls from the previous case showing.
                if (_updateAlert == NotificationType.AppUpdate)
                {
                    msgLabel.Text = $"An Application Update ({_presenter.ViewModel.UpdateInfo.Version}) is available";
                    restartButton.Visible = false;
                    progressBar.Visible = false;
                    alertActionButton.Visible = false;
                    updateButton.Visible = true;
                    dismissButton.Visible = true;
                    updateButton.Enabled = true;
                    dismissButton.Enabled = true;
                }
                else if (_updateAlert == NotificationType.SdeUpdate)
                {
                    msgLabel.Text = $"A new SDE Update ({_presenter.ViewModel.SdeUpdateInfo.Version}) is available";
                    // The SDE and deposit claim cases share this button, so its text is set again
                    // each time.
                    alertActionButton.Text = "Update SDE";
                    restartButton.Visible = false;
                    progressBar.Visible = false;
                    updateButton.Visible = false;
                    alertActionButton.Visible = true;
                    dismissButton.Visible = true;
                }
                else if (_updateAlert == NotificationType.DepositClaimRedeemed)
                {
                    msgLabel.Text = "Deposit Claim(s) Redeemed";
                    alertActionButton.Text = "Open Account Management";
                    restartButton.Visible = false;
                    progressBar.Visible = false;
                    updateButton.Visible = false;
                    alertActionButton.Visible = true;
                    dismissButton.Visible = true;
                }
            }

        }

        private async void updateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Update and dismiss are disabled first, so a second click cannot start another
                // download while one is running.
                updateButton.Enabled = false;
                dismissButton.Enabled = false;
                restartButton.Visible = false;
                // On Linux nothing is downloaded; the user is told to close the app and rerun the
                // launcher script, and the restart button is relabelled for that.
                if (AppState.Get.IsLinux)
                {
                    restartButton.Text = "Close GalraTec";
                    msgLabel.Text = "Click the 'Close GalraTec' button, and rerun the GalraTec launcher script to update the app.";

                }
                else
                {
                    msgLabel.Text = "Downloading ";
                    // Resetting to 0 keeps a failed attempt's progress from showing when the bar
                    // reappears.
                    progressBar.Value = 0;
                    progressBar.Visible = true;
                    // The await resumes on the UI thread, and progress reaches the bar through the
                    // binding, not from here.
                    await _presenter.DownloadAppUpdate();
                    progressBar.Visible = false;
                    restartButton.Text = "Restart";
                    msgLabel.Text = "We must restart GalraTec to finalize the application update";
                }
                // Both paths end the same way: update hidden, dismiss enabled again, restart
                // shown.
                updateButton.Visible = false;
                dismissButton.Enabled = true;
                restartButton.Visible = true;
            }
            catch (Exception ex)
            {
                // Restart stays hidden, because it was hidden at the start. The update button
                // becomes Retry, and clicking it runs this handler again.
                AppState.Get.Logger.Error(ex);
                msgLabel.Text = "Download failed. Retry?";
                updateButton.Text = "Retry";
                progressBar.Visible = false;
                updateButton.Enabled = true;
                dismissButton.Enabled = true;
            }
        }

        private void dismissButton_Click(object sender, EventArgs e)
        {
            // Only hides the panel; UpdateAlert keeps its value.
            this.Visible = false;
        }

        private void restartButton_Click(object sender, EventArgs e)
        {
            // Every button is disabled so the update cannot be finalized twice.
            updateButton.Enabled = false;
            dismissButton.Enabled = false;
            restartButton.Enabled = false;
            _presenter.FinalizeAppUpdate();
        }

        /// <summary>
        /// The panel only relabels this button per alert type; the presenter decides what the click
        /// does.
        /// </summary>
        private void AlertActionButton_Click(object sender, EventArgs e)
        {
            // Handle different types of alerts
            _presenter.AlertActionButtonClicked();
        }
    }
}
