using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    /// <summary>
    /// Commands handled by the tool itself. CPManipulation and TriggerManipulation pair with the
    /// TE3CPManipulation and TE3TriggerManipulation lists. The "Wisper"-style spellings elsewhere
    /// are stored as written.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum PrisaVo3CommandType
    {
        /// <summary>
        /// 延期.
        /// </summary>
        [EnumMember]
        PostPone,

        /// <summary>
        /// 取り消し.
        /// </summary>
        [EnumMember]
        Cease,

        /// <summary>
        /// アクティビティの保存.
        /// </summary>
        [EnumMember]
        SaveActivities,

        /// <summary>
        /// ブラウザソースのリフレッシュ.
        /// </summary>
        [EnumMember]
        BrowserSourceRefresh,

        /// <summary>
        /// チャンネルポイント.
        /// </summary>
        [EnumMember]
        CPManipulation,

        /// <summary>
        /// トリガ.
        /// </summary>
        [EnumMember]
        TriggerManipulation,

        /// <summary>
        /// シグナルの送信.
        /// </summary>
        [EnumMember]
        SendSignal,
    }
}
