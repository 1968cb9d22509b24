/*
 * Names the decimal-valued settings: four port numbers and two image presets.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Root
{
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Decimals
    {
        /// <summary>
        /// The data contract writes members by name, so renaming a member changes its serialized
        /// form, while reordering members does not.
        /// </summary>
        [EnumMember]
        VTSPort,

        [EnumMember]
        OBSWS5Port,

        [EnumMember]
        TE3WSPort,

        [EnumMember]
        AuthServerPort,

        /// <summary>
        /// 選択できる画像ファイルの個数のプリセット.
        /// </summary>
        [EnumMember]
        PresetImageCount,

        /// <summary>
        /// 画像ファイルのサイズのプリセット.
        /// </summary>
        [EnumMember]
        PresetImageSize,
    }
}
