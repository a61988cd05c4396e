// Stand-in for Microsoft.Web.WebView2's engine types (Microsoft.Web.WebView2.Core): the engine object,
// its settings and the arguments of the events the WinForms control raises.
namespace Microsoft.Web.WebView2.Core;

/// <summary>The browser engine behind a WebView2 control, made when the control starts.</summary>
public class CoreWebView2
{
    internal CoreWebView2()
    {
    }

    public CoreWebView2Settings Settings { get; } = new();
}

public class CoreWebView2Settings
{
    internal CoreWebView2Settings()
    {
    }

    /// <summary>Whether passwords typed into pages are offered for saving; the plain pages shown here take no input.</summary>
    public bool IsPasswordAutosaveEnabled { get; set; }
}

public class CoreWebView2InitializationCompletedEventArgs : EventArgs
{
    internal CoreWebView2InitializationCompletedEventArgs()
    {
    }
}

/// <summary>A navigation about to begin; setting Cancel stops it before the page is asked for.</summary>
public class CoreWebView2NavigationStartingEventArgs : EventArgs
{
    internal CoreWebView2NavigationStartingEventArgs(string uri) => Uri = uri;

    public string Uri { get; }

    public bool Cancel { get; set; }
}
