using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Trigger
{
    /// <summary>
    /// How chat text is matched against a trigger. AnyMatch accepts any chat message, whatever the
    /// pattern.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum MatchingPatterns
    {
        /// <summary>
        /// 完全な一致.
        /// </summary>
        [EnumMember]
        ExactMatch,

        /// <summary>
        /// あいまいな一致.
        /// </summary>
        [EnumMember]
        PartialMatch,

        /// <summary>
        /// 大文字小文字問わない完全な一致.
        /// </summary>
        [EnumMember]
        ExactMatchIgnoreCase,

        /// <summary>
        /// 大文字小文字を問わない，あいまいな一致.
        /// </summary>
        [EnumMember]
        PartialMatchIgnoreCase,

        /// <summary>
        /// あらゆるチャット欄の発言.
        /// </summary>
        [EnumMember]
        AnyMatch,
    }
}
