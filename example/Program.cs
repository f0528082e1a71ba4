// Does the host program's part: creates the library's COM class, logs it on from METBASE_DSN,
// METBASE_UID and METBASE_PWD, prints its Status and Progress events and runs one call per command.
using System;
using System.Collections.Generic;
using System.Reflection;
using COMPASSTestData;
using Selmetra.MetrLink;

static class Program
{
    /// <summary>
    /// The usage text goes to standard error and Main returns 2 in two cases: no command word is
    /// left after the options are taken out, or the command word and its argument count match no
    /// case below.
    /// </summary>
    const string Usage = "usage: [--decimal C] dut FILE | tag ASSET | count MTAG | calinfo MTAG N | caldata ASSET FILE | results CTAG\n" +
                         "       | browse FILTER [--ui] [--index N] [--labels \"title|checkbox|button\"] | export DIR ASSET FILE [--console] | login | testlogin";

    [STAThread]
    static int Main(string[] args)
    {
        // The arguments are copied into a list so that Option and Remove can take the switches out
        // wherever they stand. What remains is the command word followed by its arguments.
        var list = new List<string>(args);
        var com = new COM();
        // A missing environment variable gives an empty string rather than null, so each logon
        // property is always assigned.
        com.Dsn = Environment.GetEnvironmentVariable("METBASE_DSN") ?? string.Empty;
        com.Uid = Environment.GetEnvironmentVariable("METBASE_UID") ?? string.Empty;
        com.Pwd = Environment.GetEnvironmentVariable("METBASE_PWD") ?? string.Empty;
        com.Status += (task, status) => Console.WriteLine("Status: {0}: {1}", task, status);
        com.Progress += (task, percent) => Console.WriteLine("Progress: {0}: {1}%", task, percent);

        // Options are removed before the command is matched, so "--decimal , count X" and "count X
        // --decimal ," both leave ["count", "X"]. A valued switch given last, with no value after
        // it, stays in the list and counts as an argument.
        string separator = Option(list, "--decimal");
        if (separator != null) com.DecimalSeparator = separator;
        // List.Remove returns true only when the switch was present, and it removes only the first
        // occurrence.
        bool showUi = list.Remove("--ui");
        string index = Option(list, "--index");
        string labels = Option(list, "--labels");
        bool console = list.Remove("--console");
        if (list.Count == 0)
        {
            Console.Error.WriteLine(Usage);
            return 2;
        }

        // The same collection is passed to every call that takes a table. For the other commands
        // it stays empty, so the row loop below prints nothing.
        var table = new VBA.Collection();
        string headers = string.Empty;
        object result;
        // The key joins the command word with its argument count, so "calinfo MT1 3" gives
        // "calinfo/2". A command with the wrong number of arguments falls to the default case.
        switch (list[0] + "/" + (list.Count - 1))
        {
            case "dut/1": result = com.GetDUTIdentificationFromFileName(list[1]); break;
            case "tag/1": result = com.GetInventoryTagFromAssetNumber(list[1]); break;
            case "count/1": result = com.GetCalibrationDataCount(list[1]); break;
            case "calinfo/2":
                // Adds N empty collections before the call. int.Parse throws on a non-numeric N,
                // and with N = 0 the table stays empty.
                for (int i = 0; i < int.Parse(list[2]); i++)
                {
                    object row = new VBA.Collection(), missing = Missing.Value;
                    // Collection.Add takes item, key, before and after as ref objects. Passing
                    // Missing.Value leaves key and position unset, so each row is appended at the
                    // end.
                    table.Add(ref row, ref missing, ref missing, ref missing);
                }
                result = com.GetCalibrationInfoFromInventoryTag(list[1], table);
                break;
            case "caldata/2": result = com.GetCalibrationData(table, ref headers, list[1], list[2]); break;
            case "results/1": result = com.GetResults(table, ref headers, list[1]); break;
            case "browse/1":
                if (labels != null) com.PipedUILabels = labels;
                // Without --index the selected record index starts at 0. The call receives it and
                // updateDut by ref, and both are printed afterwards.
                int selectedRecordIndex = index == null ? 0 : int.Parse(index);
                bool updateDut = false;
                result = com.BrowseAssets(list[1], ref headers, table, showUi, ref selectedRecordIndex, ref updateDut);
                Console.WriteLine("selectedRecordIndex: {0}", selectedRecordIndex);
                Console.WriteLine("updateDut: {0}", updateDut);
                break;
            case "export/3":
                var testData = new clsDataClass();
                string fileName = list[3];
                testData.LoadFile(ref fileName);
                result = com.ExportDataViaImp2(string.Empty, list[1], list[2], testData, console);
                break;
            case "login/0":
                com.ShowMetBaseLoginScreen();
                result = com.TestLogin();
                break;
            case "testlogin/0": result = com.TestLogin(); break;
            default:
                Console.Error.WriteLine(Usage);
                return 2;
        }

        Console.WriteLine("Result: {0}", result);
        Console.WriteLine("pipedHeaders: {0}", headers);
        // VBA collections are 1-based, so i runs from 1 to Count inclusive. An item that is itself
        // a collection is printed as its values joined by "|"; any other item is printed as it is.
        for (int i = 1; i <= table.Count(); i++)
        {
            object position = i;
            object item = table.Item(ref position);
            var rows = item as VBA.Collection;
            if (rows != null)
            {
                var values = new List<string>();
                for (int j = 1; j <= rows.Count(); j++)
                {
                    object column = j;
                    values.Add(Convert.ToString(rows.Item(ref column)));
                }
                item = string.Join("|", values);
            }
            Console.WriteLine("Row {0}: {1}", i, item);
        }
        Console.WriteLine("HasErrors: {0}", com.HasErrors);
        Console.WriteLine("LastError: {0}", com.LastError);
        return 0;
    }

    /// <summary>
    /// Removes "name value" from the arguments and returns the value, or null when it is not there.
    /// </summary>
    static string Option(List<string> args, string name)
    {
        int at = args.IndexOf(name);
        // When the switch is absent, or is the last element, returns null and leaves the list
        // unchanged. Otherwise it removes both the switch and its value. Only the first occurrence
        // is taken.
        if (at < 0 || at + 1 >= args.Count) return null;
        string value = args[at + 1];
        args.RemoveRange(at, 2);
        return value;
    }
}
