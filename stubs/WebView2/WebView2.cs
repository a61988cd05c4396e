// Stand-in for Microsoft.Web.WebView2's WinForms control (Microsoft.Web.WebView2.WinForms): a browser
// without an engine. Each navigation raises NavigationStarting; unless cancelled, the page is fetched
// over HTTP, a redirect is navigated in turn and a page's text is shown plainly.
using System.ComponentModel;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms;

/// <summary>How the control's engine is made; the stand-in's engine takes no options.</summary>
public class CoreWebView2CreationProperties
{
}

public class WebView2 : Control, ISupportInitialize
{
    private static readonly HttpClient Http = new(new HttpClientHandler { AllowAutoRedirect = false });

    private readonly TextBox _page = new()
    {
        Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BorderStyle = BorderStyle.None
    };
    private Uri _source;
    private double _zoomFactor = 1;
    private int _navigations;

    public WebView2()
    {
        Controls.Add(_page);
    }

    public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

    public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;

    /// <summary>The engine; null until the control has started, which raises CoreWebView2InitializationCompleted.</summary>
    [Browsable(false)]
    public CoreWebView2 CoreWebView2 { get; private set; }

    public CoreWebView2CreationProperties CreationProperties { get; set; }

    public Color DefaultBackgroundColor
    {
        get => _page.BackColor;
        set => _page.BackColor = value;
    }

    public double ZoomFactor
    {
        get => _zoomFactor;
        set
        {
            _zoomFactor = value;
            _page.Font = new Font(Font.FontFamily, (float)(Font.Size * value));
        }
    }

    /// <summary>The page shown; setting it navigates there once the control has started.</summary>
    public Uri Source
    {
        get => _source;
        set
        {
            if (CoreWebView2 == null)
                _source = value;
            else
                Navigate(value);
        }
    }

    // The page fills the control; set here, as Mono's Dock leaves a multi-line TextBox in a plain Control one line high.
    protected override void OnLayout(LayoutEventArgs e)
    {
        base.OnLayout(e);
        _page.Bounds = ClientRectangle;
    }

    // The engine starts with the window handle, after the designer's initialization has ended.
    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        if (CoreWebView2 == null)
            BeginInvoke(new Action(Start));
    }

    private void Start()
    {
        CoreWebView2 = new CoreWebView2();
        CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs());
        if (_source != null)
            Navigate(_source);
    }

    private async void Navigate(Uri uri)
    {
        var starting = new CoreWebView2NavigationStartingEventArgs(uri.AbsoluteUri);
        NavigationStarting?.Invoke(this, starting);
        if (starting.Cancel || IsDisposed)
            return;
        _source = uri;
        int navigation = ++_navigations;
        string text;
        Uri redirect = null;
        try
        {
            using var response = await Http.GetAsync(uri);
            if ((int)response.StatusCode is >= 300 and < 400 && response.Headers.Location != null)
                redirect = new Uri(uri, response.Headers.Location);
            text = await response.Content.ReadAsStringAsync();
            if (response.Content.Headers.ContentType?.MediaType == "text/html")
                text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", " "));
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            text = $"{uri.AbsoluteUri}\r\n\r\nThe page can't be reached: {ex.GetBaseException().Message}";
        }
        // A later navigation, or the control's end, makes this one stale.
        if (navigation != _navigations || IsDisposed)
            return;
        if (redirect != null)
            Navigate(redirect);
        else
            _page.Text = text;
    }
}
