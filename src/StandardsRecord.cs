/*
 * Holds up to seven C2340 values and turns them into matching column and value lists for SQL. Each
 * value passes through Truncate(60) when set, and "NULL" marks an unset slot. The sentinel "-9999"
 * is also read back as "NULL". Fields and Values stay empty until SetFieldsAndValues runs, so
 * callers must set the properties first and then call it before reading either list.
 */
namespace Selmetra.MetrLink
{
    using System;
    using System.Text;
    using Selmetra.XCal.ExtensionMethods;

    internal class StandardsRecord
    {
        #region << Class Variables >>

        /// <summary>
        /// Every slot starts as "NULL", the text SetFieldsAndValues treats as empty.
        /// </summary>
        private string c2340_1 = "NULL";
        private string c2340_2 = "NULL";
        private string c2340_3 = "NULL";
        private string c2340_4 = "NULL";
        private string c2340_5 = "NULL";
        private string c2340_6 = "NULL";
        private string c2340_7 = "NULL";
        private string fields = string.Empty;
        private string values = string.Empty;

        #endregion

        #region << Public Methods >>

        internal StandardsRecord()
        {
            //constructor
        }
        #endregion

        #region << Properties >>
        internal string C2340_1 { 
            // A stored "-9999" reads as "NULL", so it stops the chain in SetFieldsAndValues just
            // like an unset slot.
            get { return c2340_1 == "-9999" ? "NULL" : c2340_1; }
            // Every setter passes the value through the Truncate(60) extension before storing it.
            set { c2340_1 = value.Truncate(60); }
        }

        internal string C2340_2
        {
            get { return c2340_2 == "-9999" ? "NULL" : c2340_2; }
            set { c2340_2 = value.Truncate(60); }
        }

        internal string C2340_3
        {
            get { return c2340_3 == "-9999" ? "NULL" : c2340_3; }
            set { c2340_3 = value.Truncate(60); }
        }

        internal string C2340_4
        {
            get { return c2340_4 == "-9999" ? "NULL" : c2340_4; }
            set { c2340_4 = value.Truncate(60); }
        }

        internal string C2340_5
        {
            get { return c2340_5 == "-9999" ? "NULL" : c2340_5; }
            set { c2340_5 = value.Truncate(60); }
        }

        internal string C2340_6
        {
            get { return c2340_6 == "-9999" ? "NULL" : c2340_6; }
            set { c2340_6 = value.Truncate(60); }
        }

        internal string C2340_7
        {
            get { return c2340_7 == "-9999" ? "NULL" : c2340_7; }
            set { c2340_7 = value.Truncate(60); }
        }

        internal string Fields
        {
            get { return fields; }
        }

        internal string Values
        {
            get { return values; }
        }
        #endregion

        #region << Public Functions >>
        /// <summary>
        /// Rebuilds Fields and Values from the current slots and returns false only if an exception
        /// was reported.
        /// </summary>
        internal bool SetFieldsAndValues()
        {
            try
            {
                System.Text.StringBuilder sbFields = new System.Text.StringBuilder();
                System.Text.StringBuilder sbValues = new System.Text.StringBuilder();

                // The nesting keeps only the unbroken run from C2340_1 onward. If slots 1 and 2
                // hold A and B, slot 3 is "NULL" and slot 4 holds D, the result is C2340_1 and
                // C2340_2 with A and B, and D is left out.
                if (C2340_1 != "NULL")
                {
                    sbFields.Append("C2340_1"); sbFields.Append(Utility.SqlSeparator);
                    // Values go in exactly as stored; no quoting is added here.
                    sbValues.Append(C2340_1); sbValues.Append(Utility.SqlSeparator);
                    if (C2340_2 != "NULL")
                    {
                        sbFields.Append("C2340_2"); sbFields.Append(Utility.SqlSeparator);
                        sbValues.Append(C2340_2); sbValues.Append(Utility.SqlSeparator);
                        if (C2340_3 != "NULL")
                        {
                            sbFields.Append("C2340_3"); sbFields.Append(Utility.SqlSeparator);
                            sbValues.Append(C2340_3); sbValues.Append(Utility.SqlSeparator);
                            if (C2340_4 != "NULL")
                            {
                                sbFields.Append("C2340_4"); sbFields.Append(Utility.SqlSeparator);
                                sbValues.Append(C2340_4); sbValues.Append(Utility.SqlSeparator);
                                if (C2340_5 != "NULL")
                                {
                                    sbFields.Append("C2340_5"); sbFields.Append(Utility.SqlSeparator);
                                    sbValues.Append(C2340_5); sbValues.Append(Utility.SqlSeparator);
                                    if (C2340_6 != "NULL")
                                    {
                                        sbFields.Append("C2340_6"); sbFields.Append(Utility.SqlSeparator);
                                        sbValues.Append(C2340_6); sbValues.Append(Utility.SqlSeparator);
                                        if (C2340_7 != "NULL")
                                        {
                                            sbFields.Append("C2340_7"); sbFields.Append(Utility.SqlSeparator);
                                            sbValues.Append(C2340_7); sbValues.Append(Utility.SqlSeparator);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // When C2340_1 is "NULL", both lists end up empty strings.
                fields = sbFields.ToString().Trim();
                values = sbValues.ToString().Trim();
                // After trimming, a text that ends with the separator loses its final character,
                // removing the separator left by the last append.
                if (fields.EndsWith(Utility.SqlSeparator)) { fields = fields.Substring(0, fields.Length - 1); }
                if (values.EndsWith(Utility.SqlSeparator)) { values = values.Substring(0, values.Length - 1); }
                return true;
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return false;
            }
        }

        #endregion
    }
}
