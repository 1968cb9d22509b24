/*
 * Parses a bits type string into BType ignoring case; text that fails to parse, or a number
 * outside the defined members, returns Unknown.
 */
using System;

namespace ZennoFen.TwitchAPIs.EventSub
{
    public class BitsType
    {
        public enum BType
        {
            Unknown,Cheer,Power_Up,Combo
        }

        public static BType GetType(string s)
        {
            if (Enum.TryParse<BType>(s, true, out var type) && Enum.IsDefined(typeof(BType), type))
            {
                return type;
            }
            else
            {
                return BType.Unknown;
            }
        }
    }
}
