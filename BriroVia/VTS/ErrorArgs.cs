namespace BriroVia.VTS
{
    /// <summary>
    /// VTube Studio API error.
    /// </summary>
    public class ErrorArgs
    {
        /// <summary>
        /// Error code.
        /// </summary>
        public ErrorCode Code { get; set; }
        /// <summary>
        /// Error Message.
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Error Stack Trace.
        /// </summary>
        public string StackTrace { get; set; }
    }
}
