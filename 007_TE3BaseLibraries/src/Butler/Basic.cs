namespace TE3BaseLibraries.Butler
{
    /// <summary>
    /// Connections whose status is reported.
    /// </summary>
    public enum Service
    {
        OBSWS5, TE3WS, VTS, IRCMain, IRCSub, PUBSUB, EventSub
    }
    public enum Status
    {
        Offline, Online, NotAuthenticated, Error
    }
}
