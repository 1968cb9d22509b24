using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    /// <summary>
    /// Operations on a channel point reward. Names are stored in saved settings, so append new
    /// members and do not rename existing ones. Only CostModify changes a value; the other members
    /// change state.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum TE3CPManipulation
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

        /// <summary>
        /// 一時停止する.
        /// </summary>
        [EnumMember]
        Pause,

        /// <summary>
        /// アクティブにする.
        /// </summary>
        [EnumMember]
        Resume,

        /// <summary>
        /// 一時停止/アクティブを切り替える.
        /// </summary>
        [EnumMember]
        TogglePauseResume,

        /// <summary>
        /// ポイント数を変更する.
        /// </summary>
        [EnumMember]
        CostModify,
    }
}
