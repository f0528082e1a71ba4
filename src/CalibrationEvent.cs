/*
 * Holds the header values of one calibration as strings. GetDefFileContentsAndValues copies the
 * non-blank ones onto a new CalRecord, then takes from that record both the definition text and
 * the serialized value line. The decimal separator and the two ambient format strings are set on
 * the record before any value is copied. Every property starts empty, so any value never assigned
 * counts as blank and is left out. The DUT asset number is the only value whose absence stops the
 * build.
 */
namespace Selmetra.MetrLink
{
    /// <summary>
    /// The run header of one calibration: the assets, date, technician, conditions and
    /// coefficients read from a test-data file, turned into the forms data of the import.
    /// </summary>
    internal class CalibrationEvent
    {
        /// <summary>
        /// Defaults to '.' and is handed to each CalRecord the method builds. It can only be
        /// changed through the write-only DecimalSeparator property.
        /// </summary>
        private char decimalSeparator = '.';

        #region Properties
        /// <summary>
        /// Every property is initialised to an empty string rather than null, so an unassigned
        /// property reads as blank through IsBlank.
        /// </summary>
        internal string AssetNumberDUT { get; set; } = string.Empty;
        internal string AssetNumberRef1 { get; set; } = string.Empty;
        internal string AssetNumberRef2 { get; set; } = string.Empty;
        internal string AssetNumberRef3 { get; set; } = string.Empty;
        internal string AssetNumberRef4 { get; set; } = string.Empty;
        internal string AssetNumberRef5 { get; set; } = string.Empty;
        internal string AssetNumberRef6 { get; set; } = string.Empty;
        internal string AssetNumberRef7 { get; set; } = string.Empty;
        internal string AssetNumberRef8 { get; set; } = string.Empty;
        internal string AssetNumberRef9 { get; set; } = string.Empty;
        internal string AssetNumberRef10 { get; set; } = string.Empty;
        internal string CalDate { get; set; } = string.Empty;
        internal string CalTime { get; set; } = string.Empty;
        internal string EndDate { get; set; } = string.Empty;
        internal string EndTime { get; set; } = string.Empty;
        internal string Technician { get; set; } = string.Empty;
        internal string TestProcedure { get; set; } = string.Empty;
        internal string TestPassed { get; set; } = string.Empty;
        internal string WorkOrder { get; set; } = string.Empty;
        internal string MaintenanceNotes { get; set; } = string.Empty;
        internal string AmbientTemperature { get; set; } = string.Empty;
        internal string AmbientTemperatureFormat { get; set; } = string.Empty;
        internal string AmbientHumidity { get; set; } = string.Empty;
        internal string AmbientHumidityFormat { get; set; } = string.Empty;
        internal string Coefficients { get; set; } = string.Empty;

        /// <summary>
        /// Specifies the character used for a decimal separator
        /// </summary>
        internal char DecimalSeparator { set { decimalSeparator = value; } }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Builds the forms data of the import from the values that are not blank: the definition
        /// lines (record type) and the source line. A blank reference is left out.
        /// </summary>
        /// <returns>False, with no forms data, when the DUT asset number is blank</returns>
        internal bool GetDefFileContentsAndValues(ref string recordType, ref string source)
        {
            // A null, empty or whitespace-only DUT number returns false before any record is
            // created. Both ref arguments then keep whatever the caller passed in.
            if (IsBlank(AssetNumberDUT)) return false;

            CalRecord record = new CalRecord();
            record.DecimalSeparator = decimalSeparator;
            // A format is only assigned when one is given; otherwise the record keeps its own
            // setting for that field.
            if (!IsBlank(AmbientTemperatureFormat)) record.C2311Format = AmbientTemperatureFormat;
            if (!IsBlank(AmbientHumidityFormat)) record.C2312Format = AmbientHumidityFormat;

            record.AssetNumberDUT = AssetNumberDUT;
            // Each reference slot is copied independently. If Ref1 and Ref3 are set and Ref2 is
            // blank, Ref2 stays unset on the record and Ref3 is not moved down into its place.
            if (!IsBlank(AssetNumberRef1)) record.AssetNumberRef1 = AssetNumberRef1;
            if (!IsBlank(AssetNumberRef2)) record.AssetNumberRef2 = AssetNumberRef2;
            if (!IsBlank(AssetNumberRef3)) record.AssetNumberRef3 = AssetNumberRef3;
            if (!IsBlank(AssetNumberRef4)) record.AssetNumberRef4 = AssetNumberRef4;
            if (!IsBlank(AssetNumberRef5)) record.AssetNumberRef5 = AssetNumberRef5;
            if (!IsBlank(AssetNumberRef6)) record.AssetNumberRef6 = AssetNumberRef6;
            if (!IsBlank(AssetNumberRef7)) record.AssetNumberRef7 = AssetNumberRef7;
            if (!IsBlank(AssetNumberRef8)) record.AssetNumberRef8 = AssetNumberRef8;
            if (!IsBlank(AssetNumberRef9)) record.AssetNumberRef9 = AssetNumberRef9;
            if (!IsBlank(AssetNumberRef10)) record.AssetNumberRef10 = AssetNumberRef10;
            // The header values go to numbered record properties, for example CalDate to C2301 and
            // CalTime to C2333. The same blank test applies to each one.
            if (!IsBlank(CalDate)) record.C2301 = CalDate;
            if (!IsBlank(CalTime)) record.C2333 = CalTime;
            if (!IsBlank(TestPassed)) record.C2331 = TestPassed;
            if (!IsBlank(Technician)) record.C2307 = Technician;
            if (!IsBlank(AmbientTemperature)) record.C2311 = AmbientTemperature;
            if (!IsBlank(AmbientHumidity)) record.C2312 = AmbientHumidity;
            if (!IsBlank(TestProcedure)) record.C2314 = TestProcedure;
            if (!IsBlank(WorkOrder)) record.C2330 = WorkOrder;
            if (!IsBlank(Coefficients)) record.C2320 = Coefficients;
            if (!IsBlank(MaintenanceNotes)) record.C2341 = MaintenanceNotes;
            if (!IsBlank(EndDate)) record.C2342 = EndDate;
            if (!IsBlank(EndTime)) record.C2343 = EndTime;

            // Both ref arguments are written only here, after every value has been copied, so the
            // definition lines and the source line describe the same record.
            recordType = record.GetDefFileContents();
            source = record.Serialize();
            return true;
        }
        #endregion

        #region Private Methods
        private static bool IsBlank(string value)
        {
            // Whitespace counts as blank, so "  " is skipped just like null or "".
            return value == null || value.Trim().Length == 0;
        }
        #endregion
    }
}
