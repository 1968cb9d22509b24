/*
 * Holds the shapes for reading and changing channel information: ChannelInformation reads a
 * reply's "data" list of ChannelInformationData, and the three ChannelInformationModify*
 * subclasses are request bodies, each carrying only the fields it declares.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.ChannelInformation
{
    public class ChannelInformation
    {
        [JsonPropertyName("data")]
        public List<ChannelInformationData> Data { get; set; }
    }

    public class ChannelInformationData
    {
        [JsonPropertyName("broadcaster_id")]
        public string BroadcasterId { get; set; }

        [JsonPropertyName("broadcaster_login")]
        public string BroadcasterLogin { get; set; }

        [JsonPropertyName("broadcaster_name")]
        public string BroadcasterName { get; set; }

        [JsonPropertyName("game_id")]
        public string GameId { get; set; }

        [JsonPropertyName("game_name")]
        public string GameName { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }
    }

    /// <summary>
    /// Base of the bodies that modify channel information; each subclass sends only its fields.
    /// </summary>
    public class ChannelInformationModifyModel { }

    /// <summary>
    /// System.Text.Json writes the members of the declared type, so serialize this subclass itself
    /// (or pass it as object). A value typed as ChannelInformationModifyModel writes {}.
    /// </summary>
    public class ChannelInformationModifyStreamTitle : ChannelInformationModifyModel
    {
        [JsonPropertyName("title")]
        public string Title { get; set; }
    }

    public class ChannelInformationModifyGameId : ChannelInformationModifyModel
    {
        [JsonPropertyName("game_id")]
        public string GameId { get; set; }
    }

    /// <summary>
    /// Both keys are always written, and a null GameId or Title is sent as JSON null, since no
    /// ignore condition is set.
    /// </summary>
    public class ChannelInformationModifyGameIDandStreamTitle : ChannelInformationModifyModel
    {
        [JsonPropertyName("game_id")]
        public string GameId { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }
    }
}
