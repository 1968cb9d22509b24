namespace ZennoFen.PPEError
{
    /// <summary>
    /// Which part of the Twitch back end raised an error.
    /// </summary>
    public enum ErrorCode
    {
        NoError,
        AuthServerError = 100,
        AuthServerStartError = 101,
        PUBSUBError = 200,
        EventSubError = 300,
        IRCError = 400,
        APIError = 500
    }
}
