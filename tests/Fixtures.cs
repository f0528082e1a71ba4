/*
 * Sets up what the tests share: a COM object pointed at the test database through its DSN
 * properties, direct SQL for seeding rows, fresh temporary directories and test-data files, and
 * converters from VBA collections to lists. Each helper opens its own connection, so seeded rows
 * are visible to later COM calls and stay for later tests, which is why every test uses its own
 * tags and asset numbers.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Reflection;
using Selmetra.MetrLink;
using Xunit;

// WinForms, the shared DataRecords list and the one test database allow one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selmetra.MetrLink.Tests
{
    /// <summary>
    /// The stand-in database that ./run.sh test creates afresh (DSN METBASE_TEST), test-data files
    /// and the COM class logged on as the host example does.
    /// </summary>
    internal static class Fixtures
    {
        /// <summary>
        /// Must equal the string COM builds from the three properties that NewCom sets, since the
        /// login test compares the two.
        /// </summary>
        internal const string ConnectionString = "Dsn=METBASE_TEST;uid=metbase;pwd=metbase";

        internal static COM NewCom(List<string> statusEvents = null)
        {
            var com = new COM();
            com.Dsn = "METBASE_TEST";
            com.Uid = "metbase";
            com.Pwd = "metbase";
            // Every Status event is recorded as "task: status", the form the export tests search
            // for.
            if (statusEvents != null) com.Status += (task, status) => statusEvents.Add(task + ": " + status);
            return com;
        }

        internal static object Sql(string sql, params object[] values)
        {
            using (var conn = new OdbcConnection(ConnectionString))
            using (var command = new OdbcCommand(sql, conn))
            {
                conn.Open();
                // ODBC parameters are positional, so values must come in the order of the question
                // marks in the statement.
                foreach (var value in values) command.Parameters.AddWithValue("?", value);
                // Gives the first column of the first row, which is how callers read COUNT and
                // group_concat results.
                return command.ExecuteScalar();
            }
        }

        internal static void Asset(string mTag, string assetNumber, string status = "A")
        {
            // The status parameter goes into I4299; the default "A" lets the asset appear when
            // browsing, while "I" keeps it out, as the browse test shows.
            Sql("INSERT INTO Inventory (mTag, I4201, I4202, I4203, I4204, I4206, I4299) VALUES (?, ?, 'Acme', 'PG7', 'Gauge', 'SN', ?)", mTag, assetNumber, status);
        }

        internal static void Calibration(string mTag, string cTag, string date, string time)
        {
            Sql("INSERT INTO Calibration (mTag, cTag, C2301, C2333, C2307) VALUES (?, ?, ?, ?, 'JSMITH')", mTag, cTag, date, time);
        }

        internal static string TempDir()
        {
            // A new GUID directory on each call keeps files such as compassexport.prm from one
            // test out of another.
            var dir = Path.Combine(Path.GetTempPath(), "metrlink-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Writes a test-data file for the DUT with the given extra sections and point rows
        /// (i|j|k|ii|step|reference|stimulus|indication|measurement|deviation|tolerance|tolerance ref|status).
        /// </summary>
        internal static string TestDataFile(string dut, string sections, params string[] points)
        {
            var file = Path.Combine(TempDir(), "test.dat");
            // The sections argument goes right after [DUT], so a repeated [DUT] header in it
            // reopens that section and can overwrite keys already written there.
            File.WriteAllText(file, string.Join(Environment.NewLine, new[]
            {
                "[GeneralHeader]", "FileDate=03/15/2024", "FileTime=10:20:30", "UserID=JSMITH",
                "[DUT]", "Identification=" + dut, "Span=100", "CalibrationCoefficient1=1.0002",
                sections,
                "[DataInfo]", "100010=0.000|kPa", "100012=0.0|C", "100013=0.0|%RH", "200002=0.000|mbar", "300002=0.000|kPa",
                "300007=0.000|psi", "301001=0.000|kPa", "301004=0.000|kPa", "200015=0.000|kPa",
                "[Data]", "501=PROC-12", "1003=WO-77", "100012=21.53", "100013=45.2", "100002=03/15/2024", "100003=10:45:00",
                "[Points]", "i|j|k|ii|100001|100010|200002|300002|300007|301001|301004|200015|100005",
                string.Join(Environment.NewLine, points)
            }));
            return file;
        }

        internal static List<string> Rows(VBA.Collection table)
        {
            var rows = new List<string>();
            // VB collections count from 1, hence the bounds; the returned list counts from 0.
            for (int i = 1; i <= table.Count(); i++)
            {
                object index = i;
                rows.Add(Convert.ToString(table.Item(ref index)));
            }
            return rows;
        }

        internal static VBA.Collection SubCollections(int count)
        {
            var table = new VBA.Collection();
            for (int i = 0; i < count; i++)
            {
                // Each slot is an empty inner collection for GetCalibrationInfoFromInventoryTag to
                // fill, so count caps how many calibrations come back.
                object row = new VBA.Collection(), missing = Missing.Value;
                table.Add(ref row, ref missing, ref missing, ref missing);
            }
            return table;
        }
    }
}
