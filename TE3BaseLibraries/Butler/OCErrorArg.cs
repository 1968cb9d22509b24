/*
 * Carries an error's category code, its message and stack trace text as settable properties.
 */
using System.Runtime.CompilerServices;
using TE3BaseLibraries.Enums;

namespace TE3BaseLibraries.Butler
{
    public class OCErrorArg
    {
        public OCErrorCode Code { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }
}
