/*
 * Data handed to error event handlers: the kind of error, its message and its stack trace.
 */
namespace BriroVia.ProcessOperator
{
    public class ErrorArgs
    {
        public ErrorCode Code { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }
}
