/*
 * Hosts the setup wizard as a docking workspace. The constructor builds a presenter and a pane
 * around it, and listens for the presenter's stage changes. OnActivate marks the wizard as
 * running, initialises the presenter, locks the pane and the picker buttons, and titles the pane
 * from AppState's setup stage. OnDeactivate clears the running state and detaches the pane. Stage
 * changes then reveal and re-enable the character picker.
 */
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using System.Threading.Tasks;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    internal class SetupWorkspace : WorkspaceSelectorBase
    {
        #region Things [PRIVATE]
        private SetupWizardPresenter _initConfigPresenter;
        private SetupWizardPane _initConfigPane;
        #endregion
        public SetupWorkspace(DockPanel dockPanel)
           : base(dockPanel, "Setup Wizard", true)
        {
            _initConfigPresenter = new SetupWizardPresenter();
            // The handler is attached before the pane is built, so stage changes raised from then
            // on are seen.
            _initConfigPresenter.SetupStateChanged += SetupStageChangedHandler;
            _initConfigPane = new SetupWizardPane(_initConfigPresenter);
        }

        #region Required Defined Methods from Abstract Class

        protected override Task CharacterSelected(CharacterItem characterItem)
        {
            return Task.CompletedTask;
        }

        public override void OnBuildDefaultLayout()
        {
            _initConfigPane.Show(dockPanel, DockState.Document);
        }

        /// <summary>
        /// Hands back the existing pane only for its own type name. Any other persisted content
        /// gets null.
        /// </summary>
        public override IDockContent OnGetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(SetupWizardPane).ToString())
                return _initConfigPane;
            return null;
        }

        internal override void OnActivate()
        {
            // stop other threads
            AppState.Get.MainPresenter.SetSetupWizardRunningState(true);

            _initConfigPresenter.Init();
            _initConfigPane.CloseButton = false;
            _initConfigPane.CloseButtonVisible = false;
            characterPicker.EnableButtons(false);

            // Only these stages get a custom pane title and set MainViewModel.FreshDatabase. Any
            // other stage leaves both unchanged.
            if (AppState.Get.SetupStage == SetupState.SdeUpdateAvailable)
            {
                _initConfigPane.Text = "SDE Update";
                AppState.Get.MainViewModel.FreshDatabase = true;
            }
            else if (AppState.Get.SetupStage == SetupState.Version2_Migration)
            {
                _initConfigPane.Text = "V2 Migration";
                AppState.Get.MainViewModel.FreshDatabase = true;

            }
            else if (AppState.Get.SetupStage == SetupState.Version2_1_Migration || AppState.Get.SetupStage == SetupState.Version2_1_Migration_Step2)
            {
                // Step2 is folded back into Version2_1_Migration, so reactivating the wizard
                // always starts that migration at its first stage.
                AppState.Get.SetupStage = SetupState.Version2_1_Migration;
                _initConfigPane.Text = "V2.1 Migration";
                AppState.Get.MainViewModel.FreshDatabase = true;

            }

            SetName("Setup Wizard");


        }

        internal override void OnDeactivate()
        {
            // restart other threads
            AppState.Get.MainPresenter.SetSetupWizardRunningState(false);

            if (_initConfigPane != null)
            {
                // Clearing DockPanel takes the pane out of the panel while keeping the instance
                // for the next activation.
                _initConfigPane.DockHandler.DockPanel = null;
            }
        }

        private void SetupStageChangedHandler(SetupState setupState)
        {
            if (setupState == SetupState.FirstToonAdded)
            {
                // now we have a first toon, this is ok for the old db and v2 migration forms to get the first char info from the db
                AppState.Get.FreshDatabase = false;

                var syncContext = AppState.Get.UiContext;
                // The event may arrive off the UI thread. On the UI context the picker is shown
                // directly; otherwise the work is posted to that context. If UiContext is null and
                // Current is not, ?. skips the post and the picker is not shown.
                if (syncContext == System.Threading.SynchronizationContext.Current)
                { 
                    dockPanel.DockLeftPortion = characterPicker.Width;
                    characterPicker.Show(dockPanel, DockState.DockLeft);
                }
                else
                {
                    syncContext?.Post(
                        (state) => {
                            dockPanel.DockLeftPortion = characterPicker.Width;
                            characterPicker.Show(dockPanel, DockState.DockLeft);

                        }, null);
                }

            }
            else if (setupState == SetupState.ToonSynced || setupState == SetupState.SdeUpdated ||
                setupState == SetupState.version2_Migration_Completed || setupState == SetupState.version2_1_Migration_Completed)
            {
                // Clears FreshDatabase on both AppState and MainViewModel, whereas FirstToonAdded
                // clears only AppState's flag.
                AppState.Get.FreshDatabase = false;
                AppState.Get.MainViewModel.FreshDatabase = false;
                characterPicker.EnableButtons(true);
            }

        }
        #endregion
    }
}
