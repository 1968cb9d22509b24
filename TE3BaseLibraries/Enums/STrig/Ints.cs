using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.STrig
{
    /// <summary>
    /// IntMin and IntMax bound the random number. TimerHour and TimerMinute set the firing time.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Ints
    {
        /// <summary>
        /// 生成する乱数の最小値.
        /// </summary>
        [EnumMember]
        IntMin,

        /// <summary>
        /// 生成する乱数の最大値.
        /// </summary>
        [EnumMember]
        IntMax,

        /// <summary>
        /// 鳴らすタイミング――時間.
        /// </summary>
        [EnumMember]
        TimerHour,

        /// <summary>
        /// 鳴らすタイミング――分.
        /// </summary>
        [EnumMember]
        TimerMinute,
    }
}
