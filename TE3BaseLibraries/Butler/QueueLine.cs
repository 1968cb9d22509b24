/*
 * Bundles one queued trigger with its argument translator, chat user data and two ignore flags.
 */
namespace TE3BaseLibraries.Butler
{
    internal class QueueLine
    {
        public TE3SingleTriggerLine Trigger;
        public ArgTranslator Args;
        public TE3TwitchChatUserData UserData;
        public bool IgnoreCoolTime;
        public bool IgnoreCombo;
    }
}
