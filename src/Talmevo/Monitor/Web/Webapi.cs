/*
 * Posts data as UTF-8 JSON to url plus method and returns the response body, or an empty string on
 * a non-success status or any exception.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;

namespace Talmevo.Monitor.Web
{
    public class Webapi
    {
        static readonly HttpClient client = new HttpClient();

        public string PostWebReponse(string url, string method, object data)
        {
            try
            {
                var content = data == null ? null : new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                // Waiting on Result blocks the calling thread until the reply arrives.
                var response = client.PostAsync(url + method, content).Result;
                return response.IsSuccessStatusCode ? response.Content.ReadAsStringAsync().Result : "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
