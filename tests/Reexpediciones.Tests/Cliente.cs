using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace Reexpediciones.Tests
{
    /// <summary>
    /// A browser-like client of the running program (./test.sh starts it on 127.0.0.1:8080).
    /// </summary>
    public class Cliente
    {
        public const string Base = "http://127.0.0.1:8080";
        private readonly HttpClient http;

        public Cliente()
        {
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true });
        }

        public HttpResponseMessage Get(string path)
        {
            return http.GetAsync(Base + path).Result;
        }

        public string GetText(string path)
        {
            return Get(path).Content.ReadAsStringAsync().Result;
        }

        public HttpResponseMessage Post(string path, IEnumerable<KeyValuePair<string, string>> form)
        {
            return http.PostAsync(Base + path, new FormUrlEncodedContent(form)).Result;
        }
    }
}
