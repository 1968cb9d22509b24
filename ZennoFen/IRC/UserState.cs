/*
 * Builds a chatter's names and roles from the tags of one chat line, checking both the dedicated
 * flag tags and the badges list.
 */
namespace ZennoFen.IRC
{
    /// <summary>
    /// A chatter's names and roles, read from the tags of a chat line.
    /// </summary>
    public class UserState
    {
        public string LoginName { get; set; } = string.Empty;
        public string DisplayName { get; set; } = string.Empty;
        public string InternalID { get; set; } = string.Empty;
        public bool IsBroadcaster { get; set; }
        public bool IsSubscriber { get; set; }
        public bool IsModerator { get; set; }
        public bool IsVIP { get; set; }
        public bool IsFounder { get; set; }

        public static UserState FromLine(EventArgData e)
        {
            // The leading comma puts every badge, the first included, after a comma, so ",vip/"
            // matches only a whole badge name. For example, "vip/1,subscriber/12" becomes
            // ",vip/1,subscriber/12" and both checks hit, while "xvip/1" would not. Broadcaster
            // and founder come only from badges.
            var badges = "," + e.SearchTags("badges");
            return new UserState()
            {
                LoginName = e.UserID,
                DisplayName = e.UserName,
                InternalID = e.InternalID,
                IsBroadcaster = badges.Contains(",broadcaster/"),
                IsSubscriber = e.SearchTags("subscriber") == "1" || badges.Contains(",subscriber/"),
                IsModerator = e.SearchTags("mod") == "1" || badges.Contains(",moderator/"),
                IsVIP = e.SearchTags("vip") == "1" || badges.Contains(",vip/"),
                IsFounder = badges.Contains(",founder/"),
            };
        }
    }
}
