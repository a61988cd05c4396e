namespace GalraTec.Core;

/// <summary>
/// Where GalraTec.Core sends its own requests. The defaults are the live services; set them before
/// CoreState starts the account session or the hourly statistics import to point the program at
/// another host.
/// </summary>
public static class CoreEndpoints
{
    /// <summary>
    /// GalraTec account, licence and update server.
    /// </summary>
    public static string AccountServerUrl { get; set; } = "https://app.gamecompanion.example";

    /// <summary>
    /// List of the station-trade statistics packages (JSON file list).
    /// </summary>
    public static string StationTradesListUrl { get; set; } = "https://www.googleapis.com/drive/v3/files?q=name " +
        "contains 'StationTrades' and 'YOUR_DRIVE_FOLDER_ID'%20in%20parents&key=YOUR_GOOGLE_API_KEY";

    /// <summary>
    /// Download of one station-trade statistics package; {0} is the id the list gives for it.
    /// </summary>
    public static string StationTradesDownloadUrl { get; set; } = "https://www.googleapis.com/drive/v3/files/{0}?alt=media&key=YOUR_GOOGLE_API_KEY";
}
