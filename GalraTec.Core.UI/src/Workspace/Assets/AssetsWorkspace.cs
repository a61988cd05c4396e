/*
 * Hosts the asset panes inside a DockPanel workspace, routing character selection and detail
 * requests through an AssetsPresenter. The panes it creates depend on the edition: Omega gets only
 * the personal pane, OmegaPlus gets both, and any other edition gets only the corporation pane.
 * Asset details appear in a single pane, created on first request and reused afterwards.
 * Deactivation detaches every pane from the dock panel, and later detail requests re-dock the
 * details pane.
 */
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Assets
{
    internal class AssetsWorkspace : WorkspaceSelectorBase
    {
        private readonly AssetsPresenter _presenter;
        /// <summary>
        /// Null unless the edition is Omega or OmegaPlus. Every use must therefore tolerate null.
        /// </summary>
        private readonly AssetsPane? _charcterAssetsPane;
        private readonly AssetsPane? _corpAssetsPane;
        private AssetDetailsPane? _assetDetailsPane;
        private AssetDetailsPresenter _assetDetailsPresenter;
        private bool _firstTime = true;
        public AssetsWorkspace(DockPanel dockPanel)
            : base(dockPanel, "Assets", false)
        {
            this._presenter = new AssetsPresenter(this);
            if (AppState.Get.IsEdition(GalraTecEditions.OmegaPlus) || AppState.Get.IsEdition(GalraTecEditions.Omega))
                this._charcterAssetsPane = new AssetsPane(this._presenter, this._presenter.CharacterAssetsViewModel, DataSourceEnum.Personal);
            if (!AppState.Get.IsEdition(GalraTecEditions.Omega))
                this._corpAssetsPane = new AssetsPane(this._presenter, this._presenter.CorpAssetsViewModel, DataSourceEnum.Corporation);
            this._presenter.DisplayAssetDetails += this._presenter_DisplayAssetDetails;
        }
        protected override Task CharacterSelected(CharacterItem characterItem)
        {
            return this._presenter.CharacterSelected(characterItem);
        }
        private Task _presenter_DisplayAssetDetails(long itemId)
        {
            // The pane and its presenter are created together. That is why _assetDetailsPresenter
            // is non-null whenever the pane exists.
            if (_assetDetailsPane == null)
            {
                _assetDetailsPresenter = new AssetDetailsPresenter();
                _assetDetailsPane = new AssetDetailsPane(_assetDetailsPresenter);
            }
            // After OnDeactivate clears DockPanel, the pane must be shown again before Activate
            // can bring it forward.
            if (_assetDetailsPane.DockPanel == null)
                _assetDetailsPane.Show(dockPanel, DockState.Document);
            _assetDetailsPane.Activate();
            return _assetDetailsPresenter.SetAssetModel(itemId);
        }
        public override void OnBuildDefaultLayout()
        {
            this._charcterAssetsPane?.Show(dockPanel, DockState.Document);
            this._corpAssetsPane?.Show(dockPanel, DockState.Document);
            // Activating the personal pane after both are shown puts it in front. If it is null,
            // the corporation pane stays in front.
            this._charcterAssetsPane?.Activate();
        }
        public override IDockContent? OnGetContentFromPersistString(string persistString)
        {
            // A persist string looks like "<AssetsPane type name>;Personal". Without a second
            // part, the personal pane is used.
            string[] values = persistString.Split(";");
            if (values[0] == typeof(AssetsPane).ToString())
            {
                if (values.Length < 2)
                    return _charcterAssetsPane;
                switch (values[1])
                {
                    case "Personal":
                        return _charcterAssetsPane;
                    case "Corporation":
                        return _corpAssetsPane;
                }
            }
            // Other content types, an unknown source, or a pane the edition did not create all
            // yield null.
            return null;
        }
        internal override void OnActivate()
        {
        }
        internal override void OnDeactivate()
        {
            // Clearing DockPanel removes each pane from the layout without disposing it. The same
            // instances are shown again later.
            if (_charcterAssetsPane != null)
                _charcterAssetsPane.DockHandler.DockPanel = null;
            if (_corpAssetsPane != null)
                _corpAssetsPane.DockHandler.DockPanel = null;
            if (_assetDetailsPane?.DockHandler != null)
                _assetDetailsPane.DockHandler.DockPanel = null;
        }
    }
}
