/*
 * Selects how a URL request is made.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.Ope
{
    [Serializable]
    [DataContract(Namespace = "")]
    public enum URLMethodType
    {
        /// <summary>
        /// Serialized as "Get", not "GET".
        /// </summary>
        [EnumMember(Value = "Get")]
        GET,

        [EnumMember]
        POST,

        [EnumMember]
        PNGTuberPlusTanu
    }
}
