/*
 * Checks a number box that shows its value with a symbol, an optional plus sign and thousands
 * separators, and reads typed text back into a value held within its range.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GalraTec.Controls;
using Xunit;

namespace GalraTec.Tests.UI;

public class CurrencyUpDownTests
{
    private static CurrencyUpDown NewPercentBox()
    {
        // With the invariant culture, "." is the decimal point and "," the thousands separator, so
        // the expected strings hold on any machine.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        return new CurrencyUpDown
        {
            Minimum = -100,
            Maximum = 100,
            DecimalPlaces = 1,
            Symbol = "%",
            SymbolAlign = LeftRightAlignment.Right,
            ShowSymbol = true,
            ShowPlusSign = true
        };
    }

    [Fact]
    public void ShowsValueWithSymbolAndSign()
    {
        using var box = NewPercentBox();

        box.Value = 5;
        // One decimal place gives "5.0"; the plus sign comes first and the symbol follows after a
        // space.
        Assert.Equal("+5.0 %", box.Text);

        box.Value = -12.5m;
        Assert.Equal("-12.5 %", box.Text);

        box.SymbolAlign = LeftRightAlignment.Left;
        box.Symbol = "Ƶ";
        box.ShowPlusSign = false;
        box.ThousandsSeparator = true;
        // 1200 lies beyond the Maximum of 100 that NewPercentBox sets, so the range is widened
        // before the value is set.
        box.Maximum = 1000000;
        box.Value = 1200;
        Assert.Equal("Ƶ 1,200.0", box.Text);
    }

    [Fact]
    public void TypedTextIsReadBackWithoutSymbolAndSign()
    {
        using var box = NewPercentBox();

        box.Text = "+42.5 %";
        Assert.Equal(42.5m, box.Value);
        Assert.Equal("+42.5 %", box.Text);

        // Beyond Maximum is held at Maximum; text that is no number keeps the value.
        box.Text = "250 %";
        Assert.Equal(100m, box.Value);
        box.Text = "abc";
        Assert.Equal(100m, box.Value);
        // The box shows the value it kept, formatted again, rather than the text it refused.
        Assert.Equal("+100.0 %", box.Text);
    }
}
