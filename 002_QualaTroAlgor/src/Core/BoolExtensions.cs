namespace QualaTro.Algor.Core {
    /// <summary>
    /// Zawiera definicje metod rozszerzających związanych z wartościami logicznymi
    /// </summary>
    public static class BoolExtensions {
        /// <summary>
        /// Konwertuje podaną wartość na wartość logiczną
        /// </summary>
        /// <param name="value">Wartość do konwersji</param>
        /// <returns>Zwraca wartość podaną jako argument skonwertowaną do wartości logicznej</returns>
        public static bool ToBool(dynamic value) {
            // Null and any text other than "true" or "false" (case-insensitive, surrounding spaces
            // allowed) give false; the value's ToString() result is parsed, so a boxed bool works.
            if (value == null) return false;
            bool result;
            if (bool.TryParse(value.ToString(), out result)) return result;
            return false;
        }
    }
}
