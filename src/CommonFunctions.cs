using System;
using System.Threading;

namespace Selmetra.XCal
{
    internal static class CommonFunctions
    {
        /// <summary>
        /// Returns the text between the start-th and the end-th separator, where 0 is the beginning
        /// of the text and a missing end separator means its end. Example: ("a|b|c", 1, 2, "|") gives "b".
        /// </summary>
        internal static string QuoteExtract(string text, int start, int end, string separator)
        {
            string[] parts = text.Split(new[] { separator }, StringSplitOptions.None);
            if (start >= parts.Length) return string.Empty;
            return string.Join(separator, parts, start, Math.Min(end, parts.Length) - start);
        }

        /// <summary>
        /// Waits the given number of milliseconds
        /// </summary>
        internal static void Delay(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }
    }
}
