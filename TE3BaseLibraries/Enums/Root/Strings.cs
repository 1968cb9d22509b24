using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Root
{
    /// <summary>
    /// Application-wide text settings. OBSWS5PWD holds a password inside the saved configuration.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Strings
    {
        /// <summary>
        /// OBS-Websocket v5.*.* のパスワード.
        /// </summary>
        [EnumMember]
        OBSWS5PWD,

        [EnumMember]
        PrisaVoClientID,

        /// <summary>
        /// 言語設定.
        /// </summary>
        [EnumMember]
        Language,

        /// <summary>
        /// カラーパレット.
        /// </summary>
        [EnumMember]
        ColorPalette,

        /// <summary>
        /// アクティビティの保存ファイル名の接頭文字列.
        /// </summary>
        [EnumMember]
        SaveActivitiesPrefix,

        /// <summary>
        /// アクティビティの保存ファイル名の接尾文字列.
        /// </summary>
        [EnumMember]
        SaveActivitiesSuffix,

        /// <summary>
        /// アクティビティの保存処理で無視するリソース.
        /// </summary>
        [EnumMember]
        SaveActivitiesExclusionList,

        [EnumMember]
        TanuNotifierSHA256,
    }
}
