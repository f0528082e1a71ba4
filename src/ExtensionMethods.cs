using System;
using System.Globalization;

namespace Selmetra.XCal.ExtensionMethods
{
    /// <summary>
    /// Conversions of field values to the forms the export and the SQL statements take. "-9999" is
    /// the marker of a missing value, which the record getters read back as "NULL".
    /// </summary>
    internal static class StringExtensions
    {
        private const string Missing = "-9999";

        /// <summary>
        /// The value cut to at most <paramref name="length"/> characters; null gives the missing-value marker.
        /// </summary>
        internal static string Truncate(this string value, int length)
        {
            if (value == null) return Missing;
            return value.Length > length ? value.Substring(0, length) : value;
        }

        /// <summary>
        /// A numeric value with at most <paramref name="decimals"/> digits after its decimal
        /// separator ('.' or ','), then cut to at most <paramref name="length"/> characters.
        /// </summary>
        internal static string Truncate(this string value, int length, int decimals)
        {
            if (value == null) return Missing;
            int point = value.IndexOfAny(new[] { '.', ',' });
            if (point >= 0 && value.Length - point - 1 > decimals)
            {
                value = value.Substring(0, point + 1 + decimals);
            }
            return value.Truncate(length);
        }

        /// <summary>
        /// The value as a SQL string literal: in single quotes, with inner quotes doubled.
        /// </summary>
        internal static string ToQuotedSQL(this string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// True for a blank line or a comment line (starting with ';' or '#') of a prompt file.
        /// </summary>
        internal static bool IgnoreOrBlank(this string line)
        {
            string text = line.Trim();
            return text.Length == 0 || text.StartsWith(";") || text.StartsWith("#");
        }

        /// <summary>
        /// A date as the test-data file writes it (MM/dd/yyyy), or already yyyy-MM-dd, as yyyy-MM-dd;
        /// anything else gives the missing-value marker.
        /// </summary>
        internal static string C4PToMBDate(this string value)
        {
            DateTime date;
            if (value != null && DateTime.TryParseExact(value.Trim(), new[] { "MM/dd/yyyy", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            return Missing;
        }

        /// <summary>
        /// A number formatted with <paramref name="format"/>, whose decimal point may already be
        /// <paramref name="decimalSeparator"/>, with <paramref name="decimalSeparator"/> as its
        /// decimal point. An empty format, text that is no number, "NULL" and the missing-value
        /// marker come back unchanged.
        /// </summary>
        internal static string FormatNumber(this string value, string format, char decimalSeparator)
        {
            double number;
            if (string.IsNullOrEmpty(format) || value == null || value == "NULL" || value == Missing ||
                !value.TryParseNumber(decimalSeparator, out number))
            {
                return value;
            }
            return number.ToString(format.Replace(decimalSeparator, '.'), CultureInfo.InvariantCulture).Replace('.', decimalSeparator);
        }

        /// <summary>
        /// Reads a number whose decimal point may be <paramref name="decimalSeparator"/>, the same
        /// on every machine whatever its culture.
        /// </summary>
        internal static bool TryParseNumber(this string value, char decimalSeparator, out double number)
        {
            return double.TryParse(value.Replace(decimalSeparator, '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// The number of a value whose decimal point may be <paramref name="decimalSeparator"/>;
        /// throws, as double.Parse does, when the value is no number.
        /// </summary>
        internal static double ParseNumber(this string value, char decimalSeparator)
        {
            return double.Parse(value.Replace(decimalSeparator, '.'), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text of an integer, else the missing-value marker.
        /// </summary>
        internal static string HandleInteger(this string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return Missing;
        }

        /// <summary>
        /// A date and time as yyyy-MM-dd HH:mm:ss, else the missing-value marker.
        /// </summary>
        internal static string HandleTimeStamp(this string value)
        {
            DateTime stamp;
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out stamp))
            {
                return stamp.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Missing;
        }
    }
}
