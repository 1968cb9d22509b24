/*
 * Chooses between switching the displayed model and running a hotkey, each selected by name.
 * Members serialize by name.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    [Serializable]
    [DataContract(Namespace = "")]
    public enum VTSOperation
    {
        /// <summary>
        /// 表示するモデルを変更する.
        /// </summary>
        [EnumMember]
        SwitchModelByName,

        /// <summary>
        /// ホットキーを実行する.
        /// </summary>
        [EnumMember]
        DoHotkeyByName
    }
}
