/*
 * A00 prepares the report: it clears selekcja, runs RunAlgor and Header on raportShort with codes
 * 90 and 91, re-assigns t2 and t3 through SqlZerujT, and passes two column-name arrays to SqlSorti
 * for "t". A01 handles the current row t. It picks a label from the type code in t[0], prints it
 * with t[1] as a p01 line, and folds the row into t2 and t3.
 */
namespace QualaTro.Report.M1.MgStrefa
{
    using QualaTro.Algor;

    public partial class MGSTREFAZZ : ReportBase
    {
        public void A00()
        {
            this.selekcja = false;
            this.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 91);

            this.t2 = this.SqlZerujT(this.t2);
            this.t3 = this.SqlZerujT(this.t3);

            // TKumul names "_Kumul" ahead of "_Order", and SqlSorti gets both arrays.
            this.TOrder = (dynamic[])this.Tabl(new dynamic[] { "_Order" });
            this.TKumul = (dynamic[])this.Tabl(new dynamic[] { "_Kumul", "_Order" });

            this.SqlSorti("t", this.TOrder, this.TKumul);
        }

        public void A01()
        {
            this.typ = this.t[0];

            if (this.typ == "A") {
                this.naz = "Sprzedaż kart postojowych";
            } else if (this.typ == "B") {
                this.naz = "Sprzedaż abonamentów postojowych";
            } else if (this.typ == "C") {
                this.naz = "Opłaty dodatkowe - wpłaty w biurze";
            } else if (this.typ == "D") {
                this.naz = "Odsetki na koncie bankowym";
            } else if (this.typ == "E") {
                 // Only type E prints four p03 lines ahead of its p01 line.
                 this.DruP("p03", "", "");
                 this.DruP("p03", "", "");
                 this.DruP("p03", "", "");
                 this.DruP("p03", "", "");
                 this.naz = "Wpłaty do banku z opróżnionych parkomatów";
            } else if (this.typ == "F") {
                this.naz = "Odsetki na koncie bankowym";
            } else {
                this.naz = "";
            }
            this.DruP("p01", this.naz, this.t[1]);

            // Each row is added into both t2 and t3 with TablSum.
            this.t2 = this.TablSum(this.t2, this.t);
            this.t3 = this.TablSum(this.t3, this.t);
        }
    }
}
