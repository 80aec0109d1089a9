/*
 * Sets _roki, resets lp, nowa and selekcja, runs step 90 and header 91 on raportShort, then sorts
 * "t".
 */
namespace QualaTro.Report.H1.HrZaswiadczenia
{
    using QualaTro.Algor;
    using System.Collections.Concurrent;

    public partial class ZASWNAGJUB : ReportBase
    {
        public void A00()
        {
            // _roki is the first four characters of data, or rokKal when data is empty.
            if (!this.IsEmpty(this.data))
            {
                this._roki = this.Substring(this.data, 0, 4);
            }
            else
            {
                this._roki = this.rokKal;
            }
            this.lp = 0;
            this.nowa = false;
            this.selekcja = true;
            this.RunAlgor(this.raportShort, 90);
            this.Header(this.raportShort, 91);
            // Each table holds only 0 when passed to SqlSorti.
            this.TOrder = this.Tabl(new object[] { 0 });
            this.TKumul = this.Tabl(new object[] { 0 });
            this.SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}
