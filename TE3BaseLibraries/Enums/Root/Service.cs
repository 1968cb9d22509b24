/*
 * Identifies connected services by explicit values, so each member keeps its number when members
 * are added.
 */
namespace TE3BaseLibraries.Enums.Root
{
    public enum Service
    {
        VTS = 0,
        OBSWS5 = 1,
        SLOBS = 2,
        TE3WS = 3,
        SpecTimer = 4,
        IRCMain = 100,
        IRCSub = 101,
        PUBSUB = 102,
        EventSub = 103,
        AuthServer = 200,
    }
}
