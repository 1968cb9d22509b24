/*
 * Gives triggers and box/tag pairs value semantics so they can serve as dictionary keys: each
 * compares equal field by field and hashes by XOR of its two strings. Triggers sort by name, then
 * by text, both in CompareTo and in TRTriggerComparer, which the settings' sorted dictionaries
 * use, so those two orderings must stay identical.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace TwitchRewardsSettings
{
    /// <summary>
    /// Class that stores Reward name and its received message when redeemed
    /// </summary>
    [DataContract(Namespace = "")]
    public class TRTrigger : IComparable
    {
        [DataMember]public string triggerName = "";  //trigger name for "channnel-point reward name" or "!chat-text"
        /// <summary>
        /// Lookups by name alone build a trigger with empty text, so they only find entries whose
        /// text is also "".
        /// </summary>
        [DataMember]public string triggerText = "";  //fullmessage for reward-redemption, empty for other normal triggers
        public TRTrigger()
        {
        }
        public TRTrigger(string name)
        {
            this.triggerName = name;
        }
        public TRTrigger(string name, string text)
        {
            this.triggerName = name;
            this.triggerText = text;
        }
        public override int GetHashCode()
        {
            // Both fields must be non-null here, or this call throws.
            return triggerName.GetHashCode() ^ triggerText.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            var target = obj as TRTrigger;
            if (target == null)
            {
                return false;
            }
            return triggerName == target.triggerName && triggerText == target.triggerText;
        }
        public int CompareTo(object obj)
        {
            var target = obj as TRTrigger;
            if (target == null)
            {
                // Any argument that is not a TRTrigger, null included, throws instead of sorting
                // first or last.
                throw new ArgumentException("cannot compare with other object", "obj");
            }
            // Example: ("!a","x") against ("!a","y") ties on name, so the texts decide and the
            // first sorts earlier.
            int res = String.Compare(triggerName, target.triggerName);
            if (0 == res)
            {
                return String.Compare(triggerText, target.triggerText);
            }
            return res;
        }
    }
    /// <summary>
    /// Class that make a pair between Box and Tag names
    /// </summary>
    public class TRBoxTagSets
    {
        /// <summary>
        /// Box
        /// </summary>
        public string Box { get; set; }
        /// <summary>
        /// Tag
        /// </summary>
        public string Tag { get; set; }
        public TRBoxTagSets(string b, string t)
        {
            Box = b;
            Tag = t;
        }
        public override int GetHashCode()
        {
            // Callers pass values from the Box and Tag getters, which never return null.
            return Box.GetHashCode() ^ Tag.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            var target = obj as TRBoxTagSets;
            if (target == null)
            {
                return false;
            }
            return Box == target.Box && Tag == target.Tag;
        }
    }

    class TRTriggerComparer : IComparer<TRTrigger>
    {
        public int Compare(TRTrigger x, TRTrigger y)
        {
            // A SortedDictionary finds keys with this, so two triggers with the same name but
            // different text are separate keys.
            int res = String.Compare(x.triggerName, y.triggerName);
            if (0 == res)
            {
                return String.Compare(x.triggerText, y.triggerText);
            }
            return res;
        }
    }
}
