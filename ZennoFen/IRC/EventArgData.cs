using System.Collections.Generic;
using System.Text;

namespace ZennoFen.IRC
{
    /// <summary>
    /// One IRC line from Twitch chat, split into its IRCv3 tags, sender, command and parameters.
    /// UserID holds the sender's login name, UserName the display name and InternalID the
    /// numeric user id; strings are empty, never null, when the line does not carry them.
    /// </summary>
    public class EventArgData
    {
        public string UserID { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string InternalID { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;
        /// <summary>
        /// For a command ("!dice 6"), the text after the command word ("6").
        /// </summary>
        public string OptionalMessage { get; set; } = string.Empty;
        /// <summary>
        /// The whole IRC line as received.
        /// </summary>
        public string RawText { get; set; } = string.Empty;
        public string Command { get; set; } = string.Empty;

        private readonly Dictionary<string, string> tags = new Dictionary<string, string>();
        private readonly List<string> parameters = new List<string>();

        /// <summary>
        /// The value of an IRCv3 tag, unescaped; empty when the tag is absent.
        /// </summary>
        public string SearchTags(string tag)
        {
            return tags.TryGetValue(tag, out var value) ? value : string.Empty;
        }

        /// <summary>
        /// The command parameter at index, the trailing one included: for
        /// "CLEARCHAT #channel :user", 0 is "#channel" and 1 is "user". Empty when absent.
        /// </summary>
        public string SearchParams(int index)
        {
            return index >= 0 && index < parameters.Count ? parameters[index] : string.Empty;
        }

        public static EventArgData Parse(string line)
        {
            var d = new EventArgData() { RawText = line };
            var rest = line;
            if (rest.StartsWith("@"))
            {
                var sp = rest.IndexOf(' ');
                foreach (var tag in rest.Substring(1, sp - 1).Split(';'))
                {
                    var eq = tag.IndexOf('=');
                    if (eq < 0)
                    {
                        d.tags[tag] = string.Empty;
                    }
                    else
                    {
                        d.tags[tag.Substring(0, eq)] = Unescape(tag.Substring(eq + 1));
                    }
                }
                rest = rest.Substring(sp + 1).TrimStart(' ');
            }
            if (rest.StartsWith(":"))
            {
                var sp = rest.IndexOf(' ');
                var prefix = sp < 0 ? rest.Substring(1) : rest.Substring(1, sp - 1);
                var ex = prefix.IndexOf('!');
                d.UserID = ex < 0 ? prefix : prefix.Substring(0, ex);
                rest = sp < 0 ? string.Empty : rest.Substring(sp + 1).TrimStart(' ');
            }
            var trail = rest.IndexOf(" :");
            string trailing = null;
            if (trail >= 0)
            {
                trailing = rest.Substring(trail + 2);
                rest = rest.Substring(0, trail);
            }
            var words = rest.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0)
            {
                d.Command = words[0];
            }
            for (int i = 1; i < words.Length; i++)
            {
                d.parameters.Add(words[i]);
            }
            if (trailing != null)
            {
                d.parameters.Add(trailing);
                d.Message = trailing;
            }
            if (d.tags.ContainsKey("login"))
            {
                d.UserID = d.tags["login"];
            }
            d.UserName = string.IsNullOrEmpty(d.SearchTags("display-name")) ? d.UserID : d.SearchTags("display-name");
            d.InternalID = d.SearchTags("user-id");
            return d;
        }

        private static string Unescape(string value)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    i++;
                    switch (value[i])
                    {
                        case ':': sb.Append(';'); break;
                        case 's': sb.Append(' '); break;
                        case 'r': sb.Append('\r'); break;
                        case 'n': sb.Append('\n'); break;
                        default: sb.Append(value[i]); break;
                    }
                }
                else if (value[i] != '\\')
                {
                    sb.Append(value[i]);
                }
            }
            return sb.ToString();
        }
    }
}
