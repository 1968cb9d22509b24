/*
 * Request to set the zoom to Value, sent as JSON with "type" fixed to "zoom".
 */
using System;
using System.Text.Json.Serialization;

namespace PNGTuberPlusTanu.Client.Commands;

public class ZoomCommand : PNGTuberPlusTanu.Commands.CommandParent
{
    [JsonPropertyName("type")]
    new public string Type => "zoom";

    [JsonPropertyName("value")]
    public decimal Value { get; set; }
}
