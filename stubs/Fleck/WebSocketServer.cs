// A small replacement for the Fleck WebSocket server (not served by the package registry): only
// the members TE3WS.Server calls, handing on to WebSocketSharp-netstandard's server. Serves path "/".
using System;
using System.Net;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Fleck
{
    public interface IWebSocketConnection
    {
        Action OnOpen { get; set; }
        Action OnClose { get; set; }
        Action<string> OnMessage { get; set; }
        IWebSocketConnectionInfo ConnectionInfo { get; }
        bool IsAvailable { get; }
        void Send(string message);
        void Close();
    }

    /// <summary>
    /// What the client's opening handshake told; Origin is null when the client sent none.
    /// </summary>
    public interface IWebSocketConnectionInfo
    {
        string Origin { get; }
    }

    /// <summary>
    /// Socket options of the listener; WebSocketSharp sets its own, so these change nothing.
    /// </summary>
    public class ListenerSocketOptions
    {
        public bool NoDelay { get; set; }
    }

    public class WebSocketServer : IDisposable
    {
        private readonly WebSocketSharp.Server.WebSocketServer server;

        public bool RestartAfterListenError { get; set; }

        public ListenerSocketOptions ListenerSocket { get; } = new ListenerSocketOptions();

        /// <summary>
        /// location is "ws://address:port/"; the address must be an IP ("0.0.0.0" listens on all).
        /// </summary>
        public WebSocketServer(string location, bool supportDualStack = true)
        {
            var uri = new Uri(location);
            server = new WebSocketSharp.Server.WebSocketServer(IPAddress.Parse(uri.Host), uri.Port);
        }

        /// <summary>
        /// config runs for each new connection before it opens, to set its handlers.
        /// </summary>
        public void Start(Action<IWebSocketConnection> config)
        {
            server.AddWebSocketService<Connection>("/", () =>
            {
                var c = new Connection();
                config(c);
                return c;
            });
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    internal class Connection : WebSocketBehavior, IWebSocketConnection, IWebSocketConnectionInfo
    {
        private Action onOpen = () => { };
        private Action onClose = () => { };
        private Action<string> onMessage = _ => { };

        Action IWebSocketConnection.OnOpen { get { return onOpen; } set { onOpen = value; } }
        Action IWebSocketConnection.OnClose { get { return onClose; } set { onClose = value; } }
        Action<string> IWebSocketConnection.OnMessage { get { return onMessage; } set { onMessage = value; } }

        public bool IsAvailable { get { return State == WebSocketState.Open; } }

        public IWebSocketConnectionInfo ConnectionInfo { get { return this; } }

        public string Origin { get { return Context.Origin; } }

        void IWebSocketConnection.Send(string message)
        {
            Send(message);
        }

        /// <summary>
        /// Closes without waiting, so OnClose runs later on another thread.
        /// </summary>
        public void Close()
        {
            Context.WebSocket.CloseAsync();
        }

        protected override void OnOpen()
        {
            onOpen();
        }

        protected override void OnClose(CloseEventArgs e)
        {
            onClose();
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            if (e.IsText) onMessage(e.Data);
        }

        public override string ToString()
        {
            return ID;
        }
    }
}
