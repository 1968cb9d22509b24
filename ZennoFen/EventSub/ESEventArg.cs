/*
 * Holds the values of one incoming event in a flat, settable form: user identity, ids, title and
 * input text, tier, gift flag, number, messages, level, and goal and gift amounts. ToString shows
 * only four of them.
 */
using System.Linq;
using System.Text;

namespace ZennoFen.EventSub
{
    public class ESEventArg
    {
        public string? UserId { get; set; }
        public string? UserLogin { get; set; }
        public string? UserName { get; set; }
        public string? UniqueId { get; set; }
        public string? Id { get; set; }
        public string? Title { get; set; }
        public string? Input { get; set; }
        public string? Tier { get; set; }
        public bool IsGift { get; set; } = false;
        public string? Number { get; set; }
        public string? Message { get; set; }
        public string? RawMessage { get; set; }
        public int Level { get; set; } = 0;
        public decimal GoalCurrent { get; set; }
        public decimal GoalTarget { get; set; }
        public decimal TotalGift { get; set; }


        /// <summary>
        /// Each label is followed by AppendLine, so every field ends its own line; a null field
        /// gives the label followed by an empty line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UserId: ");
            sb.AppendLine(this.UserId);
            sb.Append("UserLogin: ");
            sb.AppendLine(this.UserLogin);
            sb.Append("UserName: ");
            sb.AppendLine(this.UserName);
            sb.Append("Tier: ");
            sb.AppendLine(this.Tier);
            return sb.ToString();
        }
    }
}
