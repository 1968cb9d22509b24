using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Root
{
    /// <summary>
    /// Application-wide flags. The Using members record whether a connection has been confirmed,
    /// not whether it is configured.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Bools
    {
        /// <summary>
        /// VTubeStudio との疎通が確認できているかどうか.
        /// </summary>
        [EnumMember]
        UsingVTS,

        /// <summary>
        /// OBSWS5 との疎通が確認できているかどうか.
        /// </summary>
        [EnumMember]
        UsingOBSWS5,

        /// <summary>
        /// SLOBS との疎通が確認できているかどうか.
        /// </summary>
        [EnumMember]
        UsingSLOBS,

        /// <summary>
        /// サブアカウントが配置されたか.
        /// </summary>
        [EnumMember]
        UsingSubAccount,

        /// <summary>
        /// 終了時に確認メッセージを出す.
        /// </summary>
        [EnumMember]
        TE3ExitConfirm,
        
        /// <summary>
        /// 設定がされている.
        /// </summary>
        [EnumMember]
        GeneralSettingsSaved,

        [EnumMember]
        ChatLogTopIsNew,

        [EnumMember]
        NoSystemLogToFile,

        [EnumMember]
        HideFilePath,

        /// <summary>
        /// Twitch addresses point at the local stand-in (127.0.0.1:8080).
        /// </summary>
        [EnumMember]
        TwitchLocalTest,
    }
}
