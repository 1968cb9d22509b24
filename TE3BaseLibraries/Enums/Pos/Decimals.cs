/*
 * Names the decimal settings of a position: X and Y placement, duration, opacity, and size given
 * either as percentages or as a fixed width and height.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Pos
{
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Decimals
    {
        [EnumMember]
        PositionX,

        [EnumMember]
        PositionY,

        [EnumMember]
        Duration,

        [EnumMember]
        Opacity,

        [EnumMember]
        WidthPercent,

        [EnumMember]
        HeightPercent,

        [EnumMember]
        FixedWidth,

        [EnumMember]
        FixedHeight,
    }
}
