/*
 * Holds two static values this pane shares: the folder path for type icons, and an italic copy of
 * the current list view font.
 */
using GalraTec.Core;
using GalraTec.Core.UI.Style;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry
{
    public partial class ProdLedgerPane : DockContent
    {
        /// <summary>
        /// Joined by plain string concatenation, so no separator is added between DataFolder and
        /// "Media".
        /// </summary>
        private static readonly string IconTypesPath = AppState.Get.DataFolder + "Media/Types/";
        /// <summary>
        /// Built once from the style active at type initialization; later style changes do not
        /// update it.
        /// </summary>
        private static Font s_StatusItalic = new(StyleManager.CurrentStyle.ListViewFont, FontStyle.Italic);
    }
}
