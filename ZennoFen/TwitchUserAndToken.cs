using System.Runtime.Serialization;

namespace ZennoFen
{
    /// <summary>
    /// One Twitch account: its login, internal ID, OAuth token and the app's client ID, saved as XML.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TwitchUserAndToken
    {
        [DataMember]
        public string UserName { get; set; } = "";

        [DataMember]
        public string TwitchInternalID { get; set; } = "";

        [DataMember]
        public string OAuthToken { get; set; } = "";

        [DataMember]
        public string ClientID { get; set; } = "";

        private string connectChannel = "";

        /// <summary>
        /// The channel whose chat is joined; the account's own channel when none is set.
        /// </summary>
        [DataMember]
        public string ConnectChannel
        {
            get => string.IsNullOrEmpty(connectChannel) ? UserName : connectChannel;
            set => connectChannel = value;
        }

        public bool HasData => !string.IsNullOrEmpty(OAuthToken) && !string.IsNullOrEmpty(ClientID) && !string.IsNullOrEmpty(UserName);
    }
}
