/*
 * Tests the rules the jobs are built on, one rule per test: reading a test-data file into
 * CompassData and the shared DataRecords list, building definition and source text from a
 * CalibrationEvent, SQL field and value lists, prompt-file merging, date and number formatting,
 * and the error paths of ImportHandler run directly with command-line arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using COMPASSTestData;
using Selmetra.Calibration.Metbase.Import;
using Selmetra.XCal.ExtensionMethods;
using Xunit;

namespace Selmetra.MetrLink.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Loads the file as the jobs do and fails at once if GetData rejects it, so the checks
        /// that follow read a filled DataRecords.Instance.
        /// </summary>
        private static CompassData Read(string file)
        {
            var testData = new clsDataClass();
            testData.LoadFile(ref file);
            var data = new CompassData();
            Assert.True(data.GetData(testData, "RULE-DUT"));
            return data;
        }

        [Fact]
        public void CompassDataRecordsStatusLettersLimitsAndUnits()
        {
            var data = Read(Fixtures.TestDataFile("RULE-DUT", "",
                "1|1|1|1|1|10.0|10.0|10.002|10.002|0.002|0.05|0.01|",
                "1|1|2|1|2|20.0|20.0|19.990|19.990|-0.010|0.05|0.01|R",
                "2|1|1|1|3|30.0|30.0|30.100|30.100|0.100|0.05|0.01|T"));
            var records = DataRecords.Instance;

            // Row numbers start at 0, while test steps copy the step column, 1 to 3.
            Assert.Equal(new[] { "0", "1", "2" }, records.Select(r => r.Row_num));
            Assert.Equal(new[] { "1", "2", "3" }, records.Select(r => r.Test_step));
            Assert.Equal("N", data.CalEvent.TestPassed);
            // Status letters set the flags: blank and T give noisy 0 and reliable 1, and R gives
            // noisy 1 and reliable 0.
            Assert.Equal(new[] { "0", "1", "0" }, records.Select(r => r.Noisy_flag));
            Assert.Equal(new[] { "1", "0", "1" }, records.Select(r => r.Reliable_flag));
            // Six coefficient slots joined by semicolons; only the first is set, written with
            // seven decimals.
            Assert.Equal("1.0002000;;;;;", data.CalEvent.Coefficients);
            // The [Data] date 03/15/2024 comes back as 2024-03-15.
            Assert.Equal("2024-03-15", data.CalEvent.EndDate);
            Assert.Equal("10:45:00", data.CalEvent.EndTime);

            var first = records[0];
            // With reference 10.0, indication 10.002, tolerance 0.05 and tolerance reference 0.01,
            // the values match 10.002 ± 0.05, 10.0 ± 0.05 and 0.05 / 0.01.
            Assert.Equal(new[] { "9.952", "10.052", "5.000" }, new[] { first.Tol_neg, first.Tol_pos, first.Tur });
            Assert.Equal(new[] { "9.950", "10.050" }, new[] { first.Lower_limit, first.Upper_limit });
            // kPa splits into k and Pa, mbar into m and bar, and psi into an empty prefix and psi.
            Assert.Equal(new[] { "k", "Pa", "m", "bar", "", "psi" }, new[] { first.Cpt_p, first.Cpt_u, first.Sys_actual_p, first.Sys_actual_u, first.Measurement_p, first.Measurement_u });
            // The DUT Span of 100, written with three decimals.
            Assert.Equal("100.000", first.Uut_range);
        }

        [Fact]
        public void CompassDataPassedRunWithoutCoefficients()
        {
            // The second [DUT] header reopens the section, so the empty CalibrationCoefficient1
            // replaces 1.0002; the point also has tolerance 0.
            var data = Read(Fixtures.TestDataFile("RULE-DUT", "[DUT]\nCalibrationCoefficient1=", "1|1|1|1|1|10.0|10.0|10.002|10.002|0.002|0|0.01|"));

            Assert.Equal("Y", data.CalEvent.TestPassed);
            // With every coefficient blank the value is the text NULL rather than five semicolons.
            Assert.Equal("NULL", data.CalEvent.Coefficients);
            Assert.Equal("", DataRecords.Instance.Single().Tur);
        }

        [Fact]
        public void CalibrationEventLeavesBlankValuesAndABlankedReferenceOut()
        {
            var calibration = new CalibrationEvent
            {
                AssetNumberDUT = "DUT-1", AssetNumberRef1 = "R1", AssetNumberRef2 = "R2", AssetNumberRef3 = "R3",
                CalDate = "03/15/2024", CalTime = "10:20:30", Technician = "JSMITH", TestPassed = "Y",
                AmbientTemperature = "21.567", AmbientTemperatureFormat = "0.0"
            };
            // Blanking the middle reference checks that it is left out of both outputs rather than
            // leaving an empty slot.
            calibration.AssetNumberRef2 = string.Empty;
            string recordType = null, source = null;

            Assert.True(calibration.GetDefFileContentsAndValues(ref recordType, ref source));

            Assert.Equal(new[] { "4201", "2301", "2307", "2311", "2331", "2333", "2340", "2340" }, recordType.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            // Codes and values line up one to one; the date becomes 2024-03-15 and 21.567 is
            // rounded to 21.6 by the "0.0" format.
            Assert.Equal("DUT-1|2024-03-15|JSMITH|21.6|Y|10:20:30|R1|R3", source);

            calibration.AssetNumberDUT = " ";
            Assert.False(calibration.GetDefFileContentsAndValues(ref recordType, ref source));
        }

        [Fact]
        public void RecordsSqlFieldsAndValues()
        {
            // R12 appears twice, so the third reference is dropped as a repeat, while R1 stays
            // even though it is a prefix of R12.
            var calibration = new CalRecord { AssetNumberDUT = "DUT-1", AssetNumberRef1 = "R12", AssetNumberRef2 = "R1", AssetNumberRef3 = "R12", C2388 = "12.345", C2390 = "12.345", C2392 = "12.345" };
            Assert.True(calibration.SetFieldsAndValues());
            Assert.Equal("I4201,C2340_1,C2340_2,C2388,C2390,C2392", calibration.Fields);
            Assert.Equal("DUT-1,R12,R1,12.35,12.35,12.35", calibration.Values);

            var standards = new StandardsRecord { C2340_1 = "S1", C2340_2 = "S2" };
            Assert.True(standards.SetFieldsAndValues());
            Assert.Equal("C2340_1,C2340_2", standards.Fields);
            Assert.Equal("S1,S2", standards.Values);
        }

        [Fact]
        public void PromptFileOverridesAndAppendsRequiredDefaults()
        {
            // Comment and blank lines are skipped; only REQUIRED lines with a DEFAULT count, and
            // codes compare whole, so 230 is not 2330.
            var prompts = new[] { "; comment", "", "FIELD=2330 | REQUIRED | DEFAULT=WO-9", "FIELD = Tech | REQUIRED | DEFAULT = Smith", "FIELD=2314 | DEFAULT=OPTIONAL", "FIELD=230 | REQUIRED | DEFAULT=X" };
            string definitions = "4201" + Environment.NewLine + "2301" + Environment.NewLine + "2330", values = "A|B|C";

            PromptFile.GetAdditionalValuesFromPromptFile(prompts, ref definitions, ref values);

            Assert.Equal(new[] { "4201", "2301", "2330", "TECH", "230" }, definitions.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            // The existing 2330 keeps its place but takes WO-9 instead of C; the Tech key and its
            // default are upper-cased and appended, then 230.
            Assert.Equal("A|B|WO-9|SMITH|X", values);
            Assert.Throws<ApplicationException>(() => new PromptLine("FIELD=X | REQUIRED"));
        }

        [Fact]
        public void DatesAndNumberFormats()
        {
            Assert.Equal("2024-03-15", "03/15/2024".C4PToMBDate());
            // An already converted date stays as it is; any other layout gives -9999.
            Assert.Equal("2024-03-15", "03/15/2024".C4PToMBDate().C4PToMBDate());
            Assert.Equal("-9999", "15.03.2024".C4PToMBDate());

            Assert.Equal("1.23", "1.2345".FormatNumber("0.00", '.'));
            // The separator argument sets the decimal sign of input, pattern and output, and the
            // pattern's decimal count rounds 1.2345 to 1.23.
            Assert.Equal("1,5000000", "1.5".FormatNumber("0,0000000", ','));
            Assert.Equal("1,500", "1,5".FormatNumber("0.000", ','));
            foreach (var unchanged in new[] { "", "abc", "NULL", "-9999" })
            {
                Assert.Equal(unchanged, unchanged.FormatNumber("0.00", '.'));
            }
            Assert.Equal("1.2345", "1.2345".FormatNumber("", '.'));
            // Truncate cuts instead of rounding, so 21,5678 gives 21,56 and not 21,57; null gives
            // -9999.
            Assert.Equal("21,56", "21,5678".Truncate(6, 2));
            Assert.Equal("-9999", ((string)null).Truncate(5));
        }

        [Fact]
        public void ImportErrorPaths()
        {
            Fixtures.Asset("R6", "IMPORT-DUT");
            Fixtures.Calibration("R6", "R6-1", "2024-03-15", "10:20:30");
            var dir = Fixtures.TempDir();
            var definition = Path.Combine(dir, "results.def");
            var prompt = Path.Combine(dir, "compassexport.prm");
            File.WriteAllText(definition, "FULLRESULTS\n4201\n2301\n2333\nrow_num\n");
            File.WriteAllText(prompt, "FIELD=2330 | REQUIRED | DEFAULT=WO-9");

            // Writes the source to a new file, runs the handler with the fixed switches plus the
            // extra ones, and returns each status message followed by the run's result as text.
            Func<string, string[], List<string>> run = (source, extra) =>
            {
                var file = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".src");
                File.WriteAllText(file, source);
                // The date format and pipe delimiter must match the valid line below, whose asset,
                // date, time and row number follow results.def.
                var args = new List<string> { "-l", Fixtures.ConnectionString, "-src", file, "-def", definition, "-dateformat", "yyyy-MM-dd", "-deli", "|" };
                args.AddRange(extra);
                var events = new List<string>();
                var handler = new ImportHandler();
                handler.StatusEvent += (task, status) => events.Add(status);
                events.Add(handler.Run(args.ToArray(), false).ToString());
                return events;
            };
            var good = "IMPORT-DUT|2024-03-15|10:20:30|0\n";

            // The later empty -deli replaces the earlier one, so the switch is reported as
            // missing.
            Assert.Equal(new[] { "Missing switch -deli.", "False" }, run(good, new[] { "-deli", "" }));
            Assert.Equal("False", run(good, new[] { "-src", Path.Combine(dir, "missing.src") }).Last());
            Assert.Equal(new[] { "Line 2: 2 values for 4 fields.", "False" }, run(good + "IMPORT-DUT|2024-03-15", new string[0]));
            Assert.Equal(new[] { "Line 1: date 03/15/2024 is not in the format yyyy-MM-dd.", "False" }, run("IMPORT-DUT|03/15/2024|10:20:30|0", new string[0]));
            Assert.Equal(new[] { "Line 2: asset NO-SUCH not found in MET/BASE.", "False" }, run(good + "NO-SUCH|2024-03-15|10:20:30|1", new string[0]));
            Assert.Equal(new[] { "Line 1: no calibration of asset IMPORT-DUT on 2024-03-15 11:00:00.", "False" }, run("IMPORT-DUT|2024-03-15|11:00:00|0", new string[0]));
            // No failed run wrote a row, not even the runs whose first line was valid.
            Assert.Equal(0L, Convert.ToInt64(Fixtures.Sql("SELECT COUNT(*) FROM results WHERE ctag = 'R6-1'")));

            // The 2330 default is reported and skipped because results has no such column, and the
            // row is still imported.
            Assert.Equal(new[] { "Field 2330 left out: results has no such column.", "1 records imported.", "True" }, run(good, new[] { "-prompt", prompt }));
            Assert.Equal(1L, Convert.ToInt64(Fixtures.Sql("SELECT COUNT(*) FROM results WHERE ctag = 'R6-1'")));
        }
    }
}
