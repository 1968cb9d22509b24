/*
 * Keeps a table from TranslationTarget member names to replacement values and substitutes those
 * values into strings as lowercase %name% placeholders. AddReplacingList inserts or overwrites
 * entries, and GetReplacingData reads one back by enum value or by raw name. Translation works
 * through every TranslationTarget name except "None". For each flag that is set in TTarget and
 * also present as a key, it replaces the placeholder, optionally URL-escaping the value. Copy
 * duplicates the whole object through DeepCopy.From.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using TE3BaseLibraries.Enums;

namespace TE3BaseLibraries
{
    [DataContract(Namespace = "")]
    [Serializable]
    public class ArgTranslator
    {
        public ArgTranslator()
        {
        }

        [DataMember]
        public Dictionary<string, string> ReplacingList { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// %target%で置換を行うTranslationTarget
        /// </summary>
        [DataMember]
        public TranslationTarget TTarget { get; set; }

        /// <summary>
        /// Inserts or overwrites, so a repeated key keeps only the latest value.
        /// </summary>
        public void AddReplacingList(string key, string val)
        {
            if (ReplacingList.ContainsKey(key))
                ReplacingList[key] = val;
            else
                ReplacingList.Add(key, val);
        }

        public string GetReplacingData(TranslationTarget tTarget)
        {
            return GetReplacingData(tTarget.ToString());
        }

        public string GetReplacingData(string tTarget)
        {
            if (ReplacingList.ContainsKey(tTarget))
                return ReplacingList[tTarget];
            // Returns null when the name has no entry; callers must handle that.
            return null;
        }

        public string Translation(string _in)
        {
            return Translation(_in, TranslationOptions.None);
        }

        public string Translation(string _in, TranslationOptions _options)
        {
            // Null and empty input come back as they are, with no substitution.
            if (string.IsNullOrEmpty(_in))
                return _in;

            string _out = string.Copy(_in);

            var enums = Enum.GetNames(typeof(TranslationTarget)).ToList();
            // "None" is dropped because HasFlag on a zero flag is always true, and that would let
            // a "None" key be substituted regardless of TTarget.
            enums.Remove("None");

            foreach ( var item in enums)
            {
                // Both conditions must hold: the flag is set in TTarget and a key with the exact
                // enum name exists. The placeholder itself is matched case-sensitively in
                // lowercase, so a member named X with ReplacingList["X"] = "v" turns "%x%" into
                // "v" but leaves "%X%" untouched.
                if (TTarget.HasFlag((TranslationTarget)Enum.Parse(typeof(TranslationTarget),item)))
                { 
                    if (ReplacingList.ContainsKey(item))
                    {
                        if (_options == TranslationOptions.UrlEncode)
                        {
                            // Only the substituted value is escaped; the rest of the input text is
                            // left as it is.
                            _out = _out.Replace("%" + item.ToLower() + "%", Uri.EscapeDataString(ReplacingList[item]));
                        }
                        else
                        {
                            _out = _out.Replace("%" + item.ToLower() + "%", ReplacingList[item]);
                        }
                    }
                }
            }

            return _out;
        }

        public enum TranslationOptions
        { 
            None,
            UrlEncode,
        }

        public ArgTranslator Copy()
        {
            // DeepCopy.From returns the type's default, null here, if serialization fails, so the
            // copy can be null.
            return DeepCopy.From(this);
        }
    }
}
