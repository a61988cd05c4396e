/*
 * Sets up a two-pane docked view that shares one presenter. The default layout docks the item tree
 * on the left and the details pane as the document. A saved layout is resolved back to these same
 * pane instances. Activating the workspace reloads the presenter's data only when it is empty, and
 * deactivating it detaches both panes from the dock panel without disposing them.
 */
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.UI.Navigation;

namespace GalraTec.Core.UI.Workspace.UniverseBrowser
{
    /// <summary>
    /// Item-type tree docked left and the selected item's details as the document. Both panes share
    /// the one UniversePresenter.
    /// </summary>
    internal class UniverseBrowserWorkspace : WorkspaceBase
    {
        private readonly UniversePresenter _universePresenter;
        private readonly ItemTreeViewPane _itemTreeViewPane;
        private readonly ItemDetailsPane _itemDetailsPane;

        public UniverseBrowserWorkspace(DockPanel dockPanel)
            : base(dockPanel, "Universe Browser")
        {
            // The presenter is created before the panes because both pane constructors receive it.
            _universePresenter = new UniversePresenter();

            _itemTreeViewPane = new ItemTreeViewPane(_universePresenter);
            _itemDetailsPane = new ItemDetailsPane(_universePresenter);
        }

        public override void OnBuildDefaultLayout()
        {
            _itemTreeViewPane.Show(dockPanel, DockState.DockLeft);
            _itemDetailsPane.Show(dockPanel, DockState.Document);
            // The details pane is activated after both panes are shown, so it becomes the active
            // document.
            _itemDetailsPane.Activate();
        }

        /// <summary>
        /// Matching uses each pane's full type name. If a pane class is renamed or moved, a saved
        /// layout no longer matches it and falls through to null.
        /// </summary>
        public override IDockContent OnGetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(ItemTreeViewPane).ToString())
                return _itemTreeViewPane;

            if (persistString == typeof(ItemDetailsPane).ToString())
                return _itemDetailsPane;

            return null;
        }

        internal override void OnActivate()
        {
            _universePresenter.ReloadIfEmpty();
        }

        internal override void OnDeactivate()
        {
            // The panes are kept; OnBuildDefaultLayout shows them again.
            _itemTreeViewPane.DockHandler.DockPanel = null;
            _itemDetailsPane.DockHandler.DockPanel = null;
        }
    }
}
