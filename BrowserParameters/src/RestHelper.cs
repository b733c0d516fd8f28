using System.Net;
using System.Text;

namespace BrowserParameters
{
  /// <summary>
  /// Sends JSON bodies over HTTP; a failed request or a non-success status reaches the caller as
  /// WebException.
  /// </summary>
  public static class RestHelper
  {
    public static string SendPostRequest(string url, string body)
    {
      using (var client = new WebClient())
      {
        client.Encoding = Encoding.UTF8;
        client.Headers[HttpRequestHeader.ContentType] = "application/json";
        return client.UploadString(url, "POST", body);
      }
    }
  }
}
