using System;
using System.Globalization;
using System.Threading.Tasks;

namespace ZennoFen
{
    /// <summary>
    /// What a referral card shows about a channel: its category, stream title, icon and the age
    /// of the account in days.
    /// </summary>
    public class TwitchChannelInfo
    {
        private readonly IntegratedTwitchAPI api;
        private readonly string loginId;

        public string GameTitle { get; private set; } = string.Empty;
        public string StreamTitle { get; private set; } = string.Empty;
        public string UserIconURL { get; private set; } = string.Empty;
        /// <summary>
        /// Whole days since the account was created.
        /// </summary>
        public int DayBefore { get; private set; }

        public TwitchChannelInfo(IntegratedTwitchAPI api, string loginId)
        {
            this.api = api;
            this.loginId = loginId;
        }

        /// <summary>
        /// False when the user or the channel is not found.
        /// </summary>
        public async Task<bool> GetChannelInfo()
        {
            var user = await api.TwitchApi.GetSingleUserInfo(loginId).ConfigureAwait(false);
            if (user == null)
            {
                return false;
            }
            var channel = await api.TwitchApi.GetSingleChannelInfo(user.Id).ConfigureAwait(false);
            if (channel == null)
            {
                return false;
            }
            GameTitle = channel.GameName ?? string.Empty;
            StreamTitle = channel.Title ?? string.Empty;
            UserIconURL = user.ProfileImageUrl ?? string.Empty;
            DayBefore = (int)(DateTime.UtcNow - DateTime.Parse(user.CreatedAt, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal)).TotalDays;
            return true;
        }
    }
}
