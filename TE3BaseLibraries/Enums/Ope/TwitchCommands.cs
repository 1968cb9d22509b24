using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    /// <summary>
    /// Commands sent to the streaming service. Several members share the summary of the group they
    /// follow. Names are stored as written, including Wisper, so keep that spelling.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum TwitchCommands
    {
        /// <summary>
        /// Chat Announcements.
        /// </summary>
        [EnumMember]
        Announce,

        /// <summary>
        /// Chat Whispers.
        /// </summary>
        [EnumMember]
        Wisper,

        /// <summary>
        /// Channel Moderation.
        /// </summary>
        [EnumMember]
        AddMod,

        [EnumMember]
        UnMod,

        [EnumMember]
        Vip,

        [EnumMember]
        UnVip,

        [EnumMember]
        Timeout,

        [EnumMember]
        UnTimeout,

        [EnumMember]
        Ban,

        [EnumMember]
        UnBan,

        /// <summary>
        /// Chat Shout-outs to Other Broadcasters.
        /// </summary>
        [EnumMember]
        ShoutOut,

        /// <summary>
        /// Ad Preroll, Ads Snooze, Channel Ads Schedule (commercial).
        /// </summary>
        [EnumMember]
        StartAd,

        /// <summary>
        /// Marker Grouped, Create a Marker in the Stream (start an Ad).
        /// </summary>
        [EnumMember]
        CreateMarker,

        /// <summary>
        /// Channel Point Redemption APIs.
        /// </summary>
        [EnumMember]
        CPRedemptionCancel,

        [EnumMember]
        CPRedemptionFulfill,

        [EnumMember]
        CPRedemptionCancelAll,

        [EnumMember]
        CPRedemptionFulfillAll,

        /// <summary>
        /// Channel Raid APIs.
        /// </summary>
        [EnumMember]
        StartRaid,

        [EnumMember]
        CancelRaid,

        /// <summary>
        /// Channel Poll APIs.
        /// </summary>
        [EnumMember]
        CreatePoll,

        [EnumMember]
        FinishPoll,

        /// <summary>
        /// Channel Prediction APIs.
        /// </summary>
        [EnumMember]
        CreatePrediction,

        [EnumMember]
        CancelPrediction,

        [EnumMember]
        FinishPrediction,
    }
}
