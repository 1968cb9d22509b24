/*
 * Enforces cooldowns with one global deadline and a separate deadline for each user ID.
 * UpdateCoolTimer pushes the global deadline, and the user's deadline when an ID is given, forward
 * by the configured number of seconds. IsCoolTimeNow reports true while either deadline lies in
 * the future. Only the two spans are data members, so the deadlines are never serialized.
 * DataContract deserialization does not run field initializers, which leaves UserCoolTime null and
 * GlobalCoolTime at DateTime.MinValue; the null checks below cover that.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TE3BaseLibraries
{
    [DataContract(Namespace = "")]
    [Serializable]
    public class TE3CoolTimer
    {
        [XmlIgnore]
        DateTime GlobalCoolTime = DateTime.Now;
        [XmlIgnore]
        Dictionary<string, DateTime> UserCoolTime = new Dictionary<string, DateTime>();

        [DataMember]
        public int GlobalCoolTimeSpan { get; set; }

        [DataMember]
        public int UserCoolTimeSpan { get; set; }
        
        public bool IsCoolTimeNow(string userID)
        {
            // Without a user ID, only the global deadline is checked.
            if (string.IsNullOrEmpty(userID))
                return IsCoolTimeNowAnon();

            if (GlobalCoolTime > DateTime.Now)
                return true;
            else if (UserCoolTime == null)
                UserCoolTime = new Dictionary<string, DateTime>();

            if (UserCoolTime.ContainsKey(userID) && UserCoolTime[userID] > DateTime.Now)
                return true;

            return false;
        }

        public bool IsCoolTimeNowAnon()
        {
            if (GlobalCoolTime > DateTime.Now)
                return true;

            return false;
        }

        public void UpdateCoolTimer(string userID)
        { 
            // Spans are in seconds; a span of 30 sets the deadline to now plus 30 seconds. A zero
            // or negative span leaves no cooldown.
            GlobalCoolTime = DateTime.Now + new TimeSpan(0, 0, GlobalCoolTimeSpan);

            if (string.IsNullOrEmpty(userID))
                return;

            if (UserCoolTime == null) 
                UserCoolTime = new Dictionary<string, DateTime>();

            // Overwrites any earlier deadline, so each use restarts that user's cooldown from now.
            if (UserCoolTime.ContainsKey(userID))
                UserCoolTime[userID] = DateTime.Now + new TimeSpan(0, 0, UserCoolTimeSpan);
            else
                UserCoolTime.Add(userID, DateTime.Now + new TimeSpan(0, 0, UserCoolTimeSpan));
        }
    }
}
