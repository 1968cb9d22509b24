/*
 * Holds an error code, a message and a stack trace together as one plain data object.
 */
namespace BriroVia.OBSWS5
{
    public class ErrorArgs
    {
        public ErrorCodes Code { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }
}
