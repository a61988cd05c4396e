/*
 * A docking pane that lists industry jobs in an ObjectListView and shows summary figures, fed by a
 * presenter and its view model. The constructor sets up icon lookup, remaining-time text, styling,
 * search filtering and cell coloring. Data binding waits until OnShown, when BindModel ties the
 * JobList and EmptyListMessage properties and the summary boxes to view model properties. Setting
 * JobList replaces every row through SetRoots, while the view model's JobUpdated event redraws one
 * row at a time.
 */
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry
{
    public partial class JobsPane : DockContent
    {
        readonly JobsPresenter _presenter;
        readonly JobsViewModel _vm;
        /// <summary>
        /// Built once from AppState.Get.DataFolder. Icons are read from this folder plus IconKey
        /// plus "_64.png".
        /// </summary>
        readonly static string IconTypesPath = AppState.Get.DataFolder + @"Media/Types/";
        /// <summary>
        /// The last list handed to SetRoots, returned by the JobList getter. It is null until the
        /// first assignment.
        /// </summary>
        List<IndustryJobModel> _rootNodes;


        /// <summary>
        /// Appends the presenter's suffix to the base string the dock layout saves for this pane.
        /// </summary>
        protected override string GetPersistString() => base.GetPersistString() + _presenter.GetPersistSuffix();



        /// <summary>
        /// Builds the designer controls. The internal constructor chains here, so every control
        /// exists before it is configured.
        /// </summary>
        JobsPane()
        {
            InitializeComponent();
        }
        internal JobsPane(JobsPresenter presenter, string tabText) : this()
        {
            _presenter = presenter;
            _vm = presenter.ViewModel;

            // Window.
            TabText = tabText;
            // The designer leaves this checkbox hidden; it is shown only when the data source is a
            // corporation.
            if (_presenter._dataSource == DataSourceEnum.Corporation)
            {
                forceEsiCheck.Visible = true;
            }

            jobsTreeListView.AllowColumnReorder = true;
            jobsTreeListView.TintSortColumn = true;
            jobsTreeListView.RowHeight = 40;

            // Returns an index into SmallImageList, or null for no icon. It checks in order: the
            // index cached on the model, an image another row already loaded under the same key,
            // then the icon file on disk. A file found on disk is added under its key, and the
            // next call caches its index through the IndexOfKey branch. A missing file is reported
            // to the presenter, and HasIcon is cleared so later calls return null at once.
            olvItemNameColumn.ImageGetter = delegate (object rowObject)
            {
                var agent = (rowObject as IndustryJobModel);
                if (agent == null) return null;
                if (!agent.HasIcon) return null;
                if (agent.IconIndex >= 0) return agent.IconIndex;

                var il = jobsTreeListView.SmallImageList;
                int i = il.Images.IndexOfKey(agent.IconKey);
                if (i >= 0)
                {
                    agent.IconIndex = i;
                    return i;
                }

                string iconPath = IconTypesPath + agent.IconKey + "_64.png";
                if (File.Exists(iconPath))
                {
                    il.Images.Add(agent.IconKey, Image.FromFile(iconPath));
                    i = il.Images.IndexOfKey(agent.IconKey);
                    return i;
                }
                else
                {
                    _presenter.SignalMissingIcon(agent);
                    agent.HasIcon = false;
                    return null;
                }
            };

            // Turns the CompletesIn TimeSpan into text. Any non-TimeSpan value gives null. A
            // negative span reads "Ready for Delivery", and the model's Finished and Cancelled
            // values must match exactly to get their labels. Any other span uses the default
            // format, so 1 day 2 h 3 min 4 s shows as "1.02:03:04".
            olvFinishesColumn.AspectToStringConverter = delegate (object x)
            {
                TimeSpan ts;
                if (x is TimeSpan)
                    ts = (TimeSpan)x;
                else
                    return null;

                if (ts < TimeSpan.Zero)
                {
                    return "Ready for Delivery";
                }
                if (ts == IndustryJobModel.Finished)
                {
                    return "Finished";
                }
                if (ts == IndustryJobModel.Cancelled)
                {
                    return "Cancelled";
                }
                return ts.ToString();
            };

            SetStyle(StyleManager.Get.CurrentStyleTable);


            searchBox.TextChanged += SearchBox_TextChanged;
            searchBox.KeyDown += SearchBox_KeyDown;
            searchBox.AutoSize = true;


            jobsTreeListView.UseCellFormatEvents = true;
            jobsTreeListView.FormatCell += JobsTreeListView_FormatCell;

            // Groups the Completes In values when the column filter menu is built.
            olvFinishesColumn.ClusteringStrategy = new JobTimeClusteringStrategy();
            jobsTreeListView.SetPrimaryColumn(olvActivityColumn);

            // Column widths, order and visibility are kept in jobsTable.json in the config folder.
            jobsTreeListView.SetColumnStateConfigFile(AppState.Get.ConfigFolder + "jobsTable.json");
        }


        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Binding runs on show rather than in the constructor, so the list and summary boxes
            // are first filled from the view model here.
            BindModel(_vm);
        }

        private void JobsTreeListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Model is not IndustryJobModel job)
                return;

            // Only the Sec column is colored, using the job's own security color; other cells keep
            // the list style.
            if (e.Column == olvSecurityColumn)
                e.SubItem.ForeColor = job.SecurityColor;
        }

        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape empties the box, which fires TextChanged and drops the search filter. The key
            // is then marked handled so it goes no further.
            if (e.KeyCode == Keys.Escape)
            {
                searchBox.Text = null;
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            // Every edit rebuilds a single Contains filter from the whole box text. It is applied
            // as an extra filter on top of any column filters.
            jobsTreeListView.AdditionalFilter = TextMatchFilter.Contains(jobsTreeListView, [searchBox.Text]);
        }

        private void LocationsTreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
        {
            jobsTreeListView.AutoResizeColumns();
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;

            style.ObjectListViewStyle(jobsTreeListView, false);
            style.Checkbox(forceEsiCheck, false);
            style.Button(refreshJobsButton);
            style.InputField(searchBox);
            style.Label(lastModifiedLabel);
            style.Field(lastModified);
            style.Label(expiresLabel);
            style.Field(expires);
            style.Label(activeJobsLabel);
            style.Field(activeJobsValue);
            style.Label(completed7dLabel);
            style.Field(completed7dValue);
            style.Label(completed30dLabel);
            style.Field(completed30dValue);
            style.Label(pendingDeliveryLabel);
            style.Field(pendingDeliveryValue);
            style.Label(jobCost7dLabel);
            style.Field(jobCost7dValue);
            style.Label(jobCost30dLabel);
            style.Field(jobCost30dValue);
        }

        /// <summary>
        /// Binds listview & textbox to class
        /// </summary>
        private void BindModel(JobsViewModel vm)
        {
            // Assigning JobList through this binding is what routes each new list from the view
            // model into SetRoots.
            this.Bind("EmptyListMessage", vm, "EmptyListMessage", true, null, null, false);
            jobsTreeListView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);
            this.Bind("JobList", vm, "JobList", true, null, null, false);

            // A changed job is redrawn in place instead of reloading the whole list.
            vm.JobUpdated += Vm_JobUpdated;


            forceEsiCheck.Bind("Checked", vm, "ForceEsiSync", false, null, null, true);
            // "#,0" groups thousands with no decimals, so 1234 shows as "1,234"; the cost fields
            // below use "#,0.00", so 1234.5 shows as "1,234.50".
            activeJobsValue.Bind("Text", vm, "ActiveJobs", true, "#,0", null, false);
            completed7dValue.Bind("Text", vm, "JobsCompleted7Days", true, "#,0", null, false);
            completed30dValue.Bind("Text", vm, "JobsCompleted30Days", true, "#,0", null, false);
            pendingDeliveryValue.Bind("Text", vm, "PendingDelivery", true, "#,0", null, false);

            jobCost7dValue.Bind("Text", vm, "JobCosts7Days", true, "#,0.00", null, false);
            jobCost30dValue.Bind("Text", vm, "JobCosts30Days", true, "#,0.00", null, false);
            lastModified.Bind("Text", vm, "EsiLastUpdated", false, null, null, false);
            expires.Bind("Text", vm, "EsiExpires", false, null, null, false);
        }

        private void Vm_JobUpdated(IndustryJobModel model)
        {
            jobsTreeListView.RefreshObject(model);
        }

        /// <summary>
        /// Message to display when the list is empty
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get { return jobsTreeListView.EmptyListMsg; }
            set { jobsTreeListView.EmptyListMsg = value; }
        }

        ///// Gets or sets the roots of the tree
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IndustryJobModel> JobList
        {
            get { return _rootNodes; }
            set { SetRoots(value); }
        }
        private void SetRoots(List<IndustryJobModel> roots)
        {
            jobsTreeListView.SuspendLayout();
            // When rows exist, the selection is cleared and the view scrolled to the top before
            // the old objects are removed.
            if (jobsTreeListView.Items.Count > 0)
            {
                jobsTreeListView.SelectedIndex = -1;
                jobsTreeListView.EnsureVisible(0);
            }
            jobsTreeListView.ClearObjects();

            _rootNodes = roots;

            // Column filters are reset, so a new list never opens filtered by choices made for the
            // old one.
            jobsTreeListView.ResetColumnFiltering();
            jobsTreeListView.SetObjects(roots);
            // Newest end date comes first; start date, also descending, is the secondary sort key.
            jobsTreeListView.Sort(olvEndDateColumn, SortOrder.Descending);
            jobsTreeListView.SecondarySortOrder = SortOrder.Descending;
            jobsTreeListView.SecondarySortColumn = olvStartDateColumn;
            jobsTreeListView.AutoResizeColumns();
            jobsTreeListView.ResumeLayout();
        }

        private async void RefreshButton_Click(object sender, EventArgs e)
        {
            // Each attempt disables the button, and the finally block re-enables it whether the
            // attempt succeeded or not. Only EsiException is caught: the user may retry, which
            // loops, or give up, which breaks. Any other exception is not caught here.
            while (true)
            {
                try
                {
                    refreshJobsButton.Enabled = false;
                    await _presenter.UpdateJobs();
                    break;
                }
                catch (EsiException ex)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                    {
                        continue;
                    }
                    break;
                }
                finally
                {
                    refreshJobsButton.Enabled = true;
                }
            }
        }
    }
}
