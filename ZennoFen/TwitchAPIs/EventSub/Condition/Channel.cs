namespace ZennoFen.TwitchAPIs.EventSub.Condition
{
    /// <summary>
    /// A received shoutout is read as moderator, so the broadcaster id fills both fields.
    /// </summary>
    public class ShoutOutReceived : ConditionBAndM
    {
        public ShoutOutReceived(string id):base(id) { }
    }
    public class StreamOnline : ConditionB
    {
        public StreamOnline(string id):base(id) { }
    }
    public class StreamOffline : ConditionB
    {
        public StreamOffline(string id):base(id) { }
    }
    public class Subscribe : ConditionB
    {
        public Subscribe(string id):base(id) { }
    }
    public class SubscribeGift : ConditionB
    {
        public SubscribeGift(string id):base(id) { }
    }
    public class SubscribeMessage : ConditionB
    {
        public SubscribeMessage(string id):base(id) { }
    }
}
