/*
 * Rolls module M1 back to the previous calculation month once a database check, Haslo2 and a
 * confirmation prompt all pass, then shows the new current month.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{

    public class BMF08 : AlgorBase
    {
        public void A00()
        {
            SqlSetCommand(" SELECT mg.valid_powrot() ");
            this.SqlOpenQuery(0);
            this.VAL = (object[])this.ReadSelect(0);
            // A non-empty result from mg.valid_powrot is shown as a message and blocks the
            // rollback.
            if (!this.IsEmpty(this.VAL[0]))
            {
                this.ShowM(this.VAL[0], "Magazyn", 0, 3);
                return;
            }
            this.b = this.Haslo2();
            if (!this.b)
                return;
            this.k = this.ShowM("Czy wykonać powrót do poprzedniego miesiąca obliczeniowego ?", "Komunikat", 4, 1);
            // Only a prompt result of 6 proceeds.
            if (this.k == 6)
            {
                this.SqlSetCommand(" SELECT modulf1.cofniecie('M1'::text,null::text) ");
                this.SqlOpenDml();
                // Read after the rollback so the shown month reflects the updated row.
                this.SqlSetCommand(" SELECT mc_kal, rok_kal FROM iksys.moduly WHERE modul = 'M1' ");
                this.SqlOpenQuery(0);
                this.TRok = (object[])this.ReadSelect(0);
                this.st = this.MiesiacRok(this.TRok[0], this.TRok[1]);
                this.ShowM("Bieżącym miesiącem jest " + this.st, "Magazyn", 0, 0);
                this.CloseForm();
            }
        }
    }
}
