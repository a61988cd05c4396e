/*
 * Builds the LP store browser workspace: one presenter is created and handed to a single pane,
 * which the default layout docks as a document and which layout restore maps back from its type
 * name. Deactivation detaches the pane from the dock panel.
 */
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.UI.Navigation;

namespace GalraTec.Core.UI.Workspace.LpStoreBrowser
{
    internal class LpStoreBrowserWorkspace : WorkspaceBase
    {
        private readonly LpStoreBrowserPane _lpStoreBrowserPane;
        private readonly LpStoresPresenter _lpStoresPresenter;

        public LpStoreBrowserWorkspace(DockPanel dockPanel)
            : base(dockPanel, "LP Store Browser")
        {
            _lpStoresPresenter = new LpStoresPresenter();

            _lpStoreBrowserPane = new LpStoreBrowserPane(_lpStoresPresenter);
        }

        public override void OnBuildDefaultLayout()
        {
            _lpStoreBrowserPane.Show(dockPanel, DockState.Document);
            _lpStoreBrowserPane.Activate();
        }

        public override IDockContent OnGetContentFromPersistString(string persistString)
        {
            // The pane's persist string is compared with its full type name, and any other saved
            // entry returns null.
            if (persistString == typeof(LpStoreBrowserPane).ToString())
                return _lpStoreBrowserPane;

            return null;
        }

        internal override void OnActivate()
        {
            //currently nothing to override here
        }

        internal override void OnDeactivate()
        {
            _lpStoreBrowserPane.DockHandler.DockPanel = null;
        }
    }
}
