namespace BriroVia.ProcessOperator
{
    /// <summary>
    /// A key stroke: MainKey is a space-separated sequence of key names (a-z, 0-9 or SpecialKeys
    /// names), each pressed with the optional keys held.
    /// </summary>
    public class PomKeys
    {
        public string MainKey { get; set; }
        public OptionalKeys OptionalKeys { get; set; }

        public PomKeys(string mainKey, OptionalKeys optionalKeys)
        {
            MainKey = mainKey;
            OptionalKeys = optionalKeys;
        }
    }
}

namespace BriroVia.ProcessOperator.PomKey
{
    /// <summary>
    /// Named keys, as SendKeys names them in braces ({ENTER}).
    /// </summary>
    public enum SpecialKeys
    {
        ENTER, TAB, ESC, BACKSPACE, DELETE, INSERT, HOME, END, PGUP, PGDN, UP, DOWN, LEFT, RIGHT,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
    }
}
