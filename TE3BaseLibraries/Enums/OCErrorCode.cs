/*
 * Numbers the error categories 0 to 7 explicitly, so reordering the lines keeps each code's value.
 */
namespace TE3BaseLibraries.Enums
{
    public enum OCErrorCode
    {
        Generic = 0,
        FromTanuki = 1,
        FromKitsune = 2,
        QueueObserver = 3,
        ButlerEventHandler = 4,
        Notice = 5,
        Alart = 6,
        FatalKitsune = 7
    }
}
