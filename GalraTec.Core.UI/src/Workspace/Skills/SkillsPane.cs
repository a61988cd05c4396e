/*
 * Dockable pane that shows a character's skills as an expandable tree and the training queue as a
 * flat list, both fed from a SkillsViewModel reached through the presenter. The constructor wires
 * the icon and duration formatters and applies the current style. Binding waits until the pane is
 * shown, and from then on new lists arrive through the Skills and SellOrders property setters.
 * Each setter resets filtering and selection, installs the list and re-sorts. The update button
 * and filter combo call the presenter asynchronously and offer a retry dialog when an EsiException
 * is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Skills
{
	public partial class SkillsPane : DockContent
	{
		private SkillsPresenter _presenter;

		/// <summary>
		/// Static, so it is built once from the data folder; icon files inside it are looked up as
		/// "&lt;TypeId&gt;_64.png".
		/// </summary>
		private static readonly string IconTypesPath = AppState.Get.DataFolder + @"Media/Types/";

		/// <summary>
		/// Set to -1 by SetSkills when an empty or null skill list arrives; nothing else in this
		/// class changes it.
		/// </summary>
		private int _currentCharId;
		private List<SkillTreeNode> _skills;
		private List<SkillQueueNode> _queue;

		private SkillsPane()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Chains to the private constructor first so the designer controls exist before the
		/// delegates below reference columns and views.
		/// </summary>
		internal SkillsPane(SkillsPresenter presenter) : this()
		{
			_presenter = presenter;

			// Icon lookup order: the index cached on the node, then an image-list entry keyed by
			// the type id, then the node's own Icon, then a file on disk. If every source fails,
			// HasIcon is cleared, so later calls for that node return null at once.
			skillsNameColumn.ImageGetter =
				delegate(Object rowObject)
				{
					if (rowObject == null) return null;
					SkillTreeNode node = (SkillTreeNode)rowObject;

					if (node.HasIcon == false) return null;

					if (node.iconIndex >= 0) { return node.iconIndex; }

					ImageList list = skillsTreeView.SmallImageList;
					string typeIdStr = node.TypeId.ToString();

					// IndexOfKey returns -1 when the key is absent, which sends the lookup on to
					// the next source.
					int index = list.Images.IndexOfKey(typeIdStr);
					if (index >= 0)
					{
						node.iconIndex = index;
						return index;
					}

					if (node.Icon != null)
					{
						list.Images.Add(typeIdStr, node.Icon);
						node.iconIndex = list.Images.IndexOfKey(typeIdStr);
						return node.Icon;
					}

					// For example, TypeId 3300 is looked up as IconTypesPath + "3300_64.png".
					string path = IconTypesPath + typeIdStr + @"_64.png";
					if (File.Exists(path))
					{
						list.Images.Add(typeIdStr, Image.FromFile(path));
						node.iconIndex = list.Images.IndexOfKey(typeIdStr);
						return node.iconIndex;
					}

					// Records the miss so the file system is not probed again for this node on
					// later repaints.
					node.HasIcon = false;
					return null;
				};

			// Formatter for the "Starts In" column. MinValue and MaxValue are sentinels. MinValue
			// is itself negative, so its test must come before the general negative test or
			// finished rows would read "Running". Examples: 45m10s gives "45m 10s", 5h3m gives "5h
			// 3m", 3d4h gives "3d 4h", and 12 days gives "12d".
			AspectToStringConverterDelegate timeFormatter =
				delegate(Object data)
				{
					if (data == null) return null;
					TimeSpan input = (TimeSpan)data;

					if (input == TimeSpan.MinValue) return "Finished";
					if (input == TimeSpan.MaxValue) return "Paused";
					if (input < TimeSpan.Zero) return "Running";
					if (input.TotalHours < 1) return input.ToString(@"m\m\ s\s");
					if (input.TotalDays < 1) return input.ToString(@"h\h\ m\m");
					if (input.TotalDays < 10) return input.ToString(@"d\d\ h\h");
					return input.ToString(@"d\d");
				};

			sqStartDateColumn.AspectToStringConverter = timeFormatter;

			sqEndDateColumn.AspectToStringConverter =
				delegate(Object data)
				{
					if (data == null) return null;
					TimeSpan input = (TimeSpan)data;

					if (input < TimeSpan.Zero) return null;
					if (input.TotalHours < 1) return input.ToString(@"m\m\ s\s");
					if (input.TotalDays < 1) return input.ToString(@"h\h\ m\m");
					if (input.TotalDays < 3) return input.ToString(@"d\d\ h\h\ m\m");
					return input.ToString(@"d\d\ h\h");
				};

			skillqueueListView.RowHeight = 32;

			SetStyle(StyleManager.Get.CurrentStyleTable);
		}
		/// <summary>
		/// The view model is bound here, once the pane is shown, rather than in the constructor.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			BindModel(_presenter.SkillsViewModel);
		}

		/// <summary>
		/// Copies the style table's colours and fonts onto the tab host, then hands each field,
		/// label, button and combo to the table's helpers.
		/// </summary>
		private void SetStyle(StyleTable style)
		{
			this.BackColor = style.PaneBackColor;

			this.tabHost.ForeColor = style.TabForeColor;
			this.tabHost.Font = style.TabFont;
			this.tabHost.HotColor = style.TabHotColor;
			this.tabHost.ActiveColor = style.TabSelectedColor;
			this.tabHost.SelectedTextColor = style.ForeColor;
			this.tabHost.BackTabColor = style.TabPageBackColor;
			this.tabHost.HorizontalLineColor = style.TabSelectedColor;
			this.tabHost.TextColor = style.ForeColor;
			this.tabHost.BorderColor = style.PaneBackColor;
			this.tabHost.HeaderColor = style.PaneBackColor;

			style.TreeListViewStyle(this.skillsTreeView, true);
			style.ObjectListViewStyle(this.skillqueueListView, true);

			style.Label(totalSpLabel);
			style.Field(totalSpValue);
			style.Label(unassignedSpLabel);
			style.Field(unassignedSpValue);
			style.Label(assignedLabel);
			style.Field(assignedValue);
			style.Label(maxSpLabel);
			style.Field(maxSpValue);
			style.Label(spProgressLabel);
			style.Field(spProgressValue);
			style.Label(maxLevelsLabel);
			style.Field(levelsMaxValue);
			style.Label(levelsTrainedLabel);
			style.Field(levelsTrainedValue);
			style.Label(levelProgressLabel);
			style.Field(levelProgressValue);
			style.Label(skillsTotalLabel);
			style.Field(skillsTotalValue);
			style.Label(skillsOwnedLabel);
			style.Field(skillsOwnedValue);
			style.Label(skillsProgressLabel);
			style.Field(skillsProgressValue);
			style.Label(queueSizeLabel);
			style.Field(queueSizeValue);
			style.Label(queueLengthLabel);
			style.Field(queueLengthValue);
			style.Label(queueSpeedLabel);
			style.Field(queueSpeedValue);
			style.Button(updateButton);
			style.Label(lastModifiedLabel);
			style.Field(lastModified);
			style.Label(expiresLabel);
			style.Field(expires);
			style.Field(skillsSearchBox);
			style.Button(expandButton);
			style.Button(collapseButton);
			style.Combo(skillFilterCombo);
		}

		private void BindModel(SkillsViewModel vm)
		{
			// The tree's navigation delegates are set before the Skills binding installs roots, so
			// expandability can be queried as soon as rows appear.
			skillsTreeView.CanExpandGetter = delegate(Object x)
			{ return ((SkillTreeNode)x).HasChildren; };

			skillsTreeView.ChildrenGetter = delegate(Object x)
			{ return ((SkillTreeNode)x).Children; };

			// "#,#" adds group separators, so 1234567 shows as "1,234,567" in a comma-grouping
			// culture. A value of zero shows as an empty string. "P" shows 0.4567 as about "45.67
			// %".
			BindingExtensions.Bind(totalSpValue, "Text", vm, "TotalSkillpoints", true, "#,#", null, false);
			BindingExtensions.Bind(unassignedSpValue, "Text", vm, "UnassignedSkillpoints", true, "#,#", null, false);
			BindingExtensions.Bind(assignedValue, "Text", vm, "AssignedSkillpoints", true, "#,#", null, false);
			BindingExtensions.Bind(maxSpValue, "Text", vm, "MaxSkillpoints", true, "#,#", null, false);
			BindingExtensions.Bind(spProgressValue, "Text", vm, "TrainingProgress", true, "P", null, false);
			BindingExtensions.Bind(levelsMaxValue, "Text", vm, "MaxLevels", true, "#,#", null, false);
			BindingExtensions.Bind(levelsTrainedValue, "Text", vm, "LevelsTrained", true, "#,#", null, false);
			BindingExtensions.Bind(levelProgressValue, "Text", vm, "LevelProgress", true, "P", null, false);
			BindingExtensions.Bind(skillsTotalValue, "Text", vm, "MaxSkills", true, "#,#", null, false);
			BindingExtensions.Bind(skillsOwnedValue, "Text", vm, "SkillsOwned", true, "#,#", null, false);
			BindingExtensions.Bind(skillsProgressValue, "Text", vm, "SkillsProgress", true, "P", null, false);
			BindingExtensions.Bind(queueSizeValue, "Text", vm, "QueueSize", true, "#,#", null, false);
			// A TimeSpan custom format: 2 days, 3 hours and 15 minutes shows as "2d 3h 15m".
			BindingExtensions.Bind(queueLengthValue, "Text", vm, "QueueLength", true, @"d\d\ h\h\ m\m", null, false);
			BindingExtensions.Bind(queueSpeedValue, "Text", vm, "QueueSpeed", true, "#.0", null, false);  // SP/min, one decimal
			BindingExtensions.Bind(lastModified, "Text", vm, "EsiLastUpdated", false, null, null, false);
			BindingExtensions.Bind(expires, "Text", vm, "EsiExpires", false, null, null, false);
			BindingExtensions.Bind(skillsTreeView, "EmptyListMsg", vm, "EmptyListMessage", true, null, null, false);

			// Both views use the view model's Icons image list. Images that the tree's ImageGetter
			// adds are therefore also in the list the queue view draws from.
			BindingExtensions.Bind(skillsTreeView, "SmallImageList", vm, "Icons", true, null, null, false);
			// Binding to the pane's own property routes each new skill list through SetSkills.
			BindingExtensions.Bind(this, "Skills", vm, "Skills", true, null, null, false);

			BindingExtensions.Bind(skillqueueListView, "EmptyListMsg", vm, "EmptyQueueMessage", true, null, null, false);

			BindingExtensions.Bind(skillqueueListView, "SmallImageList", vm, "Icons", true, null, null, false);
			// The queue list is bound to the property named SellOrders, which carries
			// SkillQueueNode items.
			BindingExtensions.Bind(this, "SellOrders", vm, "SkillQueue", true, null, null, false);

			skillsSearchBox.TextChanged += SkillsSearchBox_TextChanged;
			skillsSearchBox.KeyDown += SkillsSearchBox_KeyDown;
			skillsSearchBox.AutoSize = true;


			// The combo displays each option's Value and hands its Key to the view model as the
			// selected filter.
			skillFilterCombo.DisplayMember = "Value";
			skillFilterCombo.ValueMember = "Key";
			BindingExtensions.Bind(skillFilterCombo, "DataSource", vm, "SkillFilterOptions", false, null, null, false);
			BindingExtensions.BindCombo(skillFilterCombo, "SelectedValue", vm, "SkillFilter", false, null, null, false);

			skillsTreeView.CellClick += SkillsTreeView_CellClick;
			skillsTreeView.Expanded += SkillsTreeView_Expanded;
			skillsTreeView.BeforeSorting += SkillsTreeView_BeforeSorting;
			skillsTreeView.FormatRow += SkillsTreeView_FormatRow;
		}

		/// <summary>
		/// Colours leaf rows only. Level 5 is drawn green, any other non-null level whitesmoke, and
		/// a null level dim gray; parent rows keep the default colour.
		/// </summary>
		private void SkillsTreeView_FormatRow(object sender, FormatRowEventArgs e)
		{
			SkillTreeNode node = e.Model as SkillTreeNode;
			if (node != null && !node.HasChildren)
			{
				if (node.Level == 5)
					e.Item.ForeColor = System.Drawing.Color.LawnGreen;
				else if (node.Level != null)
				{
					e.Item.ForeColor = System.Drawing.Color.WhiteSmoke;
				}
				else
				{
					e.Item.ForeColor = System.Drawing.Color.DimGray;
				}
			}
		}

		/// <summary>
		/// Hidden from designer serialization, so the designer never writes list contents into
		/// InitializeComponent.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<SkillTreeNode> Skills
		{
			get { return (_skills); }
			set { SetSkills(value); }
		}

		private void SetSkills(List<SkillTreeNode> skills)
		{
			if (skills == null || skills.Count == 0) { _currentCharId = -1; }

			skillsTreeView.SuspendLayout();

			_skills = skills;
			// Column filters are cleared before the new roots are set, so filters chosen for the
			// previous list cannot hide rows of the new one.
			skillsTreeView.ResetColumnFiltering();
			skillsTreeView.SelectedIndex = -1;
			skillsTreeView.Roots = skills;
			// Re-sorts by name after each replacement, whatever sort the user had chosen before.
			skillsTreeView.Sort(skillsNameColumn, SortOrder.Ascending);

			skillsTreeView.AutoResizeColumns();
			skillsTreeView.ResumeLayout();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<SkillQueueNode> SellOrders
		{
			get { return (_queue); }
			set { SetSellOrders(value); }
		}

		/// <summary>
		/// Mirrors SetSkills for the queue and always re-sorts by queue position.
		/// </summary>
		private void SetSellOrders(List<SkillQueueNode> queue)
		{
			skillqueueListView.SuspendLayout();

			_queue = queue;

			skillqueueListView.ResetColumnFiltering();
			skillqueueListView.SelectedIndex = -1;
			skillqueueListView.SetObjects(queue);
			skillqueueListView.Sort(sqPositionColumn, SortOrder.Ascending);
			skillqueueListView.AutoResizeColumns();

			skillqueueListView.ResumeLayout();
		}

		void SkillsSearchBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Clearing the text raises TextChanged, which rebuilds the filter from the empty
				// text.
				skillsSearchBox.Text = null;
				e.SuppressKeyPress = true;
				e.Handled = true;
			}

			// This runs after any key, not only Escape, whenever the box is empty, and re-expands
			// the whole tree.
			if (string.IsNullOrEmpty(skillsSearchBox.Text))
			{
				skillsTreeView.ExpandAll();
			}
		}

		void SkillsSearchBox_TextChanged(object sender, EventArgs e)
		{
			// Rebuilds the text filter on every keystroke, matching the typed text against the
			// tree's rows.
			skillsTreeView.ModelFilter = TextMatchFilter.Contains(skillsTreeView, skillsSearchBox.Text);
		}

		// sort the trained levels column by the hidden level column
		private void SkillsTreeView_BeforeSorting(object sender, BrightIdeasSoftware.BeforeSortingEventArgs e)
		{
			if (e.ColumnToSort != skillsLevelsTrainedColumn) return;
			// The hidden column is not in Columns; it sorts by its Level aspect while the visible
			// column keeps showing the Trained aspect. Setting Handled suppresses the default
			// sort.
			skillsTreeView.Sort(skillsTrainedLevelColumn, e.SortOrder);
			e.Handled = true;
		}

		private void SkillsTreeView_CellClick(object sender, BrightIdeasSoftware.CellClickEventArgs e)
		{
			// A click on any cell of a row toggles that row's expansion.
			TreeListView tree = sender as TreeListView;
			if (tree.IsExpanded(e.Model))
			{
				tree.Collapse(e.Model);
			}
			else
			{
				tree.Expand(e.Model);
			}
		}

		private void SkillsTreeView_Expanded(object sender, BrightIdeasSoftware.TreeBranchExpandedEventArgs e)
		{
			// Refits the column widths so newly shown child rows fit.
			skillsTreeView.AutoResizeColumns();
		}

		/// <summary>
		/// Each attempt disables the button, and the finally block re-enables it after every
		/// attempt, including between retries. The loop ends on success or when the dialog returns
		/// anything but Retry. Exceptions other than EsiException leave the async void handler
		/// unhandled.
		/// </summary>
		private async void updateButton_Click(object sender, EventArgs e)
		{
			while (true)
			{
				try
				{
					this.updateButton.Enabled = false;
					await _presenter.UpdateSkills();
					break;
				}
				catch(EsiSharp.EsiException ex)
				{
					var result = Utils.EsiErrorUiHelper.RetryMessageBox(this, ex);
					if(result==DialogResult.Retry)
					{
						continue;
					}
					break;
				}
				finally
				{
					this.updateButton.Enabled = true;
				}
			}
		}
		
		private void expandButton_Click(object sender, EventArgs e)
		{
			this.skillsTreeView.ExpandAll();
		}

		private void collapseButton_Click(object sender, EventArgs e)
		{
			this.skillsTreeView.CollapseAll();
		}

		/// <summary>
		/// Same retry loop as the update button, but it does not disable the combo. The break runs
		/// after a success or after a declined retry.
		/// </summary>
		private async void skillFilterCombo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			while (true)
			{
				try
				{
					await _presenter.FilterSkillList();
				}
				catch(EsiSharp.EsiException ex)
				{
					var result= Utils.EsiErrorUiHelper.RetryMessageBox(this, ex);
					if(result==DialogResult.Retry)
						continue;
				}
				break;
			}
		}
	}
}
