/*
 * Shows system cost index rows in an ObjectListView, with a search box that filters them and a
 * button that asks the presenter to refresh the data. The constructor sets up the column getters,
 * styling and bindings to the presenter's view model. After that, the view model pushes the list,
 * icon list, empty-list message and timestamps into the pane, and its FacilityUpdated event
 * redraws single rows. The refresh handler keeps the button disabled during each update attempt
 * and tries again for as long as the user picks Retry after an ESI error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;
using Control = System.Windows.Forms.Control;
using Image = System.Drawing.Image;

namespace GalraTec.Core.UI.Workspace.Industry
{
    public partial class CostIndexPane : DockContent
    {
        /// <summary>
        /// Icon files are looked up as this folder plus TypeId plus "_64.png", so type 34 resolves
        /// to DataFolder + "Media/Types/34_64.png".
        /// </summary>
        private static readonly string IconTypesPath = AppState.Get.DataFolder + "Media/Types/";

        private readonly CostIndexPresenter _presenter;
        private readonly CostIndexViewModel _vm;

        #region Constructors

        /// <summary>
        /// Only builds the designer controls; the internal constructor chains here so every control
        /// exists before its columns and events are configured.
        /// </summary>
        private CostIndexPane()
        {
            InitializeComponent();
        }

        internal CostIndexPane(CostIndexPresenter presenter)
            : this()
        {
            _presenter = presenter;
            _vm = presenter.ViewModel;

            costIndexListView.AllowColumnReorder = true;
            costIndexListView.TintSortColumn = true;

            // Looks for an icon in this order: the index already cached on the model, then an
            // image-list entry keyed by TypeId, then the model's own Icon (added under that key),
            // then the PNG on disk. When none is found, HasIcon is set to false so later calls
            // stop at the HasIcon check.
            olvResearchMETaxColumn.ImageGetter = delegate(object rowObject)
            {
                var model = rowObject as FacilityModel;
                if (model == null) return null;
                if (!model.HasIcon) return null;
                if (model.IconIndex >= 0) return model.IconIndex;
                var imageList = costIndexListView.SmallImageList;
                var iconIndex = imageList.Images.IndexOfKey(model.TypeId.ToString());
                if (iconIndex >= 0)
                {
                    model.IconIndex = iconIndex;
                    return iconIndex;
                }

                if (model.Icon != null)
                {
                    imageList.Images.Add(model.TypeId.ToString(), model.Icon);
                    model.IconIndex = imageList.Images.IndexOfKey(model.TypeId.ToString());
                    return model.Icon;
                }
                var path = IconTypesPath + model.TypeId + "_64.png";
                if (File.Exists(path))
                {
                    imageList.Images.Add(model.TypeId.ToString(), Image.FromFile(path));
                    model.IconIndex = imageList.Images.IndexOfKey(model.TypeId.ToString());
                    return model.IconIndex;
                }
                model.HasIcon = false;
                return 0;
            };

            // Avg. Index is the plain mean of the six tax rates; for example 0.03, 0.01, 0.02,
            // 0.02, 0.04 and 0.00 sum to 0.12, and 0.12 / 6 = 0.02, which the "{0:P}" format shows
            // as about 2%. Rows that are not CostIndexModel get null.
            olvRankColumn.AspectGetter = delegate(object rowObject)
            {
                var model = rowObject as CostIndexModel;
                return model == null
                            ? null
                            : (model.TaxManufacturing + model.TaxCopying + model.TaxResearchTE + model.TaxResearchME + model.TaxInvention + model.TaxReaction)/6;
            };

            SetStyle(StyleManager.Get.CurrentStyleTable);
            BindModel(_vm);

            searchBox.TextChanged += SearchBox_TextChanged;
            searchBox.KeyDown += SearchBox_KeyDown;

            searchBox.AutoSize = true;

            // FormatCell only fires while UseCellFormatEvents is true; the handler uses it to
            // colour the security cell with the model's SecurityColor.
            costIndexListView.UseCellFormatEvents = true;
            costIndexListView.FormatCell += FacilitiesListView_FormatCell;
            // Supplies the groups offered in the security column's filter menu, which the designer
            // enables through UseFiltering.
            olvSecurityColumn.ClusteringStrategy = new SystemSecurityClusteringStrategy();
        }

        #endregion

        private void FacilitiesListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            var model = e.Model as CostIndexModel;
            if (model == null)
                return;

            if (e.Column == olvSecurityColumn)
            {
                e.SubItem.ForeColor = model.SecurityColor;
                return;
            }
        }

        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Clearing the text raises TextChanged, which rebuilds the filter from the
                // now-empty box.
                searchBox.Text = null;
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }


        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            // The filter is rebuilt on every text change and matches the text anywhere in the
            // list's columns.
            costIndexListView.ModelFilter = TextMatchFilter.Contains(costIndexListView, searchBox.Text);
        }

        private void SetStyle(StyleTable style)
        {
            this.BackColor = style.PaneBackColor;

            style.ObjectListViewStyle(costIndexListView, false);
            style.Button(refreshButton);
            style.InputField(searchBox);

            style.Label(lastModifiedLabel);
            style.Field(lastModified);

            style.Label(expiresLabel);
            style.Field(expires);
        }

        private void BindModel(CostIndexViewModel vm)
        {
            // Property names are passed as strings, so they must match the properties on this pane
            // and on the view model exactly.
            this.Bind("EmptyListMessage", vm, "EmptyListMessage");
            costIndexListView.Bind("SmallImageList", vm, "SmallIcons");
            this.Bind("FacilityList", vm, "FacilityList");
            vm.FacilityUpdated += Vm_FacilityUpdated;
            lastModified.Bind("Text", vm, "EsiLastUpdated", false);
            expires.Bind("Text", vm, "EsiExpires", false);
        }

        private void Vm_FacilityUpdated(CostIndexModel model)
        {
            // Redraws just this model's row in place instead of reloading the whole list.
            costIndexListView.RefreshObject(model);
        }

        /// <summary>
        /// Hidden keeps the designer from writing this runtime value into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get { return costIndexListView.EmptyListMsg; }
            set { costIndexListView.EmptyListMsg = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<CostIndexModel> FacilityList
        {
            get { return _modelList; }
            set { SetRoots(value); }
        }

        private List<CostIndexModel> _modelList;

        /// <summary>
        /// Order matters here: column filters are reset before the new objects are loaded, then the
        /// rows are sorted by region ascending and the columns resized to the new content.
        /// </summary>
        private void SetRoots(List<CostIndexModel> models)
        {
            costIndexListView.SuspendLayout();

            _modelList = models;

            costIndexListView.ResetColumnFiltering();
            costIndexListView.SetObjects(models);

            costIndexListView.Sort(olvRegionColumn, SortOrder.Ascending);
            costIndexListView.AutoResizeColumns();

            costIndexListView.ResumeLayout();
        }

        private void locationsTreeListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Column == olvSecurityColumn)
            {
                var data = e.Model as CostIndexModel;
                if (data == null) return;

                e.SubItem.ForeColor = data.SecurityColor;
            }
        }

        private void locationsTreeListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            e.UseCellFormatEvents = e.Item.Text != null;
        }

        private async void RefreshButton_Click(object sender, EventArgs e)
        {
            // The finally block re-enables the button after every attempt, including one that ends
            // in Retry. The loop exits when the update succeeds or when the user picks anything
            // other than Retry.
            while (true)
            {
                try
                {
                    refreshButton.Enabled = false;
                    await _presenter.UpdateCostIndex();
                    break;
                }
                catch (EsiSharp.EsiException ex)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                        continue;
                    break;
                }
                finally
                {
                    refreshButton.Enabled = true;
                }
            }
        }

    }
}
