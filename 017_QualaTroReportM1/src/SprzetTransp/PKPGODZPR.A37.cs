/*
 * Writes one record of a tilde-separated, fixed-width text report. A " 77" line comes first, then
 * fields taken from licz, t1, f, j and k. The account code written depends on the length of t1[6].
 */
namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class PKPGODZPR : QualaTro.Algor.ReportBase
    {
        public void A37()
        {
            TxtWriteLn(PadRight(Coalesce(" 77", ""), 4));
            TxtWrite("~");
            TxtWrite(PadRight(Coalesce(" 3", ""), 3));
            TxtWrite("~");
            // licz gets a trailing space before being right-aligned in six columns.
            liczT = licz + " ";
            TxtWrite(PadLeft(Coalesce(liczT, ""), 6));
            TxtWrite("~");
            TxtWrite(PadRight(PadLeft(Coalesce(t1[5], ""), 6), 7));
            TxtWrite("~");
            TxtWrite(PadRight(PadLeft(Coalesce(t1[7], ""), 2), 3));
            TxtWrite("~");
            // Length 11 switches the code and blanks the field. Length 12 keeps this code and a
            // three-character slice from position 6. Any other length leaves both unchanged.
            konto = " 531613";
            var pole = t1[6];
            if (Length(pole) == 11)
            {
                konto = " 530613";
                pole = "";
            }
            if (Length(pole) == 12)
            {
                konto = " 531613";
                pole = Substring(pole, 6, 3);
            }
            TxtWrite(PadRight(Coalesce(f, ""), 5));
            TxtWrite("~");
            TxtWrite(PadRight(Coalesce(konto, ""), 7));
            TxtWrite("~");
            TxtWrite(PadRight(PadLeft(Coalesce(pole, ""), 4), 7));
            TxtWrite("~");
            // Writes a four-column blank column.
            TxtWrite(PadRight(Coalesce("", ""), 4));
            TxtWrite("~");
            TxtWrite(PadRight(PadLeft(Coalesce(j, ""), 7), 8));
            TxtWrite("~");
            TxtWrite(PadRight(Coalesce(k, ""), 6));
        }
    }
}
