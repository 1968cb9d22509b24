/*
 * Holds the target titles of one command and tests reward and trigger lines against them.
 * FindChannelPointPredicate compares a reward's Title with cptitle, and each FindTrigger method
 * compares TriggerLabel with trtitle in the same way, using ordinal, case-sensitive string
 * equality.
 */
using System;
using ZennoFen.TwitchAPIs.ChannelPointRewards;

namespace TE3BaseLibraries.Butler
{
    /// <summary>
    /// Target of a PrisaVo command that switches a channel-point reward (by title) or triggers
    /// (by label).
    /// </summary>
    internal class CommandInfoFormat
    {
        public string cptitle;
        public string trtitle;
        /// <summary>
        /// These fields have the same TE3SingleTriggerLine-to-bool shape as the FindTrigger methods
        /// below, and they stay null until something assigns them.
        /// </summary>
        public Func<TE3SingleTriggerLine, bool> FindTriggerPredicateON;
        public Func<TE3SingleTriggerLine, bool> FindTriggerPredicateOFF;
        public Func<TE3SingleTriggerLine, bool> FindTriggerPredicateTOGGLE;

        public bool FindChannelPointPredicate(RewardLine r)
        {
            return r.Title == cptitle;
        }
        public bool FindTriggerON(TE3SingleTriggerLine t)
        {
            return t.TriggerLabel == trtitle;
        }
        public bool FindTriggerOFF(TE3SingleTriggerLine t)
        {
            return t.TriggerLabel == trtitle;
        }
        public bool FindTriggerTOGGLE(TE3SingleTriggerLine t)
        {
            return t.TriggerLabel == trtitle;
        }
    }
}
