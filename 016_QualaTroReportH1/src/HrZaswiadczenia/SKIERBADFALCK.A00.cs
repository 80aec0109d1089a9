/*
 * Sets report defaults, registers the Falck.png image under the name "falck", runs the short
 * report algorithm, then sorts table "t".
 */
namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class SKIERBADFALCK : QualaTro.Algor.ReportBase
    {
        public void A00()
        {
            cel = Coalesce(cel, "");
            czyt_sciez = GetPath(0);
            sciezka = czyt_sciez + "Falck.png";
            EmfToSpoolStream(sciezka, "falck");
            // An empty datap falls back to the current date, and a date that is already set is
            // kept.
            if (IsEmpty(datap)) { datap = DataNowD(); }
            lp = 0;
            selekcja = true;
            RunAlgor(raportShort, 90);
            TOrder = Tabl(9);
            TKumul = Tabl(130);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
