/*
 * Describes a camera_move command whose X, Y, Duration and mode are serialized to JSON for the
 * app, with the mode string taken from RelativeMode.
 */
using System;
using System.Text.Json.Serialization;
using PNGTuberPlusTanu.Commands;

namespace PNGTuberPlusTanu.Client.Commands;

public class CameraMove : CommandParent
{
    [JsonPropertyName("type")]
    new public string Type => "camera_move";

    [JsonPropertyName("x")]
    public decimal X { get; set; }

    [JsonPropertyName("y")]
    public decimal Y { get; set; }

    [JsonPropertyName("duration")]
    public decimal Duration { get; set; }

    /// <summary>
    /// Has no setter, so only RelativeMode decides it; for example, Absolute is sent as "absolute".
    /// </summary>
    [JsonPropertyName("mode")]
    public string Mode => RelativeMode.ToString().ToLower();

    [JsonIgnore]
    public RelativeMode RelativeMode { get; set; }
}
