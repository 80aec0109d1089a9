/*
 * Builds company footer lines and sets up the report run. RunAlgor executes with selekcja raised
 * only for that call, then the header is written and fresh tables are handed to SqlSorti.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA5 : QualaTro.Algor.ReportBase
    {
        public void A92()
        {
            // TFirma[14] acts as the switch. When it is not true, neither footer line is printed.
            if (this.TFirma[14] == true)
            {
                this.Linia1 = "KRS: " + this.TFirma[12] + " " + this.TFirma[13];
                this.Linia2 = "Kapitał zakładowy: " + ToString(this.TFirma[11]) + " zł" + "  Regon: " + this.TFirma[10];
                this.DruP("m10", this.Linia1);
                this.DruP("m11", this.Linia2);
            }
        }

        public void A00()
        {
            this.b = false;
            this.raport = "RAPORTA5";
            this.A90();
            this.selekcja = true;
            base.RunAlgor(this.raportShort, 91);
            // Reset before Header so only RunAlgor sees the selection mode.
            this.selekcja = false;
            this.Header(this.raportShort, 91);
            this.t2 = base.Tabl("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", null);
            this.TOrder = base.Tabl(0);
            this.TKumul = base.Tabl(0);
            // TOrder and TKumul are rebuilt just before this call.
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}
