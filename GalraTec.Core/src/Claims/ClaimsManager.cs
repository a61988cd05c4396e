/*
 * Sends HTTP requests through the shared client and turns JSON replies into typed objects, and
 * defines the shapes of the Google Drive file list and comment replies. Get forwards to Send,
 * which logs every failure and returns the type's default instead of throwing.
 */
using System; using System.Collections.Generic; using System.Net.Http; using System.Text; using System.Text.Json; using System.Text.Json.Serialization; using System.Threading.Tasks;
namespace GalraTec.Core.Claims{internal static class ClaimsManager{internal const string FileDownloadTemplate = "https://www.googleapis.com/drive/v3/files/{0}?alt=media&key=GOOGLE_API_KEY_PLACEHOLDER";

 internal static Task<T> Get<T>(string uri, object body = null){return Send<T>(HttpMethod.Get, uri, body);}

 /// <summary>
 /// The body is read only when the status is a success other than 204, or when a content length
 /// above zero is stated. On a JSON error a second, fully buffered request is made only to log the
 /// raw text; that copy is not parsed, so the caller still gets default. The request message is
 /// rebuilt because one message cannot be sent twice. Any other read error is logged as an empty
 /// reply when the length is zero.
 /// </summary>
 private static async Task<T> Send<T>(HttpMethod method, string url, object body = null){try{var logger = CoreState.Get.Logger;var http = CoreState.Get.HttpClient;var request = new HttpRequestMessage(method, url);if(body != null) request.Content = new StringContent( JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");var response = await http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);if((response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.NoContent) ||response.Content.Headers.ContentLength > 0){T data = default;var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);try{data = await JsonSerializer.DeserializeAsync<T>(stream).ConfigureAwait(false);}catch(JsonException je){logger.Error(je, null);try{request = new HttpRequestMessage(method, url);if(body != null) request.Content = new StringContent( JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");response = await http.SendAsync(request, HttpCompletionOption.ResponseContentRead).ConfigureAwait(false);if(response.IsSuccessStatusCode){var resString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);logger.Info("The response that cause JSON error", new { response.StatusCode, response.Content.Headers.ContentLength, ResponseString = resString });}}catch(Exception e){logger.Error(e, new { Message = "Attempt to download problematic JSON failed" });}}catch(Exception e){if(response.Content.Headers.ContentLength == 0){logger.Info("Empty response from esi api", null);}else{logger.Error(e, new { response.Content });}}return data;}}catch(Exception e){CoreState.Get.Logger.Error(e, null);}return default;}}

 public class AccountSuspendedException : Exception{public AccountSuspendedException(){}}

#pragma warning disable IDE1006 // Naming Styles
 /// <summary>
 /// JsonPropertyName maps each property to the lower-case key of the reply, so renaming a property
 /// does not change what is read.
 /// </summary>
 public class GDriveFileList{[JsonPropertyName("kind")]public string Kind { get; set; }

 [JsonPropertyName("incompleteSearch")]public bool IncompleteSearch { get; set; }

 [JsonPropertyName("files")]public List<GDriveFile> Files { get; set; }}public class GDriveFile{[JsonPropertyName("kind")]public string Kind { get; set; }

 [JsonPropertyName("mimeType")]public string MimeType { get; set; }

 [JsonPropertyName("id")]public string Id { get; set; }

 [JsonPropertyName("name")]public string Name { get; set; }

 /// <summary>
 /// System.Text.Json reads ModifiedTime as a DateTime, which requires ISO 8601 text in the reply.
 /// </summary>
 [JsonPropertyName("modifiedTime")]public DateTime ModifiedTime { get; set; }}public class GDriveFileComments{[JsonPropertyName("comments")]public List<GDriveFileComment> Comments { get; set; }}public class GDriveFileComment{[JsonPropertyName("content")]public string Content { get; set; }}
#pragma warning restore IDE1006 // Naming Styles
}
