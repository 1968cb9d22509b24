/*
 * Sends JSON commands to a PNGTuber server over TCP and turns the JSON replies into
 * PngTuberResponse objects. Send serializes a typed command and passes the text to SendRaw.
 * SendRaw opens a new connection for each call, writes the text, reads until the server closes the
 * connection, then deserializes the reply. Any exception comes back as a failed response rather
 * than being thrown. AnalyzeType separately sorts raw JSON text by its "type" field.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Unicode;
using PNGTuberPlusTanu.Commands;

namespace PNGTuberPlusTanu.Client;

public enum CommandType
{
    /// <summary>
    /// Listed first so a default CommandType is Unknown.
    /// </summary>
    Unknown,
    Zoom,
    Model,
    Costume,
    CameraMove,
    CameraRotate,
    AvatarMove,
}

public class PngTuberClient(string host = "127.0.0.1", int port = 8766)
{
    public string Host { get; } = host;
    public int Port { get; } = port;

    private readonly JsonSerializerOptions jsonOpsForDeserialize = new()
    {
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        Converters = { new JsonStringEnumConverter() }
    };

    private readonly JsonSerializerOptions jsonOpsForSerialize = new()
    {
        // ensures the characters in the string are sent as they are, rather than as unicode
        Encoder = JavaScriptEncoder.Create(UnicodeRanges.All),
        Converters = { new JsonStringEnumConverter() }
    };

    public PngTuberResponse Send<T>(T command) where T : CommandParent
    {
        string data = JsonSerializer.Serialize(command, jsonOpsForSerialize);
        return SendRaw(data);
    }

    public static CommandType AnalyzeType(string text)
    {
        try
        {
            using var doc = JsonDocument.Parse(text);
            // TryGetProperty throws if the root is not an object, such as "[]", and the catch
            // turns that into Unknown.
            if (!doc.RootElement.TryGetProperty("type", out var type))
                return CommandType.Unknown;

            // A JSON null matches no arm and gives Unknown; a number or other non-string makes
            // GetString throw, which also ends as Unknown.
            return type.GetString() switch
            {
                "zoom"           => CommandType.Zoom,
                "costume"        => CommandType.Costume,
                "model"          => CommandType.Model,
                "camera_move"    => CommandType.CameraMove,
                "camera_rotate"  => CommandType.CameraRotate,
                "avatar_move"    => CommandType.AvatarMove,
                _                => CommandType.Unknown
            };
        }
        catch
        {
            return CommandType.Unknown;
        }
    }

    public PngTuberResponse SendRaw(string text)
    {
        try
        {
            using var client = new TcpClient();
            client.Connect(Host, Port);
            using var stream = client.GetStream();

            byte[] data = Encoding.UTF8.GetBytes(text);
            stream.Write(data, 0, data.Length);

            using var reader = new StreamReader(stream, Encoding.UTF8);
            // ReadToEnd returns only once the server closes its side, so a server that keeps the
            // connection open blocks this call.
            var response = reader.ReadToEnd();
            return JsonSerializer.Deserialize<PngTuberResponse>(response, jsonOpsForDeserialize);
        }
        catch (Exception e)
        {
            // Connection failures, socket errors and unparseable replies all become Ok false with
            // code RESPONSE_ERROR and the exception's message.
            return new PngTuberResponse
            {
                Ok = false,
                Code = "RESPONSE_ERROR",
                Message = e.Message,
            };
        }
    }
}

public class PngTuberResponse
{
    [JsonPropertyName("ok")]
    public bool Ok { get; set; }

    [JsonPropertyName("code")]
    public string? Code { get; set; }

    [JsonPropertyName("message")]
    public string? Message { get; set; }
}
