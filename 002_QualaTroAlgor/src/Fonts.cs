/*
 * Holds a fixed set of GDI+ Font objects in Arial, Courier New, Tahoma, Times New Roman and
 * Verdana, at sizes from 4 to 16 points. Each font is created once when the class is first used,
 * and every caller then shares that same instance. Callers must not dispose these fonts, or later
 * drawing through the same field fails for everyone.
 */
using System.Drawing;

namespace QualaTro.Algor
{
    /// <summary>
    /// The fields are readonly, so no caller can replace a font, and nothing in this class ever
    /// disposes them.
    /// </summary>
    public static class Fonts
    {
        /// <summary>
        /// Field names give the family, the point size and then the style. The float size uses the
        /// Font constructor's default unit of points, so Arial10 is 10-point regular Arial.
        /// </summary>
        public static readonly Font Arial10 = new Font("Arial", 10.0f);
        /// <summary>
        /// Passing FontStyle.Bold is the only difference from Arial10; leaving out the style
        /// argument gives a regular face.
        /// </summary>
        public static readonly Font Arial10Bold = new Font("Arial", 10.0f, FontStyle.Bold);

        public static readonly Font Arial11 = new Font("Arial", 11.0f);
        public static readonly Font Arial11Bold = new Font("Arial", 11.0f, FontStyle.Bold);

        /// <summary>
        /// The bold field comes before the regular one here. Field order only sets the order of
        /// initialization, so look fonts up by name, not by position.
        /// </summary>
        public static readonly Font Arial12Bold = new Font("Arial", 12.0f, FontStyle.Bold);
        public static readonly Font Arial12 = new Font("Arial", 12.0f);

        /// <summary>
        /// Arial at 13 points exists only in bold.
        /// </summary>
        public static readonly Font Arial13Bold = new Font("Arial", 13.0f, FontStyle.Bold);

        public static readonly Font Arial14 = new Font("Arial", 14.0f);
        public static readonly Font Arial14Bold = new Font("Arial", 14.0f, FontStyle.Bold);

        public static readonly Font Arial16Bold = new Font("Arial", 16.0f, FontStyle.Bold);

        /// <summary>
        /// The 5 and 6 point Arial sizes come only in regular.
        /// </summary>
        public static readonly Font Arial5 = new Font("Arial", 5.0f);

        public static readonly Font Arial6 = new Font("Arial", 6.0f);

        public static readonly Font Arial7 = new Font("Arial", 7.0f);
        public static readonly Font Arial7Bold = new Font("Arial", 7.0f, FontStyle.Bold);

        public static readonly Font Arial8 = new Font("Arial", 8.0f);
        /// <summary>
        /// Among the Arial fonts, the Italic and BoldItalic variants exist only at 8 and 9 points.
        /// </summary>
        public static readonly Font Arial8Italic = new Font("Arial", 8.0f, FontStyle.Italic);
        public static readonly Font Arial8Bold = new Font("Arial", 8.0f, FontStyle.Bold);
        /// <summary>
        /// FontStyle is a flags enum, so Bold | Italic gives one face with both styles; the names
        /// list them as Bold, then Italic.
        /// </summary>
        public static readonly Font Arial8BoldItalic = new Font("Arial", 8.0f, FontStyle.Bold | FontStyle.Italic);

        public static readonly Font Arial9 = new Font("Arial", 9.0f);
        public static readonly Font Arial9Bold = new Font("Arial", 9.0f, FontStyle.Bold);
        public static readonly Font Arial9Italic = new Font("Arial", 9.0f, FontStyle.Italic);
        /// <summary>
        /// Bold | Underline at 9 points; Arial9Underline below is the underline-only counterpart.
        /// </summary>
        public static readonly Font Arial9BoldUnderline = new Font("Arial", 9.0f, FontStyle.Bold | FontStyle.Underline);
        public static readonly Font Arial9BoldItalic = new Font("Arial", 9.0f, FontStyle.Bold | FontStyle.Italic);
        public static readonly Font Arial9Underline = new Font("Arial", 9.0f, FontStyle.Underline);

        /// <summary>
        /// Courier New is a monospaced family, so every character set in these fonts has the same
        /// advance width.
        /// </summary>
        public static readonly Font CourierNew10 = new Font("Courier New", 10.0f);
        public static readonly Font CourierNew10Bold = new Font("Courier New", 10.0f, FontStyle.Bold);
        public static readonly Font CourierNew10Italic = new Font("Courier New", 10.0f, FontStyle.Italic);

        public static readonly Font CourierNew11 = new Font("Courier New", 11.0f);
        public static readonly Font CourierNew11Bold = new Font("Courier New", 11.0f, FontStyle.Bold);

        public static readonly Font CourierNew12 = new Font("Courier New", 12.0f);
        public static readonly Font CourierNew12Bold = new Font("Courier New", 12.0f, FontStyle.Bold);

        /// <summary>
        /// Courier New at 6 and 7 points; only the 7-point size has a bold variant.
        /// </summary>
        public static readonly Font CourierNew6 = new Font("Courier New", 6.0f);
        public static readonly Font CourierNew7 = new Font("Courier New", 7.0f);
        public static readonly Font CourierNew7Bold = new Font("Courier New", 7.0f, FontStyle.Bold);

        public static readonly Font CourierNew8 = new Font("Courier New", 8.0f);
        public static readonly Font CourierNew8Bold = new Font("Courier New", 8.0f, FontStyle.Bold);

