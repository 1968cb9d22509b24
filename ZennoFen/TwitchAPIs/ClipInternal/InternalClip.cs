/*
 * Builds and reads a Twitch GQL exchange for one clip: InternalClipRequest turns a slug into the
 * request text, and InternalClipObject.Analyze parses the reply into Line, LineData and Clip
 * objects holding the playback token and the list of video sources.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.ClipInternal
{
    /// <summary>
    /// The GQL request the Twitch web player sends for a clip's playback token and video URLs.
    /// </summary>
    public static class InternalClipRequest
    {
        /// <summary>
        /// The slug goes through JsonSerializer.Serialize, so it lands as a quoted, escaped JSON
        /// string: abc becomes "abc", a quote inside becomes \", and a null slug becomes null. The
        /// rest is fixed text wrapped in an array of one request.
        /// </summary>
        public static string GetClipRequestMessageFromSlug(string slug)
        {
            return "[{\"operationName\":\"VideoAccessToken_Clip\",\"variables\":{\"slug\":" + JsonSerializer.Serialize(slug)
                + "},\"extensions\":{\"persistedQuery\":{\"version\":1,\"sha256Hash\":\"36b89d2507fce29e5ca551df756d27c1cfe079e2609642b4390aa4c35796eb11\"}}}]";
        }
    }

    /// <summary>
    /// The GQL reply: one line per request.
    /// </summary>
    public class InternalClipObject
    {
        public List<Line> Lines { get; set; }

        /// <summary>
        /// False when the text is not such a reply.
        /// </summary>
        public bool Analyze(string json)
        {
            try
            {
                Lines = JsonSerializer.Deserialize<List<Line>>(json);
                // Lines is assigned even when the result is false. Only the first line is checked,
                // and true means its data.clip object is present, not that its token or qualities
                // are.
                return Lines != null && Lines.Count > 0 && Lines[0].Data?.Clip != null;
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }

    public class Line
    {
        [JsonPropertyName("data")]
        public LineData Data { get; set; }
    }

    public class LineData
    {
        [JsonPropertyName("clip")]
        public Clip Clip { get; set; }
    }

    public class Clip
    {
        [JsonPropertyName("playbackAccessToken")]
        public PlayBackAccessToken PlayBackAccessToken { get; set; }

        [JsonPropertyName("videoQualities")]
        public List<VideoQuality> VideoQualities { get; set; }
    }

    public class PlayBackAccessToken
    {
        [JsonPropertyName("signature")]
        public string Signature { get; set; }

        [JsonPropertyName("value")]
        public string Value { get; set; }
    }

    public class VideoQuality
    {
        [JsonPropertyName("sourceURL")]
        public string SourceURL { get; set; }
    }
}
