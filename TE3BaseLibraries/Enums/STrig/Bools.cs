/*
 * Holds a single on/off setting, which runs at minute zero of every hour.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.STrig
{
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Bools
    {
        /// <summary>
        /// 毎時0分に動かす.
        /// </summary>
        [EnumMember]
        EveryHour,
    }
}
