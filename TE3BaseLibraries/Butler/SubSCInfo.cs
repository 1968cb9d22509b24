/*
 * Collects subscription activity per login ID and renders it as a text report. SubSCInfo keeps
 * SubSCUser records in a concurrent dictionary. Each Add method locks that dictionary, so looking
 * up or creating a record and updating it happen as one unit. Self subscriptions set a flag and
 * tier on the subscriber's record, gifts append one SubLine per recipient to the giver's record,
 * and gifts without a giver are pooled under the empty login ID. ToString joins each record's
 * block, turning IDs into nicknames wrapped in the configured prefix and suffix.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using TE3BaseLibraries.Enums;

namespace TE3BaseLibraries.Butler
{
    internal class SubSCInfo(TE3RootSettings _root)
    {
        private readonly TE3RootSettings root = _root;
        /// <summary>
        /// Drops every collected record; later Add calls start with new records.
        /// </summary>
        public void Reset()
        {
            subSCUsers.Clear();
        }
        /// <summary>
        /// Finds or creates the subscriber's record and marks it as self-subscribed. A repeated
        /// call for the same login overwrites the tier with the latest value.
        /// </summary>
        public void AddSelfSubsc(string loginId, string tier)
        {
            lock (subSCUsers)
            {
                SubSCUser sub = null;
                if (subSCUsers.ContainsKey(loginId))
                {
                    sub = subSCUsers[loginId];
                }
                else
                {
                    sub = new SubSCUser(root);
                    subSCUsers.TryAdd(loginId, sub);
                }
                sub.AddSelfSubsc(loginId, tier);
            }
        }
        /// <summary>
        /// The record is keyed by the giver (loginId), and targetId is stored as a recipient line.
        /// Three gifts from one giver therefore produce one record with three lines.
        /// </summary>
        public void AddSubGift(string loginId, string targetId, string tier)
        {
            lock (subSCUsers)
            {
                SubSCUser sub = null;
                if (subSCUsers.ContainsKey(loginId))
                {
                    sub = subSCUsers[loginId];
                }
                else
                {
                    sub = new SubSCUser(root);
                    subSCUsers.TryAdd(loginId, sub);
                }
                sub.AddGift(loginId, tier, targetId);
            }
        }
        /// <summary>
        /// All anonymous gifts share one record under the empty login ID, which SearchNick renders
        /// as the localized anonymous label.
        /// </summary>
        public void AddAnonSubGift(string targetId, string tier)
        {
            lock (subSCUsers)
            {
                SubSCUser sub = null;
                if (subSCUsers.ContainsKey(""))
                {
                    sub = subSCUsers[""];
                }
                else
                {
                    sub = new SubSCUser(root);
                    subSCUsers.TryAdd("", sub);
                }
                sub.AddGift("", tier, targetId);
            }
        }
        private readonly ConcurrentDictionary<string, SubSCUser> subSCUsers = new();

        /// <summary>
        /// Writes one block per record. The lock keeps Add calls from changing records during the
        /// loop, and ConcurrentDictionary gives no fixed record order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new();
            sb.Clear();
            lock (subSCUsers)
            {
                foreach (var item in subSCUsers.Values)
                {
                    sb.AppendLine(item.ToString());
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Holds one login's activity: whether they subscribed themselves and which gifts they
        /// gave.
        /// </summary>
        internal class SubSCUser(TE3RootSettings _root)
        {
            private readonly TE3RootSettings root = _root;
            public string LoginID = string.Empty;
            public string Tier = string.Empty;
            public bool SelfSubsc = false;
            public readonly ConcurrentBag<SubLine> SubGift = [];
            string prefix = string.Empty;
            string suffix = string.Empty;
            /// <summary>
            /// Computed once for the type when it is first used, not on each render.
            /// </summary>
            private static readonly string anonymousUserName = L13n.Tp("Save Activities", "Anonymous user");
            public void AddSelfSubsc(string loginId, string tier)
            {
                LoginID = loginId;
                Tier = tier;
                SelfSubsc = true;
            }
            public void AddGift(string loginId, string tier, string targetId)
            {
                LoginID = loginId;
                var att = new SubLine
                {
                    LoginId = targetId,
                    Tier = tier
                };
                SubGift.Add(att);
            }
            /// <summary>
            /// Prefix and suffix are read from settings again on every call before SearchNick uses
            /// them. A giver of two gifts renders as the name, " gave subscription 2", then two
            /// indented recipient lines. When a self subscription also exists, the gift line
            /// follows it without repeating the name. A record with neither renders as just the
            /// name line.
            /// </summary>
            public override string ToString()
            {
                prefix = root.Settings.GetSettings(Root.Strings.SaveActivitiesPrefix);
                suffix = root.Settings.GetSettings(Root.Strings.SaveActivitiesSuffix);
                StringBuilder sb = new();
                sb.Clear();
                sb.Append(SearchNick(LoginID));
                if (SelfSubsc)
                {
                    sb.Append(L13n.Tp("Activity self subscription", " subscribed with tier "));
                    sb.AppendLine(Tier);
                }
                // ConcurrentBag enumeration order is unspecified, so recipients may be listed in a
                // different order than they were added.
                lock (SubGift)
                {
                    if (SubGift.Count > 0)
                    {
                        sb.Append(L13n.Tp("Activity subscription gift count", " gave subscription "));
                        sb.AppendLine(SubGift.Count.ToString());
                        foreach (var item in SubGift)
                        {
                            sb.Append("    ");
                            sb.Append(SearchNick(item.LoginId));
                            sb.Append(L13n.Tp("Activity subscription gift count", " with tier "));
                            sb.AppendLine(item.Tier);
                        }
                    }
                }
                sb.AppendLine("");
                return sb.ToString();
            }
            /// <summary>
            /// An empty ID maps to the anonymous label. Otherwise the chat user list is searched,
            /// and the raw ID is used when no entry exists. For example, prefix "[", suffix "]" and
            /// nickname Neko give "[Neko]".
            /// </summary>
            string SearchNick(string loginID)
            {
                if (loginID == "")
                {
                    return prefix + anonymousUserName + suffix;
                }
                var nInfo = root.te3ChatUserDataList.SearchFromUserID(loginID);
                if (nInfo == null)
                {
                    return prefix + loginID + suffix;
                }
                else
                {
                    return prefix + nInfo.GetNickName + suffix;
                }
            }
        }
        internal class SubLine
        {
            public string LoginId = string.Empty;
            public string Tier = string.Empty;
        }
    }
}
