/*
 * Declares two serializable enums for effect settings, JQ and Preset, each starting at None.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Effect
{
    /// <summary>
    /// Members carry no explicit values, so they number from 0 in declared order. The data contract
    /// serializer writes them by name, so renaming a member breaks reading data saved under the old
    /// name.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum JQ
    {
        [EnumMember] None,
        [EnumMember] FadeIn,
        [EnumMember] FadeOut,
        [EnumMember] SlideUp,
        [EnumMember] SlideDown,
        [EnumMember] Rolling
    }
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Preset
    {
        [EnumMember] None,
        [EnumMember] MeteorShower,
        [EnumMember] MeteorShowerFast,
        [EnumMember] ShootUp,
        [EnumMember] ShootUpFast,
        [EnumMember] BlizzardRight,
        [EnumMember] BlizzardRightFast,
        [EnumMember] BlizzardLeft,
        [EnumMember] BlizzardLeftFast,
        [EnumMember] Diffusion,
        [EnumMember] PlasterTornade,
        [EnumMember] PlasterDiffusion,
        [EnumMember] PileUp
    }
}
