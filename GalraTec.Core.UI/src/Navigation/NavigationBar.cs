using System.Collections.Generic;
using System.Threading.Tasks;
using GalraTec.Core.UI.Style;

namespace GalraTec.Core.UI.Navigation
{
	/// <summary>
	/// The bar down the left of the main window: one button per NavSetting, top to bottom in list
	/// order. Pressing a button, or calling SelectWorkspace, marks the button and raises
	/// NavigationChange with its workspace key.
	/// </summary>
	public class NavigationBar : FlowLayoutPanel
	{
		private static readonly Size ButtonSize = new Size(90, 62);
		private readonly List<Button> _buttons = new List<Button>();
		private Button _selected;

		public event Func<WorkspaceKey, Task> NavigationChange;

		public NavigationBar()
		{
			FlowDirection = FlowDirection.TopDown;
			WrapContents = false;
			// More buttons than the window is high scroll.
			AutoScroll = true;
		}

		public NavigationBar(IEnumerable<NavSetting> navSettings) : this()
		{
			SetNavSettings(navSettings);
		}

		/// <summary>
		/// Builds the buttons from the settings; a later call replaces them.
		/// </summary>
		public void SetNavSettings(IEnumerable<NavSetting> navSettings)
		{
			SuspendLayout();
			foreach (var old in _buttons)
			{
				Controls.Remove(old);
				old.Dispose();
			}
			_buttons.Clear();
			_selected = null;

			var style = StyleManager.Get.CurrentStyleTable;
			foreach (var setting in navSettings)
			{
				var button = new Button
				{
					Name = setting.Button.ToString(),
					Text = setting.Text,
					Image = setting.Image is null ? null : new Bitmap(setting.Image, new Size(32, 32)),
					Tag = setting,
					Size = ButtonSize,
					Margin = Padding.Empty,
					TextImageRelation = TextImageRelation.ImageAboveText,
					ImageAlign = ContentAlignment.TopCenter,
					TextAlign = ContentAlignment.BottomCenter,
					FlatStyle = FlatStyle.Flat,
					UseVisualStyleBackColor = false,
					BackColor = style.NaviBarBackColor,
					ForeColor = style.ForeColor,
					Font = style.SmallFieldFont
				};
				button.FlatAppearance.BorderSize = 0;
				button.FlatAppearance.MouseOverBackColor = style.TabHotColor;
				button.FlatAppearance.MouseDownBackColor = style.SelectedBackColor;
				button.Click += Button_Click;
				_buttons.Add(button);
				Controls.Add(button);
			}
			ResumeLayout(true);
		}

		/// <summary>
		/// Marks the first button of the key, if there is one, and raises NavigationChange with the
		/// key. Keys without a button (the setup wizard) are raised all the same. The task is the
		/// handler's, so awaiting it waits for the workspace switch; an error in it also goes to the
		/// app's handler of UI thread exceptions, since most callers don't await it.
		/// </summary>
		public Task SelectWorkspace(WorkspaceKey key)
		{
			MarkSelected(_buttons.Find(b => ((NavSetting)b.Tag).Workspace == key));
			var task = NavigationChange?.Invoke(key) ?? Task.CompletedTask;
			ReportError(task);
			return task;
		}

		private void Button_Click(object sender, EventArgs e)
		{
			var button = (Button)sender;
			MarkSelected(button);
			ReportError(NavigationChange?.Invoke(((NavSetting)button.Tag).Workspace) ?? Task.CompletedTask);
		}

		private static async void ReportError(Task task)
		{
			try
			{
				await task;
			}
			catch (Exception e)
			{
				Application.OnThreadException(e);
			}
		}

		private void MarkSelected(Button button)
		{
			var style = StyleManager.Get.CurrentStyleTable;
			if (_selected != null)
				_selected.BackColor = style.NaviBarBackColor;
			_selected = button;
			if (_selected != null)
				_selected.BackColor = style.SelectedBackColor;
		}
	}
}
