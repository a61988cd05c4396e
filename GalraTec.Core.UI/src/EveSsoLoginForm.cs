/*
 * Hosts a WebView2 browser that opens the authorization request address and watches every
 * navigation. When the browser is sent to an address starting with the callback URI, that full
 * address is stored in CallbackResult and the dialog closes with OK. GoToUri lets the caller point
 * the same view somewhere else.
 */
using Microsoft.Web.WebView2.Core;

namespace GalraTec.Core.UI;

internal partial class EveSsoLoginForm : Form
{
    private readonly string _callbackUri;
    internal EveSsoLoginForm(string authorizationRequest, string callbackUri)
    {
        this._callbackUri = callbackUri;

        this.InitializeComponent();

        this.webView.CoreWebView2InitializationCompleted += this.WebView_CoreWebView2InitializationCompleted;
        this.webView.NavigationStarting += this.WebView_NavigationStarting;

        this.webView.Source = new(authorizationRequest);
    }

    private void WebView_CoreWebView2InitializationCompleted(object? sender, CoreWebView2InitializationCompletedEventArgs e)
    {
        this.webView.CoreWebView2.Settings.IsPasswordAutosaveEnabled = true;
    }

    internal string? CallbackResult { get; private set; }

    private void WebView_NavigationStarting(object? sender, CoreWebView2NavigationStartingEventArgs e)
    {
        // This is a prefix match, so anything after the callback URI, such as a query string, is
        // kept in CallbackResult. The navigation itself is not cancelled; the form just closes. If
        // no navigation matches, CallbackResult stays null.
        if (e.Uri.StartsWith(this._callbackUri))
        {
            this.CallbackResult = e.Uri;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    internal void GoToUri(string uri)
    {
        this.webView.Source = new(uri);
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        Utils.DarkModeSupport.UseImmersiveDarkMode(this.Handle, true);
    }
}
