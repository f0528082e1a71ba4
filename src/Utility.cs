using System;
using System.Windows.Forms;

namespace Selmetra.MetrLink
{
    /// <summary>
    /// Separators and error reporting shared by the library's classes
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// Separator between the fields and between the values of a SQL statement
        /// </summary>
        internal const string SqlSeparator = ",";

        /// <summary>
        /// Separator between the values of an import source line (passed to the import as -deli)
        /// </summary>
        internal const string ExportSeparator = "|";

        /// <summary>
        /// Shows the message of an exception to the user
        /// </summary>
        internal static void ShowError(Exception ex)
        {
            ShowError(ex.Message);
        }

        /// <summary>
        /// Shows an error message to the user
        /// </summary>
        internal static void ShowError(string message)
        {
            MessageBox.Show(message);
        }
    }
}
