/*
 * Rebooks the selected records of grid FR01 onto another account in one database call. It first
 * stops on a row locked elsewhere, an empty record set or an archived month. The target account
 * comes from the FR01_bkonto toolbar field, falling back to the current row's konto_wn and then
 * konto_ma. The user must confirm before the SQL function runs, and a result of "0" refreshes the
 * grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR01K : AlgorBase
    {
        public void A00()
        {
            // A non-empty result means the row is locked by someone else, so nothing is rebooked.
            this.user = this.IsRowLocked();
            if (this.IsEmpty(this.user) == false)
            {
                ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 0);
                return;
            }
            // With no records there is nothing to rebook, and the method ends without any message.
            this.il = this.RecCount();
            if (this.il > 0)
            {
            
                        this.r = this.ToInt(this.rokKal);
                        this.m = this.ToInt(this.mcKal);
                        this._r = this.ToInt(this.rok);
                        this._m = this.ToInt(this.mc);
                        this.aaa = this.id_users_mc;
                        // The archive check uses rok and mc, while the message and the
                        // confirmation show the month built from rokKal and mcKal.
                        this.TN = this.RMArchiw("F1", this._r, this._m);
                        if (this.TN)
                        {
                            ShowM("Miesiąc " + this.MiesiacRok(this.m, this.r) + " jest archiwalny - nie można księgować" , "Komunikat", 0, 2);
                            return;
                        }
                // When no rows are selected, the current row's id alone becomes the series passed
                // to the SQL function.
                this.st = this.GridSelRow();
                if (IsEmpty(st) == true)
                {
                    this.T = this.ReadField(new string[] {"id"});
                    this.st = this.ToString(this.T[0]);
                }
                        this.T = this.ReadField(new string[] {"id", "konto_wn", "konto_ma"});
                        this._konto = this.GetToolStripValue("FR01", "FR01_bkonto");
                        // The toolbar value wins. Otherwise konto_wn is used if filled, else
                        // konto_ma, which may also be empty and then reaches the no-account
                        // branch.
                        if (IsEmpty(this._konto) == true)
                        {
                            if (IsEmpty(this.T[1]) == false)
                            {
                                this._konto = this.T[1];
                            }
                            else
                            {
                                this._konto = this.T[2];
                            }
                        }
                        if (this.Length(this._konto) > 0)
                        {
                            this.k = ("Czy chcesz wykonać przeksięgowanie na konto " + this._konto + " do \n " +  this.MiesiacRok(this.m, this.r) + " ?");
                            this.k = this.ShowM(k, "Komunikat", 4, 1);
                            // 6 is the numeric value of DialogResult.Yes, so any other answer
                            // exits without changes.
                            if (this.k == 6)
                            {
                                // The parameters are cast to text, varchar and int8 in SQL, and
                                // aaa carries id_users_mc as the int8 value.
                                this.SqlSetCommand(" SELECT iksys.roz_przeksiegowanie_seria(:_st::text,:_konto::varchar,:aaa::int8) ");
                                this.SqlAddParameterT<long>("aaa", this.aaa);
                                this.SqlAddParameterT<string>("_konto", this._konto);
                                this.SqlAddParameterT<string>("_st", this.st);
                                this.SqlOpenQuery();
                                this.A = this.ReadSelect();
                                // The function's first returned column reports the outcome: "0"
                                // counts as success and refreshes FR01 so the rebooked rows show,
                                // and any other value is reported as not done.
                                if (this.A[0] == "0")
                                {
                                    this.GridRefresh("FR01");
                                    ShowM("Przeksięgowanie zakończone", "Komunikat", 0, 0);
                                    return;
                                }
                                else
                                {
                                    ShowM("Przeksięgowanie nie zostało wykonane", "Komunikat", 0, 2);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            ShowM("Przeksięgowanie nie zostało wykonane - Brak nowego konta", "Komunikat", 0, 2);
                        }
            }
        }
    }
}
