using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Script.Serialization;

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

        /// <summary>The page's text, with HTML's character references decoded.</summary>
        public string GetText(string path)
        {
            return WebUtility.HtmlDecode(Get(path).Content.ReadAsStringAsync().Result);
        }

        /// <summary>Logs in through the login form (every seeded user's password is Reex2026) and
        /// returns the page it lands on; the screen's token is then in <see cref="Token"/>.</summary>
        public string Entrar(string usuario, string contrasena = "Reex2026")
        {
            var respuesta = Post("/Sentencias/Login", new Dictionary<string, string> { { "usuario", usuario }, { "contrasena", contrasena } });
            Pagina = respuesta.RequestMessage.RequestUri;
            string query = Pagina.Query;
            Token = query.StartsWith("?token=") ? query.Substring("?token=".Length) : null;
            return WebUtility.HtmlDecode(respuesta.Content.ReadAsStringAsync().Result);
        }

        public string Token { get; private set; }

        /// <summary>The address of the page the last login landed on.</summary>
        public System.Uri Pagina { get; private set; }

        public HttpResponseMessage Post(string path, IEnumerable<KeyValuePair<string, string>> form)
        {
            return http.PostAsync(Base + path, new FormUrlEncodedContent(form)).Result;
        }

        /// <summary>Posts the form and reads the JSON reply: an object as a Dictionary&lt;string,
        /// object&gt;, an array as object[].</summary>
        public object PostJson(string path, IEnumerable<KeyValuePair<string, string>> form)
        {
            return new JavaScriptSerializer().DeserializeObject(Post(path, form).Content.ReadAsStringAsync().Result);
        }
    }

    /// <summary>Reads what <see cref="Cliente.PostJson"/> returns: O an object, L an array.</summary>
    public static class Json
    {
        public static Dictionary<string, object> O(object valor) { return (Dictionary<string, object>)valor; }

        public static object[] L(object valor) { return (object[])valor; }
    }
}
