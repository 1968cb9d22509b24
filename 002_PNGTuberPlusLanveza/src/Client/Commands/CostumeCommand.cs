using System;
using System.Text.Json.Serialization;

namespace PNGTuberPlusLanveza.Client.Commands;

public class CostumeCommand : PNGTuberPlusLanveza.Commands.CommandParent
{
    [JsonPropertyName("type")]
    new public string Type => "costume";

    /// <summary>
    /// Sent as a bare integer; no range check happens here.
    /// </summary>
    [JsonPropertyName("costume")]
    public int Costume { get; set; }
}
