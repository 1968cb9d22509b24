using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Trigger
{
    /// <summary>
    /// Trigger kinds, stored by name in saved configuration, so append new kinds at the end and
    /// keep existing names. Void comes first and has the value 0, making it the default for a new
    /// trigger. FirstChatInThisSession counts from when TE3 starts, while FirstChatOnThisChannel
    /// counts from the start of the stream. UnboundTrigger is fired by name through
    /// PrisaVo3CommandType.SendSignal rather than by a stream event. The Begin/Progress/End groups
    /// for polls, predictions, hype trains and goals are separate kinds, so a trigger fires for
    /// only one phase. PredictionLock adds a fourth phase for predictions only. SubGift reacts to
    /// the gift, while SubGiftSender is its own kind for the sender.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Type
    {
        /// <summary>
        /// 空のトリガです．
        /// </summary>
        [EnumMember]
        Void,

        /// <summary>
        /// チャンネルポイント.
        /// </summary>
        [EnumMember]
        Reward,

        /// <summary>
        /// コマンド.
        /// </summary>
        [EnumMember]
        Command,

        /// <summary>
        /// チャット欄の発言.
        /// </summary>
        [EnumMember]
        Chat,

        /// <summary>
        /// 入室通知.
        /// </summary>
        [EnumMember]
        ChatJoin,

        /// <summary>
        /// 退室通知.
        /// </summary>
        [EnumMember]
        ChatPart,

        /// <summary>
        /// TE3を起動してから，そのユーザーからの初めてのチャット欄発言.
        /// </summary>
        [EnumMember]
        FirstChatInThisSession,

        /// <summary>
        /// 配信を開始して以来，そのユーザーからの初めてのチャット欄発言.
        /// </summary>
        [EnumMember]
        FirstChatOnThisChannel,

        /// <summary>
        /// レイドされたら.
        /// </summary>
        [EnumMember]
        Raid,

        /// <summary>
        /// いわゆるビッツが投げられたら.
        /// </summary>
        [EnumMember]
        Cheer,

        /// <summary>
        /// BANされたら.
        /// </summary>
        [EnumMember]
        Ban,

        /// <summary>
        /// タイムアウトされたら.
        /// </summary>
        [EnumMember]
        Timeout,

        /// <summary>
        /// サブスク登録されたら.
        /// </summary>
        [EnumMember]
        Subscribe,

        /// <summary>
        /// 再サブスク登録されたら.
        /// </summary>
        [EnumMember]
        ReSub,

        /// <summary>
        /// サブギフトされたら.
        /// </summary>
        [EnumMember]
        SubGift,

        /// <summary>
        /// 再サブギフトされたら.
        /// </summary>
        [EnumMember]
        ReSubGift,

        /// <summary>
        /// 匿名のサブギフトされたら.
        /// </summary>
        [EnumMember]
        AnonSubGift,

        /// <summary>
        /// 匿名の再サブギフトされたら.
        /// </summary>
        [EnumMember]
        AnonReSubGift,

        /// <summary>
        /// 特定の時タイマー．インターバル内の時間経過で指定の時間になったら.
        /// </summary>
        [EnumMember]
        SpecTime,

        /// <summary>
        /// サブスク継続が記録されたら.
        /// </summary>
        [EnumMember]
        WatchStreak,

        /// <summary>
        /// シグナルの名称を指定し，送信があった時に動く.
        /// </summary>
        [EnumMember]
        UnboundTrigger,
        
        /// <summary>
        /// ハイライトされた（強調表示機能のある）チャット.
        /// </summary>
        [EnumMember]
        HighlightedMessage,
        
        /// <summary>
        /// ギガンティファイされた絵文字でのチャット.
        /// </summary>
        [EnumMember]
        GigantifiedEmoteMessage,
        
        /// <summary>
        /// Simmerされたチャット.
        /// </summary>
        [EnumMember]
        AnimatedMessageSimmer,
        
        /// <summary>
        /// Redeem Highlight が適用されたチャット.
        /// </summary>
        [EnumMember]
        AnimatedMessageRainbowEclipse,
        
        [EnumMember]
        AnimatedMessageCosmicAbyss,
        
        /// <summary>
        /// フォロー.
        /// </summary>
        [EnumMember]
        Follow,
        
        /// <summary>
        /// 広告が付く.
        /// </summary>
        [EnumMember]
        AdBreakBegin,
        
        /// <summary>
        /// チャンネルポイントバッジ獲得イベント（回数ではないです）.
        /// </summary>
        [EnumMember]
        Celebration,
        
        [EnumMember]
        SubModeMessage,
        
        /// <summary>
        /// プレイを付けてランダムに絵文字があたるやつ.
        /// </summary>
        [EnumMember]
        RandomEmoteUnlock,
        
        /// <summary>
        /// プレイをつけて狙い撃ちアンロック.
        /// </summary>
        [EnumMember]
        ChosenEmoteUnlock,
        
        /// <summary>
        /// プレイをつけて特定絵文字の変身版.
        /// </summary>
        [EnumMember]
        ModifiedEmoteUnlock,
        
        /// <summary>
        /// 投票：はじまる.
        /// </summary>
        [EnumMember]
        PollBegin,
        
        /// <summary>
        /// 投票：まだはじまってるやーつ.
        /// </summary>
        [EnumMember]
        PollProgress,
        
        /// <summary>
        /// 投票：おわり.
        /// </summary>
        [EnumMember]
        PollEnd,
        
        /// <summary>
        /// 予知：はじまる.
        /// </summary>
        [EnumMember]
        PredictionBegin,
        
        /// <summary>
        /// 予知：まだはじまってるやーつ.
        /// </summary>
        [EnumMember]
        PredictionProgress,
        
        /// <summary>
        /// 予知：締め切りにはしった.
        /// </summary>
        [EnumMember]
        PredictionLock,
        
        /// <summary>
        /// 予知：おわり.
        /// </summary>
        [EnumMember]
        PredictionEnd,
        
        /// <summary>
        /// 配信開始.
        /// </summary>
        [EnumMember]
        StreamOnline,
        
        /// <summary>
        /// 配信終了.
        /// </summary>
        [EnumMember]
        StreamOffline,
        
        /// <summary>
        /// Hype-Train：スタート.
        /// </summary>
        [EnumMember]
        HypeBegin,
        
        /// <summary>
        /// Hype-Train：停滞.
        /// </summary>
        [EnumMember]
        HypeProgress,
        
        /// <summary>
        /// Hype-Train：おわり.
        /// </summary>
        [EnumMember]
        HypeEnd,
        
        /// <summary>
        /// Goal：はじまり.
        /// </summary>
        [EnumMember]
        GoalBegin,
        
        /// <summary>
        /// Goal：停滞.
        /// </summary>
        [EnumMember]
        GoalProgress,
        
        /// <summary>
        /// Goal：おわり.
        /// </summary>
        [EnumMember]
        GoalEnd,
        
        /// <summary>
        /// サブギフト送り主用.
        /// </summary>
        [EnumMember]
        SubGiftSender,
        
        /// <summary>
        /// ShoutOutされた.
        /// </summary>
        [EnumMember]
        ShoutOutReceived,
        
        /// <summary>
        /// Bitsをいっぱいそろえて贈る.
        /// </summary>
        [EnumMember]
        BitsCombo,
        
        /// <summary>
        /// カスタムパワーアップ.
        /// </summary>
        [EnumMember]
        CustomPowerUp,

    }
}
