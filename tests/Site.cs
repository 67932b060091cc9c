namespace AyurvedaWS.Tests
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// The site that "./site.sh test" started; AYURVEDA_URL holds its address.
    /// </summary>
    internal static class Site
    {
        public const string Service = "AyurvedaService.svc/";

        private static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("AYURVEDA_URL")) };
        private static readonly Random Random = new Random();

        /// <summary>
        /// A key no earlier run has taken, so the tests run again on the same database.
        /// </summary>
        public static int NewId()
        {
            lock (Random)
            {
                return Random.Next(1000000, int.MaxValue);
            }
        }

        /// <summary>
        /// Sends the body as JSON: a string as it is, any other object serialized.
        /// </summary>
        public static Reply Send(string method, string path, object body = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), path);
            if (body != null)
            {
                request.Content = new StringContent(body as string ?? JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }
            HttpResponseMessage response = Client.SendAsync(request).Result;
            Reply reply = new Reply { Status = response.StatusCode, Text = response.Content.ReadAsStringAsync().Result };
            if (response.Content.Headers.ContentType != null && response.Content.Headers.ContentType.MediaType == "application/json")
            {
                JObject json = JObject.Parse(reply.Text);
                reply.D = json["d"];
                reply.Error = (string)json.SelectToken("error.message");
            }
            return reply;
        }
    }

    internal class Reply
    {
        public HttpStatusCode Status;
        public string Text;
        public JToken D;
        public string Error;
    }
}
