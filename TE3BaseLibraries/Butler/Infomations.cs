/*
 * Keeps running per-user tallies of four kinds of stream activity and turns each tally into a
 * plain-text report. CPRInfo groups counts under a title-and-comment key, with one CPUsers tally
 * per key. FollowInfo keeps a set of login IDs, and CheerInfo and RaidInfo sum an amount per login
 * ID. Each Add method updates under a lock on the collection itself, Reset empties it, and
 * ToString walks it. While walking, ToString turns each login ID into a display name wrapped in
 * the prefix and suffix read from root settings. The ToString overloads that take a list store it
 * as the exclusion list, so later parameterless calls keep filtering with that same list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TE3BaseLibraries.Enums.Root;

namespace TE3BaseLibraries.Butler
{
    /// <summary>
    /// Tallies redemptions per CPKey. AddCP builds a fresh key object on every call, so grouping
    /// works only through CPKey's value equality.
    /// </summary>
    internal class CPRInfo
    {
        private readonly TE3RootSettings root;
        private readonly ConcurrentDictionary<CPKey, CPUsers> Redemptions = new ConcurrentDictionary<CPKey, CPUsers>();
        /// <summary>
        /// Set only by ToString(List) and starts empty, so the parameterless ToString excludes
        /// nobody until a list is given; the same list reference is then handed to every CPUsers
        /// while rendering.
        /// </summary>
        private List<string> exclusionList = new List<string>();
        public CPRInfo(TE3RootSettings _root)
        {
            root = _root;
        }
        public void AddCP(string title, string comment, string loginID)
        {
            var key = new CPKey { Title = title, Comment = comment };
            // The lock keeps this check, insert and count sequence from interleaving with Reset or
            // ToString, which lock the same dictionary.
            lock (Redemptions)
            {
                if (!Redemptions.ContainsKey(key))
                {
                    Redemptions.TryAdd(key, new CPUsers(root));
                }
                // Indexing with the brand-new key finds an existing entry only because CPKey
                // compares by Title and Comment.
                Redemptions[key].Add(loginID);
            }
        }
        public void Reset()
        {
            lock (Redemptions)
            {
                Redemptions.Clear();
            }
        }
        public string ToString(List<string> ex)
        {
            exclusionList = ex;
            return ToString();
        }
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Clear();
            lock (Redemptions)
            {
                foreach (CPKey k in Redemptions.Keys)
                {
                    str.AppendLine(k.ToString());
                    // Each key writes its title line, then its CPUsers block. That block already
                    // ends every user line with a newline, so AppendLine leaves a blank line
                    // between groups, and a key whose users are all excluded yields just its title
                    // and an empty line.
                    str.AppendLine(Redemptions[k].ToString(exclusionList));
                }
            }
            return str.ToString();
        }
        /// <summary>
        /// Counts how many times each login ID occurs under one CPKey and renders those counts as
        /// indented lines.
        /// </summary>
        internal class CPUsers
        {
            private readonly TE3RootSettings root;
            public readonly ConcurrentDictionary<string, int> Data = new ConcurrentDictionary<string, int>();
            private string prefix = string.Empty;
            private string suffix = string.Empty;
            private List<string> exclusionList = new List<string>();
            public CPUsers(TE3RootSettings _root)
            {
                root = _root;
            }
            /// <summary>
            /// Starts a login at 1 on first sight and adds one afterwards; for example, three calls
            /// for the same login leave 3.
            /// </summary>
            public void Add(string loginID)
            {
                lock (Data)
                {
                    if (Data.ContainsKey(loginID))
                    {
                        ++Data[loginID];
                        return;
                    }
                    Data.TryAdd(loginID, 1);
                }
            }
            /// <summary>
            /// Adds an arbitrary amount instead of one, creating the entry with that amount if it
            /// is absent; for example, Add(id, 4) then Add(id, 2) gives 6.
            /// </summary>
            public void Add(string loginID, int value)
            {
                if (loginID is null) { throw new ArgumentNullException(nameof(loginID)); }
                lock (Data)
                {
                    if (Data.ContainsKey(loginID))
                    {
                        Data[loginID] += value;
                        return;
                    }
                    Data.TryAdd(loginID, value);
                }
            }
            public string ToString(List<string> ex)
            {
                exclusionList = ex;
                return ToString();
            }
            public override string ToString()
            {
                // Prefix and suffix are reread from settings on every call and kept in fields
                // because SearchNick reads them, so they must be set before the loop runs.
                prefix = root.Settings.GetSettings(Strings.SaveActivitiesPrefix);
                suffix = root.Settings.GetSettings(Strings.SaveActivitiesSuffix);
                StringBuilder str = new StringBuilder();
                str.Clear();
                lock (Data)
                {
                    foreach (string user in Data.Keys)
                    {
                        // Only the lowercased login ID is tested, so exclusion entries must be
                        // lowercase to match: an entry "somebot" hides "SomeBot", but an entry
                        // "SomeBot" hides nothing. The list must not be null while any user is
                        // present.
                        if (!exclusionList.Contains(user.ToLower()))
                        {
                            // Two spaces indent each user line under its key's title line.
                            str.Append("  ");
                            str.Append(SearchNick(user));
                            str.Append(L13n.Tp("Activity cp reward", " redeemed "));
                            str.Append(Data[user].ToString());
                            str.AppendLine(L13n.Tp("Activity cp reward", " time(s) "));
                        }
                    }
                }
                return str.ToString();
            }
            /// <summary>
            /// Falls back to the raw login ID when no chat user data is found for it, so a report
            /// line is written either way.
            /// </summary>
            private string SearchNick(string loginID)
            {
                TE3TwitchChatUserData data = root.te3ChatUserDataList.SearchFromUserID(loginID);
                if (data is null) { return prefix + loginID + suffix; }
                return prefix + data.GetNickName + suffix;
            }
        }
        /// <summary>
        /// Value key for Redemptions: two keys match when both Title and Comment are equal strings.
        /// </summary>
        internal class CPKey
        {
            public string Title = string.Empty;
            public string Comment = string.Empty;
            public override int GetHashCode()
            {
                // Hashing an anonymous object of both fields gives equal keys equal hashes, which
                // the dictionary needs alongside Equals. Without these overrides, each new CPKey
                // from AddCP would become a separate entry.
                return new { Title, Comment }.GetHashCode();
            }
            public override bool Equals(object obj)
            {
                CPKey other = obj as CPKey;
                if (other == null) { return false; }
                return Title == other.Title && Comment == other.Comment;
            }
            public override string ToString()
            {
                // A null or empty Comment prints just the title; otherwise Title "Hydrate" with
                // Comment "now" prints "Hydrate (now)".
                if (!string.IsNullOrEmpty(Comment)) { return Title + " (" + Comment + ")"; }
                else { return Title; }
            }
        }
    }
    /// <summary>
    /// Records each follower's login ID and lists one per line; unlike the other tallies, it has no
    /// exclusion list.
    /// </summary>
    internal class FollowInfo
    {
        private readonly TE3RootSettings root;
        private ConcurrentBag<string> UserFollows = new ConcurrentBag<string>();
        private string prefix = string.Empty;
        private string suffix = string.Empty;
        public FollowInfo(TE3RootSettings _root)
        {
            root = _root;
        }
        public void AddFollow(string loginID)
        {
            lock (UserFollows)
            {
                // Contains scans the whole bag, so a repeated follow is dropped and each login
                // appears once.
                if (!UserFollows.Contains(loginID))
                {
                    UserFollows.Add(loginID);
                }
            }
        }
        public void Reset()
        {
            lock (UserFollows)
            {
                // Reset swaps in a new empty bag rather than emptying the old one.
                UserFollows = new ConcurrentBag<string>();
            }
        }
        public override string ToString()
        {
            prefix = root.Settings.GetSettings(Strings.SaveActivitiesPrefix);
            suffix = root.Settings.GetSettings(Strings.SaveActivitiesSuffix);
            StringBuilder str = new StringBuilder();
            str.Clear();
            lock (UserFollows)
            {
                // A ConcurrentBag has no defined order, so lines need not follow the order in
                // which follows arrived.
                foreach (string user in UserFollows)
                {
                    str.AppendLine(SearchNick(user));
                }
            }
            return str.ToString();
        }
        private string SearchNick(string loginID)
        {
            TE3TwitchChatUserData data = root.te3ChatUserDataList.SearchFromUserID(loginID);
            if (data is null) { return prefix + loginID + suffix; }
            return prefix + data.GetNickName + suffix;
        }
    }
    /// <summary>
    /// Sums cheer amounts per login ID. For example, AddCheer(id, 100) then AddCheer(id, 50) stores
    /// 150, which is reported as the name, ": ", 150 and the text from L13n.Tp.
    /// </summary>
    internal class CheerInfo
    {
        private readonly TE3RootSettings root;
        private readonly ConcurrentDictionary<string, int> UserCheers = new ConcurrentDictionary<string, int>();
        private string prefix = string.Empty;
        private string suffix = string.Empty;
        private List<string> exclusionList = new List<string>();
        public CheerInfo(TE3RootSettings _root)
        {
            root = _root;
        }
        public void AddCheer(string loginID, int volume)
        {
            lock (UserCheers)
            {
                if (UserCheers.ContainsKey(loginID))
                {
                    UserCheers[loginID] += volume;
                    return;
                }
                UserCheers.TryAdd(loginID, volume);
            }
        }
        public void Reset()
        {
            lock (UserCheers)
            {
                UserCheers.Clear();
            }
        }
        public string ToString(List<string> exlist)
        {
            exclusionList = exlist;
            return ToString();
        }
        public override string ToString()
        {
            prefix = root.Settings.GetSettings(Strings.SaveActivitiesPrefix);
            suffix = root.Settings.GetSettings(Strings.SaveActivitiesSuffix);
            StringBuilder str = new StringBuilder();
            str.Clear();
            lock (UserCheers)
            {
                foreach (string user in UserCheers.Keys)
                {
                    // Same lowercase-only exclusion test as in CPUsers.
                    if (!exclusionList.Contains(user.ToLower()))
                    {
                        str.Append(SearchNick(user));
                        str.Append(": ");
                        str.Append(UserCheers[user].ToString());
                        str.AppendLine(L13n.Tp("Activity cheer", " cheer(s) "));
                    }
                }
            }
            return str.ToString();
        }
        private string SearchNick(string loginID)
        {
            TE3TwitchChatUserData data = root.te3ChatUserDataList.SearchFromUserID(loginID);
            if (data is null) { return prefix + loginID + suffix; }
            return prefix + data.GetNickName + suffix;
        }
    }
    /// <summary>
    /// Sums raid member counts per raiding login ID; two raids of 5 and 12 from one login report a
    /// total of 17.
    /// </summary>
    internal class RaidInfo
    {
        private readonly TE3RootSettings root;
        private readonly ConcurrentDictionary<string, int> UserRaid = new ConcurrentDictionary<string, int>();
        private string prefix = string.Empty;
        private string suffix = string.Empty;
        private List<string> exclusionList = new List<string>();
        public RaidInfo(TE3RootSettings _root)
        {
            root = _root;
        }
        public void AddRaid(string loginID, int volume)
        {
            lock (UserRaid)
            {
                if (UserRaid.ContainsKey(loginID))
                {
                    UserRaid[loginID] += volume;
                    return;
                }
                UserRaid.TryAdd(loginID, volume);
            }
        }
        public void Reset()
        {
            lock (UserRaid)
            {
                UserRaid.Clear();
            }
        }
        public string ToString(List<string> ex)
        {
            // The list stays stored for later parameterless calls as well.
            exclusionList = ex;
            return ToString();
        }
        public override string ToString()
        {
            prefix = root.Settings.GetSettings(Strings.SaveActivitiesPrefix);
            suffix = root.Settings.GetSettings(Strings.SaveActivitiesSuffix);
            StringBuilder str = new StringBuilder();
            str.Clear();
            lock (UserRaid)
            {
                foreach (string user in UserRaid.Keys)
                {
                    if (!exclusionList.Contains(user.ToLower()))
                    {
                        str.Append(SearchNick(user));
                        str.Append(L13n.Tp("Activity raid", " raided with total "));
                        str.Append(UserRaid[user].ToString());
                        str.AppendLine(L13n.Tp("Activity raid", " member(s) "));
                    }
                }
            }
            return str.ToString();
        }
        private string SearchNick(string loginID)
        {
            TE3TwitchChatUserData data = root.te3ChatUserDataList.SearchFromUserID(loginID);
            if (data is null) { return prefix + loginID + suffix; }
            return prefix + data.GetNickName + suffix;
        }
    }
}
