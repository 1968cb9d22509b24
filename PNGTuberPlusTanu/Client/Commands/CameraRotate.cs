/*
 * Request to rotate the camera to or by Angle over Duration, sent with "type" fixed to
 * "camera_rotate"; Mode behaves as in AvatarMove.
 */
using System;
using System.Text.Json.Serialization;
using PNGTuberPlusTanu.Commands;

namespace PNGTuberPlusTanu.Client.Commands;

public class CameraRotate : CommandParent
{
    [JsonPropertyName("type")]
    new public string Type => "camera_rotate";

    [JsonPropertyName("angle")]
    public decimal Angle { get; set; }

    [JsonPropertyName("duration")]
    public decimal Duration { get; set; }

    [JsonPropertyName("mode")]
    public string Mode
    {
        get => RelativeMode.ToString().ToLower();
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

    /// <summary>
    /// Kept out of the JSON so only the lowercase Mode string is sent; it defaults to Relative.
    /// </summary>
    [JsonIgnore]
    public RelativeMode RelativeMode { get; set; }
}
