/*
 * Builds a per-login subscription summary in which gifts are counted rather than listed per
 * recipient. SubSCInfoV2 keeps SubSCUserV2 records in a concurrent dictionary and runs each
 * look-up-or-create-and-update under a lock on it. Self, received and gifted subscriptions all
 * land on the record for the given login ID. ToString walks the records, skips logins on the
 * exclusion list and appends the lines of each remaining record. Names are resolved through the
 * chat user list and wrapped in the configured prefix and suffix.
 */
using TE3BaseLibraries.Enums;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;

namespace TE3BaseLibraries.Butler
{
    internal class SubSCInfoV2(TE3RootSettings _root)
    {
        private readonly TE3RootSettings root = _root;
        public void Reset()
        {
            subSCUsers.Clear();
        }
        public void AddSelfSubsc(string loginId, string tier)
        {
            lock (subSCUsers)
            {
                SubSCUserV2 sub = null;
                if (subSCUsers.ContainsKey(loginId))
                {
                    sub = subSCUsers[loginId];
                }
                else
                {
                    sub = new SubSCUserV2(root);
                    subSCUsers.TryAdd(loginId, sub);
                }
                sub.AddSelfSubsc(loginId, tier);
            }
        }
        /// <summary>
        /// Records a subscription the login received. It clears SelfSubsc, so a received call after
        /// a self call for the same login removes the self line from the report.
        /// </summary>
        public void AddReceivedSubsc(string loginId, string tier)
        {
            lock (subSCUsers)
            {
                SubSCUserV2 sub = null;
                if (subSCUsers.ContainsKey(loginId))
                {
                    sub = subSCUsers[loginId];
                }
                else
                {
                    sub = new SubSCUserV2(root);
                    subSCUsers.TryAdd(loginId, sub);
                }
                sub.AddReceivedSubsc(loginId, tier);
            }
        }
        /// <summary>
        /// Counts add up per giver: gifts of 5 and 3 give a SubGiftCount of 8.
        /// </summary>
        public void AddSubGift(string loginId, decimal count, string tier)
        {
            lock (subSCUsers)
            {
                SubSCUserV2 sub = null;
                if (subSCUsers.ContainsKey(loginId))
                {
                    sub = subSCUsers[loginId];
                }
                else
                {
                    sub = new SubSCUserV2(root);
                    subSCUsers.TryAdd(loginId, sub);
                }
                sub.AddGift(loginId, tier, count);
            }
        }

        private readonly ConcurrentDictionary<string, SubSCUserV2> subSCUsers = new();
        /// <summary>
        /// Kept between calls: set by ToString(List) and read by every later parameterless
        /// ToString.
        /// </summary>
        List<string> exclusionList = [];

        /// <summary>
        /// Stores ex as the exclusion list, then renders. The list stays in effect for later
        /// renders until it is replaced.
        /// </summary>
        public string ToString(List<string> ex)
        {
            exclusionList = ex;
            return ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new();
            sb.Clear();
            lock (subSCUsers)
            {
                foreach (var item in subSCUsers.Values)
                {
                    // Only the login ID is lowercased, so list entries must already be lowercase
                    // to match. An entry "somebot" hides "SomeBot", but an entry "SomeBot" hides
                    // nothing.
                    if (!exclusionList.Contains(item.LoginID.ToLower()))
                    {
                        sb.AppendLine(item.ToString());
                    }
                }
                return sb.ToString();
            }
        }
        internal class SubSCUserV2
        {
            private readonly TE3RootSettings root;
            public string LoginID = string.Empty;
            public string Tier = string.Empty;
            public bool SelfSubsc = false;
            public decimal SubGiftCount = 0;
            string prefix = string.Empty;
            string suffix = string.Empty;
            public SubSCUserV2(TE3RootSettings _root)
            {
                root = _root;
            }
            public void AddSelfSubsc(string loginId, string tier)
            {
                LoginID = loginId;
                Tier = tier;
                SelfSubsc = true;
            }
            public void AddReceivedSubsc(string loginId, string tier)
            {
                LoginID = loginId;
                Tier = tier;
                SelfSubsc = false;
            }
            /// <summary>
            /// Tier is shared with the self-subscription line. After a self subscription with tier
            /// A and a gift with tier B, both lines print B.
            /// </summary>
            public void AddGift(string loginId, string tier, decimal count)
            {
                LoginID = loginId;
                Tier = tier;
                SubGiftCount += count;
            }
            /// <summary>
            /// The self line and the gift line each repeat the name. A record with only a received
            /// subscription renders as a bare line break.
            /// </summary>
            public override string ToString()
            {
                prefix = root.Settings.GetSettings(Root.Strings.SaveActivitiesPrefix);
                suffix = root.Settings.GetSettings(Root.Strings.SaveActivitiesSuffix);
                StringBuilder sb = new();
                sb.Clear();
                if (SelfSubsc)
                {
                    sb.Append(SearchNick(LoginID));
                    sb.Append(L13n.Tp("Activity self subscription", " subscribed with tier "));
                    sb.AppendLine(Tier);
                }
                if (SubGiftCount > 0)
                {
                    sb.Append(SearchNick(LoginID));
                    sb.Append(L13n.Tp("Activity subscription gift", " gave "));
                    sb.Append(SubGiftCount);
                    sb.Append(L13n.Tp("Activity subscription gift", " subscription(s) with tier "));
                    sb.AppendLine(Tier);
                }
                sb.AppendLine("");
                return sb.ToString();
            }
            /// <summary>
            /// There is no anonymous case here. An ID with no chat user entry is shown as it is,
            /// between prefix and suffix.
            /// </summary>
            string SearchNick(string loginID)
            {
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
    }
}
