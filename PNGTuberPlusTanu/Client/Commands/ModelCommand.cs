/*
 * Request to load the model at Path, sent as JSON with "type" fixed to "model".
 */
using System;
using System.Text.Json.Serialization;

namespace PNGTuberPlusTanu.Client.Commands;

public class ModelCommand : PNGTuberPlusTanu.Commands.CommandParent
{
    [JsonPropertyName("type")]
    new public string Type => "model";

    [JsonPropertyName("path")]
    public string? Path { get; set; }
}
