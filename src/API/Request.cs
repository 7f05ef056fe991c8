using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using VideoSecurityWindows.Utils;

namespace VideoSecurityWindows.API
{
    internal static class Request
    {
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// Gets GlobalConfigs.Host + path as JSON. A reply that is not a success, or a request
        /// that fails, gives null.
        /// </summary>
        public static Task<T?> Get<T>(string path)
        {
            return Send<T>(HttpMethod.Get, path, null);
        }

        /// <summary>
        /// Posts body as JSON to GlobalConfigs.Host + path; null on failure, as Get.
        /// </summary>
        public static Task<T?> Post<T>(string path, object body)
        {
            return Send<T>(HttpMethod.Post, path, body);
        }

        private static async Task<T?> Send<T>(HttpMethod method, string path, object? body)
        {
            try
            {
                using var request = new HttpRequestMessage(method, GlobalConfigs.Host + path);

                // The token from login goes with every call once it is set.
                if (!string.IsNullOrEmpty(GlobalConfigs.AccessToken))
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", GlobalConfigs.AccessToken);
                }

                if (body != null)
                {
                    request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
                }

                using var response = await Client.SendAsync(request);
                if (!response.IsSuccessStatusCode)
                {
                    return default;
                }

                return JsonSerializer.Deserialize<T>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception)
            {
                return default;
            }
        }
    }
}
