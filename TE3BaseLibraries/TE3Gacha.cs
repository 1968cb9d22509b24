/*
 * Describes one weighted gacha entry by box name, tag name and weight, with a default weight of
 * 100. Equality and hashing use only the two names, so entries that differ only in weight count as
 * the same key.
 */
using System;
using System.Runtime.Serialization;

namespace TE3BaseLibraries
{
    [Serializable]
    [DataContract(Namespace = "")]
    public class TE3Gacha
    {
        public TE3Gacha()
        {
        }

        [DataMember]
        public string GachaBoxName { get; set; } = "";

        [DataMember]
        public string GachaTagName { get; set; } = "";

        [DataMember]
        public int GachaWeight { get; set; } = 100;

        /// <summary>
        /// Weight is left out of the hash, so changing a key's GachaWeight while it sits in a
        /// dictionary keeps it findable.
        /// </summary>
        public override int GetHashCode()
        {
            return new Tuple<string, string>(GachaBoxName, GachaTagName).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var t = obj as TE3Gacha;
            if (t == null)
                return false;

            return (GachaBoxName == t.GachaBoxName && GachaTagName == t.GachaTagName);
        }
    }
}
