// Stand-in for Twitch used to run the project on this machine: PubSub over WebSocket (/pubsub):
// LISTEN/UNLISTEN answered with RESPONSE, PING with PONG, MESSAGE pushed on listened topics,
// RECONNECT on request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace TwitchStandIn
{
    public class PubSubSocket : WebSocketBehavior
    {
        private readonly Server server;
        public readonly HashSet<string> Topics = new HashSet<string>();

        public PubSubSocket(Server server)
        {
            this.server = server;
        }

        protected override void OnOpen()
        {
            server.PubSubOpened(this);
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            server.PubSubFrame(this, e.Data);
        }

        protected override void OnClose(CloseEventArgs e)
        {
            server.PubSubClosed(this);
        }

        public void SendText(string text)
        {
            try
            {
                if (State == WebSocketState.Open) { Send(text); }
            }
            catch (Exception)
            {
            }
        }
    }

    public partial class Server
    {
        public readonly List<PubSubSocket> PubSubConnections = new List<PubSubSocket>();

        private static readonly string[] pubSubTopics = { "channel-points-channel-v1", "channel-subscribe-events-v1", "channel-bits-events-v2", "channel-bits-badge-unlocks", "whispers" };

        internal void PubSubOpened(PubSubSocket c)
        {
            lock (Sync) { PubSubConnections.Add(c); }
            Print("PubSub connected");
        }

        internal void PubSubClosed(PubSubSocket c)
        {
            lock (Sync) { PubSubConnections.Remove(c); }
            Print("PubSub disconnected");
        }

        internal void PubSubFrame(PubSubSocket c, string data)
        {
            Print("PubSub <- " + (data.Contains("auth_token") ? System.Text.RegularExpressions.Regex.Replace(data, "\"auth_token\"\\s*:\\s*\"[^\"]*\"", "\"auth_token\":\"***\"") : data));
            JsonNode msg;
            try
            {
                msg = JsonNode.Parse(data);
            }
            catch (JsonException)
            {
                c.SendText(ToText(new JsonObject { ["type"] = "RESPONSE", ["nonce"] = "", ["error"] = "ERR_BADMESSAGE" }));
                return;
            }
            var type = (string)msg?["type"];
            var nonce = msg?["nonce"]?.ToString() ?? "";
            switch (type)
            {
                case "PING":
                    c.SendText("{\"type\":\"PONG\"}");
                    break;
                case "LISTEN":
                case "UNLISTEN":
                    var topics = (msg["data"]?["topics"] as JsonArray)?.Select(t => t?.ToString()).ToList();
                    var error = "";
                    if (topics == null || topics.Count == 0)
                    {
                        error = "ERR_BADMESSAGE";
                    }
                    else if (topics.Any(t => t == null || t.Split('.').Length < 2 || !pubSubTopics.Contains(t.Split('.')[0])))
                    {
                        error = "ERR_BADTOPIC";
                    }
                    else if (type == "LISTEN")
                    {
                        var token = FindToken(msg["data"]?["auth_token"]?.ToString());
                        // This stub checks only that the second part of each topic equals the
                        // token's user id and never looks at the token's scopes, where Twitch
                        // answers ERR_BADAUTH if the token lacks a scope the topic needs.
                        if (token == null || topics.Any(t => t.Split('.')[1] != token.UserId))
                        {
                            error = "ERR_BADAUTH";
                        }
                    }
                    if (error == "")
                    {
                        lock (Sync)
                        {
                            foreach (var t in topics)
                            {
                                if (type == "LISTEN") { c.Topics.Add(t); } else { c.Topics.Remove(t); }
                            }
                        }
                    }
                    c.SendText(ToText(new JsonObject { ["type"] = "RESPONSE", ["nonce"] = nonce, ["error"] = error }));
                    Print("PubSub -> RESPONSE " + type + " " + string.Join(",", topics ?? new List<string>()) + " error \"" + error + "\"");
                    break;
                default:
                    c.SendText(ToText(new JsonObject { ["type"] = "RESPONSE", ["nonce"] = nonce, ["error"] = "ERR_BADMESSAGE" }));
                    break;
            }
        }

        /// <summary>
        /// Pushes a MESSAGE (its message field is the JSON text of the given object) to every
        /// connection listening to the topic. Returns how many got it.
        /// </summary>
        public int PubSubPush(string topic, JsonObject message)
        {
            lock (Sync)
            {
                var frame = ToText(new JsonObject { ["type"] = "MESSAGE", ["data"] = new JsonObject { ["topic"] = topic, ["message"] = ToText(message) } });
                var list = PubSubConnections.Where(c => c.Topics.Contains(topic)).ToList();
                foreach (var c in list) { c.SendText(frame); }
                if (list.Count > 0)
                {
                    Print("PubSub -> MESSAGE " + topic + " to " + list.Count + " connection(s)");
                }
                return list.Count;
            }
        }

        public int PubSubReconnect()
        {
            lock (Sync)
            {
                foreach (var c in PubSubConnections.ToList()) { c.SendText("{\"type\":\"RECONNECT\"}"); }
                Print("PubSub RECONNECT sent to " + PubSubConnections.Count + " connection(s)");
                return PubSubConnections.Count;
            }
        }
    }
}
