using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    /// <summary>
    /// A three-state choice, so a saved setting can leave the current chat mode as it is. UNCHANGED
    /// comes first and therefore has the value 0.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum TE3ChatSettings
    {

        /// <summary>
        /// 変更しない.
        /// </summary>
        [EnumMember]
        UNCHANGED,

        /// <summary>
        /// ON.
        /// </summary>
        [EnumMember]
        ON,

        /// <summary>
        /// OFF.
        /// </summary>
        [EnumMember]
        OFF,
    }
}
