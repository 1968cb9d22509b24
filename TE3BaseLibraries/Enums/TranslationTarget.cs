/*
 * Bit flags naming which values to translate; members combine with | into one value.
 */
using System;

namespace TE3BaseLibraries.Enums
{
    /// <summary>
    /// Each member holds one distinct bit, so Name | Nick is 0x3 and HasFlag tests a single member.
    /// The next free bit after TargetInternalID (0x100000) is 0x200000.
    /// </summary>
    [Flags]
    public enum TranslationTarget
    {
        None = 0x0000000,
        Name = 0x0000001,
        Nick = 0x0000002,
        LoginId = 0x0000004,
        Number = 0x0000008,
        Comment = 0x0000010,
        CPID = 0x0000020,
        RedeemID = 0x0000040,
        Stdout = 0x0000080,
        Target = 0x0000100,
        TargetNick = 0x0000200,
        TargetLoginId = 0x0000400,
        Title = 0x0000800,
        Winner = 0x0001000,
        HypeLv = 0x0002000,
        GoalCurrent = 0x0004000,
        GoalTarget = 0x0008000,
        RawMessage = 0x0010000,
        GameTitle = 0x0020000,
        StreamTitle = 0x0040000,
        InternalID = 0x0080000,
        TargetInternalID = 0x0100000,
    }
}
