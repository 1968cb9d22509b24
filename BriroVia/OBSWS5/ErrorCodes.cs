/*
 * Kinds of error the OBS WebSocket client reports; NoError is 0, the default value.
 */
namespace BriroVia.OBSWS5
{
    public enum ErrorCodes
    {
        NoError, GenericError, WebSocketError, AuthError, APIError
    }
}
