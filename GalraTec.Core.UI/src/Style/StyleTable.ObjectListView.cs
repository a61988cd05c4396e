using BrightIdeasSoftware;

namespace GalraTec.Core.UI.Style {
    internal partial class StyleTable {
        /// <summary>
        /// The dark list look shared by every ObjectListView. keepColorWhenUnfocused keeps the
        /// selection in SelectedBackColor while the list has no focus; header false leaves the
        /// list's own header style in place.
        /// </summary>
        internal void ObjectListViewStyle(ObjectListView listView, bool keepColorWhenUnfocused = false, bool header = true) {
            listView.BackColor = ListViewBackColor;
            listView.ForeColor = ListViewForeColor;
            listView.Font = ListViewFont;
            if (header) {
                listView.HeaderFormatStyle = ListViewHeaderFormatStyle;
            }
            listView.HotItemStyle = ListViewHotItemStyle;
            listView.UseHotItem = true;
            listView.SelectedBackColor = SelectedBackColor;
            listView.UnfocusedSelectedBackColor = keepColorWhenUnfocused ? SelectedBackColor : UnfocusedSelectedBackColor;
            listView.UnfocusedSelectedForeColor = ListViewForeColor;
            listView.UseCustomSelectionColors = true;
        }
    }
}
