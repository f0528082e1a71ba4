/*
 * Reads a definition file and a source file. The definition file's first non-blank line names the
 * record type and each further line names one field; the source file holds one delimited record
 * per non-blank line. Each record's values are paired with the fields by position and inserted
 * over ODBC, all inside one transaction. The connection is opened and authenticated, then the
 * target table's column list is read once and reused for every record. FORMSDATA records get a new
 * cTag plus one Standards row per standard, while FULLRESULTS records look up the cTag of an
 * existing calibration. Any exception ends Run with a status message and false, and because the
 * commit follows the last record, nothing from that run is committed.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Linq;
using Selmetra.MetrLink;

namespace Selmetra.Calibration.Metbase.Import
{
    /// <summary>
    /// Imports the records of a source file, described by a definition file, into MET/BASE:
    /// FORMSDATA as one calibration with its standards, FULLRESULTS as result rows of a calibration.
    /// </summary>
    internal class ImportHandler
    {
        #region Events
        /// <summary>
        /// Both events carry the fixed task name "Import". Progress is raised once after each
        /// record.
        /// </summary>
        internal delegate void Status(string runningTask, string status);
        internal delegate void Progress(string runningTask, int percentComplete);
        internal event Status StatusEvent;
        internal event Progress ProgressEvent;

        private const string Task = "Import";
        /// <summary>
        /// Assigned at the start of each Run. When it is true, status messages are also written to
        /// the console.
        /// </summary>
        private bool hasConsole;

        private void OnStatus(string status)
        {
            if (hasConsole) Console.WriteLine("{0}: {1}", Task, status);
            if (StatusEvent != null) StatusEvent(Task, status);
        }

        private void OnProgress(int percentComplete)
        {
            if (ProgressEvent != null) ProgressEvent(Task, percentComplete);
        }
        #endregion Events

        /// <summary>
        /// Holds the column names already reported missing, compared case-insensitively. A field
        /// without a column therefore produces one status message per run, even when every record
        /// carries it. The set is cleared at the start of Run.
        /// </summary>
        private readonly HashSet<string> leftOut = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Runs one import. The arguments are switch/value pairs: -l connection string, -src source
        /// file, -def definition file, -dateformat the format of the dates in the source, -deli the
        /// delimiter of the values and, optionally, -prompt a prompt file whose required defaults are
        /// added to every record.
        /// </summary>
        /// <returns>True when every record was imported; otherwise false, after a status event saying why</returns>
        internal bool Run(string[] args, bool hasConsole)
        {
            this.hasConsole = hasConsole;
            leftOut.Clear();
            try
            {
                var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                // Arguments are read in pairs. A trailing odd argument is ignored, a repeated
                // switch keeps its last value, and switch names match case-insensitively.
                for (int i = 0; i + 1 < args.Length; i += 2)
                {
                    options[args[i]] = args[i + 1];
                }
                // Option throws on a missing or blank value, so -dateformat, -deli, -def, -src and
                // -l are all required. The throw lands in the catch below as a failed run.
                string dateFormat = Option(options, "-dateformat");
                string delimiter = Option(options, "-deli");
                // Definition lines are trimmed and blank ones dropped. Source lines are not
                // trimmed, so leading or trailing spaces stay part of the first and last values.
                string[] definition = File.ReadAllLines(Option(options, "-def")).Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
                string[] lines = File.ReadAllLines(Option(options, "-src")).Where(l => l.Trim().Length > 0).ToArray();
                string[] prompts = options.ContainsKey("-prompt") ? File.ReadAllLines(options["-prompt"]) : null;

                // The first definition line chooses the table, ignoring case: FORMSDATA goes to
                // Calibration and FULLRESULTS to results. Any other first line fails before a
                // connection is opened.
                bool formsData = definition.Length > 0 && definition[0].ToUpper() == "FORMSDATA";
                if (!formsData && (definition.Length == 0 || definition[0].ToUpper() != "FULLRESULTS"))
                {
                    throw new ApplicationException("Unknown record type in the definition file.");
                }

                using (OdbcConnection conn = new OdbcConnection(Option(options, "-l")))
                {
                    conn.Open();
                    MTExport.Authenticate(conn);
                    string table = formsData ? "Calibration" : "results";
                    List<string> columns = GetColumns(conn, table);
                    // The remaining definition lines are joined with newlines so that the prompt
                    // file can add fields to the same text before it is split again for each
                    // record.
                    string definitionFields = string.Join(Environment.NewLine, definition.Skip(1));
                    using (OdbcTransaction transaction = conn.BeginTransaction())
                    {
                        for (int n = 0; n < lines.Length; n++)
                        {
                            // Each record starts from a fresh copy of the field text, so prompt
                            // values added for one line do not pile up on the next.
                            string fieldText = definitionFields;
                            string valueText = lines[n];
                            if (prompts != null)
                            {
                                PromptFile.GetAdditionalValuesFromPromptFile(prompts, ref fieldText, ref valueText);
                            }
                            string[] fields = fieldText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                            string[] values = valueText.Split(new[] { delimiter }, StringSplitOptions.None);
                            if (fields.Length != values.Length)
                            {
                                throw new ApplicationException(string.Format("Line {0}: {1} values for {2} fields.", n + 1, values.Length, fields.Length));
                            }
                            ImportRecord(conn, transaction, table, columns, formsData, fields, values, dateFormat, n + 1);
                            // Integer division: with 3 records the events carry 33, 66 and 100.
                            OnProgress((n + 1) * 100 / lines.Length);
                        }
                        // The commit happens only after the last record. An exception leaves the
                        // using block without a commit, and disposing the uncommitted transaction
                        // rolls back the inserts already made.
                        transaction.Commit();
                    }
                }
                OnStatus(string.Format("{0} records imported.", lines.Length));
                return true;
            }
            catch (Exception ex)
            {
                // Every failure, including a missing file or a database error, is reported only
                // through the status message and the false return value.
                OnStatus(ex.Message);
                return false;
            }
        }

        #region Private Methods
        private static string Option(Dictionary<string, string> options, string name)
        {
            string value;
            if (!options.TryGetValue(name, out value) || value.Trim().Length == 0)
            {
                throw new ApplicationException(string.Format("Missing switch {0}.", name));
            }
            return value;
        }

        /// <summary>
        /// Inserts one record: field 4201 names the DUT asset, 2340 the standards of a calibration,
        /// 2301 and 2333 the calibration that results belong to; a numeric field n goes to column
        /// C(n) of a calibration, every other field to the column of its name.
        /// </summary>
        private void ImportRecord(OdbcConnection conn, OdbcTransaction transaction, string table, List<string> columns, bool formsData,
                                  string[] fields, string[] values, string dateFormat, int lineNumber)
        {
            // Values pair with fields by position, and a value of exactly "NULL" becomes DBNull.
            // Fields with a special meaning are taken aside; every other field is kept only if the
            // table has a column for it.
            string assetNumber = null, calDate = null, calTime = null;
            var standards = new List<string>();
            var names = new List<string>();
            var data = new List<object>();
            for (int i = 0; i < fields.Length; i++)
            {
                string field = fields[i].Trim();
                object value = values[i] == "NULL" ? (object)DBNull.Value : values[i];
                DateTime date;
                // Field 2301 is checked against -dateformat for both record types, and a value not
                // exactly in that format aborts the run. The value passed on is still the original
                // text, not the parsed date.
                if (field == "2301" && !DateTime.TryParseExact(values[i], dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    throw new ApplicationException(string.Format("Line {0}: date {1} is not in the format {2}.", lineNumber, values[i], dateFormat));
                }
                // The asset number is not stored as a column. Without a 4201 field the lookup
                // below runs with DBNull, matches no row, and the record fails.
                if (field == "4201") { assetNumber = values[i]; continue; }
                // A FORMSDATA record can name several standards by repeating field 2340, and each
                // becomes its own Standards row.
                if (formsData && field == "2340") { standards.Add(values[i]); continue; }
                if (!formsData && field == "2301") { calDate = values[i]; continue; }
                if (!formsData && field == "2333") { calTime = values[i]; continue; }

                // For FORMSDATA, an all-digit field name n maps to column Cn, so 2307 maps to
                // C2307. For results, the field name itself is the column.
                string column = formsData && field.All(char.IsDigit) ? "C" + field : field;
                if (!columns.Contains(column, StringComparer.OrdinalIgnoreCase))
                {
                    if (leftOut.Add(column)) OnStatus(string.Format("Field {0} left out: {1} has no such column.", field, table));
                    continue;
                }
                names.Add(column);
                data.Add(value);
            }

            // ExecuteScalar returns null when no row matches, and Convert.ToString turns that into
            // "", which is what the not-found test checks.
            string mTag = Convert.ToString(Scalar(conn, transaction, "SELECT mTag FROM mt.Inventory WHERE I4201 = ?", assetNumber));
            if (mTag.Length == 0)
            {
                throw new ApplicationException(string.Format("Line {0}: asset {1} not found in MET/BASE.", lineNumber, assetNumber));
            }

            string cTag;
            if (formsData)
            {
                // The new calibration key is the current tick count as text. The standards rows
                // are inserted under it before the calibration row itself.
                cTag = DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);
                foreach (string standard in standards)
                {
                    Scalar(conn, transaction, "INSERT INTO mt.Standards (cTag, C2340) VALUES (?, ?)", cTag, standard);
                }
            }
            else
            {
                // When several calibrations share the same date and time, the highest cTag is
                // used.
                cTag = Convert.ToString(Scalar(conn, transaction, "SELECT TOP 1 cTag FROM mt.Calibration WHERE mTag = ? AND C2301 = ? AND C2333 = ? ORDER BY cTag DESC", mTag, calDate, calTime));
                if (cTag.Length == 0)
                {
                    throw new ApplicationException(string.Format("Line {0}: no calibration of asset {1} on {2} {3}.", lineNumber, assetNumber, calDate, calTime));
                }
            }

            // mTag and cTag always come first. The names and data lists stay aligned by position.
            names.InsertRange(0, new[] { "mTag", "cTag" });
            data.InsertRange(0, new object[] { mTag, cTag });
            // Column names are bracket-quoted and values go in as positional parameters. For
            // example, mTag, cTag and C2307 give "INSERT INTO mt.Calibration ([mTag], [cTag],
            // [C2307]) VALUES (?, ?, ?)".
            string sql = string.Format("INSERT INTO mt.{0} ([{1}]) VALUES ({2})", table, string.Join("], [", names), string.Join(", ", names.Select(n => "?")));
            Scalar(conn, transaction, sql, data.ToArray());
        }

        /// <summary>
        /// ODBC parameters are positional, so they are added in the order of the ? marks, and a
        /// null argument is sent as DBNull. The method also runs the inserts, where the returned
        /// value is ignored.
        /// </summary>
        private static object Scalar(OdbcConnection conn, OdbcTransaction transaction, string sql, params object[] parameters)
        {
            using (OdbcCommand command = new OdbcCommand(sql, conn, transaction))
            {
                foreach (object parameter in parameters)
                {
                    command.Parameters.AddWithValue("?", parameter ?? DBNull.Value);
                }
                return command.ExecuteScalar();
            }
        }

        private static List<string> GetColumns(OdbcConnection conn, string table)
        {
            // WHERE 1 = 0 returns no rows, but the reader still exposes the table's column names.
            using (OdbcCommand command = new OdbcCommand("SELECT * FROM mt." + table + " WHERE 1 = 0", conn))
            using (OdbcDataReader reader = command.ExecuteReader())
            {
                var columns = new List<string>();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    columns.Add(reader.GetName(i));
                }
                return columns;
            }
        }
        #endregion Private Methods
    }
}
