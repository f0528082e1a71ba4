/*
 * Parses one pipe-separated prompt line into a field name, a required flag and a default value,
 * and rejects required lines that give no default.
 */
using System;

namespace Selmetra.MetrLink
{
    /// <summary>
    /// A class that encapsulates a Field line in a prompt file indicating additional data that the ImportHandler should look for
    /// when processing COMPASS data prior to export into MET/BASE.
    /// </summary>
    public class PromptLine
    {
        private string field;
        private bool isRequired;
        private string defaultValue;

        public PromptLine()
        {
        }

        public PromptLine(string line)
            : this()
        {
            // Upper-cases the line and drops a space on either side of '=', so "Field = Op |
            // required | default = x" yields the field "OP", the required flag and the default
            // "X".
            string[] words = line.Trim().ToUpper().Replace(" =", "=").Replace("= ", "=").Split(new[] { '|' });
            
            foreach (var w in words)
            {
                // Parts are matched by substring, and a later part of the same kind overwrites an
                // earlier one.
                if (w.Contains("FIELD="))
                {
                    field = w.Replace("FIELD=", string.Empty).Trim();
                    continue;
                }
                
                if (w.Trim() == "REQUIRED")
                {
                    isRequired = true;
                    continue;
                }
                if (w.Contains("DEFAULT="))
                {
                    defaultValue = w.Replace("DEFAULT=", string.Empty).Trim();
                    continue;
                }
            }

            // A required prompt must carry a fallback value; "DEFAULT=" with nothing after it
            // gives an empty string and passes.
            if (IsRequired && DefaultValue == null)
            {
                throw new ApplicationException(
                    string.Format("Invalid prompt, must supply DEFAULT= for REQUIRED prompt values:\r\n{0}", line));
            }
        }

        internal string Field
        {
            get { return field; }
            set { field = value; }
        }

        internal bool IsRequired
        {
            get { return isRequired; }
            set { isRequired = value; }
        }

        internal string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }
    }
}
