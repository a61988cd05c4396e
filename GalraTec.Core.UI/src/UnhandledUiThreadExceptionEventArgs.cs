namespace GalraTec.Core.UI;

using System.Threading;

/// <summary>
/// Provides data for the System.Windows.Forms.Application.ThreadException event.
/// </summary>
public class UnhandledUiThreadExceptionEventArgs : ThreadExceptionEventArgs
{
    #region Public Properties

    /// <summary>
    /// Gets or sets a value indicating whether the application should be terminated.
    /// </summary>
    public bool ExitApplication { get; set; }

    #endregion

    #region CCTOR

    /// <summary>
    /// Initializes a new instance of the <see cref="UnhandledUiThreadExceptionEventArgs"/> class.
    /// </summary>
    /// <param name="t">The <see cref="ThreadExceptionEventArgs"/> instance containing the event data.</param>
    /// <param name="exitApplication">if set to <c>true</c> [exit application].</param>
    public UnhandledUiThreadExceptionEventArgs(ThreadExceptionEventArgs t, bool exitApplication = false)
        : base(t.Exception)
    {
        // Defaults to false. A handler must set this to true to have the app closed after the
        // exception. With no handler attached, the app exits anyway.
        ExitApplication = exitApplication;
    }

    #endregion
}
