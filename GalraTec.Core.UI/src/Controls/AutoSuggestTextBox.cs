using System.ComponentModel;

namespace GalraTec.Controls
{
	/// <summary>
	/// A TextBox that offers the Values whose text contains what is typed, in a list dropped below
	/// the box. Down moves into the list; Enter, a click or a double click picks the entry, which
	/// puts its text into the box and raises ItemSelected with the picked value.
	/// </summary>
	public class AutoSuggestTextBox : TextBox
	{
		private const int MaxVisibleItems = 12;
		private readonly ListBox _listBox;
		private bool _selecting;

		public event Action<object> ItemSelected;

		public AutoSuggestTextBox()
		{
			_listBox = new ListBox
			{
				Visible = false,
				IntegralHeight = true,
				BorderStyle = BorderStyle.FixedSingle,
				TabStop = false
			};
			_listBox.MouseClick += (s, e) => PickSelected();
			_listBox.KeyDown += ListBox_KeyDown;
		}

		/// <summary>
		/// The values offered; null offers nothing.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object[] Values { get; set; }

		/// <summary>
		/// Shows the list of the values whose text contains filter (case ignored); an empty filter
		/// shows all of them. Nothing is shown when no value matches.
		/// </summary>
		public void DisplayListBox(string filter)
		{
			var host = FindForm();
			if (Values == null || host == null)
			{
				HideListBox();
				return;
			}
			filter ??= string.Empty;
			var matches = Array.FindAll(Values, v => v != null
				&& (v.ToString() ?? string.Empty).IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0);
			if (matches.Length == 0)
			{
				HideListBox();
				return;
			}

			_listBox.BeginUpdate();
			_listBox.Items.Clear();
			_listBox.Items.AddRange(matches);
			_listBox.EndUpdate();
			if (_listBox.Parent != host)
				host.Controls.Add(_listBox);
			_listBox.Font = Font;
			_listBox.BackColor = BackColor;
			_listBox.ForeColor = ForeColor;
			var location = host.PointToClient(Parent.PointToScreen(new Point(Left, Bottom)));
			_listBox.Bounds = new Rectangle(location, new Size(Width, _listBox.ItemHeight * Math.Min(MaxVisibleItems, matches.Length) + 4));
			_listBox.Visible = true;
			_listBox.BringToFront();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (_selecting)
				return;
			if (Focused && !string.IsNullOrEmpty(Text))
				DisplayListBox(Text);
			else if (string.IsNullOrEmpty(Text))
				HideListBox();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || !_listBox.Visible)
				return;
			if (e.KeyCode == Keys.Down)
			{
				_listBox.Focus();
				if (_listBox.SelectedIndex < 0 && _listBox.Items.Count > 0)
					_listBox.SelectedIndex = 0;
				e.Handled = e.SuppressKeyPress = true;
			}
			else if (e.KeyCode == Keys.Enter)
			{
				if (_listBox.SelectedIndex < 0 && _listBox.Items.Count > 0)
					_listBox.SelectedIndex = 0;
				PickSelected();
				e.Handled = e.SuppressKeyPress = true;
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			if (!_listBox.Focused)
				HideListBox();
		}

		private void ListBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				PickSelected();
				e.Handled = e.SuppressKeyPress = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				HideListBox();
				Focus();
				e.Handled = e.SuppressKeyPress = true;
			}
		}

		private void PickSelected()
		{
			var item = _listBox.SelectedItem;
			HideListBox();
			if (item == null)
				return;
			_selecting = true;
			try
			{
				Text = item.ToString();
				SelectionStart = Text.Length;
			}
			finally
			{
				_selecting = false;
			}
			Focus();
			ItemSelected?.Invoke(item);
		}

		private void HideListBox()
		{
			_listBox.Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_listBox.Dispose();
			base.Dispose(disposing);
		}
	}
}
