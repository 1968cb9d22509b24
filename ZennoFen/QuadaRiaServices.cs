/*
 * Names the Twitch connections and their statuses, pairs one of each in a notifier, and carries an
 * error's code, message and stack trace.
 */
namespace ZennoFen
{
    /// <summary>
    /// The Twitch connections whose status is reported through OnServiceStatusUpdated.
    /// </summary>
    public enum QuadaRiaServices
    {
        IRCMain,
        IRCSub,
        PUBSUB,
        EventSub
    }

    /// <summary>
    /// Online comes first, so a status never set reads as Online, and a default notifier reads
    /// IRCMain, Online.
    /// </summary>
    public enum QuadaRiaServicesStatus
    {
        Online,
        Offline,
        Error,
        NotAuthenticated
    }

    public struct QuadaRiaServiceNotifier
    {
        public QuadaRiaServices Service { get; set; }
        public QuadaRiaServicesStatus Status { get; set; }
    }

    public class PPEErrorArgs
    {
        /// <summary>
        /// Left unset, Code is NoError, the value 0.
        /// </summary>
        public PPEError.ErrorCode Code { get; set; }

        public string Message { get; set; }

        public string StackTrace { get; set; }

        public PPEErrorArgs() { }
    }
}
