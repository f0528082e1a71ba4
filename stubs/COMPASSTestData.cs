// Stand-in for the host's COMPASS test-data reader (COMPASSTestData): only the members the library
// calls. It reads a plain INI-like text file: sections of Key=value lines, [DataInfo] lines
// ID=DataFormat|Unit, run-level items in [Data] and one data item a row in [Points], whose first row
// names the i, j, k, ii indexes and then the item IDs (README, "Test-data files").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace COMPASSTestData
{
    public class clsDataClass
    {
        private Dictionary<string, Dictionary<string, string>> sections;
        private string[] pointHeader = new string[0];

        public clsDataClass()
        {
            Clear();
        }

        public clsGeneralHeader GeneralHeader { get; private set; }
        public clsDUT DUT { get; private set; }
        public clsInstrument Ref { get; private set; }
        public clsInstrument RefRaw1 { get; private set; }
        public clsInstrument RefRaw2 { get; private set; }
        public clsInstrument RefRaw3 { get; private set; }
        public clsInstrument DUTRaw1 { get; private set; }
        public clsInstrument DUTRaw2 { get; private set; }
        public clsInstrument DUTRaw3 { get; private set; }
        public clsInstrument AmbPres { get; private set; }
        public clsInstrument AmbTemp { get; private set; }
        public clsInstrument AmbRH { get; private set; }
        public clsDataInfoCollection DataInfoCollection { get; private set; }
        public clsDataPointCollection DataPointCollection { get; private set; }

        /// <summary>
        /// Reads the file; false when it is missing or has no [DUT] section.
        /// </summary>
        public bool LoadFile(ref string fileName)
        {
            Clear();
            if (!File.Exists(fileName)) return false;
            Dictionary<string, string> section = null;
            string name = string.Empty;
            foreach (var raw in File.ReadAllLines(fileName))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    name = line.Substring(1, line.Length - 2);
                    if (!sections.TryGetValue(name, out section)) sections[name] = section = new Dictionary<string, string>();
                    continue;
                }
                if (name == "Points")
                {
                    if (pointHeader.Length == 0) pointHeader = line.Split('|');
                    else DataPointCollection.Add(line.Split('|'), 0);
                    continue;
                }
                var eq = line.IndexOf('=');
                if (section == null || eq < 0) continue;
                var key = line.Substring(0, eq).Trim();
                var value = line.Substring(eq + 1).Trim();
                if (name == "DataInfo")
                {
                    var parts = value.Split('|');
                    DataInfoCollection.Add("ID" + key, new clsDataInfo(parts[0], parts.Length > 1 ? parts[1] : string.Empty));
                }
                section[key] = value;
            }
            Bind();
            return sections.ContainsKey("DUT");
        }

        /// <summary>
        /// The value of item <paramref name="id"/> at the data point (i, j, k, ii) when [Points] has
        /// that column, else its run-level value from [Data], else an empty string.
        /// </summary>
        public string SelectDataItemFromID(string id, ref bool rangeOnly, short i, short j, short k, short ii, ref object dataSetNum)
        {
            var column = Array.IndexOf(pointHeader, id);
            if (column >= 0)
            {
                var row = DataPointCollection.Row(i, j, k, ii);
                return column < row.Length ? row[column] : string.Empty;
            }
            return new clsSection(Section("Data")).Get(id);
        }

        private Dictionary<string, string> Section(string name)
        {
            Dictionary<string, string> values;
            return sections.TryGetValue(name, out values) ? values : new Dictionary<string, string>();
        }

        private void Clear()
        {
            sections = new Dictionary<string, Dictionary<string, string>>();
            pointHeader = new string[0];
            DataInfoCollection = new clsDataInfoCollection();
            DataPointCollection = new clsDataPointCollection();
            Bind();
        }

        private void Bind()
        {
            GeneralHeader = new clsGeneralHeader(Section("GeneralHeader"));
            DUT = new clsDUT(Section("DUT"));
            Ref = new clsInstrument(Section("Ref"));
            RefRaw1 = new clsInstrument(Section("RefRaw1"));
            RefRaw2 = new clsInstrument(Section("RefRaw2"));
            RefRaw3 = new clsInstrument(Section("RefRaw3"));
            DUTRaw1 = new clsInstrument(Section("DUTRaw1"));
            DUTRaw2 = new clsInstrument(Section("DUTRaw2"));
            DUTRaw3 = new clsInstrument(Section("DUTRaw3"));
            AmbPres = new clsInstrument(Section("AmbPres"));
            AmbTemp = new clsInstrument(Section("AmbTemp"));
            AmbRH = new clsInstrument(Section("AmbRH"));
        }
    }

    /// <summary>
    /// The Key=value lines of one section; a missing key reads as an empty string.
    /// </summary>
    public class clsSection
    {
        private readonly Dictionary<string, string> values;

        internal clsSection(Dictionary<string, string> values)
        {
            this.values = values;
        }

        internal string Get(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : string.Empty;
        }
    }

    public class clsGeneralHeader : clsSection
    {
        internal clsGeneralHeader(Dictionary<string, string> values) : base(values) { }
        public string FileDate { get { return Get("FileDate"); } }
        public string FileTime { get { return Get("FileTime"); } }
        public string UserID { get { return Get("UserID"); } }
    }

    public class clsInstrument : clsSection
    {
        internal clsInstrument(Dictionary<string, string> values) : base(values) { }
        public string Identification { get { return Get("Identification"); } }
    }

    public class clsDUT : clsInstrument
    {
        internal clsDUT(Dictionary<string, string> values) : base(values) { }

        public double Span
        {
            get
            {
                double span;
                return double.TryParse(Get("Span"), NumberStyles.Float, CultureInfo.InvariantCulture, out span) ? span : 0;
            }
        }

        public string CalibrationCoefficient1 { get { return Get("CalibrationCoefficient1"); } }
        public string CalibrationCoefficient2 { get { return Get("CalibrationCoefficient2"); } }
        public string CalibrationCoefficient3 { get { return Get("CalibrationCoefficient3"); } }
        public string CalibrationCoefficient4 { get { return Get("CalibrationCoefficient4"); } }
        public string CalibrationCoefficient5 { get { return Get("CalibrationCoefficient5"); } }
        public string CalibrationCoefficient6 { get { return Get("CalibrationCoefficient6"); } }
    }

    public class clsDataInfo
    {
        internal clsDataInfo(string dataFormat, string unit)
        {
            DataFormat = dataFormat;
            Unit = unit;
        }

        public string DataFormat { get; private set; }
        public string Unit { get; private set; }
    }

    /// <summary>
    /// Data item formats and units by key "ID" + item ID; an unknown key throws, as a collection does.
    /// </summary>
    public class clsDataInfoCollection
    {
        private readonly Dictionary<string, clsDataInfo> items = new Dictionary<string, clsDataInfo>();

        internal void Add(string key, clsDataInfo info)
        {
            items[key] = info;
        }

        public clsDataInfo Item(object key)
        {
            return items[Convert.ToString(key)];
        }
    }

    /// <summary>
    /// One level of the data points: the distinct i values, then j within an i, then k within a j;
    /// the last level counts the rows at that (i, j, k). Indexes are 1-based.
    /// </summary>
    public class clsDataPointCollection
    {
        private readonly List<string> keys = new List<string>();
        private readonly List<clsDataPointCollection> children = new List<clsDataPointCollection>();
        private readonly List<string[]> rows = new List<string[]>();

        internal void Add(string[] row, int level)
        {
            if (level == 3)
            {
                rows.Add(row);
                return;
            }
            var index = keys.IndexOf(row[level]);
            if (index < 0)
            {
                keys.Add(row[level]);
                children.Add(new clsDataPointCollection());
                index = keys.Count - 1;
            }
            children[index].Add(row, level + 1);
        }

        public int Count()
        {
            return children.Count > 0 ? children.Count : rows.Count;
        }

        public clsDataPointCollection Item(object index)
        {
            return children[Convert.ToInt32(index) - 1];
        }

        internal string[] Row(short i, short j, short k, short ii)
        {
            return Item(i).Item(j).Item(k).rows[ii - 1];
        }
    }
}
