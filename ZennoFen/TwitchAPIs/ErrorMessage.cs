/*
 * Holds pieces shared by the Twitch calls: the error body, the pagination cursor, a progress
 * counter and a console logger.
 */
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs
{
    /// <summary>
    /// The error body of a Helix reply; Error stays null on success.
    /// </summary>
    public class ErrorMessage
    {
        [JsonPropertyName("error")]
        public string Error { get; set; }

        /// <summary>
        /// 0 when the reply carries no status key.
        /// </summary>
        [JsonPropertyName("status")]
        public int Status { get; set; }

        [JsonPropertyName("message")]
        public string Message { get; set; }
    }

    public class TwitchAPIPagination
    {
        [JsonPropertyName("cursor")]
        public string Cursor { get; set; }
    }

    public class TwitchAPIProgressCounter
    {
        public int Acquired { get; set; }
        public int Total { get; set; }
    }

    public static class Logger
    {
        public static void Add(string source, string text)
        {
            // Prefixes the local time and the source, so Add("poll", "done") run at 14:03:07
            // prints 14:03:07 [poll] done.
            System.Console.WriteLine(System.DateTime.Now.ToString("HH:mm:ss") + " [" + source + "] " + text);
        }
    }
}
