/*
 * Builds the wallet workspace and manages its panes on the shared dock panel. The edition decides
 * which parts exist: the personal wallet pane for the Hauler or Industrialist editions, the
 * corporate wallets presenter and pane for every edition except Hauler, so either may stay null.
 * Character selection is forwarded to whichever presenters exist, and activation shows again any
 * pane that deactivation detached from the dock panel.
 */
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Workspace.Wallet;
using System;
using System.Linq;
using System.Threading.Tasks;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    class WalletWorkspace : WorkspaceSelectorBase
    {
        readonly WalletPresenter _presenter;
        readonly PersonalWalletPane? _personalWalletPane;
        readonly CorpWalletsPresenter? _corpWalletsPresenter;
        readonly CorpWalletsPane? _corpWalletsPane; 

        public WalletWorkspace(DockPanel dockPanel) : base(dockPanel, "Wallet")
        {
            _presenter = new WalletPresenter(this);

            if (AppState.Get.IsEdition(GalraTecEditions.Hauler) || AppState.Get.IsEdition(GalraTecEditions.Industrialist))
            {
                _personalWalletPane = new(_presenter);
            }
            if (!AppState.Get.IsEdition(GalraTecEditions.Hauler))
            {
                _corpWalletsPresenter = new CorpWalletsPresenter(this);
                _corpWalletsPane = new CorpWalletsPane(_corpWalletsPresenter);
            }
        }

        protected override Task CharacterSelected(CharacterItem characterItem)
        {
            // A missing presenter contributes an already completed task, so the combined task only
            // waits for the presenters that exist.
            var t1 = _presenter?.CharacterSelected(characterItem) ?? Task.CompletedTask;
            var t2 = _corpWalletsPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask;

            return Task.WhenAll([t1, t2]);
        }

        public override void OnBuildDefaultLayout()
        {
            if (AppState.Get.IsEdition(GalraTecEditions.Hauler) || AppState.Get.IsEdition(GalraTecEditions.Industrialist))
            {
                // The personal pane is activated last so it is the front document even though the
                // corporate pane is shown after it.
                _personalWalletPane?.Show(dockPanel, DockState.Document);
            }
            _corpWalletsPane?.Show(dockPanel, DockState.Document);

            _personalWalletPane?.Activate();
        }

        /// <summary>
        /// Maps the type names saved with a dock layout back to the existing pane instances; for a
        /// pane this edition does not create, or for an unknown name, it returns null.
        /// </summary>
        public override IDockContent? OnGetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(PersonalWalletPane).ToString())
            {
                return _personalWalletPane;
            }
            if (persistString == typeof(CorpWalletsPane).ToString())
            {
                return _corpWalletsPane;
            }

            return null;
        }

        internal override void OnActivate()
        {
            if (_corpWalletsPane is not null && !dockPanel.Contents.Contains(_corpWalletsPane))
            {
                _corpWalletsPane.Show(dockPanel, DockState.Document);
            }
            if (AppState.Get.IsEdition(GalraTecEditions.Hauler) || AppState.Get.IsEdition(GalraTecEditions.Industrialist))
            {
                // Moving the pane to index 0 puts it first among the tabs of its document pane.
                if (!dockPanel.Documents.Contains(_personalWalletPane))
                {
                    _personalWalletPane?.Show(dockPanel, DockState.Document);
                    _personalWalletPane?.Pane.SetContentIndex(_personalWalletPane, 0);
                }
            }
        }

        internal override void OnDeactivate()
        {
            // Takes both panes off the dock panel so other workspaces can use it; OnActivate shows
            // them again.
            if (_personalWalletPane is not null) _personalWalletPane.DockHandler.DockPanel = null;
            if (_corpWalletsPane is not null) _corpWalletsPane.DockHandler.DockPanel = null;
        }
    }
}
