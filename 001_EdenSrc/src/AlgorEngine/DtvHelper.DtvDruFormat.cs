/*
 * Wraps a format string that may hold a '?'. Without one, NextFormat always returns the string
 * unchanged. With one, RawFormat becomes the text before the first '?', and NextFormat alternates
 * between the first two '?'-separated segments.
 */
namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        private class DtvDruFormat
        {
            private readonly bool conditionalFormating;
            private readonly string[] conditionalFormats;
            private bool firstConditionalFormat;

            public string RawFormat { get; }

            public DtvDruFormat(string format)
            {
                RawFormat = format;
                if (!format.Contains("?")) return;

                conditionalFormating = true;
                conditionalFormats = format.Split('?');
                RawFormat = conditionalFormats[0];
            }

            public string NextFormat()
            {
                if (!conditionalFormating) return RawFormat;

                // The flag flips before it is read, so the first call returns segment 0, the
                // second returns segment 1, and so on. Any text after a second '?' is never
                // returned.
                firstConditionalFormat = !firstConditionalFormat;
                return firstConditionalFormat
                    ? conditionalFormats[0]
                    : conditionalFormats[1];
            }
        }
    }
}
