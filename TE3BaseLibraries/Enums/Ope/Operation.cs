/*
 * Declares the serializable option enums under Ope: on/off and numeric option keys, command kinds,
 * OBS and SLOBS operations, and referral card layout choices. Every member uses [EnumMember]
 * without a Value, so stored data holds the member name and renaming breaks old data. The numbers
 * are implicit, counting from 0 in declared order. They matter wherever a member is cast to or
 * from an integer.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    /// <summary>
    /// Names on/off options, one member per option, numbered 0 to 12.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Bools
    {
        [EnumMember] UsingSubAccount,
        [EnumMember] URLInternalExec,
        [EnumMember] OBSScreenShotUsingStaticFile,
        [EnumMember] TwitchCommandTargetOptionSearchByUserLoginId,
        [EnumMember] TwitchVideoTryRawClipURL,
        [EnumMember] PrisaVo3SaveActivitiesUsingStaticFile,
        [EnumMember] ReferralCardProtectionAllowNoGameTitle,
        [EnumMember] ReferralCardProtectionAllowNoStreamTitle,
        [EnumMember] ReferralCardUsingSubAccount,
        [EnumMember] BrowserSourceClearQueue,
        [EnumMember] StreamInfoChangeStreamTitle,
        [EnumMember] StreamInfoChangeStreamCategory,
        [EnumMember] StreamInfoChangeStreamCategoryByName
    }
    /// <summary>
    /// Names numeric options; the screenshot group runs from OBSScreenShotWidth to
    /// OBSScreenShotSepiaIntensity. Adding a member at the end leaves earlier members' numbers
    /// unchanged, while inserting one in the middle shifts every later member.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Decimals
    {
        [EnumMember] OBSScreenShotWidth,
        [EnumMember] OBSScreenShotHeight,
        [EnumMember] OBSScreenShotTrimmingStartX,
        [EnumMember] OBSScreenShotTrimmingStartY,
        [EnumMember] OBSScreenShotTrimmingWidth,
        [EnumMember] OBSScreenShotTrimmingHeight,
        [EnumMember] OBSScreenShotBorderTop,
        [EnumMember] OBSScreenShotBorderRight,
        [EnumMember] OBSScreenShotBorderBottom,
        [EnumMember] OBSScreenShotBorderLeft,
        [EnumMember] OBSScreenShotShadowGap,
        [EnumMember] OBSScreenShotLean,
        [EnumMember] OBSScreenShotSepiaIntensity,
        [EnumMember] ComboNumber,
        [EnumMember] TwitchCommandOptionalNumber,
        [EnumMember] TwitchVideoDuration,
        [EnumMember] TwitchVideoOptionalNumber,
        [EnumMember] BouyomiSpeed,
        [EnumMember] BouyomiTone,
        [EnumMember] BouyomiVolume,
        [EnumMember] PrisaVo3OptionNumber,
        [EnumMember] ReferralCardAllowUserCreationDays,
        [EnumMember] ReferralCardTextSize,
        [EnumMember] OBSSwitchBackTimer
    }
    /// <summary>
    /// Four command kinds, numbered from Talk = 0 to TogglePause = 3.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum BouyomiCommandType
    {
        [EnumMember] Talk,
        [EnumMember] PauseTalking,
        [EnumMember] ResumeTalking,
        [EnumMember] TogglePause
    }
    /// <summary>
    /// Inserting a member mid-list would shift the number of every later member; as declared,
    /// SetSceneActive is 0 and ToggleStream is 23.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum OBSOperation
    {
        [EnumMember] SetSceneActive,
        [EnumMember] SetSceneItemEnabled,
        [EnumMember] SetSceneItemDisabled,
        [EnumMember] ToggleSceneItemEnabled,
        [EnumMember] SetInputMute,
        [EnumMember] SetInputUnmute,
        [EnumMember] ToggleInputMute,
        [EnumMember] SetFilterEnabled,
        [EnumMember] SetFilterDisabled,
        [EnumMember] ToggleFilterEnabled,
        [EnumMember] SendHotKeySequence,
        [EnumMember] GetSourceScreenshot,
        [EnumMember] SaveSourceScreenshot,
        [EnumMember] SwitchSceneAndBack,
        [EnumMember] SetTextValue,
        [EnumMember] SetInputMonitorNone,
        [EnumMember] SetInputMonitorOnly,
        [EnumMember] SetInputMonitorAndOutput,
        [EnumMember] SetInputTrack1Enabled,
        [EnumMember] SetInputTrack1Disabled,
        [EnumMember] ToggleInputTrack1Enabled,
        [EnumMember] StartStream,
        [EnumMember] StopStream,
        [EnumMember] ToggleStream
    }
    /// <summary>
    /// Top is 0 and Bottom is 1, so a default-initialized field holds Top.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum ReferralCardTextPosition
    {
        [EnumMember] Top,
        [EnumMember] Bottom
    }
    /// <summary>
    /// Both is 0, so an unset value means Both.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum ReferralCardViewingOption
    {
        [EnumMember] Both,
        [EnumMember] CardOnly,
        [EnumMember] ChatOnly
    }
    /// <summary>
    /// Seven operations numbered 0 to 6; the ByName suffix is part of each serialized name.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum SLOBSOperation
    {
        [EnumMember] SetSceneActiveByName,
        [EnumMember] SetItemsInvisibleByName,
        [EnumMember] SetItemsVisibleByName,
        [EnumMember] ToggleItemsVisibleByName,
        [EnumMember] SetAudiosMuteByName,
        [EnumMember] SetAudiosUnMuteByName,
        [EnumMember] ToggleAudiosMuteByName
    }
}
