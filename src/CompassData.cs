/*
 * Flattens an already loaded test-data object into rows of the shared DataRecords table and fills
 * one CalibrationEvent with header values taken from the same data. A caller sets DecimalSeparator
 * first, then calls the internal GetData, which stores the test data in a field and runs the
 * private GetData. That method walks four nested 1-based index levels and turns each innermost
 * point into one ResultsRecord. It uses GetFormatString for per-item number formats and
 * TranslateUnits to split unit prefixes. Afterwards the caller reads CalEvent.
 * GetDUTIdentification stands apart: it loads a file into its own object and returns one
 * identification string.
 */
using COMPASSTestData;
using Selmetra.XCal;
using Selmetra.XCal.ExtensionMethods;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Selmetra.MetrLink
{
    /// <summary>
    /// Keeps state across calls. testData is set by the internal GetData, decimalSeparator by its
    /// setter, and calibration is created once and reused by every run. A second run overwrites the
    /// calibration fields it reaches, but fields it never reaches keep the previous run's values.
    /// </summary>
    internal class CompassData
    {
        /// <summary>
        /// Assigned only by the internal GetData(clsDataClass, string). The private GetData and
        /// GetFormatString both read it, so they depend on that call having run first.
        /// </summary>
        private clsDataClass testData;
        /// <summary>
        /// Used both to format values written into records and to parse them back for arithmetic,
        /// so one separator has to serve both directions within a run.
        /// </summary>
        private char decimalSeparator = '.';
        /// <summary>
        /// A single instance is kept for the whole life of this object. CalEvent returns this same
        /// object, so a reader sees whatever the latest run wrote into it.
        /// </summary>
        private CalibrationEvent calibration = new CalibrationEvent();

        #region Constructors
        /// <summary>
        /// Does nothing; all working state arrives through DecimalSeparator and GetData.
        /// </summary>
        internal CompassData()
        {
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Get the Asset Number from the TIF file
        /// </summary>
        /// <param name="fileName">The fully qualified path of the TIF file</param>
        /// <returns>The Asset Number of the instrument in the TIF file</returns>
        internal static string GetDUTIdentification(string fileName)
        {
            // Uses a fresh clsDataClass and touches no instance state, so it can run before any
            // GetData call. Any exception is shown to the user and turns into an empty string.
            try
            {
                var td = new clsDataClass();
                // A failed load returns an empty string, which callers cannot tell apart from a
                // file whose identification is itself empty.
                if (!td.LoadFile(ref fileName))
                {
                    return string.Empty;
                }
                return td.DUT.Identification;
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Read a Tester Interface File
        /// </summary>
        /// <param name="testData">The loaded test data to be read</param>
        /// <param name="assetNumber">The Asset Number of the DUT</param>
        /// <returns>True if the file was successfully read</returns>
        internal bool GetData(clsDataClass testData, string assetNumber)
        {
            // Any exception that escapes the private run is shown and reported as false.
            try
            {
                // Stored before the run starts because the private GetData and GetFormatString
                // read the field rather than taking a parameter.
                this.testData = testData;
                return GetData(assetNumber);
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// Specifies the character used for a decimal separator
        /// </summary>
        internal char DecimalSeparator
        {
            // There is no getter. Setting the value updates both this object and the calibration
            // event so the two stay in step. Set it before GetData, because every value formatted
            // during a run uses the separator current at that moment.
            set
            {
                decimalSeparator = value;
                calibration.DecimalSeparator = value;
            }
        }

        /// <summary>
        /// Get the calibration event
        /// </summary>
        internal CalibrationEvent CalEvent
        {
            // Returns the same instance every time, not a copy, so changes made by a later run
            // show through any reference taken earlier.
            get { return calibration; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Extract the data from the file into the DataRecords table
        /// </summary>
        /// <param name="assetNumber">The Asset Number of the DUT</param>
        /// <returns>True if the file was successfully read</returns>
        private bool GetData(string assetNumber)
        {
            // Zero-based and counted across all four loop levels. It is written to Row_num before
            // it is incremented, so the rows come out numbered 0, 1, 2 and so on.
            int recordNumber = 0;
            string translatedUnit = string.Empty;
            string modifier = string.Empty;
            bool bRangeOnly = false;
            // DataSetNum and bRangeOnly are passed by ref to every SelectDataItemFromID call and
            // may carry values from one call into the next.
            object DataSetNum = null;
            string endDate = string.Empty;
            string col = string.Empty;
            object key = null;
            object iRef = null;
            object kRef = null;
            object jRef = null;
            ResultsRecord record;
            string fixedValue = string.Empty;
            string inputValue = string.Empty;
            string toleranceLimit = string.Empty;
            string toleranceReference = string.Empty;
            string testStatus = string.Empty;
            string fixedPrefix = string.Empty;
            string fixedUnit = string.Empty;
            string inputPrefix = string.Empty;
            string inputUnit = string.Empty;
            try
            {
                // Clearing the shared singleton first means each run replaces the previous rows
                // instead of adding to them. The delay and DoEvents let the window process pending
                // messages before the long loop begins.
                DataRecords.Instance.Clear();
                CommonFunctions.Delay(10);
                System.Windows.Forms.Application.DoEvents();
                // Starts as "Y" and can only change to "N" during the run, when a point's status
                // item contains "T". Nothing sets it back.
                calibration.TestPassed = "Y";
                // The counters are 1-based. Before each Item call they are boxed into iRef, jRef
                // and kRef, because Item takes object keys. Each Count() is evaluated again on
                // every loop test.
                short i, j, k;
                int numData;
                // Each innermost ii produces exactly one record. Example: two i groups, each
                // holding one j with one k of three points, gives 2×1×1×3 = 6 records, numbered 0
                // to 5.
                for (i = 1; i <= testData.DataPointCollection.Count(); i++)
                {
                    // Cleared at the start of each i group, although every point assigns these
                    // values again before it uses them.
                    fixedValue = string.Empty;
                    fixedPrefix = string.Empty;
                    fixedUnit = string.Empty;
                    inputValue = string.Empty;
                    inputPrefix = string.Empty;
                    inputUnit = string.Empty;
                    toleranceLimit = string.Empty;
                    testStatus = string.Empty;
                    toleranceReference = string.Empty;
                    iRef = i;
                    for (j = 1; j <= testData.DataPointCollection.Item(iRef).Count(); j++)
                    {
                        jRef = j;
                        for (k = 1; k <= testData.DataPointCollection.Item(iRef).Item(jRef).Count(); k++)
                        {
                            kRef = k;
                            numData = testData.DataPointCollection.Item(iRef).Item(jRef).Item(kRef).Count();
                            for (short ii = 1; ii <= numData; ii++)
                            {
                                // The header block runs only when all four indices are 1 at once.
                                // If the first i group is empty at any level, that combination
                                // never occurs and none of these header fields are written in this
                                // run.
                                if (i == 1 && j == 1 && k == 1 && ii == 1)
                                {
                                    calibration.AssetNumberDUT = assetNumber;
                                    calibration.AssetNumberRef1 = testData.Ref.Identification;
                                    calibration.AssetNumberRef2 = testData.RefRaw1.Identification;
                                    calibration.AssetNumberRef3 = testData.RefRaw2.Identification;
                                    calibration.AssetNumberRef4 = testData.RefRaw3.Identification;
                                    calibration.AssetNumberRef5 = testData.DUTRaw1.Identification;
                                    calibration.AssetNumberRef6 = testData.DUTRaw2.Identification;
                                    calibration.AssetNumberRef7 = testData.DUTRaw3.Identification;
                                    calibration.AssetNumberRef8 = testData.AmbPres.Identification;
                                    calibration.AssetNumberRef9 = testData.AmbTemp.Identification;
                                    calibration.AssetNumberRef10 = testData.AmbRH.Identification;
                                    // CalDate and CalTime come from the file header, not from
                                    // point data. Every record copies them later as C2301 and
                                    // C2333.
                                    calibration.CalDate = testData.GeneralHeader.FileDate.C4PToMBDate();
                                    calibration.CalTime = testData.GeneralHeader.FileTime;
                                    calibration.Technician = testData.GeneralHeader.UserID;
                                    col = "110";
                                    // The header items are read at the indices of the very first
                                    // point, so they reflect that point only.
                                    calibration.MaintenanceNotes = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                    col = "501";
                                    calibration.TestProcedure = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                    col = "1003";
                                    calibration.WorkOrder = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                    col = "100013";
                                    key = "ID" + col;
                                    // The data format is stored next to the value. The key is
                                    // built as "ID" plus the item number, in the same way
                                    // GetFormatString builds it.
                                    calibration.AmbientHumidityFormat = testData.DataInfoCollection.Item(key).DataFormat;
                                    calibration.AmbientHumidity = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                    col = "100012";
                                    key = "ID" + col;
                                    calibration.AmbientTemperatureFormat = testData.DataInfoCollection.Item(key).DataFormat;
                                    calibration.AmbientTemperature = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                    calibration.Coefficients = string.Empty;
                                    StringBuilder calvalue = new StringBuilder();
                                    // Each coefficient is formatted with seven decimal places.
                                    // GetFormatStringDirect swaps the '.' in the pattern for the
                                    // current separator, so ',' gives "0,0000000".
                                    string[] cal = { testData.DUT.CalibrationCoefficient1.FormatNumber(GetFormatStringDirect("0.0000000", decimalSeparator), decimalSeparator),
                                                       testData.DUT.CalibrationCoefficient2.FormatNumber(GetFormatStringDirect("0.0000000", decimalSeparator), decimalSeparator),
                                                       testData.DUT.CalibrationCoefficient3.FormatNumber(GetFormatStringDirect("0.0000000", decimalSeparator), decimalSeparator),
                                                       testData.DUT.CalibrationCoefficient4.FormatNumber(GetFormatStringDirect("0.0000000", decimalSeparator), decimalSeparator),
                                                       testData.DUT.CalibrationCoefficient5.FormatNumber(GetFormatStringDirect("0.0000000", decimalSeparator), decimalSeparator),
                                                       testData.DUT.CalibrationCoefficient6.FormatNumber(GetFormatStringDirect("0.0000000", decimalSeparator), decimalSeparator) };
                                    // This collects the coefficients that are blank or "NULL".
                                    // When all six are blank the run stores "NULL". Otherwise all
                                    // six are joined with ";", and blanks stay as empty slots.
                                    // Example: 1.0000000;;;;;
                                    var blanks = cal.Where(s => s == "NULL" || s.Trim().Length == 0);
                                    // Fewer than six blanks means at least one coefficient has a
                                    // value.
                                    if (blanks.Count() < 6)
                                    {
                                        for (int index = 0; index < 6; index++)
                                        {
                                            // Only the text "NULL" is removed. A whitespace-only
                                            // entry is appended as it is and still takes up its
                                            // slot.
                                            calvalue.Append(cal[index].Replace("NULL", string.Empty));
                                            // A separator follows every entry except the last, so
                                            // the result always has exactly five semicolons.
                                            if (index < 5)
                                            {
                                                calvalue.Append(";");
                                            }
                                        }
                                        calibration.Coefficients = calvalue.ToString();
                                    }
                                    else
                                    {
                                        calibration.Coefficients = "NULL";
                                    }
                                }
                                // True only on the final point of the final group, because each
                                // index is compared with its own level's count. Example: with
                                // counts 2/1/1/3, this matches only at i=2, j=1, k=1, ii=3. If the
                                // last group is empty at any level, EndDate and EndTime are not
                                // written.
                                if (i == testData.DataPointCollection.Count() && j == testData.DataPointCollection.Item(iRef).Count() && k == testData.DataPointCollection.Item(iRef).Item(jRef).Count() && ii == numData)
                                {
                                    col = "100002";
                                    endDate = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                    // The comparison ignores case and surrounding spaces. When it
                                    // matches, the file's own date is used instead of the item
                                    // value.
                                    if (endDate.Trim().ToUpper() == "DEMO")
                                    {
                                        calibration.EndDate = testData.GeneralHeader.FileDate.C4PToMBDate();
                                    }
                                    else
                                    {
                                        calibration.EndDate = endDate.C4PToMBDate();
                                    }
                                    col = "100003";
                                    calibration.EndTime = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                }
                                col = "100005";
                                // This check runs on every point, so a "T" in any single point's
                                // status marks the whole event as not passed.
                                if (testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).Contains("T"))
                                {
                                    calibration.TestPassed = "N";
                                }
                                // A new record is built for each point. Its date and time copy the
                                // calibration values set by the first-point block, which has
                                // already run by the time the first record is built.
                                record = new ResultsRecord();
                                record.AssetNumber = testData.DUT.Identification;
                                record.C2301 = calibration.CalDate;
                                record.C2333 = calibration.CalTime;
                                record.Row_num = recordNumber.ToString();
                                col = "100001";
                                record.Test_step = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                col = "100010";
                                var refFormat = GetFormatString(col);
                                // This formatted value is reused unchanged for Cpt, Test_desc and
                                // Nominal, so those three always match.
                                fixedValue = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(refFormat, decimalSeparator);
                                record.Cpt = fixedValue;
                                record.Test_desc = record.Cpt;
                                key = "ID100010";
                                // translatedUnit and modifier are shared buffers that every
                                // TranslateUnits call overwrites, so each result is copied into
                                // the record straight away.
                                TranslateUnits(testData.DataInfoCollection.Item(key).Unit, ref translatedUnit, ref modifier);
                                fixedPrefix = modifier;
                                record.Cpt_p = fixedPrefix;
                                fixedUnit = translatedUnit;
                                record.Cpt_u = fixedUnit;
                                col = "200002";
                                var stimFormat = GetFormatString(col);
                                record.Sys_actual = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(stimFormat, decimalSeparator);
                                key = "ID200002";
                                TranslateUnits(testData.DataInfoCollection.Item(key).Unit, ref translatedUnit, ref modifier);
                                record.Sys_actual_p = modifier;
                                record.Sys_actual_u = translatedUnit;
                                col = "300002";
                                var measFormat = GetFormatString(col);
                                inputValue = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(measFormat, decimalSeparator);
                                record.Uut_ind = inputValue;
                                key = "ID300002";
                                TranslateUnits(testData.DataInfoCollection.Item(key).Unit, ref translatedUnit, ref modifier);
                                inputPrefix = modifier;
                                record.Uut_ind_p = modifier;
                                inputUnit = translatedUnit;
                                record.Uut_ind_u = inputUnit;
                                col = "300007";
                                var dataFormat = GetFormatString(col);
                                record.Measurement = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(dataFormat, decimalSeparator);
                                key = "ID300007";
                                TranslateUnits(testData.DataInfoCollection.Item(key).Unit, ref translatedUnit, ref modifier);
                                record.Measurement_p = modifier;
                                record.Measurement_u = translatedUnit;
                                col = "301004";
                                var tolFormat = GetFormatString(col);
                                toleranceLimit = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(tolFormat, decimalSeparator);
                                record.Tol = toleranceLimit;
                                key = "ID301004";
                                TranslateUnits(testData.DataInfoCollection.Item(key).Unit, ref translatedUnit, ref modifier);
                                record.Tol_p = modifier;
                                record.Tol_u = translatedUnit;
                                col = "301001";
                                var devFormat = GetFormatString(col);
                                record.Dev = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(devFormat, decimalSeparator);
                                // Dev, Sdev and Uut_range all take their units from item 300002,
                                // so they share prefix and unit with Uut_ind.
                                key = "ID300002";
                                TranslateUnits(testData.DataInfoCollection.Item(key).Unit, ref translatedUnit, ref modifier);
                                record.Dev_p = modifier;
                                record.Dev_u = translatedUnit;
                                col = "100005";
                                testStatus = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                record.Test_status = testStatus;
                                // Only the stored status is cleared when it contains a null
                                // character. The raw testStatus is kept and is what the "R" check
                                // further down tests.
                                if (record.Test_status.Contains("\0"))
                                {
                                    record.Test_status = string.Empty;
                                }
                                col = "300005";
                                record.Num_meas = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum);
                                col = "300006";
                                dataFormat = GetFormatString(col);
                                record.Sdev = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(dataFormat, decimalSeparator);
                                key = "ID300002";
                                TranslateUnits(testData.DataInfoCollection.Item(key).Unit, ref translatedUnit, ref modifier);
                                record.Sdev_p = modifier;
                                record.Sdev_u = translatedUnit;
                                col = "300002";
                                dataFormat = GetFormatString(col);
                                // The range comes from the DUT's Span rather than from point data,
                                // so every record in a run gets the same value, formatted with
                                // item 300002's format.
                                record.Uut_range = testData.DUT.Span.ToString().FormatNumber(dataFormat, decimalSeparator);
                                key = "ID300002";
                                TranslateUnits(testData.DataInfoCollection.Item(key).Unit, ref translatedUnit, ref modifier);
                                record.Uut_range_p = modifier;
                                record.Uut_range_u = translatedUnit;
                                // These flags and text values are constants and are the same for
                                // every record.
                                record.Meas_flag = "1";
                                record.Nominal = fixedValue;
                                record.Nominal_p = fixedPrefix;
                                record.Nominal_u = fixedUnit;
                                col = "301002";
                                dataFormat = GetFormatString(col);
                                record.Error = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(dataFormat, decimalSeparator);
                                record.Error_p = string.Empty;
                                record.Error_u = string.Empty;
                                col = "301003";
                                dataFormat = GetFormatString(col);
                                record.Rel_err = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(dataFormat, decimalSeparator);
                                record.Rel_err_p = string.Empty;
                                // The relative error always gets "%" as its unit and no prefix.
                                record.Rel_err_u = "%";
                                col = "200015";
                                var tolRefFormat = GetFormatString(col);
                                toleranceReference = testData.SelectDataItemFromID(col, ref bRangeOnly, i, j, k, ii, ref DataSetNum).FormatNumber(tolRefFormat, decimalSeparator);
                                record.Tol_ref = toleranceReference;
                                try
                                {
                                    // The lower bound is the indicated value minus the tolerance,
                                    // formatted with item 200015's format. Example: "10.00" and
                                    // "0.05" give 9.95. If either value fails to parse, the field
                                    // is left empty.
                                    record.Tol_neg = (inputValue.ParseNumber(decimalSeparator) - toleranceLimit.ParseNumber(decimalSeparator)).ToString(CultureInfo.InvariantCulture).FormatNumber(tolRefFormat, decimalSeparator);
                                }
                                catch
                                {
                                    record.Tol_neg = string.Empty;
                                }
                                record.Tol_neg_p = inputPrefix;
                                record.Tol_neg_u = inputUnit;
                                try
                                {
                                    // The upper bound is the indicated value plus the tolerance.
                                    // It reuses the indicated value's prefix and unit, like the
                                    // lower bound.
                                    record.Tol_pos = (inputValue.ParseNumber(decimalSeparator) + toleranceLimit.ParseNumber(decimalSeparator)).ToString(CultureInfo.InvariantCulture).FormatNumber(tolRefFormat, decimalSeparator);
                                }
                                catch
                                {
                                    record.Tol_pos = string.Empty;
                                }
                                record.Tol_pos_p = inputPrefix;
                                record.Tol_pos_u = inputUnit;
                                try
                                {
                                    // The ratio is limit divided by reference, for example 0.05 /
                                    // 0.01 = 5. A zero in either value gives an empty field rather
                                    // than a zero, infinity or NaN result.
                                    var limit = toleranceLimit.ParseNumber(decimalSeparator);
                                    var reference = toleranceReference.ParseNumber(decimalSeparator);
                                    if (limit == 0 || reference == 0)
                                    {
                                        record.Tur = string.Empty;
                                    }
                                    else
                                    {
                                        record.Tur = (limit / reference).ToString(CultureInfo.InvariantCulture).FormatNumber(tolRefFormat, decimalSeparator);
                                    }
                                }
                                catch
                                {
                                    record.Tur = string.Empty;
                                }
                                // An "R" anywhere in the raw status sets the noisy flag to 1 and
                                // the reliable flag to 0; any other status gives the opposite
                                // pair.
                                if (testStatus.Contains("R"))
                                {
                                    record.Noisy_flag = "1";
                                    record.Reliable_flag = "0";
                                }
                                else
                                {
                                    record.Noisy_flag = "0";
                                    record.Reliable_flag = "1";
                                }
                                record.Fix_flag = "0";
                                // The stimulus and indication fields are copied into the Fixq and
                                // Varq field groups, and both limit fields take the stimulus
                                // prefix and unit.
                                record.Fixq = record.Sys_actual;
                                record.Fixq_p = record.Sys_actual_p;
                                record.Fixq_u = record.Sys_actual_u;
                                record.Varq = record.Uut_ind;
                                record.Varq_p = record.Uut_ind_p;
                                record.Varq_u = record.Uut_ind_u;
                                record.Lower_limit_p = record.Fixq_p;
                                record.Lower_limit_u = record.Fixq_u;
                                record.Upper_limit_p = record.Fixq_p;
                                record.Upper_limit_u = record.Fixq_u;
                                double stimulus = 0;
                                double tolerance = 0;
                                // These limits are centred on the stimulus, while Tol_neg and
                                // Tol_pos are centred on the indicated value. Example: stimulus
                                // 100 and tolerance 0.5 give 99.5 and 100.5. If either value fails
                                // to parse, both limits are left as the record had them.
                                if (record.Fixq.TryParseNumber(decimalSeparator, out stimulus) && record.Tol.TryParseNumber(decimalSeparator, out tolerance))
                                {
                                    record.Lower_limit = (stimulus - tolerance).ToString(CultureInfo.InvariantCulture).FormatNumber(tolFormat, decimalSeparator);
                                    record.Upper_limit = (stimulus + tolerance).ToString(CultureInfo.InvariantCulture).FormatNumber(tolFormat, decimalSeparator);
                                }
                                record.Result_type = "Numeric";
                                record.Corr_flag = "0";
                                // Calling DoEvents after each add keeps the window responsive
                                // during long files.
                                DataRecords.Instance.Add(record);
                                System.Windows.Forms.Application.DoEvents();
                                recordNumber++;
                            }
                        }
                    }
                }
                // Reached only if every point finished. An exception part-way through returns
                // false, and the records added before it stay in DataRecords.
                return true;
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// Get the format string for the specified data item ID
        /// </summary>
        /// <param name="refNum">The reference number of the item to get</param>
        /// <returns>The format string of the requested item, or a string.empty if nothing found</returns>
        private string GetFormatString(string refNum)
        {
            // The key is "ID" plus the item number. Any exception from the lookup is swallowed, so
            // a missing item simply yields an empty format string.
            object key = "ID" + refNum;
            clsDataInfo dataInfo = null;
            try
            {
                dataInfo = this.testData.DataInfoCollection.Item(key);
            }
            catch { }
            if (dataInfo != null)
            {
                return dataInfo.DataFormat;
            }
            return string.Empty;
        }

        /// <summary>
        /// Get the format string and replace the decimal symbol with the specified one
        /// </summary>
        /// <param name="formatString">The format string whose period (".") will be replaced</param>
        /// <param name="decimalSeparator">The decimal separator to use</param>
        /// <returns>The corrected mathematical format specifier string</returns>
        private string GetFormatStringDirect(string formatString, char decimalSeparator)
        {
            // Every period in the format is replaced.
            return formatString.Replace('.', decimalSeparator);
        }

        /// <summary>
        /// Translate units
        /// </summary>
        /// <param name="unitIn">The input unit to be translated</param>
        /// <param name="unitOut">The resulting translated unit</param>
        /// <param name="modifier">The modifier employed by the unit (e.g. k, M, m, u, n, etc)</param>
        private void TranslateUnits(string unitIn, ref string unitOut, ref string modifier)
        {
            try
            {
                // Matching is case-sensitive and covers only the listed spellings. Any other unit,
                // including a null one, falls to the default branch and passes through with an
                // empty modifier.
                switch (unitIn)
                {
                    case "mA":
                    case "kA":
                        unitOut = "A";
                        // The modifier is the first character and the rest becomes the base unit.
                        // Example: "kA" gives modifier "k" and unit "A".
                        modifier = unitIn.Substring(0, 1);
                        return;
                    case "MHz":
                    case "kHz":
                        unitOut = "Hz";
                        modifier = unitIn.Substring(0, 1);
                        return;
                    // All three pressure spellings, with prefixes m, M and k, reduce to "Pa" in
                    // the same way.
                    case "mPa":
                    case "MPa":
                    case "kPa":
                        unitOut = "Pa";
                        modifier = unitIn.Substring(0, 1);
                        return;
                    case "mbar":
                        unitOut = "bar";
                        modifier = unitIn.Substring(0, 1);
                        return;
                    case "ms":
                        unitOut = "s";
                        modifier = unitIn.Substring(0, 1);
                        return;
                    case "mV":
                    case "kV":
                    case "MV":
                        unitOut = "V";
                        modifier = unitIn.Substring(0, 1);
                        return;
                    // For an unlisted unit such as "Pa" or "%", the unit is returned unchanged and
                    // the modifier is empty.
                    default:
                        unitOut = unitIn;
                        modifier = string.Empty;
                        return;
                }
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
            }
            // Reached only after an exception has been caught and shown. Both outputs are then
            // cleared so the caller does not keep values left over from an earlier call.
            unitOut = string.Empty;
            modifier = string.Empty;
        }
        #endregion // Private Methods
    }

}
