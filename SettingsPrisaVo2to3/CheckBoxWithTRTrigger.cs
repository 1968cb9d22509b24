using System.Windows.Forms;

namespace SettingsPrisaVo2to3
{
    /// <summary>
    /// The kind of PrisaVo2 trigger a check box stands for.
    /// </summary>
    public enum TriggerType
    {
        Reward,
        Command,
    }

    /// <summary>
    /// A check box that carries the PrisaVo2 trigger it lists.
    /// </summary>
    public class CheckBoxWithTRTrigger : CheckBox
    {
        public TwitchRewardsSettings.TRTrigger Trigger { get; set; }
        public TriggerType TriggerType { get; set; }
    }
}
