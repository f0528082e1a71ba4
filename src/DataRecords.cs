using System.Collections.Generic;
using Selmetra.Calibration.Metbase.Import;

namespace Selmetra.MetrLink
{
    /// <summary>
    /// Singleton which contains ResultsRecord instances, provides some convenience methods for accessing the singleton's content
    /// </summary>
    class DataRecords : List<ResultsRecord>
    {
        #region Private fields

        private static readonly DataRecords instance;
        #endregion Private fields

        #region Public methods

        /// <summary>
        /// Static constructor for thread safety.  Calls default constructor.
        /// </summary>
        static DataRecords()
        {
            // The static constructor runs once per AppDomain before first use, so every caller of
            // Instance shares this one list; it is never replaced, only cleared and refilled.
            instance = new DataRecords();
        }

        /// <summary>
        /// Hides default constructor
        /// </summary>
        private DataRecords()
        {
        }

        /// <summary>
        /// Creates or retrieves the singleton instance
        /// </summary>
        internal static DataRecords Instance
        {
            get { return instance; }
        }
        #endregion Public methods        
    }
}
