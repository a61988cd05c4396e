/*
 * Looks up a known folder path once, through shell32's SHGetKnownFolderPath, when the class is
 * first used.
 */
using System;
using System.Runtime.InteropServices;

namespace GalraTec.Core.UI.Utils;

internal static class Globals
{
    // use: 
    // var value = Globals.DownloadFolder;

    internal static readonly string DownloadFolder = SHGetKnownFolderPath(
    new Guid("374DE290-123F-4565-9164-39C4925E467B"), 0);

    /// <summary>
    /// With PreserveSig false, a failing HRESULT is thrown as an exception, which the static
    /// initializer raises as TypeInitializationException.
    /// </summary>
    [DllImport("shell32", CharSet = CharSet.Unicode, ExactSpelling = true,
      PreserveSig = false)]
    [return: MarshalAs(UnmanagedType.LPWStr)]
    private static extern string SHGetKnownFolderPath(
      [MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags,
      IntPtr hToken = default);
}
