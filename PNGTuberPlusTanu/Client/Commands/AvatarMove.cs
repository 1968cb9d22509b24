/*
 * Request to move the avatar to or by X and Y over Duration, sent as JSON with a fixed "type" of
 * "avatar_move" and a lowercase mode string backed by the RelativeMode enum.
 */
using System;
using System.Text.Json.Serialization;
using PNGTuberPlusTanu.Commands;

namespace PNGTuberPlusTanu.Client.Commands;

public class AvatarMove : CommandParent
{
    [JsonPropertyName("type")]
    new public string Type => "avatar_move";

    [JsonPropertyName("x")]
    public decimal X { get; set; }

    [JsonPropertyName("y")]
    public decimal Y { get; set; }

    [JsonPropertyName("duration")]
    public decimal Duration { get; set; }

    [JsonPropertyName("mode")]
    public string Mode
    {
        get => RelativeMode.ToString().ToLower();
        // The parse ignores case and accepts numeric strings, so "1" gives Absolute, while "7"
        // (undefined) or null falls back to Relative.
        set
        {
            if (Enum.TryParse(value, true, out RelativeMode parsed) &&
                Enum.IsDefined(typeof(RelativeMode), parsed))
            {
                RelativeMode = parsed;
            }
            else
            {
                RelativeMode = RelativeMode.Relative;
            }
        }
    }

    [JsonIgnore]
    public RelativeMode RelativeMode { get; set; }
}
