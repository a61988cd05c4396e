/*
 * Extends ObjectListView's filter menu builder so that, after the base class builds them, the
 * filter drop-down and its checked list box take the current dark style.
 */
using BrightIdeasSoftware;
using GalraTec.Core.UI.Style;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Utils
{
    public class DarkFilterMenuBuilder: FilterMenuBuilder
    {
        public override ToolStripDropDown MakeFilterMenu(ToolStripDropDown strip, ObjectListView listView, OLVColumn column)
        {
            var dropDown = base.MakeFilterMenu(strip, listView, column);
            StyleManager.CurrentStyle.SetToolStripStyle(dropDown);
            return dropDown;
        }

        protected override ToolStripMenuItem CreateFilteringMenuItem(OLVColumn column, List<ICluster> clusters)
        {
            var menu = base.CreateFilteringMenuItem(column, clusters);
            // Relies on the base menu placing a ToolStripCheckedListBox at item index 2; any other
            // item there makes the cast yield null, and the next member access throws.
            var clb = (menu.DropDown.Items[2] as ToolStripCheckedListBox).CheckedListBoxControl;
            DarkModeSupport.SetDarkModeExplorer(clb.Handle);
            clb.ForeColor = StyleManager.CurrentStyle.FieldForeColor;
            clb.BackColor = StyleManager.CurrentStyle.PaneBackColor;
            clb.BorderStyle = BorderStyle.Fixed3D;

            return menu;
        }
    }
}
