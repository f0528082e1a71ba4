/*
 * Merges defaults from prompt-file lines into a pair of aligned lists. Definitions holds one field
 * name per line, and values holds the matching entries separated by pipes at the same positions.
 * Only required prompts with a non-blank default are used: a field already listed has its value
 * overwritten in place, and any other field is appended to both lists.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Selmetra.XCal.ExtensionMethods;

namespace Selmetra.MetrLink
{
    internal static class PromptFile
    {
        internal static void GetAdditionalValuesFromPromptFile(string[] promptFileLines, ref string definitions, ref string values)
        {
            StringBuilder sbDefinitions = new StringBuilder();
            StringBuilder sbValues = new StringBuilder();
            bool foundOneToAppend = false;
            foreach (string line in promptFileLines)
            {
                // Lines that IgnoreOrBlank flags are skipped before any parsing.
                if (!line.IgnoreOrBlank())
                {
                    PromptLine prompt = new PromptLine(line);

                    // The match ignores case and skips blank lines, in the same way OverwriteValue
                    // finds the position.
                    if (definitions.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Any(d => d.ToLower() == prompt.Field.Trim().ToLower()))
                    {
                        //override
                        if (prompt.IsRequired && prompt.DefaultValue.Trim().Length > 0)
                        {
                            OverwriteValue(prompt.Field, prompt.DefaultValue, ref definitions, ref values);
                        }
                    }
                    else
                    {
                        //append
                        if (prompt.IsRequired && prompt.DefaultValue.Trim().Length > 0)
                        {
                            // Appending a line break before each field continues the
                            // newline-separated list. For example, definitions "A\r\nB" with
                            // values "1|2" plus required field C with default 5 gives
                            // "A\r\nB\r\nC" and "1|2|5".
                            sbDefinitions.AppendLine();
                            sbDefinitions.Append(prompt.Field);
                            sbValues.Append("|");
                            sbValues.Append(prompt.DefaultValue);
                            foundOneToAppend = true;
                        }
                    }
                }
            }
            // The definitions string is only extended after the loop. A new field that appears
            // twice in the prompt file is therefore appended twice.
            if (foundOneToAppend)
            {
                definitions += sbDefinitions.ToString();
                values += sbValues.ToString();
            }
        }

        private static void OverwriteValue(string field, string promptDefault, ref string definitions, ref string values)
        {
            int index = -1;
            // Removing empty entries means a "\r\n" pair does not create an extra blank line. The
            // index then counts only non-empty lines, which is the position the value takes in the
            // pipe list.
            string[] lines = definitions.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i=0; i < lines.Length; i++)
            {
                if (lines[i].ToLower() == field.Trim().ToLower())
                {
                    index = i;
                    //Here the index of the matched string is found. The loop is then broken...
                    break;
                }
            }
            // If the field is not found, the values are left unchanged.
            if (index == -1) { return; }
            string[] putativeValues = values.Split('|');
            // Assumes values has at least as many pipe-separated entries as definitions has lines.
            // A shorter list throws here, and nothing in this method catches it.
            putativeValues[index] = promptDefault;
            values = string.Join("|", putativeValues);
        }
    }
}
