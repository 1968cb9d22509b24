/*
 * Nine anchor points on a three-by-three grid, ordered row by row from top-left to bottom-right,
 * so the underlying values run from 0 to 8.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Pos
{
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Base
    {
        [EnumMember]
        TopLeft,

        [EnumMember]
        TopCenter,

        [EnumMember]
        TopRight,

        [EnumMember]
        MiddleLeft,

        [EnumMember]
        MiddleCenter,

        [EnumMember]
        MiddleRight,

        [EnumMember]
        BottomLeft,

        [EnumMember]
        BottomCenter,

        [EnumMember]
        BottomRight,
    }
}
