/*
 * Holds an error code, message and stack trace, the trace defaulting to empty.
 */
namespace BriroVia.TE3WS
{
    public class ErrorArgs
    {
        public ErrorCodes Code { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; } = string.Empty;
    }
}
