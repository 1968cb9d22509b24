using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries.Enums.STrig
{
    /// <summary>
    /// Text settings of special triggers; none is defined yet.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public enum Strs
    {
    }
}
