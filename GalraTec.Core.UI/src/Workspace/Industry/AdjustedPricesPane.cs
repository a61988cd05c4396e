/*
 * Shows market price models in a dockable pane as a list you can filter and sort, along with the
 * time the price data was last updated, its expiry time, and a button that downloads fresh prices.
 * The constructor binds to the view model that the presenter supplies. When the view model's list
 * is replaced, the whole list view reloads; when its per-row event fires, only that row is
 * redrawn. The type column's image getter looks up row icons only when a row is drawn, keeps them
 * in the view model's image list, and passes any type it can't resolve to the presenter for a
 * background download. The search box filters rows by substring, and Escape clears it.
 */
using System.ComponentModel;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry;
using BrightIdeasSoftware;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry
{
    public partial class AdjustedPricesPane : DockContent
    {
        private readonly AdjustedPricesPresenter _presenter;
        private readonly AdjustedPricesViewModel _vm;
        /// <summary>
        /// Set only by SetRoots, so it stays null until the first list arrives through
        /// FacilityList.
        /// </summary>
        private List<MarketPriceModel> _modelList = null!;

        /// <summary>
        /// Reading the list view's Handle creates its native window, so the dark theme has a window
        /// to apply to.
        /// </summary>
        private AdjustedPricesPane()
        {
            InitializeComponent();
            DarkModeSupport.SetDarkModeExplorer(modelListView.Handle);
        }

        internal AdjustedPricesPane(AdjustedPricesPresenter presenter) : this()
        {
            _presenter = presenter;
            _vm = presenter.ViewModel;

            // Force creation of the handle before binding (made directly on Mono, whose WinForms has
            // no CreateControl(bool)).
            var createControl = GetType().GetMethod("CreateControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (createControl != null) createControl.Invoke(this, new object[] { true }); else CreateHandle();

            modelListView.AllowColumnReorder = true;
            modelListView.TintSortColumn = true;

            // Looks for an icon in this order: the IconIndex cached on the model, an image already
            // in the shared list under the type id key, the model's own Icon, then a file on disk.
            // For TypeId 34 the key is "34" and the file is IconTypesPath + "34_64.png". Each hit
            // stores the index on the model, so later repaints take the first branch.
            olvTypeColumn.ImageGetter = delegate (object rowObject)
            {
                MarketPriceModel model = (rowObject as MarketPriceModel)!;
                if (model is null) return null!;
                // HasIcon false means the type has already been reported missing, so the lookup
                // and download request aren't repeated until the presenter sets it back to true.
                if (!model.HasIcon) return null!;

                if (model.IconIndex >= 0)
                {
                    return model.IconIndex;
                }
                else
                {
                    ImageList iconList = modelListView.SmallImageList;
                    int ix = iconList.Images.IndexOfKey(model.TypeId.ToString());
                    if (ix >= 0)
                    {
                        model.IconIndex = ix;
                        return ix;
                    }
                    else if (model.Icon is not null)
                    {
                        iconList.Images.Add(model.TypeId.ToString(), model.Icon);
                        model.IconIndex = iconList.Images.IndexOfKey(model.TypeId.ToString());
                        // Returns the Image itself rather than its new index; an ObjectListView
                        // image getter accepts an image, a key or an index.
                        return model.Icon;
                    }
                    else
                    {
                        string typeIconPath = IconTypesPath + model.TypeId.ToString() + "_64.png";
                        if (File.Exists(typeIconPath))
                        {
                            iconList.Images.Add(model.TypeId.ToString(), Image.FromFile(typeIconPath));
                            model.IconIndex = iconList.Images.IndexOfKey(model.TypeId.ToString());
                            return model.IconIndex;
                        }
                    }
                }
                // Nothing was found: queue the type for background download, mark it so this path
                // isn't rerun on every repaint, and show image 0 meanwhile.
                _presenter.SignalMissingIcon(model);
                model.HasIcon = false;
                return 0;
            };

            var ui = StyleManager.Get.CurrentStyleTable;
            SetStyle(ui);

            BindModel(_vm);

            searchBox.TextChanged += SearchBox_TextChanged;
            searchBox.KeyDown += SearchBox_KeyDown;

            searchBox.AutoSize = true;
        }

        private void SearchBox_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Clearing the text raises TextChanged, which rebuilds the filter from the now
                // empty box; suppressing the key keeps Escape from going further.
                searchBox.Text = null;
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void SearchBox_TextChanged(object? sender, EventArgs e)
        {
            // A new substring filter is built on every text change and replaces the previous one.
            var textMatchFilter = TextMatchFilter.Contains(modelListView, searchBox.Text);
            modelListView.ModelFilter = textMatchFilter;
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;

            style.ObjectListViewStyle(modelListView, false);
            style.Button(refreshButton);
            style.InputField(searchBox);

            style.Label(lastModifiedLabel);
            style.Field(lastModified);
            style.Label(expiresLabel);
            style.Field(expires);
        }

        private void BindModel(AdjustedPricesViewModel vm)
        {
            // Ties the text shown over the empty list to the view model's message, which the
            // presenter changes while loading or updating.
            this.Bind(nameof(EmptyListMessage), vm, nameof(vm.EmptyListMessage), true);
            this.modelListView.Bind(nameof(modelListView.SmallImageList), vm, nameof(vm.SmallIcons), true);

            // FacilityList is the target for the view model's ModelList, so each new list goes
            // through SetRoots.
            this.Bind(nameof(FacilityList), vm, nameof(vm.ModelList), true);
            vm.ModelUpdated += Vm_FacilityUpdated;

            lastModified.Bind(nameof(lastModified.Text), vm, nameof(vm.EsiLastUpdated), false);
            expires.Bind(nameof(expires.Text), vm, nameof(vm.EsiExpires), false);
        }

        /// <summary>
        /// Raised after a missing icon has been downloaded; refreshing just this row reruns the
        /// image getter for the model.
        /// </summary>
        private void Vm_FacilityUpdated(MarketPriceModel model)
        {
            modelListView.RefreshObject(model);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get { return modelListView.EmptyListMsg; }
            set { modelListView.EmptyListMsg = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketPriceModel> FacilityList
        {
            get { return _modelList; }
            set
            {
                SetRoots(value);
            }
        }

        /// <summary>
        /// Clears column filters before loading the new objects, then sorts by type and resizes
        /// columns to the new content, with layout suspended throughout.
        /// </summary>
        private void SetRoots(List<MarketPriceModel> models)
        {
            modelListView.SuspendLayout();

            _modelList = models;

            modelListView.ResetColumnFiltering();
            modelListView.SetObjects(models);

            modelListView.Sort(olvTypeColumn, SortOrder.Ascending);
            modelListView.AutoResizeColumns();

            modelListView.ResumeLayout();
        }

        /// <summary>
        /// Keeps retrying while the user answers Retry in the error box. Each pass disables the
        /// button again, and finally re-enables it after success, failure or before a retry.
        /// Exceptions other than EsiException are not caught here.
        /// </summary>
        private async void RefreshButton_Click(object? sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    refreshButton.Enabled = false;
                    await _presenter.UpdateCostIndex();

                }
                catch (EsiSharp.EsiException ex)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                        continue;
                }
                finally
                {
                    refreshButton.Enabled = true;
                }
                // Reached after success, or after any answer other than Retry.
                break;
            }
        }

        /// <summary>
        /// Folder searched for "&lt;typeId&gt;_64.png" files when a type has no image yet.
        /// </summary>
        private static readonly string IconTypesPath = AppState.Get.DataFolder + "Media/Types/";

    }
}
