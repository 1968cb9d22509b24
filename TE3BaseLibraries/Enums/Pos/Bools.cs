/*
 * Names the on/off settings of a position: random placement on each axis, warping, fixed or
 * relative sizing and placement, skipping the position, size or opacity settings, and adjusting
 * duration for videos.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Pos
{
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Bools
    {
        [EnumMember]
        IsRandomPosX,

        [EnumMember]
        IsRandomPosY,

        [EnumMember]
        ToWarp,

        [EnumMember]
        UseFixedSize,

        [EnumMember]
        UseRelativePositions,

        [EnumMember]
        IgnorePositionSettings,

        [EnumMember]
        IgnoreSizeSettings,

        [EnumMember]
        IgnoreOpacitySettings,

        [EnumMember]
        AutoAdjustDurationForVideos,
    }
}
