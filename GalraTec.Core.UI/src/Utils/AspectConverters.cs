/*
 * Supplies two ObjectListView aspect-to-string converters: one renders TimeSpans with a day prefix
 * once they reach a full day, and the other formats numbers by their type and falls back to
 * ToString for anything else.
 */
using BrightIdeasSoftware;
using System;

namespace GalraTec.Core.UI.Utils
{
    static class AspectConverters
    {
        public static AspectToStringConverterDelegate TimespanToString = (data) =>
        {
            if (data is TimeSpan time)
            {
                // Custom TimeSpan formats drop the sign, so the literal '-' puts it back; for
                // example, minus one day two hours renders as -1d 02:00:00.
                if (time.TotalDays <= -1)
                    return time.ToString(@"'-'d'd 'hh\:mm\:ss");
                if (time.TotalDays >= 1)
                    return time.ToString(@"d'd 'hh\:mm\:ss");
                return time.ToString();
            }
            return null;
        };

        public static AspectToStringConverterDelegate BaseObjectConverter = (data) =>
        {
            if (data == null) return null;
            if (data is long longData) return string.Format("{0:#,0}", longData);
            if (data is decimal decimalData) return string.Format("{0:#,0.##}", decimalData);
            if (data is float floatData) return string.Format("{0:P1}", floatData);
            if (data is double doubleData) return null;
            return data.ToString();
        };
    }
}
