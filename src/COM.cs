using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using COMPASSTestData;
using Selmetra.Calibration.Metbase.Import;
using Selmetra.XCal;
using Selmetra.XCal.ExtensionMethods;

namespace Selmetra.MetrLink
{
    /// <summary>
    /// COM enabled class containing all public interfaces to the DLL
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IMetBase_Events))]
    public sealed class COM : IMetBase
    {
        #region Comm
        /// <summary>
        /// Interface event used to transfer status information
        /// </summary>
        /// <param name="runningTask"></param>
        /// <param name="status"></param>

        [ComVisible(false)]
        public delegate void Status1(string runningTask, string status);
        public event Status1 Status;

        /// <summary>
        /// Copied handler check: with no COM sink attached, status messages are silently dropped.
        /// </summary>
        void OnStatusEvent(string runningTask, string status)
        {
            if (Status != null)
            {
                Status(runningTask, status);
            }
        }

        /// <summary>
        /// Interface event used to transfer progress information
        /// </summary>
        /// <param name="runningTask"></param>
        /// <param name="percentComplete"></param>
        [ComVisible(false)]
        public delegate void Progress1(string runningTask, int percentComplete);
        public event Progress1 Progress;

        void OnProgressEvent(string runningTask, int percentComplete)
        {
            if (Progress != null)
            {
                Progress(runningTask, percentComplete);
            }
        }
        #endregion Comm

        #region Other Public Interfaces
        /// <summary>
        /// Gets the asset number (DUT type:reference asset 1:reference asset 2:reference asset 3) from a COMPASS database
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetDUTIdentificationFromFileName(string fileName)
        {
            return CompassData.GetDUTIdentification(fileName);
        }

        /// <summary>
        /// Searches the database for the inventory tag as supplied
        /// </summary>
        /// <param name="assetNumber"></param>
        /// <returns>Inventory Tag invMtag if found otherwise a string with length == 0</returns>
        public string GetInventoryTagFromAssetNumber(string assetNumber)
        {
            return MTExport.GetmTag(mtExport.ConnectionString, assetNumber);
        }

        /// <summary>
        /// GEt the calibration interval from the inventory table.
        /// </summary>
        /// <param name="mTag"></param>
        /// <returns></returns>
        internal string[] GetInventoryCalInterval(string mTag)
        {
            // The tag is passed through ToQuotedSQL before being spliced into the statement.
            // Columns come back in order: unit first, then interval, which
            // VerifyInventoryCalIntervalFields relies on.
            return MTExport.GetInventoryCalInterval(mtExport.ConnectionString, ("SELECT i4228, i4229 FROM mt.Inventory WHERE [mTag] = " + mTag.ToQuotedSQL()));
        }

        /// <summary>
        /// Make sure the input contains valid values for cal interval 
        /// </summary>
        /// <param name="calData"></param>
        /// <returns></returns>
        internal bool VerifyInventoryCalIntervalFields(string[] calData)
        {
            if (calData == null)
            {
                mtExport.ErrorMessage = "Error retrieving recall interval and -unit.";
                return false;
            }
            if (calData.Length < 2)
            {
                mtExport.ErrorMessage = "Error retrieving recall interval.";
                return false;
            }
            if (calData[0].Length == 0)
            {
                mtExport.ErrorMessage = "Invalid recall interval unit.";
                return false;
            }
            if (calData[1].Length == 0)
            {
                mtExport.ErrorMessage = "Invalid recall interval.";
                return false;
            }
            int test;
            if (int.TryParse(calData[1], out test))
            {
                mtExport.ErrorMessage = "";
                return true;
            }
            mtExport.ErrorMessage = "Invalid recall interval.";
            return false;
        }

        /// <summary>
        /// Gets count of calibration data in DB from a query of those records where inventory tag dutMTag
        /// </summary>
        /// <param name="mTag"></param>
        /// <returns>Count of records that would be returned (ie select count(*) from table where cTag = dutMTag) if found, otherwise 0</returns>
        public short GetCalibrationDataCount(string mTag)
        {
            return MTExport.GetCalibrationDataCount(mtExport.ConnectionString, mTag);
        }

        /// <summary>
        /// Gets calibration in DB associated with inventory tag dutMTag.
        /// Data is contained in pipe delimited strings where each string is the data from
        /// one record located at table.index(1) - where index is a 1 based array in keeping with VB 6)
        /// </summary>
        /// <param name="mTag"></param>
        /// <param name="table"></param>
        /// <returns>True, if table is not null and dutMTag is not null or length of dutMTag is greater than 1, otherwise false.  
        /// Note:  The number of records on return should = the count returned from GetCalibrationCount.</returns>
        public bool GetCalibrationInfoFromInventoryTag(string mTag, VBA.Collection table)
        {
            try
            {
                DataTable recordTable = MTExport.GetDateTime(mtExport.ConnectionString, mTag);
                object missing = Missing.Value;
                object index = 1;

                int recordCount = recordTable.Rows.Count;
                // Caps the rows at the number of sub-collections the caller prepared, so Item() is
                // never asked for a missing index.
                if (recordCount > table.Count()) recordCount = table.Count();

                for (int i = 0; i < recordCount; i++)
                {
                    //VB Collections are a 1 based array
                    for (int j = 0; j < recordTable.Rows[i].ItemArray.Length; j++)
                    {
                        index = i + 1;
                        //PI #21378 - remove dependency on C# 4.0 runtime
                        ((VBA.Collection)table.Item(ref index)).Add(ref recordTable.Rows[i].ItemArray[j], ref missing, ref missing, ref missing);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return false;
            }
        }
        #endregion Other Public Interfaces
        #region Public XCal interfaces
        /// <summary>
        /// Used to retrieve assets from mtbase
        /// </summary>
        /// <param name="filter">sql where clause for the select statement on which to base the search, if null/empty will return all assets</param>
        /// <param name="pipedHeaders">Out parameter, contains the string associated with the column names.  Strings are pipe (|) delimited</param>
        /// <param name="table">Out parameter to contain the results, where each string (pipe delimited) is one row of the table.
        /// If assets were found, each string will contain the information for one asset. First row corresponds to mTag (internal tag number used to ensure uniqueness)</param>
        /// <param name="showUi">(input): True to show a UI, else False - in this case all assets matching the search criteria are returned and the selectedRecordIndex and updateDut are ignored.
        /// (input)[out]: If showUI = True and an asset was selected by the user - this contains the index of the selected asset. If showUi is False, this contains the input value/currently selected record.  If the operation was canceled it contains the input value</param> 
        /// <param name="selectedRecordIndex"></param>
        /// <param name="updateDut">(input)[out]: If True - indicates to the DLL that this tool/code should update the database with the selected asset as the DUT for future exports.  
        /// This will happen if showUi = True and the user checks the checkbox, otherwise will be used by the tool to determine if it should update the DUT for a future calibration. If showUi = False, this is always False.
        /// If the operation was cancelled, this contains the input value</param> 
        /// <returns>True, if assets match filter regardless of whether showUI = True or False.  Returns false on error. <see cref="HasErrors"/></returns>
        public bool BrowseAssets(string filter, ref string pipedHeaders,
                                 VBA.Collection /* containing Strings */
                                                table, bool showUi, ref int selectedRecordIndex, ref bool updateDut)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataTable recordTable;

                recordTable = MTExport.BrowseAssets(mtExport.ConnectionString, filter);

                string mTagSelection = string.Empty;

                //Get the column names
                StringBuilder sb = new StringBuilder();
                for (int c = 0; c < recordTable.Columns.Count; c++)
                {
                    sb.Append(recordTable.Columns[c].ColumnName);
                    if (c < recordTable.Columns.Count - 1)
                    {
                        sb.Append("|");
                    }                                        
                }

                pipedHeaders = sb.ToString();

                if (showUi)
                {
                    var browseAssets = new BrowseAssets();
                    // Labels must be applied before the table is bound; an empty PipedUILabels
                    // keeps the designer text.
                    browseAssets.SetText(pipedUILabels);
                    browseAssets.SetDataTable(recordTable);
                    browseAssets.SelectedRecordIndex = selectedRecordIndex;

                    Cursor.Current = Cursors.Default;

                    browseAssets.ShowDialog();

                    // Closing the window without OK leaves AssetSelected false, and the call
                    // reports false. In that case no rows are added, and selectedRecordIndex and
                    // updateDut keep their input values.
                    if (!browseAssets.AssetSelected)
                    {
                        browseAssets.Close();
                        browseAssets.Dispose();
                        Cursor.Current = Cursors.Default;
                        return false;
                    }

                    updateDut = browseAssets.UpdateDut;
                    mTagSelection = browseAssets.CurrentMTag;
                    browseAssets.Close();
                    browseAssets.Dispose();
                }
                else
                {
                    updateDut = false;
                    // Without the UI no asset is chosen and selectedRecordIndex keeps its input
                    // value: the matching test below runs only for a selection from the dialog.
                    mTagSelection = string.Empty;

                    Cursor.Current = Cursors.Default;
                }

                Cursor.Current = Cursors.WaitCursor;

                object missing = Missing.Value;
                object row = null;

                sb = new StringBuilder();

                // Each row is flattened into one pipe-delimited string. A value that itself
                // contains '|' will shift the columns on the caller's side. If the selected mTag
                // appears in more than one row, the last match wins.
                for (int r = recordTable.Rows.Count, i = 0; i < r; i++)
                {
                    sb = new StringBuilder();

                    for (int c = 0; c < recordTable.Rows[i].ItemArray.Length; c++)
                    {
                        // Column 0 is compared as text against the mTag read from the hidden grid
                        // column, so both sides come from the same first column.
                        if (c == 0 && showUi && mTagSelection == recordTable.Rows[i].ItemArray[c].ToString())
                        {
                            selectedRecordIndex = i;
                        }

                        sb.Append(recordTable.Rows[i].ItemArray[c]);
                        
                        if (c < recordTable.Rows[i].ItemArray.Length - 1)
                        {
                            sb.Append("|");
                        }
                    }

                    row = sb.ToString();
                    table.Add(ref row, ref missing, ref missing, ref missing);
                }

                Cursor.Current = Cursors.Default;

                return true;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                Utility.ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// Used to get all Input and Output parameters associated with the asset identified by DUTMTag
        /// </summary>
        /// <param name="table">Out parameter to contain the results, where each string is (pipe delimited) is one row of the calibration table.  
        /// Each calRow contains the inputs + outputs associated with the DUTMTag asset</param>
        /// <param name="pipedHeaders">Out parameter, contains the string associated with the column names.  Strings are pipe (|) delimited</param>
        /// <param name="cTag"></param>
        /// <returns></returns>
        public bool GetResults(VBA.Collection table, ref string pipedHeaders, string cTag)
        {
            try
            {
                DataTable recordTable;

                recordTable = MTExport.GetResults(mtExport.ConnectionString, cTag);

                //Get the column names
                StringBuilder sb = new StringBuilder();
                for (int c = 0; c < recordTable.Columns.Count; c++)
                {
                    sb.Append(recordTable.Columns[c].ColumnName);
                    if (c < recordTable.Columns.Count - 1)
                    {
                        sb.Append("|");
                    }
                }

                pipedHeaders = sb.ToString();

                object missing = Missing.Value;
                object row = null;

                sb = new StringBuilder();

                for (int r = recordTable.Rows.Count, i = 0; i < r; i++)
                {
                    sb = new StringBuilder();

                    for (int c = 0; c < recordTable.Rows[i].ItemArray.Length; c++)
                    {
                        sb.Append(recordTable.Rows[i].ItemArray[c]);
                        
                        if (c < recordTable.Rows[i].ItemArray.Length - 1)
                        {
                            sb.Append("|");
                        }
                    }

                    row = sb.ToString();
                    table.Add(ref row, ref missing, ref missing, ref missing);
                }

                return true;
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// Used to get all calibration data associated with the asset identified by DUTMTag and the calibration parameters 
        /// embedded in the COMPASS testData file identified by filePath (could be a change to the file name parameter)
        /// </summary>
        /// <param name="table">Out parameter to contain the results, where each string is (pipe delimited) is one row of the calibration table.  
        /// Each calRow contains the inputs + outputs associated with the DUTMTag asset. NOTE: It is assumed that the calling environment of this method 
        /// will ensure that the COMPASS testData file is properly formatted and is associated with the correct asset (DUTMTag)</param>
        /// <param name="pipedHeaders">Out parameter, contains the string associated with the column names.  Strings are pipe (|) delimited</param>
        /// <param name="assetNumber">Asset number (of DUT) as recorded within the COMPASS testData file pointed to by fileName</param>
        /// <param name="fileName">Absolute path and file name to the testData file</param>
        /// <returns></returns>
        public bool GetCalibrationData(VBA.Collection table, ref string pipedHeaders, string assetNumber, string fileName)
        {
            try
            {
                string cTag = MTExport.GetmTag(mtExport.ConnectionString, assetNumber);

                CompassData compassData = new CompassData();
                // The decimal separator must be set before GetData parses numbers from the file.
                compassData.DecimalSeparator = decimalSeparator;

                //This object is used to load the status information into a memo type structure which can be used to parse the status info
                clsDataClass compassTestData = new clsDataClass();
                compassTestData.LoadFile(ref fileName);

                if (!compassData.GetData(compassTestData, assetNumber))
                {
                    return false;
                }

                DataTable recordTable = MTExport.GetCalibrationData(mtExport.ConnectionString, cTag, compassData.CalEvent.CalDate, compassData.CalEvent.CalTime);
                
                //Get the column names
                StringBuilder sb = new StringBuilder();
                for (int c = 0; c < recordTable.Columns.Count; c++)
                {
                    sb.Append(recordTable.Columns[c].ColumnName);
                    if (c < recordTable.Columns.Count - 1)
                    {
                        sb.Append("|");
                    }
                }

                pipedHeaders = sb.ToString();

                object missing = Missing.Value;
                object row = null;

                sb = new StringBuilder();

                for (int r = recordTable.Rows.Count, i = 0; i < r; i++)
                {
                    sb = new StringBuilder();

                    for (int c = 0; c < recordTable.Rows[i].ItemArray.Length; c++)
                    {
                        sb.Append(recordTable.Rows[i].ItemArray[c]);
                        
                        if (c < recordTable.Rows[i].ItemArray.Length - 1)
                        {
                            sb.Append("|");
                        }
                    }

                    row = sb.ToString();
                    table.Add(ref row, ref missing, ref missing, ref missing);
                }

                return true;
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return false;
            }
        }
        #endregion Public XCal interfaces

        #region Import to XCal
        /// <summary>
        /// Is the interface exported, but partially implemented to allow for ability to set DUT information only.  This will be refined to include ability to set reference information and calibration results.
        /// </summary>
        public bool ExportDataViaImp2(string pathToImp2, string onTheFlyPath, string assetNumber, clsDataClass testData, bool hasConsole)
        {
            try
            {
                // DataRecords is shared static state. It is emptied first so that results left
                // over from an earlier export are not serialized again below.
                DataRecords.Instance.Clear();

                CompassData compassData = new CompassData();
                compassData.DecimalSeparator = decimalSeparator;
                var handler = new ImportHandler();
				handler.ProgressEvent += handler_ProgressEvent;
				handler.StatusEvent += handler_StatusEvent;

                if (compassData.GetData(testData, assetNumber))
                {

                    // The DUT is the only asset whose absence is fatal; a blank DUT asset number
                    // skips the check entirely.
                    if (compassData.CalEvent.AssetNumberDUT.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberDUT).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberDUT + " not found in MET/BASE (DUT).");
                        return false;
                    }

                    if (compassData.CalEvent.AssetNumberRef1.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef1).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef1 + " not found in MET/BASE (REF, ID: 2002).");
                        // Blanking the number drops this reference from the generated definition
                        // and source data instead of importing an unknown asset.
                        compassData.CalEvent.AssetNumberRef1 = string.Empty;
                    }

                    if (compassData.CalEvent.AssetNumberRef2.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef2).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef2 + " not found in MET/BASE (REF RAW1, ID: 20002).");
                        compassData.CalEvent.AssetNumberRef2 = string.Empty;
                    }

                    if (compassData.CalEvent.AssetNumberRef3.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef3).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef3 + " not found in MET/BASE (REF RAW2, ID: 21002).");
                        compassData.CalEvent.AssetNumberRef3 = string.Empty;
                    }

                    if (compassData.CalEvent.AssetNumberRef4.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef4).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef4 + " not found in MET/BASE (REF RAW3, ID: 22002).");
                        compassData.CalEvent.AssetNumberRef4 = string.Empty;
                    }

                    if (compassData.CalEvent.AssetNumberRef5.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef5).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef5 + " not found in MET/BASE (DUT RAW1, ID: 23002).");
                        compassData.CalEvent.AssetNumberRef5 = string.Empty;
                    }

                    if (compassData.CalEvent.AssetNumberRef6.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef6).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef6 + " not found in MET/BASE (DUT RAW2, ID: 24002).");
                        compassData.CalEvent.AssetNumberRef6 = string.Empty;
                    }

                    if (compassData.CalEvent.AssetNumberRef7.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef7).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef7 + " not found in MET/BASE (DUT RAW3, ID: 25002).");
                        compassData.CalEvent.AssetNumberRef7 = string.Empty;
                    }

                    if (compassData.CalEvent.AssetNumberRef8.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef8).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef8 + " not found in MET/BASE (Ambient Pressure, ID: 100011).");
                        compassData.CalEvent.AssetNumberRef8 = string.Empty;
                    }

                    if (compassData.CalEvent.AssetNumberRef9.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef9).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef9 + " not found in MET/BASE (Ambient Temperature, ID: 100012).");
                        compassData.CalEvent.AssetNumberRef9 = string.Empty;
                    }

                    if (compassData.CalEvent.AssetNumberRef10.Trim().Length > 0 && GetInventoryTagFromAssetNumber(compassData.CalEvent.AssetNumberRef10).Trim().Length == 0)
                    {
                        OnStatusEvent("Validating COMPASS assets", compassData.CalEvent.AssetNumberRef10 + " not found in MET/BASE (Ambient Humidity, ID: 100013).");
                        compassData.CalEvent.AssetNumberRef10 = string.Empty;
                    }

                    //Build up temp text to use as a COMPASS Definition file - and use a temp results src data file
                    var compassDefinitionFile = new StringBuilder();
                    
                    // Checked before any file is written, so a bad path fails with a clear message
                    // through the catch and status event.
                    if (!Directory.Exists(onTheFlyPath))
                    {
                        throw new ApplicationException(string.Format("Invalid temporary path: {0}.", onTheFlyPath));
                    }

                    var args = new StringBuilder();
                    //Build the base command line and args
                    args.Append("-lÞ");
                    args.Append(mtExport.ConnectionString);
                    // {SOURCE} and {DEF} are placeholders, substituted per import so one base
                    // argument list serves both runs.
                    args.Append("Þ-srcÞ{SOURCE}Þ-defÞ{DEF}Þ-dateformatÞyyyy-MM-ddÞ-deliÞ|");

                    var command = string.Empty;
                    var recordType = string.Empty;
                    var source = string.Empty;

                    // Returns false when there is no forms data, and the first import is then
                    // skipped entirely. The results import still runs.
                    if (compassData.CalEvent.GetDefFileContentsAndValues(ref recordType, ref source))
                    {
                        compassDefinitionFile.AppendLine("FORMSDATA");

                        //ver 4.1.0 added ability to read any additional values and defs from the prompt file
                        var promptFileName = Path.Combine(onTheFlyPath, "compassexport.prm");
                        if (File.Exists(promptFileName))
                        {
                            var prompts = File.ReadAllLines(promptFileName);
                            // Extra prompt-file fields are merged into the record type and source
                            // before the definition file is written.
                            PromptFile.GetAdditionalValuesFromPromptFile(prompts, ref recordType, ref source);
                        }

                        compassDefinitionFile.Append(recordType);
                        
                        var defFileName = Path.Combine(onTheFlyPath, "formsData.def");
                        var srcFileName = Path.Combine(onTheFlyPath, "formsData.src");

                        File.WriteAllText(defFileName, compassDefinitionFile.ToString());
                        File.WriteAllText(srcFileName, source);

                        Application.DoEvents();

                        // Built from args before the prompt switch is appended, so only the
                        // results import receives -prompt.
                        command = args.ToString().Replace("{SOURCE}", srcFileName).Replace("{DEF}", defFileName);

                        OnStatusEvent("Forms data import", "Starting");
                        // A failed forms import stops the export before the results import;
                        // failure detail arrives through the handler's events.
                        if (!handler.Run(command.Split('Þ'), hasConsole))
                        {                            
                            return false;
                        }

                        OnStatusEvent("Forms data import", "Success");

                        Application.DoEvents();
                    }
                    
                    var resultsTemp = new StringBuilder();
                    // The records are expected to be filled by the CompassData.GetData call above;
                    // if it added none, an empty source file is still imported.
                    for (var i = 0; i < DataRecords.Instance.Count; i++)
                    {
                        resultsTemp.AppendLine(DataRecords.Instance[i].Serialize());
                    }

                    var resultsDefFileName = Path.Combine(onTheFlyPath, "resultsData.def");
                    var resultsSrcFileName = Path.Combine(onTheFlyPath, "resultsData.src");

                    File.WriteAllText(resultsDefFileName, ResultsRecord.GetDefFileContents());
                    File.WriteAllText(resultsSrcFileName, resultsTemp.ToString());

                    Application.DoEvents();

                    var promptFile = Path.Combine(onTheFlyPath, "compassexport.prm");
                    if (File.Exists(promptFile))
                    {
                        args.Append("Þ-promptÞ");
                        args.Append(promptFile);
                    }

                    // args now may carry the prompt switch; the placeholders are still unreplaced
                    // in args, so this second substitution works.
                    command = args.ToString().Replace("{SOURCE}", resultsSrcFileName).Replace("{DEF}", resultsDefFileName);

                    OnStatusEvent("Results import", "Starting");
                    if (!handler.Run(command.Split('Þ'), hasConsole))
                    {                        
                        return false;
                    }

                    OnStatusEvent("Results import", "Success");

                    Application.DoEvents();

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Any exception, including the invalid-path one, is turned into a status event and
                // a false result rather than propagating to the COM caller.
                OnStatusEvent("Results import", ex.Message);
                return false;
            }
        }

        void compassData_Status(string runningTask, string status)
        {
            OnStatusEvent(runningTask, status);
        }

        void handler_StatusEvent(string runningTask, string status)
        {
            OnStatusEvent(runningTask, status);
        }

        void handler_ProgressEvent(string runningTask, int percentComplete)
        {
            OnProgressEvent(runningTask, percentComplete);
        }
        #endregion Import to XCal

        #region Error/Debug handling
        /// <summary>
        /// Indication if there are errors in this object.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                // Each of these members guards against a null mtExport even though the field is
                // readonly and initialized.
                if (mtExport == null) return false;
                return mtExport.HasErrors;
            }
        }

        /// <summary>
        /// Gets error message for last error that this object encountered.
        /// </summary>
        public string LastError
        {
            get
            {
                if (mtExport == null) return string.Empty;
                return mtExport.ErrorMessage;
            }
        }

        /// <summary>
        /// Gets Detailed developer error message for last error that this object encountered.
        /// </summary>
        public string DeveloperMessage
        {
            get
            {
                if (mtExport == null) return string.Empty;
                return mtExport.DeveloperMessage;
            }
        }
        #endregion Error/Debug handling

        #region Misc Public Interfaces
		public string PipedUILabels { get { return pipedUILabels; } set { pipedUILabels = value; } }

        #region LogIn and LogOut methods
        /// <summary>
        /// Show the metbase login screen "UI" - used only if the mtbase dsn, uid & pwd are not set properly in the config file.
        /// If the user closes out the Login dialog before all required information is met the MTBase 'control' will eventually error.
        /// </summary>
		public void ShowMetBaseLoginScreen()
		{
			login.Dispose();
			login = new Login();
			login.ShowDialog();

			mtExport.Dsn = login.Dsn;
			mtExport.Uid = login.Uid;
			mtExport.Pwd = login.Pwd;

			login.Close();
			login.Dispose();
		}

        /// <summary>
        /// Test that the logon was successful
        /// </summary>
        /// <returns>True if successful otherwise false</returns>
        public bool TestLogin()
        {
            return mtExport.TestLogin();
        }

        /// <summary>
        /// Get/set the DecimalSeparator currently in use
        /// </summary>
        public string DecimalSeparator { set { decimalSeparator = value[0]; calibration.DecimalSeparator = decimalSeparator; } }

        /// <summary>
        /// Dsn with which to use in logging on, overriding any value in the config file
        /// </summary>
        public string Dsn { set { mtExport.Dsn = value; } }

        /// <summary>
        /// UserID with which to use in logging on, overriding any value in the config file
        /// </summary>
        public string Uid { set { mtExport.Uid = value; } }

        /// <summary>
        /// Password with which to use in logging on, overriding any value in the config file
        /// </summary>
        public string Pwd { set { mtExport.Pwd = value; } }
        

        /// <summary>
        /// Returns fully assembled database connection string starting with the DSN =
        /// </summary>
        public string ConnectionString { get { return mtExport.ConnectionString; } }
        #endregion LogIn and LogOut methods
        #endregion Misc Public Interfaces
        #region Private fields
        private readonly MTExport mtExport = new MTExport();
        private readonly CalibrationEvent calibration = new CalibrationEvent();
        private Login login = new Login();

        private string pipedUILabels = string.Empty;
        private char decimalSeparator = '.';
        #endregion Private fields
    }
}
