/*
 * Confirms a month opening, then calls the database function mg.mg_otwarcie_mc with the current
 * and calendar year and month. Its first result value decides the outcome: on 0 the module's
 * stored calendar month is reread and shown and the form closes, otherwise an error is shown.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class MGOTWARCIE : AlgorBase
    {
        public void A00()
        {
            // Nothing below runs unless Haslo2 returns true.
            this.b = this.Haslo2();
            if (this.b)
            {
                this.k = this.ShowM("Czy wykonać otwarcie miesiąca ?", "Magazyn", 4, 1);
                // Any reply other than 6 ends the method without touching the database.
                if (this.k == 6)
                {
                    this.r = this.rok;
                    this.m = this.mc;
                    this.rk = this.rokKal;
                    this.mk = this.mcKal;
                    this.SqlSetCommand("SELECT mg.mg_otwarcie_mc(:r::int2, :m::int2, :rk::int2, :mk::int2) ");
                    this.SqlAddParameter("r", this.r);
                    this.SqlAddParameter("m", this.m);
                    this.SqlAddParameter("rk", this.rk);
                    this.SqlAddParameter("mk", this.mk);
                    this.SqlOpenQuery();
                    this.TW = (object[])this.ReadSelect(0);
                    // 1 means errors that call for checking statistics and retrying; any other
                    // nonzero value gets a generic error.
                    if (this.TW[0] == 0)
                    {
                        this.SqlSetCommand(" SELECT mc_kal, rok_kal FROM iksys.moduly WHERE modul = 'M1' ");
                        this.SqlOpenQuery();
                        this.TRok = (object[])this.ReadSelect(0);
                        // TRok[0] is mc_kal and TRok[1] is rok_kal, following the SELECT's column
                        // order.
                        this.st = this.MiesiacRok(this.TRok[0], this.TRok[1]);
                        this.ShowM("Otwarcie miesiąca zakończone. \n \n Bieżącym miesiącem jest " + this.st, "Magazyn", 0, 0);
                        this.CloseForm();
                    }
                    else
                    {
                        if (this.TW[0] == 1)
                        {
                            this.ShowM("Wystąpiły błędy. Sprawdź statystyki i ponów otwarcie.", "Magazyn", 0, 3);
                        }
                        else
                        {
                            // On either error path the form stays open, since CloseForm runs only
                            // on success.
                            this.ShowM("Wystąpiły błędy", "Magazyn", 0, 3);
                        }
                    }
                }
            }
        }
    }
}
