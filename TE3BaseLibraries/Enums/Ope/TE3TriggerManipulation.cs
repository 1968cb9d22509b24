/*
 * Lists the three operations that can be applied to a trigger: turn on, turn off, or toggle. The
 * data contract serializes each one by its member name.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    [Serializable]
    [DataContract(Namespace = "")]
    public enum TE3TriggerManipulation
    {
        /// <summary>
        /// 有効化する.
        /// </summary>
        [EnumMember]
        ON,

        /// <summary>
        /// 無効化する.
        /// </summary>
        [EnumMember]
        OFF,

        /// <summary>
        /// ON/OFFを切り替える.
        /// </summary>
        [EnumMember]
        ToggleONOFF,
    }
}
