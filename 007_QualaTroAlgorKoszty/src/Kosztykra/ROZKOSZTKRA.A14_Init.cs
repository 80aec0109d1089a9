/*
 * Runs a PW settlement step for the selected month: it asks whether to price PW documents with
 * ledger costs and, if confirmed, calls kraty.pw_wycena, then asks whether to connect to Kacice
 * and, if confirmed, shows the last exchange times before running the DB-link transfer.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.Koszty.Kosztykra
{
    public partial class ROZKOSZTKRA : ReportBase
    {
        public void A14()
        {
            ProgressStart();
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "KZD");
            // Year and month are read before the first prompt because the message text and both
            // SQL parameters use them.
            this.r = ToInt(this.rokKal);
            this.m = ToInt(this.mcKal);
            this.y = this.ShowM("Czy uzupełnić cenę na dokumentach PW kosztami z ksiegowości z miesiąca " + MiesiacRok(this.m, this.r), "Komunikat", 4, 1);
            // Only a prompt result of 6 runs the pricing routine.
            if ((this.y == 6))
            {
                this.SqlSetCommand("SELECT kraty.pw_wycena(:r1::int2, :m1::int2)");
                this.SqlAddParameter("r1", this.r);
                this.SqlAddParameter("m1", this.m);
                this.SqlOpenDml();
            }
            this.ProgressStop();
            this.k = this.ShowM("Czy wykonać połączenie z Kacicami ?", "Komunikat", 4, 1);
            if ((this.k == 6))
            {
                this.SqlSetCommand(" select (select max(data) from kraty.tab_export where operation='E')::text,(select max(data) from kraty.tab_import where operation='T')::text ");
                this.SqlOpenQuery();
                this.KOM = (object[])this.ReadSelect(0);
                this.ShowM("Ostatni import danych nastąpił: " + this.KOM[1] + "\n Ostatni export danych nastąpił: " + this.KOM[0], "Kraty");
                this.KratyPolaczDBLink();
                this.ShowM("Import zakończony", "Kraty");
            }
            this.ShowM("Rozliczenie PW zakończone.", "Kraty");
        }
        public override void Init()
        {
        }
    }
}
