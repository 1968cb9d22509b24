/*
 * Request to switch to the costume numbered Costume, sent as JSON with "type" fixed to "costume".
 */
using System;
using System.Text.Json.Serialization;

namespace PNGTuberPlusTanu.Client.Commands;

public class CostumeCommand : PNGTuberPlusTanu.Commands.CommandParent
{
    [JsonPropertyName("type")]
    new public string Type => "costume";

    [JsonPropertyName("costume")]
    public int Costume { get; set; }
}
