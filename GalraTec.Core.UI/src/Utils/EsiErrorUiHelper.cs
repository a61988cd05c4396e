/*
 * Turns exceptions into message boxes and returns the user's choice. RetryMessageBox asks
 * CanHandleException whether the exception is a known case. If it is, HandleException shows a
 * dialog for that case. Otherwise it shows a generic Retry/Cancel box with the message, and for an
 * EsiException it adds the host and URI and uses the status code as the title. CanHandleException
 * and HandleException have to test the same cases, because HandleException returns
 * DialogResult.None for anything it does not match.
 */
using System;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core.Claims;
using GalraTec.Core.Subscription;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Utils;

/// <summary>
/// All members are static and keep no state; each call only builds text and shows a dialog.
/// </summary>
internal static class EsiErrorUiHelper
{
    public static DialogResult RetryMessageBox(IWin32Window owner, Exception exception)
    {
        var allowHandle = CanHandleException(exception);
        // Returning early keeps the generic Retry/Cancel box from also showing for a handled case.
        if (allowHandle)
        {
            return HandleException(owner, exception);
        }
        
        string footerText = exception.Message;
        // A blank line separates the exception message from the ESI details added below.
        footerText += Environment.NewLine + Environment.NewLine;
        string titleText = "Unexcpected Error :(";
        if (exception is EsiException esi)
        {
            footerText += $"host: {esi.Host}\n";
            footerText += $"Uri: {esi.RequestUri}\n";
            // For ESI failures the dialog title is the text of the status code and replaces the
            // generic title.
            titleText = esi.StatusCode.ToString();
        }
        // Only this path offers Retry, so callers can compare the result with DialogResult.Retry
        // to decide whether to repeat the request.
        return GalraTecMessageBox.Show(owner, titleText, footerText, GalraTecMessageBox.IconType.Exclamation, DialogResult.Retry, DialogResult.Cancel);
    }

    public static bool CanHandleException(Exception exception)
    {

        // Sso Errors ---------------------
        if (exception is SsoErrorException)
        {
            return true;
        }


        // Esi Errors
        if (exception is EsiForbiddenException forbidden)
        {
            // Only this exact error text counts as handled; any other forbidden error falls
            // through and gets the generic Retry/Cancel box.
            if (forbidden.ForbiddenError.Error == "Character does not have required role(s)")
            {
                return true;
            }
        }

        // Subscription Errors ---------------------
        if (exception is SubscriptionExpiredException)
        {
            return true;
        }


        // Account Suspended
        if (exception is AccountSuspendedException)
        {
            return true;
        }

        // TreeRenderer Error (TreeListView)
        if (exception is NullReferenceException nuller)
        {
            // StackTrace is null for an exception that was never thrown, and ?? false treats that
            // as not handled.
            if (nuller.StackTrace?.Contains("TreeRenderer") ?? false)
            {
                return true;
            }
        }
        return false;
    }

    public static DialogResult HandleException(IWin32Window owner, Exception exception)
    {
        if (exception is SsoErrorException sso)
        {
            return HandleSsoErrorException(owner, sso);
        }
        if (exception is EsiForbiddenException forbidden)
        {
            return HandleForbiddenErrorException(owner, forbidden);
        }
        if (exception is SubscriptionExpiredException expired)
        {
            return HandleSubscriptionExpiredException(owner, expired);
        }
        if (exception is AccountSuspendedException suspended)
        {
            return HandleAccountSuspendedException(owner, suspended);
        }
        if (exception is NullReferenceException nuller)
        {
            if (nuller.StackTrace?.Contains("TreeRenderer") ?? false)
            {
                return HandleTreeRendererError(owner, nuller);
            }
        }
        // Reached only for exceptions outside the handled cases, so None means that no dialog was
        // shown.
        return DialogResult.None;
    }

    private static DialogResult HandleTreeRendererError(IWin32Window owner, NullReferenceException ex)
    {
        // The error is logged before the dialog, and only if a logger is set.
        AppState.Get.Logger?.Error("Tree Renderer Error", ex);
        // OK and Cancel are offered so the caller can retry the render or close the application.
        return GalraTecMessageBox.Show(owner, "Tree Renderer Error", "The Tree List View experienced a rendering error.\n\nClick Ok to retry, or Cancel to close the appliation.",
                GalraTecMessageBox.IconType.Information, DialogResult.OK, DialogResult.Cancel);
    }

