namespace BriroVia
{
    /// <summary>
    /// The clients whose status the hub reports.
    /// </summary>
    public enum CalbetiaServices
    {
        VTS, TE3WS, OBSWS5
    }
    /// <summary>
    /// Offline comes first, so a status never set reads as Offline.
    /// </summary>
    public enum CalbetiaServicesStatus
    {
        Offline, Online, NotAuthenticated, Error
    }
}
