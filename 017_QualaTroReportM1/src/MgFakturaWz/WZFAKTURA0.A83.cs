/*
 * Prints a document's closing block: a signature area with two, three or four columns chosen by
 * TKlient[0x11], an optional goods-weight line, and optional supplier and order numbers. A83 reads
 * TKlient, TZam and waga from the base class and writes through its line calls, each tagged with a
 * layout name such as "q02". Any TKlient[0x11] value other than 2, 3 or 4 prints nothing and
 * leaves waga unchanged.
 */
namespace QualaTro.Report.M1.MgFakturaWz
{
    using QualaTro.Algor;
    using System.Runtime.CompilerServices;

    public partial class WZFAKTURA0 : ReportBase
    {
        public void A83()
        {
            // The value 2 prints two columns in layout "q02", 3 prints three in "q03" and 4 prints
            // four in "q04"; apart from those names and column counts the three branches run the
            // same steps.
            if (base.TKlient[0x11] == 2)
            {
                base.LineMoveAwans(new object[] { 1, "q02" });
                base.LineMin(8, "q02");
                base.LineMove(1, "q02");
                base.DTVDru("FK", "p04", "tp");
                base.LineMove(1, "q02");
                // A weight of zero prints no line. Otherwise the weight is formatted and followed
                // by " kg", then padded with empty strings to fill the four-column "q04" layout.
                if (base.waga != 0M)
                {
                    this.DruP("q04", "Waga towaru: " + ToString(base.waga) + " kg", "", "", "");
                }
                // waga is cleared, so a later call prints a weight line only if waga has been set
                // again.
                base.waga = 0M;
                base.LineMove(1, "q02");
                // The first row takes TKlient[0x12] and [0x13] and the second takes [0x16] and
                // [0x17]. A fixed "Podpis i data" caption then goes under each column.
                this.DruP("q02", base.TKlient[0x12], base.TKlient[0x13]);
                base.LineMove(1, "q02");
                this.DruP("q02", base.TKlient[0x16], base.TKlient[0x17]);
                base.DruP("q02", "Podpis i data", "Podpis i data");
                base.LineMove(2, "q02");
                // "NIE" marks an absent number. TZam[1], the supplier number, prints before
                // TZam[0], the order number.
                if (base.TZam[1] != "NIE")
                {
                    this.DruP("q05", "Nr dostawcy:", base.TZam[1]);
                }
                if (base.TZam[0] != "NIE")
                {
                    this.DruP("q05", "Nr zamówienia:", base.TZam[0]);
                }
            }
            else if (base.TKlient[0x11] == 3)
            {
                base.LineMoveAwans(new object[] { 1, "q03" });
                base.LineMin(8, "q03");
                base.LineMove(1, "q03");
                base.DTVDru("FK", "p04", "tp");
                base.LineMove(1, "q02");
                if (base.waga != 0M)
                {
                    this.DruP("q04", "Waga towaru: " + ToString(base.waga) + " kg", "", "", "");
                }
                base.waga = 0M;
                base.LineMove(1, "q02");
                // With three columns, TKlient[20] joins the first row and [0x18] joins the second.
                this.DruP("q03", base.TKlient[0x12], base.TKlient[0x13], base.TKlient[20]);
                base.LineMove(1, "q03");
                this.DruP("q03", base.TKlient[0x16], base.TKlient[0x17], base.TKlient[0x18]);
                base.DruP("q03", "Podpis i data", "Podpis i data", "Podpis i data");
                base.LineMove(2, "q02");
                if (base.TZam[1] != "NIE")
                {
                    this.DruP("q05", "Nr dostawcy:", base.TZam[1]);
                }
                if (base.TZam[0] != "NIE")
                {
                    this.DruP("q05", "Nr zamówienia:", base.TZam[0]);
                }
            }
            else if (base.TKlient[0x11] == 4)
            {
                base.LineMoveAwans(new object[] { 1, "q04" });
                base.LineMin(8, "q04");
                base.LineMove(1, "q04");
                base.DTVDru("FK", "p04", "tp");
                base.LineMove(1, "q02");
                if (base.waga != 0M)
                {
                    this.DruP("q04", "Waga towaru: " + ToString(base.waga) + " kg", "", "", "");
                }
                base.waga = 0M;
                base.LineMove(1, "q02");
                // With four columns, [20] and [0x15] join the first row, and [0x18] and [0x19]
                // join the second.
                this.DruP("q04", base.TKlient[0x12], base.TKlient[0x13], base.TKlient[20], base.TKlient[0x15]);
                base.LineMove(1, "q04");
                this.DruP("q04", base.TKlient[0x16], base.TKlient[0x17], base.TKlient[0x18], base.TKlient[0x19]);
                base.DruP("q04", "Podpis i data", "Podpis i data", "Podpis i data", "Podpis i data");
                base.LineMove(2, "q02");
                if (base.TZam[1] != "NIE")
                {
                    this.DruP("q05", "Nr dostawcy:", base.TZam[1]);
                }
                if (base.TZam[0] != "NIE")
                {
                    this.DruP("q05", "Nr zamówienia:", base.TZam[0]);
                }
            }
        }
    }
}
