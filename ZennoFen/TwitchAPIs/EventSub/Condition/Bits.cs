/*
 * Condition payloads for each EventSub subscription kind, each a thin subclass that only forwards
 * its single id to one of three base shapes in Format.cs. Most use ConditionB, which fills only
 * broadcaster_user_id, and the chosen base decides which condition fields appear once an instance
 * is serialised as the Condition of a Format<T>.
 */
namespace ZennoFen.TwitchAPIs.EventSub.Condition
{
    public class AdBreak : ConditionB
    {
        public AdBreak(string id):base(id) { }
    }
    public class BitsUsed : ConditionB
    {
        public BitsUsed(string id):base(id) { }
    }
    /// <summary>
    /// Derives from ConditionBAndU, so the one id passed here is written to both
    /// broadcaster_user_id and user_id.
    /// </summary>
    public class ChannelChatMessage : ConditionBAndU
    {
        public ChannelChatMessage(string id):base(id) { }
    }
    public class AutomaticChannelPoint : ConditionB
    {
        public AutomaticChannelPoint(string id):base(id) { }
    }
    public class ChannelPointRedeemed : ConditionB
    {
        public ChannelPointRedeemed(string id):base(id) { }
    }
    public class CustomPowerUp : ConditionB
    {
        public CustomPowerUp(string id):base(id) { }
    }
    /// <summary>
    /// Derives from ConditionBAndM: the same id fills broadcaster_user_id and moderator_user_id, so
    /// the broadcaster also appears as the moderator in the condition.
    /// </summary>
    public class Follow : ConditionBAndM
    {
        public Follow(string id):base(id) { }
    }
    public class GoalBegin : ConditionB
    {
        public GoalBegin(string id):base(id) { }
    }
    public class GoalProgress : ConditionB
    {
        public GoalProgress(string id):base(id) { }
    }
    public class GoalEnd : ConditionB
    {
        public GoalEnd(string id):base(id) { }
    }
    /// <summary>
    /// The V2 and plain hype train classes share the same ConditionB shape and differ only in type
    /// name; the version sent comes from Format&lt;T&gt;.Type, not from these classes.
    /// </summary>
    public class HypeTrainBeginV2 : ConditionB
    {
        public HypeTrainBeginV2(string id):base(id) { }
    }
    public class HypeTrainProgressV2 : ConditionB
    {
        public HypeTrainProgressV2(string id):base(id) { }
    }
    public class HypeTrainEndV2 : ConditionB
    {
        public HypeTrainEndV2(string id):base(id) { }
    }
    public class HypeTrainBegin : ConditionB
    {
        public HypeTrainBegin(string id):base(id) { }
    }
    public class HypeTrainProgress : ConditionB
    {
        public HypeTrainProgress(string id):base(id) { }
    }
    public class HypeTrainEnd : ConditionB
    {
        public HypeTrainEnd(string id):base(id) { }
    }
    public class PollBegin : ConditionB
    {
        public PollBegin(string id):base(id) { }
    }
    public class PollProgress : ConditionB
    {
        public PollProgress(string id):base(id) { }
    }
    public class PollEnd : ConditionB
    {
        public PollEnd(string id):base(id) { }
    }
    public class PredictionBegin : ConditionB
    {
        public PredictionBegin(string id):base(id) { }
    }
    public class PredictionProgress : ConditionB
    {
        public PredictionProgress(string id):base(id) { }
    }
    public class PredictionLock : ConditionB
    {
        public PredictionLock(string id):base(id) { }
    }
    public class PredictionEnd : ConditionB
    {
        public PredictionEnd(string id):base(id) { }
    }
}
