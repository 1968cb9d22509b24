/*
 * Enumerates target kinds, from Void = 0 to StreamInfo = 19, serialized by member name.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums
{
    [Serializable]
    [DataContract(Namespace = "")]
    public enum TargetType
    {
        /// <summary>
        /// Void is 0, so a default TargetType value is Void.
        /// </summary>
        [EnumMember] Void,
        [EnumMember] MediaFile,
        [EnumMember] HTML,
        [EnumMember] URL,
        [EnumMember] Text,
        [EnumMember] TwitchChat,
        [EnumMember] TwitchCommand,
        [EnumMember] TwitchVideo,
        [EnumMember] ExecFile,
        [EnumMember] OBSOperation,
        [EnumMember] SLOBSOperation,
        [EnumMember] VTubeStudio,
        [EnumMember] AnimazeHotKey,
        [EnumMember] ProcessSendKeys,
        [EnumMember] BoyomiChan,
        [EnumMember] PrisaVoOperation,
        [EnumMember] Polaroid,
        [EnumMember] Referral,
        [EnumMember] BrowserRefresh,
        [EnumMember] StreamInfo
    }
}
