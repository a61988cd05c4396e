/*
 * Wraps uxtheme and DWM calls that switch native windows to dark rendering. SetDarkMode applies
 * the explorer dark theme, the immersive dark mode attribute and the Mica attribute to one handle.
 * ThemeAllControls applies SetDarkMode to a control and, recursively, to every control beneath it.
 * The combined helpers ignore the return codes of these calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Utils
{
    public static class DarkModeSupport
    {
        /// <summary>
        /// Members without an explicit value take the previous value plus one, and each value goes
        /// unchanged to DwmSetWindowAttribute, so inserting or reordering members changes which
        /// attribute gets set.
        /// </summary>
        enum DwmWindowAttribute : uint
        {
            NCRenderingEnabled = 1,
            NCRenderingPolicy,
            TransitionsForceDisabled,
            AllowNCPaint,
            CaptionButtonBounds,
            NonClientRtlLayout,
            ForceIconicRepresentation,
            Flip3DPolicy,
            ExtendedFrameBounds,
            HasIconicBitmap,
            DisallowPeek,
            ExcludedFromPeek,
            Cloak,
            Cloaked,
            FreezeRepresentation,
            PassiveUpdateMode,
            UseHostBackdropBrush,
            UseImmersiveDarkModeBefore20H1 = 19,
            UseImmersiveDarkMode = 20,
            WindowCornerPreference = 33,
            BorderColor,
            CaptionColor,
            TextColor,
            VisibleFrameBorderThickness,
            SystemBackdropType,
            Last,
            MicaEffect = 0x405
        }

        public enum PreferredAppMode
        {
            APPMODE_DEFAULT,
            APPMODE_ALLOWDARK,
            APPMODE_FORCEDARK,
            APPMODE_FORCELIGHT,
            APPMODE_MAX
        }

        [DllImport("uxtheme.dll", EntryPoint = "#104")]
        private static extern void RefreshImmersiveColorPolicyState();

        [DllImport("uxtheme.dll", EntryPoint = "#135")]
        private static extern bool AllowDarkModeForApp(bool bAllowDarkMode);

        [DllImport("uxtheme.dll", EntryPoint = "#135")]
        private static extern PreferredAppMode SetPreferredAppMode(PreferredAppMode appMode);

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        private static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

        [DllImport("DwmApi")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, DwmWindowAttribute attr, ref int attrValue, int attrSize);

        public static PreferredAppMode SetDarkAppMode()
        {
            return SetPreferredAppMode(PreferredAppMode.APPMODE_FORCEDARK);
        }

        public static bool UseImmersiveDarkMode(IntPtr window, bool enable)
        {
            // The attribute is a 4-byte BOOL: 1 enables and 0 disables, and the size passed must
            // match that width.
            var attribute = enable ? 1 : 0;
            var result = 1;
            if (result != 0)
                result = DwmSetWindowAttribute(window, DwmWindowAttribute.UseImmersiveDarkMode, ref attribute, sizeof(uint));

            // DwmSetWindowAttribute returns an HRESULT, so only zero (S_OK) counts as success.
            return result == 0;
        }

        public static bool SetMicaEffect(IntPtr window, bool enable)
        {
            var attribute = enable ? 1 : 0;
            var result = DwmSetWindowAttribute(window, DwmWindowAttribute.MicaEffect, ref attribute, sizeof(uint));
            return result == 0;
        }

        public static void SetDarkModeExplorer(this IntPtr hWnd)
        {
            SetWindowTheme(hWnd, "DarkMode_Explorer", null);
        }

        public static void SetDarkMode(IntPtr hWnd)
        {
            SetWindowTheme(hWnd, "DarkMode_Explorer", null);
            UseImmersiveDarkMode(hWnd, true);
            SetMicaEffect(hWnd, true);
        }

        /// <summary>
        /// Reading Handle creates the native window for any control that has none yet, so calling
        /// this before a form is shown forces handle creation.
        /// </summary>
        public static void ThemeAllControls(this Control me, Control parent = null)
        {
            if (parent == null) parent = me;

            Action<Control> ac = (Control control) =>
            {
                SetDarkMode(control.Handle);
            };

            // The root is themed here only when it is the starting control; children are themed in
            // the loop, and each container is recursed into as the new root.
            if (parent == me) ac(me);

            foreach (Control control in parent.Controls)
            {
                ac(control);

                if (control.Controls.Count != 0)
                {
                    ThemeAllControls(control);
                }
            }
        }
    }
}
