// Stand-in for the marketplace seller chat site: login, inbox and chat endpoints on a loopback HttpListener.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace Site
{
    /// <summary>
    /// Serves a small site on localhost at the port given as the first argument. GET /inbox2 shows
    /// an inbox page carrying the user id when the tkpd_account cookie equals that id, and a login
    /// form otherwise. POST /login with the matching username and password sets that cookie and
    /// redirects to /inbox2. A signed-in POST /chat/send keeps the recipient and message in memory,
    /// and GET /chat/sent lists them as JSON. A request that throws is reported on stderr, and the
    /// loop goes on.
    /// </summary>
    internal static class Program
    {
        private const string LoginPage = "<html><head><title>Login</title></head><body><form method=\"post\" action=\"/login\">"
            + "<input name=\"username\" type=\"text\"><input name=\"password\" type=\"password\"><button type=\"submit\">Login</button></form></body></html>";

        private const string RefusedPage = "<html><head><title>Refused</title></head><body><p>Login refused.</p><a href=\"/inbox2\">Try again</a></body></html>";

        private static void Main(string[] args)
        {
            string port = args[0], username = args[1], password = args[2], userId = args[3];
            var chats = new List<KeyValuePair<string, string>>();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on http://localhost:" + port + "/");
            Console.Out.Flush();
            while (true)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    HttpListenerRequest request = context.Request;
                    HttpListenerResponse response = context.Response;
                    string route = request.HttpMethod + " " + request.Url.AbsolutePath;
                    bool signedIn = request.Cookies["tkpd_account"]?.Value == userId;
                    NameValueCollection form = request.HttpMethod == "POST" ? HttpUtility.ParseQueryString(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd()) : new NameValueCollection();
                    if (route == "GET /inbox2")
                    {
                        Send(response, 200, "text/html", signedIn ? "<html><head><title>Inbox</title><meta name=\"ws-user-id\" content=\"" + userId + "\"></head><body><h1>Inbox</h1></body></html>" : LoginPage);
                    }
                    else if (route == "POST /login" && form["username"] == username && form["password"] == password)
                    {
                        response.AddHeader("Set-Cookie", "tkpd_account=" + userId + "; Path=/");
                        response.Redirect("/inbox2");
                        Send(response, 302, "text/html", "");
                    }
                    else if (route == "POST /login")
                    {
                        Send(response, 401, "text/html", RefusedPage);
                    }
                    else if (route == "POST /chat/send" && signedIn)
                    {
                        chats.Add(new KeyValuePair<string, string>(form["to"] ?? "", form["message"] ?? ""));
                        Send(response, 200, "application/json", "{\"ok\":true}");
                    }
                    else if (route == "POST /chat/send")
                    {
                        Send(response, 401, "application/json", "{\"ok\":false}");
                    }
                    else if (route == "GET /chat/sent")
                    {
                        Send(response, 200, "application/json", "[" + string.Join(",", chats.Select(chat => "{\"to\":" + Json(chat.Key) + ",\"message\":" + Json(chat.Value) + "}")) + "]");
                    }
                    else
                    {
                        Send(response, 404, "text/plain", "Not found");
                    }
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                }
            }
        }

        private static void Send(HttpListenerResponse response, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.StatusCode = status;
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private static string Json(string text)
        {
            var json = new StringBuilder("\"");
            foreach (char c in text)
            {
                if (c == '"' || c == '\\')
                {
                    json.Append('\\').Append(c);
                }
                else if (c < ' ' || c == '\u2028' || c == '\u2029')
                {
                    json.Append("\\u").Append(((int)c).ToString("x4"));
                }
                else
                {
                    json.Append(c);
                }
            }
            return json.Append('"').ToString();
        }
    }
}
