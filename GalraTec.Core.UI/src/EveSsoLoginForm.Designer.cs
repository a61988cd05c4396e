namespace GalraTec.Core.UI;

partial class EveSsoLoginForm
{
    private System.ComponentModel.IContainer? components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EveSsoLoginForm));
        this.webView = new Microsoft.Web.WebView2.WinForms.WebView2();
        ((System.ComponentModel.ISupportInitialize)this.webView).BeginInit();
        this.SuspendLayout();
        // 
        // webView
        // 
        this.webView.CreationProperties = null;
        this.webView.DefaultBackgroundColor = Color.White;
        this.webView.Dock = DockStyle.Fill;
        this.webView.Location = new Point(0, 0);
        this.webView.Margin = new Padding(2);
        this.webView.Name = "webView";
        this.webView.Size = new Size(1152, 860);
        this.webView.TabIndex = 0;
        this.webView.ZoomFactor = 1D;
        // 
        // EveSsoLoginForm
        // 
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = Color.FromArgb(48, 48, 48);
        this.ClientSize = new Size(1152, 860);
        this.Controls.Add(this.webView);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.Margin = new Padding(2);
        this.Name = "EveSsoLoginForm";
        this.Text = "EVE SSO";
        ((System.ComponentModel.ISupportInitialize)this.webView).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    private Microsoft.Web.WebView2.WinForms.WebView2 webView = null!;
}
