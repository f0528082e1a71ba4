/*
 * Reads asset, calibration and result records over ODBC through static query methods. Each method
 * takes a connection string, opens its own connection, runs Authenticate on it before any query,
 * and disposes it before returning. An instance only holds the DSN, user and password from which
 * ConnectionString builds that string, plus error, developer and status message text. For a blank
 * connection string, and after reporting any exception through Utility.ShowError, every query
 * method returns an empty value: an empty string, an empty DataTable, 0 or null. An empty result
 * can therefore mean either no data or a failure. The browse, calibration and result queries name
 * their columns after titles read from mt.Customiz.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Odbc;
using Selmetra.XCal.ExtensionMethods;

namespace Selmetra.MetrLink
{
    internal class MTExport
    {
        #region << Status Events >>

        /// <summary>
        /// Backs Message and HasMessage; OnStatus does not write to it.
        /// </summary>
        private string message = string.Empty;
        internal event ShowStatus Status;
        internal delegate void ShowStatus(string status);
        /// <summary>
        /// Raises Status only when a handler is attached; the null check keeps a call with no
        /// subscribers from throwing.
        /// </summary>
        private void OnStatus(string status)
        {
            if (Status != null)
            {
                Status(status);
            }
        }
        #endregion

        #region << Variables >>
        /// <summary>
        /// HasErrors turns true as soon as this holds any non-blank text.
        /// </summary>
        private string errorMessage = string.Empty;
        private string developerMessage = string.Empty;
        /// <summary>
        /// The dsn, uid and pwd fields are filled only through their setters and combined by
        /// ConnectionString; TestLogin also quotes uid into its query.
        /// </summary>
        private string dsn = string.Empty;
        private string uid = string.Empty;
        private string pwd = string.Empty;
        #endregion

        #region  << Constructors >>
        internal MTExport()
        {
        }
        #endregion

        #region << Public Functions >>

        #region  "Convenience functions for use within MetCal's Standards page"
        
        /// <summary>
        /// Returns what the mTag string for the given connection string and asset number should be set to.
        /// </summary>
        /// <param name="connectionString">DataBase connection string that defines the location of the data source.</param>
		/// <param name="assetNumber">Asset (barcode) number conforming to the Met/Link program.</param>
        /// <returns>If no mTag found then returns empty string, if found, mTag body is returned.</returns>
        internal static string GetmTagForStandard(string connectionString, string assetNumber)
        {
            try
            {
                // A blank string, such as the one ConnectionString returns when a credential is
                // missing, returns empty without touching the database.
                if (connectionString.Trim().Length == 0) { return string.Empty; }
                using (OdbcConnection conn = new OdbcConnection(connectionString))
                {
                    conn.Open();
                    // Has to run after Open and before the query, because the option it sets lives
                    // on this connection only.
                    Authenticate(conn);
                    using (OdbcCommand resultsCmd = new OdbcCommand())
                    {
                        resultsCmd.Connection = conn;
                        // Reads mt.AssetList, whereas GetmTag reads mt.Inventory for the same
                        // asset column.
                        resultsCmd.CommandText = "SELECT mTag FROM mt.AssetList WHERE I4201 = " + assetNumber.ToQuotedSQL();
                        // Convert.ToString turns both a null result (no row) and DBNull into an
                        // empty string.
                        return Convert.ToString(resultsCmd.ExecuteScalar());
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns what the mTag string for the given connection string and asset number should be set to.
        /// </summary>
        /// <param name="connectionString">DataBase connection string that defines the location of the data source.</param>
        /// <param name="assetNumber">Asset (barcode) number conforming to the Met/Link program.</param>
        /// <returns>If no mTag found then returns empty string, if found, mTag body is returned.</returns>
        internal static string GetmTag(string connectionString, string assetNumber)
        {
            try
            {
                if (connectionString.Trim().Length == 0) { return string.Empty; }
                using (OdbcConnection conn = new OdbcConnection(connectionString))
                {
                    conn.Open();
                    Authenticate(conn);
                    using (OdbcCommand resultsCmd = new OdbcCommand())
                    {
                        resultsCmd.Connection = conn;
                        resultsCmd.CommandText = "SELECT mTag FROM mt.Inventory WHERE I4201 = " + assetNumber.ToQuotedSQL();
                        object result = resultsCmd.ExecuteScalar();
                        // ExecuteScalar yields null when no row matches, which becomes an empty
                        // string here.
                        if (result == null) { return string.Empty; }
                        return (string)result;
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return string.Empty;
            }
        }
        #endregion
        #region  "UI"
        /// <summary>
        /// Data source type connections for the UI module
        /// </summary>
        /// <param name="connectionString">Constructed DataBase connection string.</param>
        /// <param name="filter">SQL filter to apply</param>
        internal static DataTable BrowseAssets(string connectionString, string filter)
        {
            try
            {
                if (connectionString.Trim().Length == 0) { return new DataTable(); }

                StringBuilder sbSql = new StringBuilder();
                using (OdbcConnection conn = new OdbcConnection(connectionString))
                {
                    int infoLabels = 0;
                    conn.Open();
                    Authenticate(conn);
                    using (OdbcCommand labels = new OdbcCommand())
                    {
                        labels.Connection = conn;
                        // Each returned row adds a separator, then the I-prefixed field number
                        // aliased to its title. For example, fldnum 4201 with title "Asset" gives
                        // I4201 AS [Asset].
                        labels.CommandText = "SELECT fldnum, title FROM mt.Customiz WHERE fldnum IN ('4201','4202','4203','4204','4206')";
                        using (OdbcDataReader reader = labels.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                infoLabels += 1;
                                sbSql.Append(Utility.SqlSeparator);
                                sbSql.Append("I");
                                sbSql.Append(reader.GetValue(0));
                                sbSql.Append(" AS [");
                                sbSql.Append(reader.GetValue(1));
                                sbSql.Append("]");
                            }
                        }
                    }
                    
                    //this is a second line of defense against empty I42 fields being passed back
                    if (infoLabels != 5)
                    {
                        sbSql = new StringBuilder(", I4201, I4202, I4203, I4204, I4206 ");
                    }

                    //set SQL limiter to show only first 500 records
                    string assetLimit = "TOP 500 ";
                    //attempt set the limit by reading file entries, not the end of the world if this code block fails.(ignore error)
                    try
                    {
                        // Optional override file. Line breaks are stripped and the text is trimmed
                        // before it is read as a limit.
                        String AssetLimitPath = @"c:\assetLimit.dat";
                        // Determine whether the file exists.
                        if (System.IO.File.Exists(AssetLimitPath))
                        {
                            // Read the entire text file at once.
                            string assetOverride = System.IO.File.ReadAllText(AssetLimitPath);
                            assetOverride = assetOverride.Replace("\r", "").Replace("\n", "").Trim();
                            // For example, "unlimited", "None" or an empty file removes the TOP
                            // clause, and "250\r\n" becomes "TOP 250 ".
                            if (assetOverride.Length == 0 || //empty string
                                assetOverride.ToLower() == "infinite" || assetOverride.ToLower() == "no limit" || //text was used to indicate no limit
                                assetOverride.ToLower() == "unlimited" || assetOverride.ToLower() == "none") //too many ways to write no limit
                            {
                                assetLimit = string.Empty;
                            }
                            else
                            {
                                int assetLimitValue = 500;
                                // When the text is not an integer (for example "abc"), TryParse
                                // fails and assetLimit keeps "TOP 500 ".
                                if (int.TryParse(assetOverride, out assetLimitValue))
                                {
                                    assetLimit = string.Format("TOP {0} ", assetLimitValue);
                                }
                            }
                        }
                    }
                    catch { }//swallow exceptions

                    //check for presence of data, fast and efficient via count rows
                    using (OdbcCommand countCmd = new OdbcCommand())
                    {
                        countCmd.Connection = conn;
                        // Uses the same I4299 = 'A' condition and filter as the main query. The
                        // filter is spliced in as raw SQL after AND, so it must be a complete
                        // condition.
                        countCmd.CommandText = "SELECT COUNT(*) FROM mt.Inventory WHERE I4299 = 'A' " + (filter.Trim().Length > 0 ? "AND " + filter : string.Empty);
                        int dataExists = (int)countCmd.ExecuteScalar();
                        // A zero count returns an empty table and skips building the main query.
                        if (dataExists == 0) { return new DataTable(); }
                    }

                    //only grab the fields that are actually defined within the Met/Link install
                    string sql = "SELECT " + assetLimit + "mTag" + sbSql + " FROM mt.Inventory WHERE I4299 = 'A' " + (filter.Trim().Length > 0 ? "AND " + filter : string.Empty) + " ORDER BY 2 ";
                    DataTable browseAssetTableLocal = new DataTable();
                    //construct the adapter and fill the data by querying the database view.
                    using (OdbcDataAdapter assets = new OdbcDataAdapter(sql, conn))
                    {
                        // With AcceptChangesDuringFill false, the filled rows keep the Added row
                        // state instead of Unchanged.
                        assets.AcceptChangesDuringFill = false;
                        assets.AcceptChangesDuringUpdate = false;
                        browseAssetTableLocal.Clear();
                        assets.Fill(browseAssetTableLocal);
                    }
                    return browseAssetTableLocal;
                }
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Counts the calibration rows stored for one mTag.
        /// </summary>
        internal static short GetCalibrationDataCount(string connectionString, string mTag)
        {
            try
            {
                if (connectionString.Trim().Length == 0) { return 0; }
                using (OdbcConnection conn = new OdbcConnection(connectionString))
                {
                    conn.Open();
                    Authenticate(conn);
                    using (OdbcCommand calDataCmd = new OdbcCommand())
                    {
                        calDataCmd.Connection = conn;
                        calDataCmd.CommandText = "SELECT COUNT(*) FROM mt.Calibration WHERE mTag = " + mTag.ToQuotedSQL() + ";";
                        // A count above 32767 makes short.Parse throw; the catch reports it and
                        // returns 0.
                        return short.Parse(calDataCmd.ExecuteScalar().ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return 0;
            }
        }

        /// <summary>
        /// Loads every result row for one cTag, with each column named after its mt.Customiz title.
        /// </summary>
        internal static DataTable GetResults(string connectionString, string cTag)
        {
            try
            {
                if (connectionString.Trim().Length == 0) { return new DataTable(); }

                StringBuilder addHeaders = new StringBuilder();
                StringBuilder sbSql = new StringBuilder();
                using (OdbcConnection conn = new OdbcConnection(connectionString))
                {
                    conn.Open();
                    Authenticate(conn);
                    using (OdbcCommand resultsHeaderCmd = new OdbcCommand())
                    {
                        resultsHeaderCmd.Connection = conn;
                        resultsHeaderCmd.CommandText = "SELECT fldnum, title FROM mt.Customiz WHERE fldnum IN ('row_num','test_desc','test_step','cpt','cpt_p','cpt_u','sys_actual','sys_actual_p','sys_actual_u','uut_ind','uut_ind_p','uut_ind_u','measurement','measurement_p','measurement_u','tol','tol_p','tol_u','dev','dev_p','dev_u','test_status','num_meas','sdev','sdev_p','sdev_u','uut_range','uut_range_p','uut_range_u','meas_flag','nominal','nominal_p','nominal_u','error','error_p','error_u','rel_err','rel_err_p','rel_err_u','tol_ref','tol_neg','tol_neg_p','tol_neg_u','tol_pos','tol_pos_p','tol_pos_u','tur','noisy_flag','mtag','ctag')";
                        using (OdbcDataReader reader = resultsHeaderCmd.ExecuteReader())
                        {
                            //build headers for all fields
                            bool isFirstRecord = true;
                            // Numbers the headers in reader order, so the fifth title returned
                            // becomes a column such as [5 - title].
                            int fieldCount = 0;
                            while (reader.Read())
                            {
                                // The first column gets no separator because it follows SELECT
                                // directly.
                                if (!isFirstRecord) { sbSql.Append(Utility.SqlSeparator); }
                                isFirstRecord = false;
                                sbSql.Append(reader.GetValue(0));
                                sbSql.Append(" AS [");
                                sbSql.Append(++fieldCount);
                                sbSql.Append(" - ");
                                sbSql.Append(reader.GetValue(1));
                                sbSql.Append("]");
                            }
                        }
                        addHeaders.Append("SELECT ");
                        addHeaders.Append(sbSql.ToString());
                        // ODBC parameters are positional: the ? is bound to the first added
                        // parameter, and its name is not used.
                        addHeaders.Append(" FROM mt.results WHERE [cTag] = ?");
                        DataTable dtblResults = new DataTable();
                        using (OdbcDataAdapter resultsAdapter = new OdbcDataAdapter(addHeaders.ToString(), conn))
                        {
                            // A null cTag is sent as an empty string.
                            resultsAdapter.SelectCommand.Parameters.AddWithValue("@cTag", cTag ?? string.Empty);
                            resultsAdapter.AcceptChangesDuringFill = false;
                            resultsAdapter.AcceptChangesDuringUpdate = false;
                            dtblResults.Clear();
                            resultsAdapter.Fill(dtblResults);
                        }
                        return dtblResults;
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Runs SQL supplied by the caller, on an authenticated connection.
        /// </summary>
        internal static string[] GetInventoryCalInterval(string connectionString, string sql)
        {
            try
            {
                if (connectionString.Trim().Length == 0) { return null; }

                using (OdbcConnection conn = new OdbcConnection(connectionString))
                {
                    conn.Open();
                    Authenticate(conn);
                    using (OdbcCommand results = new OdbcCommand())
                    {
                        results.Connection = conn;
                        results.CommandText = sql;
                        using (OdbcDataReader reader = results.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // Returns only the first two columns of the first row, each
                                // converted to text.
                                return new string[2] { reader.GetValue(0).ToString(), reader.GetValue(1).ToString() };
                            }
                        }
                    }
                }
                // Reached when the query returns no rows; callers get null, as they do for a blank
                // connection string or an error.
                return null;
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Loads the calibration rows for one mTag whose C2301 and C2333 match the given date and
        /// time texts.
        /// </summary>
        internal static DataTable GetCalibrationData(string connectionString, string mTag, string calDate, string calTime)
        {
            try
            {
                if (connectionString.Trim().Length == 0) { return new DataTable(); }

                StringBuilder addHeaders = new StringBuilder();
                StringBuilder sbSql = new StringBuilder();
                using (OdbcConnection conn = new OdbcConnection(connectionString))
                {
                    conn.Open();
                    Authenticate(conn);
                    using (OdbcCommand calHeaderCmd = new OdbcCommand())
                    {
                        calHeaderCmd.Connection = conn;
                        calHeaderCmd.CommandText = "SELECT fldnum, title FROM mt.Customiz WHERE fldnum IN ('Cdsrc','2301','2333','2331','2302','2303','2334','2307','2311','2312','2314','2320','2329','2342','2343','2323','2341')";
                        using (OdbcDataReader reader = calHeaderCmd.ExecuteReader())
                        {
                            //build headers for all fields
                            while (reader.Read())
                            {
                                sbSql.Append(Utility.SqlSeparator);
                                // Cdsrc is used as its own column name; every other field number
                                // gets a C prefix, so 2301 becomes C2301.
                                if (reader.GetValue(0).ToString().ToLower() != "cdsrc")
                                {
                                    sbSql.Append("C");
                                }
                                sbSql.Append(reader.GetValue(0));
                                sbSql.Append(" AS [");
                                sbSql.Append(reader.GetValue(1));
                                sbSql.Append("]");
                            }
                        }
                        //don't forget to grab the hidden mTag and cTag fields so we know which cal data assoc with
                        addHeaders.Append("SELECT MTag,CTag");
                        addHeaders.Append(sbSql.ToString());
                        addHeaders.Append(" FROM mt.Calibration WHERE [mTag] = ?");
                        addHeaders.Append(" AND [C2301] = ?");
                        addHeaders.Append(" AND [C2333] = ?");
                        DataTable dtblResults = new DataTable();
                        using (OdbcDataAdapter calDataAdapter = new OdbcDataAdapter(addHeaders.ToString(), conn))
                        {
                            // These three parameters must be added in the same order as the three
                            // ? markers: mTag, date, then time.
                            calDataAdapter.SelectCommand.Parameters.AddWithValue("@mTag", mTag ?? string.Empty);
                            calDataAdapter.SelectCommand.Parameters.AddWithValue("@calDate", calDate ?? string.Empty);
                            calDataAdapter.SelectCommand.Parameters.AddWithValue("@calTime", calTime ?? string.Empty);
                            calDataAdapter.AcceptChangesDuringFill = false;
                            calDataAdapter.AcceptChangesDuringUpdate = false;
                            dtblResults.Clear();
                            calDataAdapter.Fill(dtblResults);
                        }
                        return dtblResults;
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return new DataTable();
            }
        }

        internal static DataTable GetDateTime(string connectionString, string mTag)
        {
            try
            {
                if (connectionString.Trim().Length == 0) { return new DataTable(); }

                using (OdbcConnection conn = new OdbcConnection(connectionString))
                {
                    conn.Open();
                    Authenticate(conn);
                    // Builds a Tag column such as M1##C7 for mTag M1 and cTag C7, and a Display
                    // column of "date - time". Rows are ordered newest first by C2301, then by
                    // C2333.
                    string sql = "SELECT " + mTag.ToQuotedSQL() + " || '##' || cTag Tag, C2301, C2333, C2301 || ' - ' || C2333 Display FROM mt.Calibration WHERE mTag = " + mTag.ToQuotedSQL() + " ORDER BY 2 DESC, 3 DESC;";
                    DataTable dtblResults = new DataTable();
                    using (OdbcDataAdapter calDataAdapter = new OdbcDataAdapter(sql, conn))
                    {
                        calDataAdapter.AcceptChangesDuringFill = false;
                        calDataAdapter.AcceptChangesDuringUpdate = false;
                        dtblResults.Clear();
                        calDataAdapter.Fill(dtblResults);
                    }
                    return dtblResults;
                }
            }
            catch (Exception ex)
            {
                Utility.ShowError(ex);
                return new DataTable();
            }
        }

        /// <summary>
        /// Uses the instance credentials. An incomplete set makes ConnectionString empty, so Open
        /// throws and the method returns false.
        /// </summary>
        internal bool TestLogin()
        {
            try
            {
                using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
                {
                    conn.Open();
                    Authenticate(conn);
                    using (OdbcCommand results = new OdbcCommand())
                    {
                        results.Connection = conn;
                        results.CommandText = "SELECT mtuser FROM mt.userlist WHERE mtuser = " + uid.ToQuotedSQL();
                        // The returned value is discarded: success only means the query ran, not
                        // that a matching user row exists.
                        results.ExecuteScalar();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows a message box rather than calling Utility.ShowError, then reports failure.
                System.Windows.Forms.MessageBox.Show(ex.Message + ex.StackTrace);
                return false;
            }
        }

        private void conn_InfoMessage(object sender, OdbcInfoMessageEventArgs e)
        {
            Utility.ShowError(e.Message);
        }

        #endregion

        #endregion

        #region << Properties >>

        /// <summary>
        /// Produces text such as Dsn=X;uid=Y;pwd=Z, but returns an empty string if any of the three
        /// parts is blank.
        /// </summary>
        internal string ConnectionString
        {
            get
            {
                StringBuilder sbConnectString = new StringBuilder();
                sbConnectString.Append("Dsn=");
                sbConnectString.Append(dsn);
                sbConnectString.Append(";uid=");
                sbConnectString.Append(uid);
                sbConnectString.Append(";pwd=");
                sbConnectString.Append(pwd);
                if (dsn.Trim().Length == 0 || uid.Trim().Length == 0 || pwd.Trim().Length == 0) { return string.Empty; }
                return sbConnectString.ToString();
            }
        }

        internal string Dsn
        {
            set { dsn = value; }
        }

        internal string Uid
        {
            set { uid = value; }
        }

        internal string Pwd
        {
            set { pwd = value; }
        }

        internal bool HasErrors
        {
            // Trim means whitespace-only text does not count as an error.
            get { return errorMessage.Trim().Length > 0; }
        }

        internal bool HasMessage
        {
            get { return message.Trim().Length > 0; }
        }

        internal string ErrorMessage
        {
            // Never returns null, even after null has been assigned.
            get { return errorMessage == null ? string.Empty : errorMessage; }
            set { errorMessage = value; }
        }

        internal string DeveloperMessage
        {
            get { return developerMessage == null ? string.Empty : developerMessage; }
            set { developerMessage = value; }
        }

        internal string Message
        {
            get { return message; }
            set { message = value; }
        }

        #endregion

        #region <<Private Functions>>
        /// <summary>
        /// Every query method calls this right after opening its connection.
        /// </summary>
        internal static void Authenticate(OdbcConnection conn)
        {
            using (OdbcCommand validate = new OdbcCommand())
            {
                validate.Connection = conn;
                // The option is TEMPORARY, so it lasts only for this connection and has to be sent
                // again on each new one.
                validate.CommandText = "SET TEMPORARY OPTION\r\nCONNECTION_AUTHENTICATION='Company=Selmetra;Application=MET/CAL;Signature=YOUR_AUTHENTICATION_SIGNATURE'";
                validate.ExecuteNonQuery();
            }
        }
        #endregion
    }
}
