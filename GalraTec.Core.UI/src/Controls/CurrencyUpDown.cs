using System.ComponentModel;
using System.Globalization;

namespace GalraTec.Controls
{
	/// <summary>
	/// A NumericUpDown that shows its value with a unit symbol ("Ƶ", "%", "units" …) before or after
	/// the number, and a plus sign on positive values when ShowPlusSign is set: "+5 %", "Ƶ 1,200".
	/// Typed text is read back with the symbol and the plus sign left out.
	/// </summary>
	public class CurrencyUpDown : NumericUpDown
	{
		private string _symbol = string.Empty;
		private LeftRightAlignment _symbolAlign = LeftRightAlignment.Right;
		private bool _showSymbol = true;
		private bool _showPlusSign;

		[DefaultValue("")]
		public string Symbol
		{
			get => _symbol;
			set { _symbol = value ?? string.Empty; UpdateEditText(); }
		}

		[DefaultValue(LeftRightAlignment.Right)]
		public LeftRightAlignment SymbolAlign
		{
			get => _symbolAlign;
			set { _symbolAlign = value; UpdateEditText(); }
		}

		[DefaultValue(true)]
		public bool ShowSymbol
		{
			get => _showSymbol;
			set { _showSymbol = value; UpdateEditText(); }
		}

		[DefaultValue(false)]
		public bool ShowPlusSign
		{
			get => _showPlusSign;
			set { _showPlusSign = value; UpdateEditText(); }
		}

		protected override void UpdateEditText()
		{
			if (UserEdit)
			{
				ValidateEditText();
				return;
			}
			var value = Value;
			var text = value.ToString((ThousandsSeparator ? "N" : "F") + DecimalPlaces, CultureInfo.CurrentCulture);
			if (_showPlusSign && value > 0)
				text = "+" + text;
			if (_showSymbol && _symbol.Length > 0)
				text = _symbolAlign == LeftRightAlignment.Left ? _symbol + " " + text : text + " " + _symbol;
			ChangingText = true;
			Text = text;
			// Also when the text was already the same and no change came in to clear it.
			ChangingText = false;
		}

		protected override void ValidateEditText()
		{
			var text = Text ?? string.Empty;
			if (_symbol.Length > 0)
				text = text.Replace(_symbol, string.Empty);
			text = text.Trim();
			if (text.StartsWith("+"))
				text = text.Substring(1);
			UserEdit = false;
			if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value))
				Value = Math.Max(Minimum, Math.Min(Maximum, value));
			UpdateEditText();
		}
	}
}