    private static DialogResult HandleSubscriptionExpiredException(IWin32Window owner, SubscriptionExpiredException expired)
    {

        // Both texts depend on whether a subscription license exists: with one it reports expiry,
        // without one it reports that the license terms are exceeded.
        var msgText = AppState.Get.HasLicense(LicenseTypes.Subscription)
            ? "Your GalraTec! subscription has expired.\n\nRenew your subscription to keep your data fresh and updated."
            : "Your license terms are exceeded.\n\n Please remove character(s) that violate the license terms to re-enable data updates.";

        var titleText = AppState.Get.HasLicense(LicenseTypes.Subscription)
            ? "Subscription Expired"
            : "Subscription Terms Exceeded";

        return GalraTecMessageBox.Show(owner, 
                                        titleText, 
                                        msgText,
                                        GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
    }

    private static DialogResult HandleAccountSuspendedException(IWin32Window owner, AccountSuspendedException suspended)
    {

        var msgText = "Your GalraTec! account is suspended.\n\nPlease file a support ticket on the GalraTec! Discord Server to report the issue.";
        var titleText = "Account Suspended";

        return GalraTecMessageBox.Show(owner, 
                                        titleText, 
                                        msgText,
                                        GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
    }

    private static DialogResult HandleForbiddenErrorException(IWin32Window owner, EsiForbiddenException forbidden)
    {

        // Other forbidden errors show nothing here and return None.
        if (forbidden.ForbiddenError.Error == "Character does not have required role(s)")
        {
            var sb = forbidden.ForbiddenError.Error;
            sb += $"\nEsi request: {forbidden.RequestUri}";
            sb += "\n\nYou need to talk to your corporation administrator to request the required corporation role.";

            // The wallet check comes first, so a URI that matches both checks gets the accountant
            // roles; a URI that matches neither gets no role line.
            if (forbidden.RequestUri.ToString().ContainsAll("corporations", "wallets"))
            {
                sb += "\n\nRequired role(s): Accountant, Junior_Accountant";
            }
            else if (forbidden.RequestUri.ToString().ContainsAll("corporations", "assets"))
            {
                sb += "\n\nRequired role(s): Director";
            }

            return GalraTecMessageBox.Show(owner, "Forbidden", sb,
                    GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
        }
        return DialogResult.None;
    }

    private static DialogResult HandleSsoErrorException(IWin32Window owner, SsoErrorException sso)
    {
        if (sso.Error.Error == "invalid_scope")
        {
            // Takes the text between the first and second colon of the description, for example
            // "missing: esi-x.v1" gives "esi-x.v1"; a description with no colon makes index 1
            // throw IndexOutOfRangeException.
            var missingScope = sso.Description.Split(':')[1].Trim();
            var sb = $"The currently selected character is missing a required scope.\n\n" +
                    $"Character: {sso.Character}\n" +
                    $"Required scope: {missingScope}\n\n" +
                    $"To resolve the issue please re-register the charactter to aquire the missing scope.\n" +
                    $"You can re-register a character with the 'Add Character...' button in the Character List";
            return GalraTecMessageBox.Show(owner, "Missing Scope", sb,
                    GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
        }

        if (sso.Error.Error == "invalid_grant")
        {
            // invalid_grant is split by its description: a bad refresh token gets one message, and
            // every other grant error gets the migration message.
            if (sso.Description.StartsWith("Invalid refresh token"))
            {
                var sb = "EVE SSO says the character Refresh Token is invalid.\n\n" +
                   $"Character: {sso.Character}\n\n" +
                   $"To resolve the issue please re-register the character to get new tokens.\n" +
                   $"You can re-register a character with the 'Add Character...' button in the Character List";

                return GalraTecMessageBox.Show(owner, "Invalid refresh token", sb,
                    GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);

            }

            else
            {
                var sb = "EVE SSO was unable to migrate the authorization token between scopes\n\n" +
                   $"Character: {sso.Character}\n\n" +
                   $"To resolve the issue please re-register the character to allow EVE SSO to issue new token grants.\n" +
                   $"You can re-register a character with the 'Add Character...' button in the Character List";

                return GalraTecMessageBox.Show(owner, "Unable to migrate grant", sb,
                    GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
            }
        }

        // Every SSO error code other than invalid_scope and invalid_grant ends here with the raw
        // error text.
        return GalraTecMessageBox.Show(owner, "EVE SSO Service Exception", "EVE Online login service is experiencing problems\n\n" + sso.Error?.ToString() + "\n\nThere is nothing GalraTec can do to remedy the problem.\nWe have to wait until CCP fixes the issue with their service",
                GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
    }


}

/// <summary>
/// The extension form of EsiErrorUiHelper.RetryMessageBox: this.RetryMessageBox(ex).
/// </summary>
internal static class EsiErrorUiExtensions
{
    /// <summary>
    /// Lets a form call this.RetryMessageBox(ex) with itself as the dialog owner.
    /// </summary>
    public static DialogResult RetryMessageBox(this IWin32Window owner, Exception exception)
    {
        return EsiErrorUiHelper.RetryMessageBox(owner, exception);
    }
}
