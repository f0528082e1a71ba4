/*
 * Calls each public job of COM against the seeded database and checks what the host receives:
 * strings and flags, pipe-joined headers and rows in VBA collections, status events and the rows
 * an export writes. Dialog tests schedule a timer before the blocking call, so the form is filled
 * and closed from within its own message loop. Because rows persist between tests, each test seeds
 * its own assets and calibrations under distinct tags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using COMPASSTestData;
using Xunit;

namespace Selmetra.MetrLink.Tests
{
    /// <summary>
    /// One test a job, through COM as the host example calls it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Fields follow the [Points] header of TestDataFile: i, j, k and ii all 1, step 1,
        /// reference 10.0, indication 10.002, tolerance 0.05, tolerance reference 0.01 and a blank
        /// status letter.
        /// </summary>
        private const string Point1 = "1|1|1|1|1|10.0|10.0|10.002|10.002|0.002|0.05|0.01|";
        /// <summary>
        /// A second point at k=2 with status R, so the export writes a second results row.
        /// </summary>
        private const string Point2 = "1|1|2|1|2|20.0|20.0|19.990|19.990|-0.010|0.05|0.01|R";

        [Fact]
        public void DutIdentificationFromFile()
        {
            var com = Fixtures.NewCom();
            Assert.Equal("PG-1", com.GetDUTIdentificationFromFileName(Fixtures.TestDataFile("PG-1", "", Point1)));
            Assert.Equal("", com.GetDUTIdentificationFromFileName("/nonexistent/test.dat"));
        }

        [Fact]
        public void InventoryTagFromAssetNumber()
        {
            // The apostrophe checks that a quote inside the asset number does not break the
            // lookup.
            Fixtures.Asset("J2", "TAG'S-1");
            var com = Fixtures.NewCom();
            Assert.Equal("J2", com.GetInventoryTagFromAssetNumber("TAG'S-1"));
            Assert.Equal("", com.GetInventoryTagFromAssetNumber("NO-SUCH"));
        }

        [Fact]
        public void CalibrationDataCount()
        {
            Fixtures.Calibration("J3", "J3-1", "2024-01-01", "08:00:00");
            Fixtures.Calibration("J3", "J3-2", "2024-02-01", "08:00:00");
            Assert.Equal(2, Fixtures.NewCom().GetCalibrationDataCount("J3"));
        }

        [Fact]
        public void CalibrationInfoNewestFirstCappedAtSubCollections()
        {
            Fixtures.Calibration("J4", "J4-1", "2024-01-01", "08:00:00");
            // Two calibrations share a date, so order falls back to time: J4-3 at 08:00 comes
            // before J4-2 at 07:00, and the older J4-1 gets no slot because only two were given.
            Fixtures.Calibration("J4", "J4-3", "2024-03-01", "08:00:00");
            Fixtures.Calibration("J4", "J4-2", "2024-03-01", "07:00:00");
            var table = Fixtures.SubCollections(2);

            Assert.True(Fixtures.NewCom().GetCalibrationInfoFromInventoryTag("J4", table));

            object index = 1;
            var newest = (VBA.Collection)table.Item(ref index);
            // A slot holds mTag and cTag joined by "##", then the date, the time and "date -
            // time".
            Assert.Equal(new[] { "J4##J4-3", "2024-03-01", "08:00:00", "2024-03-01 - 08:00:00" }, Fixtures.Rows(newest));
            index = 2;
            Assert.Equal("J4##J4-2", Fixtures.Rows((VBA.Collection)table.Item(ref index))[0]);
        }

        [Fact]
        public void CalibrationDataOfTheFilesDateAndTime()
        {
            Fixtures.Asset("J5", "CAL-5");
            // The file header's date 03/15/2024 and time 10:20:30 match J5-1 only, so J5-2 at
            // 11:00 must not appear.
            Fixtures.Calibration("J5", "J5-1", "2024-03-15", "10:20:30");
            Fixtures.Calibration("J5", "J5-2", "2024-03-15", "11:00:00");
            var table = new VBA.Collection();
            string headers = null;

            Assert.True(Fixtures.NewCom().GetCalibrationData(table, ref headers, "CAL-5", Fixtures.TestDataFile("CAL-5", "", Point1)));

            Assert.StartsWith("mTag|cTag|Data Source|Cal Date|Cal Time|", headers);
            Assert.Contains("|Technician|", headers);
            // Columns with no stored value come back empty between the pipes.
            Assert.Equal(new[] { "J5|J5-1||2024-03-15|10:20:30|||||JSMITH|||||||||" }, Fixtures.Rows(table));
        }

        [Fact]
        public void ResultsOfACalibrationWithNumberedHeaders()
        {
            // The J6-2 row belongs to another calibration and must not show up.
            Fixtures.Sql("INSERT INTO results (mtag, ctag, row_num, test_desc) VALUES ('J6', 'J6-1', '0', 'first'), ('J6', 'J6-1', '1', 'second'), ('J6', 'J6-2', '0', 'other')");
            var table = new VBA.Collection();
            string headers = null;

            Assert.True(Fixtures.NewCom().GetResults(table, ref headers, "J6-1"));

            var names = headers.Split('|');
            // Each header name carries its 1-based position before the title.
            Assert.Equal("1 - Row", names[0]);
            Assert.Equal("2 - Test Description", names[1]);
            // All 50 columns come back, not only the two that were filled.
            Assert.Equal(50, names.Length);
            Assert.Equal(new[] { "0|first", "1|second" }, Fixtures.Rows(table).Select(r => string.Join("|", r.Split('|').Take(2))));
        }

        [Fact]
        public void BrowseWithoutDialogActiveAssetsFilteredWithTitlesOrFallbackColumns()
        {
            Fixtures.Asset("J7A", "BROWSE-A");
            Fixtures.Asset("J7B", "BROWSE-B");
            Fixtures.Asset("J7C", "BROWSE-C", "I");
            var com = Fixtures.NewCom();
            var table = new VBA.Collection();
            string headers = null;
            int index = 5;
            bool updateDut = true;

            Assert.True(com.BrowseAssets("I4201 LIKE 'BROWSE-%'", ref headers, table, false, ref index, ref updateDut));

            Assert.Equal("mTag|Asset Number|Manufacturer|Model|Description|Serial Number", headers);
            Assert.Equal(new[] { "J7A|BROWSE-A|Acme|PG7|Gauge|SN", "J7B|BROWSE-B|Acme|PG7|Gauge|SN" }, Fixtures.Rows(table));
            // Without the dialog the user picks nothing: index keeps its value and the update flag
            // comes back false.
            Assert.Equal(5, index);
            Assert.False(updateDut);

            // Renaming one title entry makes the whole header fall back to raw column names, not
            // only the renamed one.
            Fixtures.Sql("UPDATE Customiz SET fldnum = '4206x' WHERE fldnum = '4206'");
            try
            {
                table = new VBA.Collection();
                Assert.True(com.BrowseAssets("I4201 = 'BROWSE-B'", ref headers, table, false, ref index, ref updateDut));
                Assert.Equal("mTag|I4201|I4202|I4203|I4204|I4206", headers);
                Assert.Equal(new[] { "J7B|BROWSE-B|Acme|PG7|Gauge|SN" }, Fixtures.Rows(table));
            }
            finally
            {
                // Puts the entry back, since the database is shared with later tests.
                Fixtures.Sql("UPDATE Customiz SET fldnum = '4206' WHERE fldnum = '4206x'");
            }
        }

        [Fact]
        public void BrowseWithDialogChoosesARowAndKeepsTheUpdateFlag()
        {
            Fixtures.Asset("J8A", "DIALOG-A");
            Fixtures.Asset("J8B", "DIALOG-B");
            var com = Fixtures.NewCom();
            // The first pipe-separated label becomes the dialog's title, as asserted below.
            com.PipedUILabels = "Pick one|Update it|Take";
            var table = new VBA.Collection();
            string headers = null, title = null;
            int index = 0;
            bool updateDut = false;

            // Must be scheduled before BrowseAssets, which does not return until the dialog
            // closes.
            WhenDialogShows("BrowseAssets", form =>
            {
                title = form.Text;
                var grid = (DataGridView)form.Controls["AdapterGrid"];
                // Picking the second grid row should give index 1 and the J8B row.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                ((CheckBox)form.Controls["checkUpdateCompass"]).Checked = true;
                ((Button)form.Controls["buttonOK"]).PerformClick();
            });
            Assert.True(com.BrowseAssets("I4201 LIKE 'DIALOG-%'", ref headers, table, true, ref index, ref updateDut));

            Assert.Equal("Pick one", title);
            Assert.Equal(1, index);
            Assert.StartsWith("J8B|", Fixtures.Rows(table)[index]);
            Assert.True(updateDut);

            bool savedFlag = false;
            WhenDialogShows("BrowseAssets", form =>
            {
                // The checkbox opens checked because the same COM object kept the choice from the
                // previous call.
                savedFlag = ((CheckBox)form.Controls["checkUpdateCompass"]).Checked;
                ((CheckBox)form.Controls["checkUpdateCompass"]).Checked = false;
                form.Close();
            });
            table = new VBA.Collection();
            index = 0;
            updateDut = true;
            // Closing without OK returns false, leaves index and table untouched and keeps
            // updateDut true even though the box was unchecked.
            Assert.False(com.BrowseAssets("I4201 LIKE 'DIALOG-%'", ref headers, table, true, ref index, ref updateDut));

            Assert.True(savedFlag);
            Assert.True(updateDut);
            Assert.Equal(0, index);
            Assert.Equal(0, table.Count());
        }

        /// <summary>
        /// Runs the action on the named dialog once it is shown, from the dialog's own message loop.
        /// </summary>
        private static void WhenDialogShows(string name, Action<Form> action)
        {
            // A WinForms timer is driven by the message loop, so it still fires while the dialog's
            // modal loop runs inside the blocking call.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Checks every 100 ms for a visible form with the given Name; until the dialog
                // appears a tick does nothing.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name && f.Visible);
                if (form == null) return;
                // Stopping before the action keeps later ticks from running it again while the
                // form is still closing.
                timer.Stop();
                action(form);
            };
            timer.Start();
        }

        [Fact]
        public void ExportReadsBackThroughTheJobs()
        {
            Fixtures.Asset("J9D", "EXPORT-DUT");
            Fixtures.Asset("J9R", "EXPORT-REF");
            Fixtures.Asset("J9S", "EXPORT-RE");
            var events = new List<string>();
            var com = Fixtures.NewCom(events);
            // A comma separator makes the numbers the export writes use commas, as the checks
            // below expect.
            com.DecimalSeparator = ",";
            var dir = Fixtures.TempDir();
            // The prompt file in the export directory supplies a required default for 2330, which
            // must reach the Calibration row.
            File.WriteAllText(Path.Combine(dir, "compassexport.prm"), "FIELD=2330 | REQUIRED | DEFAULT=WO-PROMPT");
            // RefRaw1 names an asset that is not in the inventory, and RefRaw2's EXPORT-RE is a
            // prefix of EXPORT-REF, so the two found references must stay distinct.
            var file = Fixtures.TestDataFile("EXPORT-DUT", "[Ref]\nIdentification=EXPORT-REF\n[RefRaw1]\nIdentification=EXPORT-GONE\n[RefRaw2]\nIdentification=EXPORT-RE", Point1, Point2);
            var testData = new clsDataClass();
            testData.LoadFile(ref file);

            Assert.True(com.ExportDataViaImp2("", dir, "EXPORT-DUT", testData, false));

            // An unknown reference only raises a status event and the export still succeeds,
            // unlike an unknown DUT.
            Assert.Contains("Validating COMPASS assets: EXPORT-GONE not found in MET/BASE (REF RAW1, ID: 20002).", events);
            Assert.Equal(1, com.GetCalibrationDataCount("J9D"));
            var info = Fixtures.SubCollections(1);
            Assert.True(com.GetCalibrationInfoFromInventoryTag("J9D", info));
            object first = 1;
            var cTag = Fixtures.Rows((VBA.Collection)info.Item(ref first))[0].Split(new[] { "##" }, StringSplitOptions.None)[1];
            // Standards holds only the two references that were found.
            Assert.Equal("EXPORT-REF,EXPORT-RE", Fixtures.Sql("SELECT group_concat(C2340) FROM Standards WHERE cTag = ?", cTag));
            Assert.Equal("WO-PROMPT", Fixtures.Sql("SELECT C2330 FROM Calibration WHERE cTag = ?", cTag));

            var table = new VBA.Collection();
            string headers = null;
            Assert.True(com.GetCalibrationData(table, ref headers, "EXPORT-DUT", file));
            // The [Data] ambient values 21.53 and 45.2 come back with one decimal and a comma:
            // 21,5 and 45,2.
            Assert.Contains("|21,5|45,2|", Fixtures.Rows(table).Single());

            table = new VBA.Collection();
            Assert.True(com.GetResults(table, ref headers, cTag));
            var rows = Fixtures.Rows(table);
            Assert.Equal(2, rows.Count);
            // Units are split into a prefix and a base unit, so kPa gives k and Pa, and mbar gives
            // m and bar.
            Assert.StartsWith("0|10,000|1|10,000|k|Pa|10,000|m|bar|10,002|k|Pa|", rows[0]);
            Assert.StartsWith("1|20,000|2|20,000|k|Pa|", rows[1]);
            // The values match 10.002 minus and plus the 0.05 tolerance, 9,952 and 10,052, and
            // 0.05 over the 0.01 tolerance reference, 5,000.
            Assert.Contains("|9,952|k|Pa|10,052|k|Pa|5,000|", rows[0]);
            // The stored limits are the reference 10.0 minus and plus 0.05.
            Assert.Equal("9,950|10,050", Fixtures.Sql("SELECT Lower_limit || '|' || Upper_limit FROM results WHERE ctag = ? AND row_num = '0'", cTag));
        }

        [Fact]
        public void ExportStopsOnAnUnknownDut()
        {
            var events = new List<string>();
            var com = Fixtures.NewCom(events);
            var file = Fixtures.TestDataFile("UNKNOWN-DUT", "", Point1);
            var testData = new clsDataClass();
            testData.LoadFile(ref file);

            Assert.False(com.ExportDataViaImp2("", Fixtures.TempDir(), "UNKNOWN-DUT", testData, false));

            Assert.Equal(new[] { "Validating COMPASS assets: UNKNOWN-DUT not found in MET/BASE (DUT)." }, events);
        }

        [Fact]
        public void LoginDialogAndConnectionString()
        {
            var com = new COM();
            // The login dialog is filled and accepted from the timer while ShowMetBaseLoginScreen
            // waits.
            WhenDialogShows("Login", form =>
            {
                form.Controls["textDsn"].Text = "METBASE_TEST";
                form.Controls["textUid"].Text = "metbase";
                form.Controls["textPwd"].Text = "metbase";
                ((Button)form.Controls["buttonOK"]).PerformClick();
            });
            com.ShowMetBaseLoginScreen();

            Assert.Equal(Fixtures.ConnectionString, com.ConnectionString);
            Assert.True(com.TestLogin());
            // A password of only white space, an empty user or an empty DSN each turn
            // ConnectionString empty.
            com.Pwd = " ";
            Assert.Equal("", com.ConnectionString);
            com = Fixtures.NewCom();
            com.Uid = "";
            Assert.Equal("", com.ConnectionString);
            com = Fixtures.NewCom();
            com.Dsn = "";
            Assert.Equal("", com.ConnectionString);
        }
    }
}
