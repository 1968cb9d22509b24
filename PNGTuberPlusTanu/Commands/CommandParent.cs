/*
 * Base for commands, holding the JSON "type" that subclasses replace with fixed strings.
 */
using System.Text.Json.Serialization;

namespace PNGTuberPlusTanu.Commands;

public class CommandParent
{
    [JsonPropertyName("type")]
    public string? Type { get; set; }
}
