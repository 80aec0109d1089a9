using System;

namespace QualaTro.Algor.Core {
    // Metody rozszerzające związane z wartościami liczbowymi
    public static class NumericExtensions {
        /// <summary>
        /// Konwertuje podaną wartość na typ int.
        /// </summary>
        /// <param name="d">Wartość wejściowa.</param>
        /// <returns>Zwraca wartość wejściową skonwertowaną do wartości całkowitoliczbowej.</returns>
        public static int ToInt(this int d) {
            return d;
        }

        /// <summary>
        /// Konwertuje podaną wartość na typ int.
        /// </summary>
        /// <param name="s">Wartość wejściowa.</param>
        /// <returns>Zwraca wartość wejściową skonwertowaną do wartości całkowitoliczbowej.</returns>
        public static int ToInt(this short s) {
            return (int)s;
        }

        /// <summary>
        /// Konwertuje podaną wartość na typ int.
        /// </summary>
        /// <param name="d">Wartość wejściowa.</param>
        /// <returns>Zwraca wartość wejściową skonwertowaną do wartości całkowitoliczbowej.</returns>
        public static int ToInt(this double d) {
            // Casting truncates toward zero, so 2.9 gives 2 and -2.9 gives -2; out-of-range or NaN
            // input gives an unspecified result here.
            return (int)d;
        }

        /// <summary>
        /// Konwertuje podaną wartość na typ int.
        /// </summary>
        /// <param name="l">Wartość wejściowa.</param>
        /// <returns>Zwraca wartość wejściową skonwertowaną do wartości całkowitoliczbowej.</returns>
        public static int ToInt(this long l) {
            // Only the low 32 bits are kept, so values beyond int range wrap without error.
            return (int)l;
        }

        /// <summary>
        /// Konwertuje podaną wartość na typ int.
        /// </summary>
        /// <param name="d">Wartość wejściowa.</param>
        /// <returns>Zwraca wartość wejściową skonwertowaną do wartości całkowitoliczbowej.</returns>
        public static int ToInt(this decimal d) {
            // Truncates toward zero like the double overload, but throws OverflowException when
            // the value is outside int range.
            return (int)d;
        }

        /// <summary>
        /// Konwertuje podaną wartość na typ int.
        /// </summary>
        /// <param name="d">Wartość wejściowa.</param>
        /// <returns>Zwraca wartość wejściową skonwertowaną do wartości całkowitoliczbowej.</returns>
        public static int ToInt(dynamic d) {
            // Resolved at run time from the argument's actual type; a null or non-numeric value
            // throws.
            return (int)d;
        }

        public static decimal ToDecimal(this double d) {
            // Throws OverflowException for values beyond decimal range, NaN or infinity.
            return (decimal)d;
        }

        public static decimal ToDecimal(this decimal d) {
            return d;
        }

        public static decimal ToDecimal(this long d) {
            return (decimal)d;
        }

        public static decimal ToDecimal(this int d) {
            return (decimal)d;
        }

        public static decimal ToDecimal(this short d) {
            return (decimal)d;
        }

        public static decimal ToDecimal(this string s) {
            if (string.IsNullOrEmpty(s)) return decimal.Zero;
            decimal res;
            // Inner spaces are removed so "1 234,50" parses as one number; parsing uses the
            // current culture, so the decimal separator depends on it.
            if (decimal.TryParse(s.Trim().Replace(" ", string.Empty), out res)) return res;
            return decimal.Zero;
        }

        public static decimal Round(this decimal value, int digits) {
            // Halves move away from zero: 2.345 at 2 digits gives 2.35 and -2.345 gives -2.35.
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        public static decimal Round(this double value, int digits) {
            return (decimal)Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        public static decimal Round(this int value, int digits) {
            // An int has no fractional part, so digits has no effect.
            return (decimal)value;
        }

        public static decimal Sufit(this decimal value) {
            return Math.Ceiling(value);
        }

        public static decimal Podloga(this decimal value) {
            return Math.Floor(value);
        }

        public static decimal Mod(this decimal value1, decimal value2) {
            // The result takes the sign of value1, so -7 % 3 gives -1; a zero value2 throws
            // DivideByZeroException.
            return value1 % value2;
        }
    }
}
