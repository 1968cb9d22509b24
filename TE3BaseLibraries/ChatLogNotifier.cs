
/*
 * Holds one chat-log entry: trigger type, user name, message and option string.
 */
namespace TE3BaseLibraries
{
    public struct ChatLogNotifier
    {
        public Trigger.Type TriggerType;
        public string UserName;
        public string Message;
        public string Option;
    }
}
