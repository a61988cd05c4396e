/*
 * Owns a GeneralViewModel and starts an unawaited RefreshView when it is built.
 */
using GalraTec.Core.Config;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    class GeneralPresenter
    {
        internal GeneralViewModel ViewModel { get; set; } = new GeneralViewModel();

        public GeneralPresenter()
        {
            RefreshView().FireAndForget();
        }

        public async Task RefreshView()
        {
            // Yields so the constructor returns first; the rest runs off the caller's context and
            // only reads AppState.Get.Business.
            await Task.Delay(1).ConfigureAwait(false);
            _ = AppState.Get.Business;
        }
    }
}
