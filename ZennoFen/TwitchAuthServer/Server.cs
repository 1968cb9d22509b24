using System;
using System.Net;
using System.Text;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace ZennoFen.TwitchAuthServer
{
    public class ErrorArgs
    {
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }

    /// <summary>
    /// The token handed back by the login page.
    /// </summary>
    public class TokenEventArg
    {
        public string Token { get; set; }
        public string Scope { get; set; }
    }

    /// <summary>
    /// Local receiver of the OAuth implicit-grant redirect (http://localhost:port/). The token
    /// comes in the URL fragment, which the browser never sends, so the first page's script
    /// sends the fragment back as the query; that second request raises OnTokenGot.
    /// </summary>
    public class Server : IDisposable
    {
        private HttpServer server;

        public delegate void ErrorHandler(object sender, ErrorArgs e);
        public delegate void TokenHandler(object sender, TokenEventArg e);

        public event ErrorHandler OnError;
        public event TokenHandler OnTokenGot;

        private const string FragmentPage = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"></head><body><script>"
            + "if (location.hash.length > 1) { location.replace(location.pathname + '?' + location.hash.substring(1)); }"
            + "else { document.body.textContent = 'No token was received.'; }"
            + "</script></body></html>";

        private const string DonePage = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"></head><body>"
            + "The token was received. You can close this page.</body></html>";

        private const string ErrorPage = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"></head><body>"
            + "The login failed.</body></html>";

        /// <summary>
        /// Starts listening on the loopback address at once; the port may be taken again at once after
        /// a stop, as another login needs.
        /// </summary>
        public Server(int port)
        {
            server = new HttpServer(IPAddress.Loopback, port) { ReuseAddress = true };
            server.OnGet += Server_OnGet;
            server.Start();
        }

        private void Server_OnGet(object sender, HttpRequestEventArgs e)
        {
            try
            {
                var query = e.Request.QueryString;
                string page;
                if (!string.IsNullOrEmpty(query["access_token"]))
                {
                    page = DonePage;
                    OnTokenGot?.Invoke(this, new TokenEventArg() { Token = query["access_token"], Scope = query["scope"] });
                }
                else if (!string.IsNullOrEmpty(query["error"]))
                {
                    page = ErrorPage;
                    OnError?.Invoke(this, new ErrorArgs() { Message = query["error"] + ": " + query["error_description"], StackTrace = string.Empty });
                }
                else
                {
                    page = FragmentPage;
                }
                e.Response.ContentType = "text/html; charset=utf-8";
                e.Response.WriteContent(Encoding.UTF8.GetBytes(page));
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, new ErrorArgs() { Message = ex.Message, StackTrace = ex.StackTrace });
            }
        }

        public void HaltListen()
        {
            if (server != null && server.IsListening)
            {
                server.Stop();
            }
        }

        public void Dispose()
        {
            HaltListen();
            server = null;
        }
    }
}
