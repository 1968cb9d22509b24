// Stand-in for Twitch used to run the project on this machine: the login page (implicit grant),
// token validation and revocation, the web page that carries the web client id, the GQL clip
// request and the images the answers point at.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace TwitchStandIn
{
    public partial class Server
    {
        /// <summary>
        /// Unlike Twitch, this stub shows no sign-in or consent page: any client id passes, and the
        /// caller is at once signed in as LoginUser and sent back with a new token.
        /// </summary>
        private Reply Authorize(Request req)
        {
            var clientId = req.Q("client_id");
            var redirect = req.Q("redirect_uri");
            var state = req.Q("state") ?? "";
            var scope = req.Q("scope") ?? "";
            if (string.IsNullOrEmpty(clientId))
            {
                throw new HelixException(400, "missing client id");
            }
            // Twitch requires redirect_uri to match a URI registered for the client, but this stub
            // accepts any absolute URI.
            if (string.IsNullOrEmpty(redirect) || !Uri.TryCreate(redirect, UriKind.Absolute, out _))
            {
                throw new HelixException(400, "Parameter redirect_uri does not match registered URI");
            }
            // Twitch also offers the authorization code flow (response_type=code), but this stub
            // refuses every response_type except token and sends the error back to the redirect
            // URI.
            if (req.Q("response_type") != "token")
            {
                return new Reply
                {
                    Status = 302,
                    Location = redirect + "?error=unsupported_response_type&error_description=" + Uri.EscapeDataString("only the implicit grant (response_type=token) is served") + "&state=" + Uri.EscapeDataString(state),
                    Note = "unsupported response_type",
                };
            }
            var scopes = scope.Split(new[] { ' ', '+' }, StringSplitOptions.RemoveEmptyEntries);
            var token = IssueToken(LoginUser, clientId, scopes);
            var location = redirect + "#access_token=" + token + "&scope=" + Uri.EscapeDataString(string.Join(" ", scopes))
                + "&state=" + Uri.EscapeDataString(state) + "&token_type=bearer";
            return new Reply { Status = 302, Location = location, Note = "signed in as " + LoginUser + ", token " + token };
        }

        private Reply Validate(Request req)
        {
            var header = req.Headers["Authorization"];
            if (string.IsNullOrEmpty(header))
            {
                return new Reply { Status = 401, Body = new JsonObject { ["status"] = 401, ["message"] = "missing authorization token" } };
            }
            var token = FindToken(header);
            if (token == null)
            {
                return new Reply { Status = 401, Body = new JsonObject { ["status"] = 401, ["message"] = "invalid access token" } };
            }
            lock (Sync)
            {
                var user = State.FindUser(token.UserId);
                return new Reply
                {
                    Body = new JsonObject
                    {
                        ["client_id"] = token.ClientId,
                        ["login"] = user.Login,
                        ["scopes"] = new JsonArray(token.Scopes.Select(s => (JsonNode)s).ToArray()),
                        ["user_id"] = user.Id,
                        ["expires_in"] = (int)(token.ExpiresAt - DateTime.UtcNow).TotalSeconds,
                    },
                    Note = user.Login,
                };
            }
        }

        private Reply Revoke(Request req)
        {
            var form = new Request();
            foreach (var part in req.Body.Split('&'))
            {
                var kv = part.Split(new[] { '=' }, 2);
                if (kv.Length == 2) { form.Query[Uri.UnescapeDataString(kv[0])] = new List<string> { Uri.UnescapeDataString(kv[1].Replace('+', ' ')) }; }
            }
            var tokenText = req.Q("token") ?? form.Q("token");
            var clientId = req.Q("client_id") ?? form.Q("client_id");
            lock (Sync)
            {
                if (tokenText == null || !State.Tokens.TryGetValue(tokenText, out var token))
                {
                    return new Reply { Status = 400, Body = new JsonObject { ["status"] = 400, ["message"] = "Invalid token" } };
                }
                if (token.ClientId != clientId)
                {
                    return new Reply { Status = 404, Body = new JsonObject { ["status"] = 404, ["message"] = "client does not exist" } };
                }
                State.Tokens.Remove(tokenText);
            }
            return new Reply { Status = 200 };
        }

        private Reply WebPage(Request req)
        {
            var html = "<!DOCTYPE html><html><head><title>Twitch stand-in</title><script>window.__twilightSettings={};"
                + "var config={clientId=\"" + WebClientId + "\",apiURL=\"" + BaseUrl + "gql\"};</script></head>"
                + "<body><p>Twitch stand-in. Signed-in account for the login page: " + LoginUser + ".</p></body></html>";
            return new Reply { Raw = Encoding.UTF8.GetBytes(html), ContentType = "text/html; charset=utf-8" };
        }

        /// <summary>
        /// The page a clip's url and embed_url open: the clip's title, channel and length.
        /// </summary>
        private Reply ClipPage(string slug)
        {
            Clip clip;
            User b;
            lock (Sync)
            {
                clip = State.Clips.FirstOrDefault(c => c.Id == slug) ?? throw new HelixException(404, "no such clip: " + slug);
                b = State.FindUser(clip.BroadcasterId);
            }
            var enc = System.Net.WebUtility.HtmlEncode(clip.Title);
            var html = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + enc + "</title></head><body style=\"background:#18181b;color:#efeff1;font-family:sans-serif\">"
                + "<h1>" + enc + "</h1><p>Clip " + clip.Id + " of " + System.Net.WebUtility.HtmlEncode(b.DisplayName) + ", " + clip.Duration + " s, by "
                + System.Net.WebUtility.HtmlEncode(clip.Creator.DisplayName) + " (Twitch stand-in: no video)</p></body></html>";
            return new Reply { Raw = Encoding.UTF8.GetBytes(html), ContentType = "text/html; charset=utf-8", Note = clip.Title };
        }

        private static readonly byte[] clipSecret = Guid.NewGuid().ToByteArray();

        private static string Sign(string value)
        {
            using (var h = new HMACSHA1(clipSecret))
            {
                return string.Concat(h.ComputeHash(Encoding.UTF8.GetBytes(value)).Select(b => b.ToString("x2")));
            }
        }

        private Reply Gql(Request req)
        {
            if (req.Headers["Client-Id"] != WebClientId)
            {
                return new Reply { Status = 401, Body = new JsonObject { ["error"] = "Unauthorized", ["status"] = 401, ["message"] = "The \"Client-ID\" header is invalid." } };
            }
            var body = req.Json();
            var ops = body is JsonArray a ? a.ToList() : new List<JsonNode> { body };
            var answers = new JsonArray();
            foreach (var op in ops)
            {
                var name = (string)op?["operationName"];
                // This stub answers only the clip access token operation; every other operation
                // gets PersistedQueryNotFound, even ones Twitch would answer.
                if (name != "VideoAccessToken_Clip")
                {
                    answers.Add(new JsonObject { ["errors"] = new JsonArray(new JsonObject { ["message"] = "PersistedQueryNotFound" }) });
                    continue;
                }
                var slug = (string)op["variables"]?["slug"];
                Clip clip;
                lock (Sync) { clip = State.Clips.FirstOrDefault(c => c.Id == slug); }
                JsonNode clipNode = null;
                if (clip != null)
                {
                    var value = ToText(new JsonObject
                    {
                        ["authorization"] = new JsonObject { ["forbidden"] = false, ["reason"] = "" },
                        ["clip_uri"] = "",
                        ["device_id"] = null,
                        ["expires"] = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds(),
                        ["user_id"] = "",
                        ["version"] = 2,
                    });
                    clipNode = new JsonObject
                    {
                        ["id"] = clip.Id,
                        ["playbackAccessToken"] = new JsonObject { ["signature"] = Sign(value), ["value"] = value, ["__typename"] = "PlaybackAccessToken" },
                        ["videoQualities"] = new JsonArray(
                            new JsonObject { ["frameRate"] = 60, ["quality"] = "1080", ["sourceURL"] = BaseUrl + "clip-media/" + clip.Id + "/1080.mp4", ["__typename"] = "ClipVideoQuality" },
                            new JsonObject { ["frameRate"] = 30, ["quality"] = "720", ["sourceURL"] = BaseUrl + "clip-media/" + clip.Id + "/720.mp4", ["__typename"] = "ClipVideoQuality" }),
                        ["__typename"] = "Clip",
                    };
                }
                answers.Add(new JsonObject
                {
                    ["data"] = new JsonObject { ["clip"] = clipNode },
                    ["extensions"] = new JsonObject { ["durationMilliseconds"] = RandomNumber(20, 60), ["operationName"] = name, ["requestID"] = Guid.NewGuid().ToString("N").ToUpperInvariant() },
                });
            }
            return new Reply { Body = answers, Note = body is JsonArray ? "" : "(single operation)" };
        }

        private Reply Media(Request req, string path)
        {
            var parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts[0] == "clip-media")
            {
                // /clip-media/<slug>/<quality>.mp4?sig=..&token=..: the signature must be the one GQL gave.
                var token = req.Q("token") ?? "";
                if (parts.Length < 3 || req.Q("sig") != Sign(token))
                {
                    throw new HelixException(403, "bad signature");
                }
                lock (Sync)
                {
                    if (!State.Clips.Any(c => c.Id == parts[1])) { throw new HelixException(404, "no such clip"); }
                }
                // Even with a valid signature and an existing clip, this stub answers 404 because
                // it holds no video, where Twitch would serve the mp4 file.
                throw new HelixException(404, "the stand-in holds no video data for clip " + parts[1]);
            }
            // Twitch's CDN serves the real pictures, but this stub draws a one-colour PNG whose
            // colour depends only on the seed, so the same emote, profile or box art always looks
            // the same. Any other path gives 404.
            int w = 28, h = 28;
            string seed = path;
            if (parts[0] == "emoticons" && parts.Length >= 6)
            {
                // /emoticons/v2/<id>/<format>/<theme_mode>/<scale>
                seed = parts[2];
                w = h = parts[5] == "3.0" ? 112 : parts[5] == "2.0" ? 56 : 28;
            }
            else if (parts.Length >= 3 && parts[1] == "profile")
            {
                seed = parts[2];
                w = h = 150;
            }
            else if (parts.Length >= 3 && parts[1] == "boxart")
            {
                // /images/boxart/<id>-<w>x<h>.png
                var name = Path.GetFileNameWithoutExtension(parts[2]);
                var dash = name.LastIndexOf('-');
                seed = dash > 0 ? name.Substring(0, dash) : name;
                var size = dash > 0 ? name.Substring(dash + 1).Split('x') : new string[0];
                if (size.Length != 2 || !int.TryParse(size[0], out w) || !int.TryParse(size[1], out h) || w < 1 || h < 1 || w > 1000 || h > 1000)
                {
                    w = 52; h = 72;
                }
            }
            else
            {
                throw new HelixException(404, "Not Found");
            }
            return new Reply { Raw = Png(w, h, seed), ContentType = "image/png" };
        }

        /// <summary>
        /// A plain PNG of one colour taken from the seed, with a darker frame.
        /// </summary>
        public static byte[] Png(int w, int h, string seed)
        {
            var hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(seed));
            var raw = new byte[(w * 3 + 1) * h];
            for (int y = 0; y < h; y++)
            {
                raw[y * (w * 3 + 1)] = 0;
                for (int x = 0; x < w; x++)
                {
                    bool frame = x < 2 || y < 2 || x >= w - 2 || y >= h - 2;
                    for (int c = 0; c < 3; c++)
                    {
                        raw[y * (w * 3 + 1) + 1 + x * 3 + c] = (byte)(frame ? hash[c] / 2 : hash[c]);
                    }
                }
            }
            byte[] idat;
            using (var ms = new MemoryStream())
            {
                ms.WriteByte(0x78); ms.WriteByte(0x01);
                using (var d = new DeflateStream(ms, CompressionMode.Compress, true)) { d.Write(raw, 0, raw.Length); }
                uint a = 1, b = 0;
                foreach (var v in raw) { a = (a + v) % 65521; b = (b + a) % 65521; }
                var adler = (b << 16) | a;
                ms.WriteByte((byte)(adler >> 24)); ms.WriteByte((byte)(adler >> 16)); ms.WriteByte((byte)(adler >> 8)); ms.WriteByte((byte)adler);
                idat = ms.ToArray();
            }
            using (var png = new MemoryStream())
            {
                png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
                var ihdr = new byte[13];
                BigEndian(ihdr, 0, (uint)w); BigEndian(ihdr, 4, (uint)h);
                ihdr[8] = 8; ihdr[9] = 2;
                Chunk(png, "IHDR", ihdr);
                Chunk(png, "IDAT", idat);
                Chunk(png, "IEND", new byte[0]);
                return png.ToArray();
            }
        }

        private static void BigEndian(byte[] buf, int at, uint v)
        {
            buf[at] = (byte)(v >> 24); buf[at + 1] = (byte)(v >> 16); buf[at + 2] = (byte)(v >> 8); buf[at + 3] = (byte)v;
        }

        private static void Chunk(Stream s, string type, byte[] data)
        {
            var len = new byte[4];
            BigEndian(len, 0, (uint)data.Length);
            s.Write(len, 0, 4);
            var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            s.Write(body, 0, body.Length);
            uint crc = 0xFFFFFFFF;
            foreach (var v in body)
            {
                crc ^= v;
                for (int k = 0; k < 8; k++) { crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1; }
            }
            var c = new byte[4];
            BigEndian(c, 0, crc ^ 0xFFFFFFFF);
            s.Write(c, 0, 4);
        }
    }
}
