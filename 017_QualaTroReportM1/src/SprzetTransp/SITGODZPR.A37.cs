/*
 * Writes one record: a line holding " 77", then a row of tilde-separated fields taken from t1,
 * licz, f, j and k, where the second field depends on t1[0].
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITGODZPR: ReportBase
    {
        public void A37()
        {
            TxtWriteLn(PadRight(Coalesce(" 77", ""), 4));
            TxtWrite("~");
            // The second field is " 2" only when t1[0] equals "TS" exactly, and " 1" for any other
            // value.
            if (t1[0] == "TS")
            {
                TxtWrite(PadRight(Coalesce(" 2", ""), 3));
            }
            else
            {
                TxtWrite(PadRight(Coalesce(" 1", ""), 3));
            }
            TxtWrite("~");
            // liczT is licz with one trailing space appended.
            liczT = licz + " ";
            TxtWrite(PadLeft(Coalesce(liczT, ""), 6));
            TxtWrite("~");
            TxtWrite(PadRight(PadLeft(Coalesce(t1[5], ""), 6), 7));
            TxtWrite("~");
            TxtWrite(PadRight(PadLeft(Coalesce(t1[7], ""), 2), 3));
            TxtWrite("~");
            TxtWrite(PadRight(Coalesce(f, ""), 5));
            TxtWrite("~");
            TxtWrite(PadRight(Coalesce(" 531621", ""), 7));
            TxtWrite("~");
            TxtWrite(PadRight(PadLeft(Coalesce(t1[6], ""), 4), 7));
            TxtWrite("~");
            // An empty field still fills its slot between tildes.
            TxtWrite(PadRight(Coalesce("", ""), 4));
            TxtWrite("~");
            TxtWrite(PadRight(PadLeft(Coalesce(j, ""), 7), 8));
            TxtWrite("~");
            TxtWrite(PadRight(Coalesce(k, ""), 6));
        }
    }

}
