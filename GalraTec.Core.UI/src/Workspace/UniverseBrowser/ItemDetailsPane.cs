/*
 * Docked pane that shows the selected item type: a header with its id, name and image, a
 * Description tab, an Attributes tab hosting an AttributesUC built on the same view model, and a
 * Details tab. The public constructor runs the designer setup first, then adds the attributes
 * control, applies the current style and binds the header and description to the presenter's
 * ItemDetailsViewModel, so later property changes there reach the pane.
 */
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.UniverseBrowser.UserControls;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.UniverseBrowser
{
    public partial class ItemDetailsPane : DockContent
    {
        UniversePresenter presenter;
        readonly AttributesUC _attributesView;

        /// <summary>
        /// Private, so outside code always builds the pane with a presenter; the public constructor
        /// chains here so every designer control exists before it is touched.
        /// </summary>
        private ItemDetailsPane()
        {
            InitializeComponent();
        }

        public ItemDetailsPane(UniversePresenter presenter) : this()
        {
            this.presenter = presenter;

            _attributesView = new AttributesUC(presenter.ItemViewModel);
            attributesPage.Controls.Add(_attributesView);
            _attributesView.Dock = DockStyle.Fill;

            SetStyle(Style.StyleManager.Get.CurrentStyleTable);
            BindModel(presenter.ItemViewModel);
        }

        void SetStyle(Style.StyleTable style)
        {
            BackColor = style.PaneBackColor;
            tabHost.ForeColor = style.TabForeColor;
            tabHost.Font = style.TabFont;

            tabHost.HotColor = style.TabHotColor;
            tabHost.ActiveColor = style.TabSelectedColor;
            tabHost.SelectedTextColor = style.ForeColor;
            tabHost.BackTabColor = style.TabPageBackColor;
            tabHost.HorizontalLineColor = style.TabSelectedColor;
            tabHost.TextColor = style.ForeColor;
            tabHost.BorderColor = style.PaneBackColor;
            tabHost.HeaderColor = style.PaneBackColor;

            titleTypeId.ForeColor = style.TitlePreambleForeColor;
            titleTypeName.ForeColor = style.TitleForeColor;

            style.Field(descLabel);
        }

        void BindModel(ItemDetailsViewModel vm)
        {
            // Property names are passed as strings and have to match the names
            // ItemDetailsViewModel raises in NotifyPropertyChanged.
            titleTypeId.Bind("Text", vm, "TypeId", false);
            titleTypeName.Bind("Text", vm, "Name", false);
            titleTypeImage.Bind("Image", vm, "TypeImage", true);

            descLabel.Bind("Text", vm, "Description", false);
        }

        
    }
}
