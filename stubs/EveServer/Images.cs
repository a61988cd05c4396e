// Stand-in for the game's image server: every portrait, icon, render and logo is a blank
// (transparent) PNG of the requested size.
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;

namespace EveServer;

static class Images
{
    private static readonly Regex Route = new(@"^/(characters|corporations|alliances|types)/\d+/[a-z]+/?$");

    public static bool Handle(Exchange x)
    {
        if (x.Method != "GET" || !Route.IsMatch(x.Path))
            return false;
        int size = int.TryParse(x.Query["size"], out int s) && s > 0 && s <= 1024 ? s : 64;
        using var bitmap = new Bitmap(size, size, PixelFormat.Format32bppArgb);
        using var png = new MemoryStream();
        bitmap.Save(png, ImageFormat.Png);
        x.Send(200, "image/png", png.ToArray());
        return true;
    }
}
