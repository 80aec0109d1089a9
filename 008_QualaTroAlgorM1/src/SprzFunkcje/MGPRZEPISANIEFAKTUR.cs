/*
 * Copies sales invoices from the current register record into a target year and month with a new
 * issue date. A00 reads the record's register, year and month, then asks the user for a target
 * year, a target month and an issue date through MyInputBox, proposing defaults from the database.
 * A "Cancel" or empty answer at any prompt ends the action before anything is written. The
 * database function mg.mg_fas_przepisanie does the copy and returns a count or a negative code,
 * which is turned into a message.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Linq;
using System.Dynamic;



namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class MGPRZEPISANIEFAKTUR : AlgorBase
    {
        public void A00()
        {
            this.il = base.RecCount();
            // When RecCount returns zero, nothing is read and no prompt appears.
            if (this.il > 0)
            {
                // TGr indices are later used as 1 register id, 2 year, 3 month.
                this.TGr = (object[])base.ReadField(new string[]
				{
					"id",
					"id_mg_rejestry",
					"rok_kal",
					"mc_kal"
				});
                // Offers years in descending order, up to one year past the M1 module's rok_kal.
                this.combo_rok = "\r\n            \t\tSELECT wartosc as v, wartosc as k\r\n            \t\tFROM iksys.sl_literalny\r\n            \t\tWHERE kods='ROK' and wartosc::integer <= (SELECT rok_kal + 1 FROM iksys.moduly where modul='M1')\r\n            \t\tORDER BY wartosc DESC\r\n            \t";
                base.SqlSetCommand("SELECT moduly.rok_kal FROM iksys.moduly WHERE moduly.modul::text = 'M1'::text ", 0);
                base.SqlOpenQuery(0, null);
                this.T = (object[])base.ReadSelect(0);
                // The year prompt appears only when the record's year is below the module's
                // rok_kal. Otherwise the record's own year is the target.
                if (this.TGr[2] < this.T[0])
                {
                    this.c_rok = this.MyInputBox("ComboBox", "Wybierz rok do którego przepisać faktury", ToString(this.T[0]), this.combo_rok);
                    if (this.c_rok == "Cancel" || IsEmpty(this.c_rok))
                    {
                        return;
                    }
                    this._rok = ToInt(this.c_rok);
                }
                else
                {
                    this._rok = this.TGr[2];
                }
                if (this._rok == 0)
                {
                    return;
                }
                // The proposed month follows mcKal and wraps around, e.g. 5 gives 6 and 12 gives
                // 1. The year moves forward only on the wrap, and only when the record's year
                // equals the module year.
                if (this.mcKal == 12)
                {
                    this.mk = 1;
                    if (this.TGr[2] == this.T[0])
                    {
                        this._rok = this._rok + 1;
                    }
                }
                else
                {
                    this.mk = this.mcKal + 1;
                }
                // Looks up the name of month mk so it can be the default choice in the month
                // prompt.
                base.SqlSetCommand(" SELECT iksys.miesiace_male(:mk::smallint) ", 0);
                this.SqlAddParameterT<short>("mk", this.mk);
                base.SqlOpenQuery(0, null);
                this.MC = (object[])base.ReadSelect(0);
                this._miesiac = this.MyInputBox("ComboBox", "Wybierz miesiąc do którego przepisać faktury", ToString(this.MC[0]), "select wartosc::int as v,opis as k from iksys.sl_literalny  where  kods='MC' order by v ");
                if (this._miesiac == "Cancel" || IsEmpty(this._miesiac))
                {
                    return;
                }
                base.SqlSetCommand(" SELECT now()::date ", 0);
                base.SqlOpenQuery(0, null);
                this.TNow = (object[])base.ReadSelect(0);
                this._data = this.TNow[0];
                // The database's current date is the proposed issue date.
                this._data = this.MyInputBox("DateTimePicker", "Wprowadź nową datę wystawienia faktur", ToString(this._data), "");
                if (this._data == "Cancel" || IsEmpty(this._data))
                {
                    return;
                }
                // Arguments are the source register, year and month, the date as text, an empty
                // text, the target year and month, and true.
                base.SqlSetCommand(" SELECT mg.mg_fas_przepisanie(:id_r::bigint, :r::smallint, :m::smallint, :d::text, ''::text,:_rok::integer, :_miesiac::integer,true) ", 0);
                this.SqlAddParameter("id_r", this.TGr[1]);
                this.SqlAddParameter("r", this.TGr[2]);
                this.SqlAddParameter("m", this.TGr[3]);
                this.SqlAddParameterT<short>("_miesiac", this._miesiac);
                this.SqlAddParameterT<short>("_rok", this._rok);
                this.SqlAddParameter("d", this._data);
                base.SqlOpenQuery(0, null);
                this.TW = (object[])base.ReadSelect(0);
                // A positive result is the number of copied invoices, and grid SR01 is refreshed
                // to show them. The result -1 means a bad date, 0 means nothing to copy, and -2
                // means a missing document symbol in the accounting module.
                if (this.TW[0] > 0)
                {
                    base.GridRefresh("SR01");
                    this.ShowM("Przepisanie zakończone. Przepisano " + ToString(this.TW[0]) + " faktur(y).", "Sprzedaż", 0, 0);
                    return;
                }
                if (this.TW[0] == -1)
                {
                    base.ShowM("Błędnie podana data", "Sprzedaż", 0, 2);
                    return;
                }
                if (this.TW[0] == 0)
                {
                    base.ShowM("Brak faktur do przepisania", "Sprzedaż", 0, 2);
                    return;
                }
                if (this.TW[0] == -2)
                {
                    base.ShowM("Brak symbolu dowodu w module Księgowość.", "Sprzedaż", 0, 2);
                }
            }
        }
    }
}