        public static readonly Font CourierNew9 = new Font("Courier New", 9.0f);
        public static readonly Font CourierNew9Bold = new Font("Courier New", 9.0f, FontStyle.Bold);
        /// <summary>
        /// Italic Courier New exists only at 9 and 10 points.
        /// </summary>
        public static readonly Font CourierNew9Italic = new Font("Courier New", 9.0f, FontStyle.Italic);

        /// <summary>
        /// The Tahoma group starts at 11 points, so it is not sorted by size.
        /// </summary>
        public static readonly Font Tahoma11 = new Font("Tahoma", 11.0f);
        public static readonly Font Tahoma11Bold = new Font("Tahoma", 11.0f, FontStyle.Bold);

        public static readonly Font Tahoma10 = new Font("Tahoma", 10.0f);
        public static readonly Font Tahoma10Bold = new Font("Tahoma", 10.0f, FontStyle.Bold);

        public static readonly Font Tahoma12 = new Font("Tahoma", 12.0f);
        public static readonly Font Tahoma12Bold = new Font("Tahoma", 12.0f, FontStyle.Bold);

        /// <summary>
        /// Tahoma at 5 and 6 points has no bold variant.
        /// </summary>
        public static readonly Font Tahoma5 = new Font("Tahoma", 5.0f);
        public static readonly Font Tahoma6 = new Font("Tahoma", 6.0f);

        public static readonly Font Tahoma7 = new Font("Tahoma", 7.0f);
        public static readonly Font Tahoma7Bold = new Font("Tahoma", 7.0f, FontStyle.Bold);

        public static readonly Font Tahoma8 = new Font("Tahoma", 8.0f);
        public static readonly Font Tahoma8Bold = new Font("Tahoma", 8.0f, FontStyle.Bold);

        /// <summary>
        /// The bold 9-point Tahoma is declared before the regular one, and each is a separate
        /// instance.
        /// </summary>
        public static readonly Font Tahoma9Bold = new Font("Tahoma", 9.0f, FontStyle.Bold);

        public static readonly Font Tahoma9 = new Font("Tahoma", 9.0f);
        /// <summary>
        /// The only underlined Tahoma font, which combines Bold and Underline.
        /// </summary>
        public static readonly Font Tahoma9BoldUnderline = new Font("Tahoma", 9.0f, FontStyle.Bold | FontStyle.Underline);

        /// <summary>
        /// The family string must match the installed font name, spaces included, while the field
        /// name leaves the spaces out.
        /// </summary>
        public static readonly Font TimesNewRoman11 = new Font("Times New Roman", 11.0f);
        public static readonly Font TimesNewRoman11Bold = new Font("Times New Roman", 11.0f, FontStyle.Bold);
        /// <summary>
        /// The only italic Times New Roman font.
        /// </summary>
        public static readonly Font TimesNewRoman12Italic = new Font("Times New Roman", 12.0f, FontStyle.Italic);
        public static readonly Font TimesNewRoman12 = new Font("Times New Roman", 12.0f);
        public static readonly Font TimesNewRoman12Bold = new Font("Times New Roman", 12.0f, FontStyle.Bold);
        /// <summary>
        /// The largest Times New Roman font; together with Arial16Bold it has the largest size in
        /// the class.
        /// </summary>
        public static readonly Font TimesNewRoman16Bold = new Font("Times New Roman", 16.0f, FontStyle.Bold);

        public static readonly Font TimesNewRoman7 = new Font("Times New Roman", 7.0f);
        public static readonly Font TimesNewRoman8 = new Font("Times New Roman", 8.0f);

        public static readonly Font TimesNewRoman9 = new Font("Times New Roman", 9.0f);
        public static readonly Font TimesNewRoman9Bold = new Font("Times New Roman", 9.0f, FontStyle.Bold);

        /// <summary>
        /// Verdana has the widest range of sizes here, from 4 up to 12 points.
        /// </summary>
        public static readonly Font Verdana10Bold = new Font("Verdana", 10.0f, FontStyle.Bold);
        public static readonly Font Verdana10 = new Font("Verdana", 10.0f);

        public static readonly Font Verdana11Bold = new Font("Verdana", 11.0f, FontStyle.Bold);
        public static readonly Font Verdana11 = new Font("Verdana", 11.0f);

        public static readonly Font Verdana12 = new Font("Verdana", 12.0f);
        public static readonly Font Verdana12Bold = new Font("Verdana", 12.0f, FontStyle.Bold);

        /// <summary>
        /// Four points is the smallest size in the class.
        /// </summary>
        public static readonly Font Verdana4Bold = new Font("Verdana", 4.0f, FontStyle.Bold);
        public static readonly Font Verdana4 = new Font("Verdana", 4.0f);

        public static readonly Font Verdana5 = new Font("Verdana", 5.0f);
        public static readonly Font Verdana6 = new Font("Verdana", 6.0f);

        public static readonly Font Verdana7 = new Font("Verdana", 7.0f);

        public static readonly Font Verdana8 = new Font("Verdana", 8.0f);
        public static readonly Font Verdana8Bold = new Font("Verdana", 8.0f, FontStyle.Bold);
        /// <summary>
        /// The underscore in the name stands for the decimal point. The size is 8.5 points, the
        /// only fractional size in the class.
        /// </summary>
        public static readonly Font Verdana8_5 = new Font("Verdana", 8.5f);

        public static readonly Font Verdana9 = new Font("Verdana", 9.0f);
        public static readonly Font Verdana9Bold = new Font("Verdana", 9.0f, FontStyle.Bold);
        /// <summary>
        /// Verdana's only underlined font, bold at 9 points.
        /// </summary>
        public static readonly Font Verdana9BoldUnderline = new Font("Verdana", 9.0f, FontStyle.Bold | FontStyle.Underline);
    }
}
