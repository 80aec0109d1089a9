/*
 * Declares the private fields of a partial report class derived from ReportBase. None has an
 * initializer, so each starts as null.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.FaktRtfy
{
    public partial class GFAKTURARTF : ReportBase
    {
        /// <summary>
        /// Typed object, so any use beyond equality needs a cast, and a stored value type is boxed.
        /// </summary>
        private object _lang;
        private object brutto_j;
        private object brutto_w;
        /// <summary>
        /// Declared dynamic, so member access compiles without a cast and is bound at run time. A
        /// wrong member name throws only when that line runs.
        /// </summary>
        private dynamic DFT;
        private object DFTY;
        private object formatZap;
        private object przelew;
        private dynamic rach_bank;
        private object s_term1;
        private object s_term2;
        private object slowniePL;
        private object slownieZap;
        private object suma_opis_brutto;
        private object suma_opis_char;
        private object suma_opis_count;
        private object suma_opis_netto;
        private object suma_opis_vat;
        private object trejestr;
        private object vat_j;
        private object vat_w;
        private object vat0E;
        private object vatNew;
        private object vatNP;
        private dynamic x_left;
        private dynamic yDraw0;
        private object druk_formalne;
        private dynamic podglad;
    }
}
