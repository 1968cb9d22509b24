using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    /// <summary>
    /// Each member's name is the text the DataContract serializer writes into the saved
    /// configuration, so renaming or removing a member makes existing saved settings fail to load.
    /// A member whose name must change needs an EnumMember Value that keeps the old text, as
    /// BouyomiVoiceType does below. Add new keys at the end so the implicit numbers of existing
    /// members stay the same for anything that stores them as numbers. One key usually serves one
    /// action kind, so unrelated actions share this single list.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Strings
    {
        /// <summary>
        /// ニックネーム.
        /// </summary>
        [EnumMember]
        DisplayName,

        /// <summary>
        /// 数式.
        /// </summary>
        [EnumMember]
        NumberFormula,

        /// <summary>
        /// メディア.
        /// </summary>
        [EnumMember]
        MediaFilePath,

        /// <summary>
        /// オマジナイ.
        /// </summary>
        [EnumMember]
        MediaStyleMagic,

        /// <summary>
        /// HTML.
        /// </summary>
        [EnumMember]
        HTMLFilePath,

        /// <summary>
        /// 引数.
        /// </summary>
        [EnumMember]
        HTMLFileArgs,

        /// <summary>
        /// URL.
        /// </summary>
        [EnumMember]
        URLPath,

        /// <summary>
        /// 画像データ.
        /// </summary>
        [EnumMember]
        ImageRawData,

        /// <summary>
        /// テキスト.
        /// </summary>
        [EnumMember]
        TextValue,

        /// <summary>
        /// オマジナイ.
        /// </summary>
        [EnumMember]
        TextStyle,

        /// <summary>
        /// チャット欄です.
        /// </summary>
        [EnumMember]
        ChatMessage,

        /// <summary>
        /// アプリのパス.
        /// </summary>
        [EnumMember]
        ExecFilePath,

        /// <summary>
        /// 引数.
        /// </summary>
        [EnumMember]
        ExecArg,

        /// <summary>
        /// メソッド.
        /// </summary>
        [EnumMember]
        URLMethod,

        /// <summary>
        /// 引数.
        /// </summary>
        [EnumMember]
        URLArgs,

        /// <summary>
        /// 送信するメッセージの種類.
        /// </summary>
        [EnumMember]
        TwitchCommandType,

        /// <summary>
        /// アナウンスの色.
        /// </summary>
        [EnumMember]
        TwitchAnnounceColor,

        /// <summary>
        /// ターゲット.
        /// </summary>
        [EnumMember]
        TwitchCommandTargetID,

        /// <summary>
        /// 送信するメッセージ.
        /// </summary>
        [EnumMember]
        TwitchCommandMessage,

        /// <summary>
        /// オプション.
        /// </summary>
        [EnumMember]
        TwitchCommandTargetOption,

        /// <summary>
        /// ビデオの種類.
        /// </summary>
        [EnumMember]
        TwitchVideoType,

        /// <summary>
        /// Raw ビデオ URL.
        /// </summary>
        [EnumMember]
        TwitchVideoRawUrl,

        /// <summary>
        /// API ターゲット.
        /// </summary>
        [EnumMember]
        TwitchVideoTargetID,

        /// <summary>
        /// Raw クリップ URL.
        /// </summary>
        [EnumMember]
        TwitchVideoRawClip,

        /// <summary>
        /// 操作.
        /// </summary>
        [EnumMember]
        OBSCommandType,

        /// <summary>
        /// ターゲット.
        /// </summary>
        [EnumMember]
        OBSCommandTarget,

        /// <summary>
        /// 引数.
        /// </summary>
        [EnumMember]
        OBSCommandOption,

        /// <summary>
        /// ショートカットキー.
        /// </summary>
        [EnumMember]
        OBSHotKey,

        /// <summary>
        /// キー修飾子.
        /// </summary>
        [EnumMember]
        OBSHotKeyModifier,

        /// <summary>
        /// 保存先.
        /// </summary>
        [EnumMember]
        OBSScreenShotSaveFile,

        /// <summary>
        /// 境界線の色.
        /// </summary>
        [EnumMember]
        OBSScreenShotBorderColor,

        /// <summary>
        /// 影の色.
        /// </summary>
        [EnumMember]
        OBSScreenShotShadowColor,

        /// <summary>
        /// 操作.
        /// </summary>
        [EnumMember]
        SLOBSCommandType,

        /// <summary>
        /// ターゲット.
        /// </summary>
        [EnumMember]
        SLOBSCommandTarget,

        /// <summary>
        /// 操作.
        /// </summary>
        [EnumMember]
        VTSCommandType,

        /// <summary>
        /// 呼び出し元.
        /// </summary>
        [EnumMember]
        VTSCommandTarget,

        /// <summary>
        /// ホットキーの名前.
        /// </summary>
        [EnumMember]
        VTSHotkeyName,

        /// <summary>
        /// ショートカットキー.
        /// </summary>
        [EnumMember]
        AnimazeKey,

        /// <summary>
        /// キー修飾子.
        /// </summary>
        [EnumMember]
        AnimazeKeyModifier,

        /// <summary>
        /// Stored under this exact name. Any rename has to keep it through an EnumMember Value.
        /// </summary>
        [EnumMember]
        ProcessSendKeyMainKey,

        /// <summary>
        /// Stored under this exact name, like the key above.
        /// </summary>
        [EnumMember]
        ProcessSendKeyOptionalKey,

        /// <summary>
        /// コマンド.
        /// </summary>
        [EnumMember]
        BouyomiCommandType,

        /// <summary>
        /// 読み上げるテキスト.
        /// </summary>
        [EnumMember]
        BouyomiMessage,

        /// <summary>
        /// ボイスの種類.
        /// </summary>
        [EnumMember(Value = "BouyomVoiceType")]
        BouyomiVoiceType,

        /// <summary>
        /// コマンド.
        /// </summary>
        [EnumMember]
        PrisaVo3CommandType,

        /// <summary>
        /// 固定ファイル名.
        /// </summary>
        [EnumMember]
        PrisaVo3SaveActivitiesStaticFileName,

        /// <summary>
        /// 操作.
        /// </summary>
        [EnumMember]
        PrisaVo3CPManipulation,

        /// <summary>
        /// 対象.
        /// </summary>
        [EnumMember]
        PrisaVo3CPTarget,

        /// <summary>
        /// 操作.
        /// </summary>
        [EnumMember]
        PrisaVo3TriggerManipulation,

        /// <summary>
        /// 対象.
        /// </summary>
        [EnumMember]
        PrisaVo3TriggerTarget,

        /// <summary>
        /// 数式.
        /// </summary>
        [EnumMember]
        PrisaVo3Formula,

        /// <summary>
        /// 信号名.
        /// </summary>
        [EnumMember]
        PrisaVo3SignalName,

        /// <summary>
        /// アイコンの画像のURL.
        /// </summary>
        [EnumMember]
        ReferralCardIconUrl,

        /// <summary>
        /// 対象ID.
        /// </summary>
        [EnumMember]
        ReferralCardTargetId,

        /// <summary>
        /// 表示対象.
        /// </summary>
        [EnumMember]
        ReferralCardViewingOption,

        /// <summary>
        /// オマジナイ.
        /// </summary>
        [EnumMember]
        ReferralCardDecorationMagic,

        /// <summary>
        /// テキストの位置.
        /// </summary>
        [EnumMember]
        ReferralCardTextPosition,

        /// <summary>
        /// メッセージ.
        /// </summary>
        [EnumMember]
        ReferralCardMessage,

        /// <summary>
        /// テキストの色.
        /// </summary>
        [EnumMember]
        ReferralCardTextColor,

        /// <summary>
        /// フォント.
        /// </summary>
        [EnumMember]
        ReferralCardTypeFace,

        /// <summary>
        /// 背景色.
        /// </summary>
        [EnumMember]
        ReferralCardBackgroundColor,

        /// <summary>
        /// 投稿するメッセージ.
        /// </summary>
        [EnumMember]
        ReferralCardChatMessage,

        /// <summary>
        /// 配信タイトル.
        /// </summary>
        [EnumMember]
        StreamInfoStreamTitle,

        /// <summary>
        /// カテゴリID.
        /// </summary>
        [EnumMember]
        StreamInfoCategoryId,

        /// <summary>
        /// カテゴリ.
        /// </summary>
        [EnumMember]
        StreamInfoCategoryName,

        /// <summary>
        /// カテゴリ.
        /// </summary>
        [EnumMember]
        StreamInfoCategoryNameRaw,

        /// <summary>
        /// Emote-only.
        /// </summary>
        [EnumMember]
        StreamInfoChatEmoteMode,

        /// <summary>
        /// Follower-only.
        /// </summary>
        [EnumMember]
        StreamInfoChatFollowerMode,

        /// <summary>
        /// Slow mode.
        /// </summary>
        [EnumMember]
        StreamInfoChatSlowMode,

        /// <summary>
        /// Sub-only.
        /// </summary>
        [EnumMember]
        StreamInfoChatSubscriberMode,

        /// <summary>
        /// Unique-chat.
        /// </summary>
        [EnumMember]
        StreamInfoChatUniqueChatMode,
    }
}
