/*
 * Whether a move or rotation is relative or absolute; Relative, value 0, is the default.
 */
using System;
using System.Runtime.Serialization;

namespace PNGTuberPlusTanu.Commands;

[Serializable]
[DataContract(Namespace = "")]
public enum RelativeMode
{
    [EnumMember(Value = "relative")]
    Relative,
    [EnumMember(Value = "absolute")]
    Absolute
}
