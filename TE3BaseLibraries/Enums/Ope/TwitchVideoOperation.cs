using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    /// <summary>
    /// Ways to choose the video to open. Only RawURL uses a fixed link; the other members pick a
    /// stream or clip when the action runs. The members marked with day and seconds ranges build
    /// their links from those settings.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum TwitchVideoOperation
    {
        /// <summary>
        /// ハードコードされたリンクを開きます.
        /// </summary>
        [EnumMember]
        RawURL,

        /// <summary>
        /// ライブ配信の動画を開きます.
        /// </summary>
        [EnumMember]
        LiveStream,

        /// <summary>
        /// 一週間以内（または期間内）にもっとも見られたクリップに誘導します.
        /// </summary>
        [EnumMember]
        TopClip,

        /// <summary>
        /// この日数指定と再生範囲の秒数指定を組み合わせて、クリップリンクを生成します.
        /// </summary>
        [EnumMember]
        GetClipWithinDays,

        /// <summary>
        /// 直近に作成されたクリップに誘導します.
        /// </summary>
        [EnumMember]
        NewestClip,

        /// <summary>
        /// この日数指定と再生範囲の秒数指定を組み合わせて、クリップリンクを生成します.
        /// </summary>
        [EnumMember]
        RandomClip,

        /// <summary>
        /// ShoutOut されたクリップ（もっとも再生されたクリップ）に誘導します.
        /// </summary>
        [EnumMember]
        TopFeaturedClip,

        /// <summary>
        /// 直近に作られた ShoutOut されたクリップに誘導します.
        /// </summary>
        [EnumMember]
        NewestFeaturedClip,

        /// <summary>
        /// この日数指定と再生範囲の秒数指定を組み合わせて、 ShoutOut されたクリップリンクを生成します.
        /// </summary>
        [EnumMember]
        RandomFeaturedClip,
    }
}
