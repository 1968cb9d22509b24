/*
 * A command message with a name and a set of string options, written under fixed JSON names, plus
 * a readable text form for display.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace BriroVia.TE3WS
{
    public class CommandNotifier
    {
        [JsonPropertyName("Type")]
        public string Type { get; set; } = "Command";
        [JsonPropertyName("CommandName")]
        public string CommandName { get; set; } = "";
        [JsonPropertyName("Options")]
        public Dictionary<string, string> Options { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Writes "Command: " and the name on one line, then the Options header and one
        /// tab-indented "key: value" line per option, in dictionary enumeration order, but only
        /// when options exist; e.g. CommandName Go with speed set to fast gives three lines.
        /// </summary>
        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            strb.Clear();

            strb.Append("Command: ");
            strb.AppendLine(CommandName);

            if (Options.Count > 0)
            {
                strb.AppendLine("Options: ");

                foreach (var key in Options.Keys)
                {
                    strb.Append("\t");
                    strb.Append(key);
                    strb.Append(": ");
                    strb.AppendLine(Options[key]);
                }
            }

            return strb.ToString();
        }
    }
}
